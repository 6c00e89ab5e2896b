/*
 * Builds the Truss menu for the CLT ribbon panel as ten localized, iconed TaskAction entries. Each
 * entry's handler creates a new TrussRT command object and calls its Start method. Every Start
 * call receives the UIApplication, the injector's SetTrussToolSettingsPath and false, so the
 * commands share one settings source. The commands differ only in the class that is created. The
 * injector passed to the constructor is the only per-instance state. A static flag shared by all
 * instances records whether the most recently constructed menu has been disposed, and it works the
 * same way as in the Finishing menu.
 */
using Ac.Mui;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.FramingDimensioning.Plugin.Starts;
using MiroFen.Revit.TrussRT.Commands;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;

namespace MiroFen.Revit.CLT.UI.ViewModels
{
    /// <summary>
    /// CreateTaskActions is implemented explicitly, so it is reached only through
    /// IMovableMenuViewMainVM.
    /// </summary>
    internal class TrussViewModel : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Static and shared by every TrussViewModel. It is true before any construction, the
        /// constructor clears it, and Dispose on any instance sets it again.
        /// </summary>
        private static bool _disposed = true;

        /// <summary>
        /// Read by every handler for SetTrussToolSettingsPath. Assigned once, in the constructor.
        /// </summary>
        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        public OpenAsyncCollapsableSubView MyOpenAsyncView { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Static, so it reflects the shared flag rather than the state of any one instance.
        /// </summary>
        public static bool Disposed
        {
            get
            {
                return _disposed;
            }
        }

        /// <summary>
        /// Only sets the flag. The injector and title are kept, and later calls to the handlers
        /// still work.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }

        public TrussViewModel(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // Strips CRLF pairs from the localized caption so it fits on one title line.
            Title = Localization.GetString("cTruss").Replace("\r\n", "");
            // Cleared after the fields are set, so Disposed is false only once the menu is ready.
            _disposed = false;
        }

        #region IMovableMenuViewMainVM

        /// <summary>
        /// A lazy iterator. The menu gets its entries in this order, and each enumeration yields
        /// new TaskAction and CustomTooltip objects.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            // The size string must match the icon file's suffix: "32" for the _32.png icons here
            // and in the Create and Modify Truss Type entries, and "16" for the _16.png icons
            // elsewhere.
            yield return new TaskAction(InsertTrussByModelLine, Localization.GetString("InsertTrussByModelLine"), "0", new CustomTooltip(Localization.GetString("InsertTrussByModelLine"), Localization.GetString("InsertTrussByModelLineTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/1_Insert_Truss_by_Model_Line_32.png", "32");
            // The group string goes from "0" through "3". Entries with the same value, such as the
            // three "1" entries starting here, are grouped together.
            yield return new TaskAction(CreateSectionViewFromModelLine, Localization.GetString("CreateSectionViewFromModelLine"), "1", new CustomTooltip(Localization.GetString("CreateSectionViewFromModelLine"), Localization.GetString("CreateSectionViewFromModelLineTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/2_Create_Section_View_from_Model_Line_16.png", "16");
            yield return new TaskAction(CreateTrussTypeByModelLine, Localization.GetString("CreateTrussTypeByModelLine"), "1", new CustomTooltip(Localization.GetString("CreateTrussTypeByModelLine"), Localization.GetString("CreateTrussTypeByModelLineTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/3_Insert_Truss_Type_by_Model_Line_32.png", "32");
            yield return new TaskAction(ModifyTrussType, Localization.GetString("ModifyTrussType"), "1", new CustomTooltip(Localization.GetString("ModifyTrussType"), Localization.GetString("ModifyTrussTypeTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/4_Modify_Truss_Type_32.png", "32");
            // Groups "2" and "3" use 16-pixel icons only.
            yield return new TaskAction(ReplaceTrussFromDatabase, Localization.GetString("ReplaceTrussFromDatabase"), "2", new CustomTooltip(Localization.GetString("ReplaceTrussFromDatabase"), Localization.GetString("ReplaceTrussFromDatabaseTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/5_Replace_Truss_from_Database_16.png", "16");
            yield return new TaskAction(ReplaceTrussFromModelLine, Localization.GetString("ReplaceTrussFromModelLine"), "2", new CustomTooltip(Localization.GetString("ReplaceTrussFromModelLine"), Localization.GetString("ReplaceTrussFromModelLineTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/6_Replace_Truss_from_Project_16.png", "16");
            yield return new TaskAction(TrimExtendTruss, Localization.GetString("TrimExtendTruss"), "3", new CustomTooltip(Localization.GetString("TrimExtendTruss"), Localization.GetString("TrimExtendTrussTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/7_Trim_Extend_Truss_16.png", "16");
            yield return new TaskAction(UpdateTruss, Localization.GetString("UpdateTruss"), "3", new CustomTooltip(Localization.GetString("UpdateTruss"), Localization.GetString("UpdateTrussTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/8_Update_Truss_16.png", "16");
            yield return new TaskAction(CopyArrayAutoArrayTruss, Localization.GetString("CopyArrayAutoArrayTruss"), "3", new CustomTooltip(Localization.GetString("CopyArrayAutoArrayTruss"), Localization.GetString("CopyArrayAutoArrayTrussTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/9_Copy_Array_Truss_16.png", "16");
            yield return new TaskAction(AutoCopyTwoTrusses, Localization.GetString("AutoCopyTwoTrusses"), "3", new CustomTooltip(Localization.GetString("AutoCopyTwoTrusses"), Localization.GetString("AutoCopyTwoTrussesTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/2Truss/10_AutoCopy_Two_Trusses_16.png", "16");
        }

        #region Truss Methods

        /// <summary>
        /// Each handler creates a new command for every click and calls Start right away, so
        /// command objects hold no state between clicks. The path member is read when Start is
        /// called.
        /// </summary>
        private void InsertTrussByModelLine(UIApplication uiApp)
        {
            // The last argument to Start is false in every handler in this class.
            new InsertTruss().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void CreateSectionViewFromModelLine(UIApplication uiApp)
        {
            new CreateSectionView().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void CreateTrussTypeByModelLine(UIApplication uiApp)
        {
            new CreateTrussFromProfile().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void ModifyTrussType(UIApplication uiApp)
        {
            new ModifyTrussReplaceWithNew().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void ReplaceTrussFromDatabase(UIApplication uiApp)
        {
            new ReplaceTrussWithTrussTypeFromProject().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void ReplaceTrussFromModelLine(UIApplication uiApp)
        {
            new ReplaceTrussWithTrussTypeFromOtherTrussType().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void TrimExtendTruss(UIApplication uiApp)
        {
            // The handler has the same name as the TrussRT command class it creates. Inside this
            // class, new TrimExtendTruss() still refers to the type, because a method name cannot
            // be used with new.
            new TrimExtendTruss().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void UpdateTruss(UIApplication uiApp)
        {
            // The UpdateTruss entry runs the UpdateMultiPanelTruss command.
            new UpdateMultiPanelTruss().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void CopyArrayAutoArrayTruss(UIApplication uiApp)
        {
            // The CopyArrayAutoArrayTruss entry runs CopyTruss.
            new CopyTruss().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void AutoCopyTwoTrusses(UIApplication uiApp)
        {
            new AutoCopyOnlyTwoTruss().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        private void DeleteTruss(UIApplication uiApp)
        {
            new DeleteTrussesByGrid().Start(uiApp, _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath, false);
        }

        #endregion Truss Methods

        #endregion IMovableMenuViewMainVM
    }
}
