using System.Collections.Generic;
using System.Linq;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;

namespace MiroFen.Revit.CLT.Commands.AddModifyElements
{
    /// <summary>
    /// The floating menu of the inserted elements' selection tools. The smart details engine brings
    /// those tools; this code has none of them, so the menu has no entries.
    /// </summary>
    public class SelectElementsVM : FloatingMenuViewModel<SelectElementsVM>
    {
        public SelectElementsVM(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
            : base(framingSettingsPathsInjectorCLT, "SelectElements")
        {
        }

        public override IEnumerable<TaskAction> CreateTaskActions() => Enumerable.Empty<TaskAction>();
    }
}
