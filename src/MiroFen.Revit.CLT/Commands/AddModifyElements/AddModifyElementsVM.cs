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
    /// The floating menu of the additional frame elements (CLT edition): each entry starts its
    /// wall framing command with the wall tool's settings, for every host kind.
    /// </summary>
    public class AddModifyElementsVM : IMovableMenuViewMainVM, IDisposable
    {
        private const string Icons = "pack://application:,,,/MiroFen.Revit.WallPlus;component/Resources/AddModifyElementsIcons/";

        /// <summary>
        /// Shared by every instance: true until one is built and again once one is disposed.
        /// </summary>
        private static bool _disposed = true;

        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;

        public AddModifyElementsVM(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            Title = Localization.GetString("AddModifyElements");
            _disposed = false;
        }

        public static bool Disposed => _disposed;

        public string Title { get; }

        public void Dispose() => _disposed = true;

        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            yield return Entry(WallPlus.Commands.cAddVerAditionalElement.Start, "cAddVerAditionalElement", "1_Add_Vertical_Element_16.png");
            yield return Entry(WallPlus.Commands.cAddAditionalElement.Start, "cAddAditionalElement", "2_Add_Horizontal_Element_16.png");
            yield return Entry(WallPlus.Commands.cAddCopiedElementToFrame.Start, "cAddCopiedElementToFrame", "3_Add_Copied_Element_16.png");
            yield return Entry(WallPlus.Commands.AddAdditional.cFrameByLines.Start, "cFrameByLines", "10_Frame_by_Line_16.png");
            yield return Entry((uiApp, setSettingsPath, _) => WallPlus.Commands.cModifyBraceOrAdditionalMember.Execute(uiApp, setSettingsPath),
                "cModifyBraceOrAdditionalMember", "11_Modify_Additional_Element_16.png");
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
