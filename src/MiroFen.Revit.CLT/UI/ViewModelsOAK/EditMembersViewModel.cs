using System.Collections.Generic;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;

namespace MiroFen.Revit.CLT.UI.ViewModelsOAK
{
    /// <summary>
    /// The floating menu that moves the selected posts of a frame and restores moved ones (OAK
    /// edition).
    /// </summary>
    public class EditMembersViewModel : FloatingMenuViewModel<EditMembersViewModel>
    {
        /// <summary>
        /// Same folder as in AddModifyMembersViewModel, kept as a separate constant.
        /// </summary>
        private const string Icons = "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/";

        public EditMembersViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
            : base(framingSettingsPathsInjectorCLT, "EditMembers")
        {
        }

        public override IEnumerable<TaskAction> CreateTaskActions()
        {
            yield return WallToolEntry(WallPlus.Commands.Studs.cMoveStuds.Start, "MovePost", Icons + "9_Move_16.png");
            // Icon 13 follows the 1Frame numbering shared with AddModifyMembersViewModel.
            yield return WallToolEntry(WallPlus.Commands.Studs.cRestoreMovedStuds.Start, "RestoreMovedPosts", Icons + "13_Restore_Moved_Posts_16.png");
        }
    }
}
