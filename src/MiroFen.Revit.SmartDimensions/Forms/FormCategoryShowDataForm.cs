/*
 * Part of the form class: a wrapper that passes one wall, its joined walls, master walls, a line
 * and two points to GetWallEndsOrConnectingWallsOuterFaces, together with a list of dimensioned
 * elements.
 */
using Autodesk.Revit.DB;

using Ac.Mui;
using MiroFen.BmElementData.Data;
using MiroFen.BmRevitHelpers;
using MiroFen.Common.Geometry;
using MiroFen.Common.Units;
using MiroFen.CommonControls;
using MiroFen.CommonControls.Common;
using MiroFen.CommonDialogs.Dialogues;
using MiroFen.ElementUtils.CommandRelated;
using MiroFen.ElementUtils.FamilyIO;
using MiroFen.ElementUtils.SmartdimensionElementUtils;
using MiroFen.NetPropertyGridHelperForms;
using MiroFen.NetPropertyGridHelperForms.CommonCategoryMap;
using MiroFen.NetPropertyGridHelperForms.GridCellBuilders;
using MiroFen.Revit.BmElements.Populate;
using MiroFen.Revit.BmElements.RevitObjectHelpers.RebarHelper;
using MiroFen.Revit.MenuBuilder.AppHost;
using MiroFen.Survey.Services.DBFacilitators;
using MiroFen.Utilities.Storage.XmlFiles;


using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;


namespace MiroFen.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The parameter order differs from the callee's: here oneStart comes before myLine, while
        /// the callee takes myLine, then oneStart and oneEnd.
        /// </summary>
        private void CollectWallEndsOrConnectingWallsOuterFaces(Wall theOneWall, List<Wall> joinedWalls, DimensionedElement dimTheOneWall, XYZ oneStart, List<DimensionedElement> dimensionElements, Line myLine, XYZ oneEnd, List<Wall> masterWalls)
        {
            // Because dimensionElements is passed by ref from this method's own parameter, a list
            // the callee assigns in its place stays here; only changes made to the same list
            // object reach this method's caller.
            GetWallEndsOrConnectingWallsOuterFaces(theOneWall, joinedWalls, dimTheOneWall, ref dimensionElements, myLine, oneStart, oneEnd, masterWalls);
        }
    }
}
