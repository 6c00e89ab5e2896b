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
    /// The floating menu that moves, deletes and restores the members of a frame (OAK edition).
    /// </summary>
    public class EditMembersViewModel : IMovableMenuViewMainVM, IDisposable
    {
        private const string Icons = "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/";

        /// <summary>
        /// Shared by every instance: true until one is built and again once one is disposed.
        /// </summary>
        private static bool _disposed = true;

        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;

        public EditMembersViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            Title = Localization.GetString("EditMembers");
            _disposed = false;
        }

        public static bool Disposed => _disposed;

        public string Title { get; }

        public void Dispose() => _disposed = true;

        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return Entry(MovePost, "MovePost", "9_Move_16.png");
            yield return Entry(DeleteSelected, "DeleteSelected", "12_Delete_Selected_16.png");
            yield return Entry(RestoreMovedPosts, "RestoreMovedPosts", "13_Restore_Moved_Posts_16.png");
            yield return Entry(RestoreDeletedMembers, "RestoreDeletedMembers", "14_Restore_Deleted_Members_16.png");
        }

        private static TaskAction Entry(Action<UIApplication> action, string code, string icon) =>
            new TaskAction(action, Localization.GetString(code), "0", new CustomTooltip(Localization.GetString(code), Localization.GetString(code + "Tooltip")), Icons + icon);

        private void MovePost(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.Studs.cMoveStuds.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }

        private void RestoreMovedPosts(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.Studs.cRestoreMovedStuds.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }

        /// <summary>
        /// The selected members and hosts, with every member of those hosts, are deleted by the
        /// wall command whatever their host, as the frame menu's Delete Selected does.
        /// </summary>
        private void DeleteSelected(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.Studs.cDeleteElements.Start, -2000011L, -2000035L, -2000032L, -2000038L);
        }

        private void RestoreDeletedMembers(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.Studs.cRestoreDeletedElements.Start, -2000011L);
            commandExecutor.CallHostsAndFramesCommand(RoofPlus.Commands.Studs.cRestoreDeletedElements.Start, -2000035L);
            commandExecutor.CallHostsAndFramesCommand(FloorPlus.Commands.Studs.cRestoreDeletedElements.Start, -2000032L, -2000038L);
        }
    }
}
