using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;
using MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using MiroFen.Utilities.Extensions;

namespace MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.SelectionFilters
{
    /// <summary>
    /// Lets only the elements pass that can host details of the configuration type: the hosts of
    /// the frame host type in force when the filter is made (all of them for a framework).
    /// </summary>
    public class AvailableHostsFilter : ISelectionFilter
    {
        private readonly long[] _categories;

        public AvailableHostsFilter(SmartDetailsConfigurationType configurationType)
        {
            switch (GLOBAL_STATE.FRAME_HOST_TYPE)
            {
                case FrameHostType.WallFrame:
                    _categories = new long[] { -2000011 };
                    break;
                case FrameHostType.FloorFrame:
                    _categories = new long[] { -2000032, -2000038 };
                    break;
                case FrameHostType.RoofFrame:
                    _categories = new long[] { -2000035 };
                    break;
                default:
                    _categories = new long[] { -2000011, -2000032, -2000035, -2000038 };
                    break;
            }
        }

        public bool AllowElement(Element elem) => elem.Category != null && _categories.Contains(elem.Category.Id.IntOrLong());
    }
}
