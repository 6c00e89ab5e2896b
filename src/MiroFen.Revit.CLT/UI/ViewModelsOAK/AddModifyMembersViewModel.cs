using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;

namespace MiroFen.Revit.CLT.UI.ViewModelsOAK
{
    /// <summary>
    /// The floating menu that adds and modifies the members of a frame (OAK edition): each entry
    /// starts its wall framing command with the wall tool's settings, for every host kind.
    /// </summary>
    public class AddModifyMembersViewModel : IMovableMenuViewMainVM, IDisposable
    {
        private const string Icons = "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/";

        /// <summary>
        /// Shared by every instance: true until one is built and again once one is disposed.
        /// </summary>
        private static bool _disposed = true;

        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;

        public AddModifyMembersViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            Title = Localization.GetString("AddModifyMembers");
            _disposed = false;
        }

        public static bool Disposed => _disposed;

        public string Title { get; }

        public void Dispose() => _disposed = true;

        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return Entry(WallPlus.Commands.cAddVerAditionalElement.Start, "AddAdditionalPost", "3_Add_Additional_Post_16.png");
            yield return Entry(WallPlus.Commands.cAddAditionalElement.Start, "AddAdditionalBeam", "4_Add_Additional_Beam_16.png");
            yield return Entry(WallPlus.Commands.cAutoAddFrameSupport.Execute, "AddTopCornerBraces", "5_Add_Top_Corner_Braces_16.png");
            yield return Entry(WallPlus.Commands.cAddFrameSupport.Execute, "AddBracesToAdjacentFrame", "6_Add_Braces_to_Adjacent_Frame_16.png");
            yield return Entry(WallPlus.Commands.cAddCopiedElementToFrame.Start, "AddCopiedMemeber", "7_Add_Copied_Elements_16.png");
            yield return Entry(WallPlus.Commands.cCutBeams.Start, "CutMembersWithSolid", "8_Cut_Members_with_Solid_16.png");
            yield return Entry(WallPlus.Commands.AddAdditional.cFrameByLines.Start, "cFrameByLines", "10_Frame_by_Line_16.png");
            yield return Entry((uiApp, setSettingsPath, _) => WallPlus.Commands.cModifyBraceOrAdditionalMember.Execute(uiApp, setSettingsPath),
                "ModifyAdditionalMember", "11_Modify_Additional_Member_16.png");
        }

        private TaskAction Entry(Action<UIApplication, Action, bool> start, string code, string icon)
        {
            return new TaskAction(uiApp =>
                {
                    GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
                    start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
                },
                Localization.GetString(code), "0", new CustomTooltip(Localization.GetString(code), Localization.GetString(code + "Tooltip")), Icons + icon);
        }
    }
}
