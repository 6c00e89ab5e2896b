using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MiroFen.ElementUtils;
using MiroFen.Revit.FramingExtensions4D.Classes.Framing;
using MiroFen.Utilities.Extensions;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Selection
{
    public static class WallStudSelectionManager
    {
        private const long StructuralFraming = -2001320;

        /// <summary>
        /// The frame of the selected stud (a structural framing member with a host), or null when
        /// no stud is selected, or when singleStud and several are; showMessage tells the user so.
        /// </summary>
        public static Frame GetSingleFrameFromStud(UIDocument uiDoc, bool singleStud, bool showMessage)
        {
            var studs = SelectionUtils.GetSelectionElements(uiDoc).OfType<FamilyInstance>()
                .Where(f => f.Host != null && f.Category?.Id.IntOrLong() == StructuralFraming).ToList();
            if (studs.Count == 0 || (singleStud && studs.Count > 1))
            {
                if (showMessage)
                    TaskDialog.Show(Localization.GetString("ModifyFrame"), Localization.GetString("cSelectOneStud"));
                return null;
            }

            return new Frame(new FrameHost(studs[0].Host));
        }
    }
}
