using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;

namespace MiroFen.Revit.CLT.Core
{
    /// <summary>
    /// A floating sub-menu that the main menus open once at a time: Disposed is shared by the
    /// instances of one menu class, true until one is built and again once one is disposed.
    /// </summary>
    public abstract class FloatingMenuViewModel<TMenu> : IMovableMenuViewMainVM, IDisposable
    {
        private static bool _disposed = true;

        protected FloatingMenuViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, string titleCode)
        {
            FramingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            Title = Localization.GetString(titleCode);
            _disposed = false;
        }

        public static bool Disposed => _disposed;

        public string Title { get; }

        protected FramingSettingsPathsInjector FramingSettingsPathsInjectorCLT { get; }

        public void Dispose() => _disposed = true;

        public abstract IEnumerable<TaskAction> CreateTaskActions();

        /// <summary>
        /// An entry captioned by code, with the tooltip of code + "Tooltip".
        /// </summary>
        protected static TaskAction Entry(Action<UIApplication> action, string code, string iconPackUri) =>
            new TaskAction(action, Localization.GetString(code), "0",
                new CustomTooltip(Localization.GetString(code), Localization.GetString(code + "Tooltip")), iconPackUri);

        /// <summary>
        /// An entry that starts a wall framing command with the wall tool's settings.
        /// </summary>
        protected TaskAction WallToolEntry(Action<UIApplication, Action, bool> start, string code, string iconPackUri) =>
            Entry(uiApp => StartWallTool(uiApp, start), code, iconPackUri);

        /// <summary>
        /// Starts a wall framing command with the wall tool's settings, for every host kind.
        /// </summary>
        protected void StartWallTool(UIApplication uiApp, Action<UIApplication, Action, bool> start)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            start(uiApp, FramingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }
    }
}
