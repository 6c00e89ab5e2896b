/*
 * Pairs a Revit family symbol with a power value and a length in public mutable fields, and
 * renders all three as one text line.
 */
using Autodesk.Revit.DB;

namespace MiroFen.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public Autodesk.Revit.DB.FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(Autodesk.Revit.DB.FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // Gives semicolon-joined key=value pairs, e.g. symbolId=42;Power=1500;Length=0.6, with
            // the doubles formatted in the current culture.
            return "symbolId=" + this.symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
