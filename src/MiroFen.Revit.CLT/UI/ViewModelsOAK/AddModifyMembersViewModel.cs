using System.Collections.Generic;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;

namespace MiroFen.Revit.CLT.UI.ViewModelsOAK
{
    /// <summary>
    /// The floating menu that adds and modifies the members of a frame (OAK edition).
    /// </summary>
    public class AddModifyMembersViewModel : FloatingMenuViewModel<AddModifyMembersViewModel>
    {
        /// <summary>
        /// Ends in a slash so icon file names are appended directly. EditMembersViewModel keeps its
        /// own copy of this folder, so moving the icons means changing both.
        /// </summary>
        private const string Icons = "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/";

        public AddModifyMembersViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
            : base(framingSettingsPathsInjectorCLT, "AddModifyMembers")
        {
        }

        public override IEnumerable<TaskAction> CreateTaskActions()
        {
            // Icon files are numbered across the 1Frame folder; numbers 9 and 13 belong to
            // EditMembersViewModel.
            yield return WallToolEntry(WallPlus.Commands.cAddVerAditionalElement.Start, "AddAdditionalPost", Icons + "3_Add_Additional_Post_16.png");
            yield return WallToolEntry(WallPlus.Commands.cAddAditionalElement.Start, "AddAdditionalBeam", Icons + "4_Add_Additional_Beam_16.png");
            yield return WallToolEntry(WallPlus.Commands.cAutoAddFrameSupport.Execute, "AddTopCornerBraces", Icons + "5_Add_Top_Corner_Braces_16.png");
            yield return WallToolEntry(WallPlus.Commands.cAddFrameSupport.Execute, "AddBracesToAdjacentFrame", Icons + "6_Add_Braces_to_Adjacent_Frame_16.png");
            yield return WallToolEntry(WallPlus.Commands.cAddCopiedElementToFrame.Start, "AddCopiedMemeber", Icons + "7_Add_Copied_Elements_16.png");
            yield return WallToolEntry(WallPlus.Commands.cCutBeams.Start, "CutMembersWithSolid", Icons + "8_Cut_Members_with_Solid_16.png");
            yield return WallToolEntry(WallPlus.Commands.AddAdditional.cFrameByLines.Start, "cFrameByLines", Icons + "10_Frame_by_Line_16.png");
            // This Execute takes only the app and the settings path, so the lambda drops the third
            // argument that WallToolEntry passes.
            yield return WallToolEntry((uiApp, setSettingsPath, _) => WallPlus.Commands.cModifyBraceOrAdditionalMember.Execute(uiApp, setSettingsPath),
                "ModifyAdditionalMember", Icons + "11_Modify_Additional_Member_16.png");
        }
    }
}
