/*
 * Lets Revit lines serve as hash-set or dictionary keys, equating them via LineUtils.AreLinesEqual
 * and hashing the text of their end points.
 */
#region Namespaces

using Autodesk.Revit.DB;
using System.Collections.Generic;

#endregion

namespace MiroFen.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch
            {
            }

            // Reached only if reading an end point throws.
            return obj.GetHashCode();
        }
    }
}
