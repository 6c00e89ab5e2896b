// Stand-in for the truss engine's grid modification (the product's 3D grid engine is not part of
// this code): it reports the grid it was given and changes nothing.
using System;
using Autodesk.Revit.DB;

namespace MiroFen.Revit.TrussRT
{
    public partial class Core
    {
        private void Modify3DGrid(FamilyInstance truss, bool auto, string trussmode)
        {
            Console.WriteLine("Modify3DGrid: " + (truss?.Id.ToString() ?? "no grid") + " auto=" + auto + " mode=" + trussmode);
        }
    }
}
