using System.Collections.Generic;
using Autodesk.Revit.UI;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;

namespace MiroFen.Revit.CLT.Commands.AddModifyElements
{
    /// <summary>
    /// The floating menu that moves the selected studs of a frame and restores moved ones.
    /// </summary>
    public class EditElementsVM : FloatingMenuViewModel<EditElementsVM>
    {
        private const string Icons = "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/";

        public EditElementsVM(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
            : base(framingSettingsPathsInjectorCLT, "EditElements")
        {
        }

        public override IEnumerable<TaskAction> CreateTaskActions()
        {
            yield return Entry(cMoveStuds, "cMoveStuds", Icons + "7b_Move_Studs_16x16.png");
            yield return Entry(cRestoreMovedStuds, "cRestoreMovedStuds", Icons + "7c_Restore_Moved_Studs_16x16.png");
        }

        public void cMoveStuds(UIApplication uiApp) => StartWallTool(uiApp, WallPlus.Commands.Studs.cMoveStuds.Start);

        public void cRestoreMovedStuds(UIApplication uiApp) => StartWallTool(uiApp, WallPlus.Commands.Studs.cRestoreMovedStuds.Start);
    }
}
