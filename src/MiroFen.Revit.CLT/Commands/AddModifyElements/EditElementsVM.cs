using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;

namespace MiroFen.Revit.CLT.Commands.AddModifyElements
{
    /// <summary>
    /// The floating menu that moves the selected studs of a frame and restores moved ones.
    /// </summary>
    public class EditElementsVM : IMovableMenuViewMainVM, IDisposable
    {
        private const string Icons = "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/";

        /// <summary>
        /// Shared by every instance: true until one is built and again once one is disposed.
        /// </summary>
        private static bool _disposed = true;

        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;

        public EditElementsVM(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            Title = Localization.GetString("EditElements");
            _disposed = false;
        }

        public static bool Disposed => _disposed;

        public string Title { get; }

        public void Dispose() => _disposed = true;

        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return new TaskAction(cMoveStuds, Localization.GetString("cMoveStuds"), "0", new CustomTooltip(Localization.GetString("cMoveStuds"), Localization.GetString("cMoveStudsTooltip")), Icons + "7b_Move_Studs_16x16.png");
            yield return new TaskAction(cRestoreMovedStuds, Localization.GetString("cRestoreMovedStuds"), "0", new CustomTooltip(Localization.GetString("cRestoreMovedStuds"), Localization.GetString("cRestoreMovedStudsTooltip")), Icons + "7c_Restore_Moved_Studs_16x16.png");
        }

        public void cMoveStuds(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.Studs.cMoveStuds.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }

        public void cRestoreMovedStuds(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.Studs.cRestoreMovedStuds.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }
    }
}
