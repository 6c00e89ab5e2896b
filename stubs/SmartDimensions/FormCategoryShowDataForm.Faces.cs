// Stand-in for the smart dimensions engine's face search (the product's dimensioning engine is not
// part of this code): it reports the wall it was asked about and adds no dimensioned element.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using MiroFen.ElementUtils.SmartdimensionElementUtils;

namespace MiroFen.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm
    {
        private void GetWallEndsOrConnectingWallsOuterFaces(Wall theOneWall, List<Wall> joinedWalls,
            DimensionedElement dimTheOneWall, ref List<DimensionedElement> dimensionElements, Line myLine,
            XYZ oneStart, XYZ oneEnd, List<Wall> masterWalls)
        {
            Console.WriteLine("GetWallEndsOrConnectingWallsOuterFaces: " + theOneWall?.Id);
        }
    }
}
