/*
 * Builds the Finishing menu for the CLT ribbon panel. It turns seven localized, iconed entries
 * into TaskAction objects, and each entry's handler hands the click to a framing view model. The
 * injector passed to the constructor is the only per-instance state. Every handler uses it to
 * build a fresh FrameAsyncMainViewVM, then calls that view model's method of the same name. A
 * static flag shared by all instances records whether the most recently constructed menu has been
 * disposed.
 */
using Ac.Mui;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.FramingDimensioning.Plugin.Starts;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;

namespace MiroFen.Revit.CLT.UI.ViewModels
{
    /// <summary>
    /// Implements IMovableMenuViewMainVM, whose CreateTaskActions is implemented explicitly, so it
    /// can only be called through an interface reference.
    /// </summary>
    internal class FinishingViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// The flag is static, so it is shared by every FinishingViewModel. It starts true before
        /// any instance exists. Each constructor sets it to false, and any instance's Dispose sets
        /// it back to true.
        /// </summary>
        private static bool _disposed = true;

        /// <summary>
        /// Passed to every FrameAsyncMainViewVM the handlers create. It is never replaced after
        /// construction.
        /// </summary>
        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public OpenAsyncCollapsableSubView MyOpenAsyncView { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Reports the shared static flag, so a caller can check it without holding an instance.
        /// </summary>
        public static bool Disposed
        {
            get
            {
                return _disposed;
            }
        }

        /// <summary>
        /// Releases nothing and only sets the shared flag, so the instance stays usable after the
        /// call.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }

        public FinishingViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // Removes CRLF pairs from the localized caption so the title shows as one line; a lone
            // CR or LF is left as it is.
            Title = Localization.GetString("cFinishing").Replace("\r\n", "");
            // Set last, so Disposed reads false only after the injector and title have been
            // assigned.
            _disposed = false;
        }

        #region IMovableMenuViewMainVM

        /// <summary>
        /// An iterator: nothing is built until the caller enumerates it. Each enumeration creates
        /// new TaskAction objects and looks up the localized strings again, always in the order
        /// listed.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            // The arguments are the handler, the caption, a group string, a tooltip built from the
            // caption and its tooltip key, a pack URI for the icon, and a size string that matches
            // the icon file's suffix (16 here).
            yield return new TaskAction(AddsecondaryFrame, Localization.GetString("AddSecondaryFrame"), "0", new Wpf.Controls.CustomControls.ToolTips.CustomTooltip(Localization.GetString("AddSecondaryFrame"), Localization.GetString("AddSecondaryFrameTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/4Finishing/1_Add_Secondary_Frame_16.png", "16");
            yield return new TaskAction(AddNailers, Localization.GetString("AddNailers"), "0", new Wpf.Controls.CustomControls.ToolTips.CustomTooltip(Localization.GetString("AddNailers"), Localization.GetString("AddNailersTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/4Finishing/2_Add_Nailers_16.png", "16");
            yield return new TaskAction(AddFinish, Localization.GetString("AddFinish"), "0", new Wpf.Controls.CustomControls.ToolTips.CustomTooltip(Localization.GetString("AddFinish"), Localization.GetString("AddFinishTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/4Finishing/3_Add_Finish_16.png", "16");
            // The group string rises from "0" to "1" to "2" down the list. Entries that share a
            // value (for example the last three, all "2") are grouped together.
            yield return new TaskAction(SplitParts, Localization.GetString("SplitParts"), "1", new Wpf.Controls.CustomControls.ToolTips.CustomTooltip(Localization.GetString("SplitParts"), Localization.GetString("SplitPartsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/4Finishing/4_Split_Parts_16.png", "16");
            yield return new TaskAction(ModifyParts, Localization.GetString("ModifyParts"), "2", new Wpf.Controls.CustomControls.ToolTips.CustomTooltip(Localization.GetString("ModifyParts"), Localization.GetString("ModifyPartsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/4Finishing/5_Modify_Parts_16.png", "16");
            yield return new TaskAction(UpdatePartParameters, Localization.GetString("UpdatePartParameters"), "2", new Wpf.Controls.CustomControls.ToolTips.CustomTooltip(Localization.GetString("UpdatePartParameters"), Localization.GetString("UpdatePartParametersTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/4Finishing/6_Update_Part_Parameters_16.png", "16");
            yield return new TaskAction(ResetParts, Localization.GetString("ResetParts"), "2", new Wpf.Controls.CustomControls.ToolTips.CustomTooltip(Localization.GetString("ResetParts"), Localization.GetString("ResetPartsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/4Finishing/7_Reset_Parts_16.png", "16");
        }

        #region FrameMethods

        /// <summary>
        /// Each handler builds a new FrameAsyncMainViewVM on every click, so nothing is carried
        /// between clicks. The UIApplication is passed to both the constructor and the method.
        /// </summary>
        private void AddsecondaryFrame(UIApplication uiApp)
        {
            // The third constructor argument is always false in these handlers.
            var framingCommand = new FrameAsyncMainViewVM(uiApp, _framingSettingsPathsInjectorCLT, false);
            framingCommand.AddSecondaryFrame(uiApp);
        }

        private void AddNailers(UIApplication uiApp)
        {
            var framingCommand = new FrameAsyncMainViewVM(uiApp, _framingSettingsPathsInjectorCLT, false);
            framingCommand.AddNailers(uiApp);
        }

        private void AddFinish(UIApplication uiApp)
        {
            var framingCommand = new FrameAsyncMainViewVM(uiApp, _framingSettingsPathsInjectorCLT, false);
            framingCommand.AddFinish(uiApp);
        }

        private void SplitParts(UIApplication uiApp)
        {
            var framingCommand = new FrameAsyncMainViewVM(uiApp, _framingSettingsPathsInjectorCLT, false);
            framingCommand.SplitParts(uiApp);
        }

        private void ModifyParts(UIApplication uiApp)
        {
            var framingCommand = new FrameAsyncMainViewVM(uiApp, _framingSettingsPathsInjectorCLT, false);
            framingCommand.ModifyParts(uiApp);
        }

        private void UpdatePartParameters(UIApplication uiApp)
        {
            var framingCommand = new FrameAsyncMainViewVM(uiApp, _framingSettingsPathsInjectorCLT, false);
            framingCommand.UpdatePartParameters(uiApp);
        }

        private void ResetParts(UIApplication uiApp)
        {
            var framingCommand = new FrameAsyncMainViewVM(uiApp, _framingSettingsPathsInjectorCLT, false);
            framingCommand.ResetParts(uiApp);
        }

        #endregion FrameMethods

        #endregion IMovableMenuViewMainVM
    }
}
