/*
 * Builds the button list for a movable document menu in Revit and ties each button to a command
 * started on the given UIApplication. The host gets the list through
 * IMovableMenuViewMainVM.CreateTaskActions, which picks one of two yield-based lists depending on
 * CreateMenu.IsOAK(). Each TaskAction holds a lambda that calls a private method of this instance
 * with the UIApplication it receives. Most of those methods point the shared
 * FramingSettingsPathsInjector at one tool's settings path and then start a fresh command object.
 * They do this either by handing the setter to the command as an Action or by calling it just
 * before Start. The smart dimensions and smart tags actions instead open a nested view model
 * through the one OpenAsyncCollapsableSubView built in the constructor, and a static flag, cleared
 * by the constructor and set by Dispose, reports whether an instance is live.
 */
#nullable enable

using Ac.Mui;
using MiroFen.Common.Excecutors.Interfaces;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.CLT.Menu;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.FramingDimensioning.Plugin.Starts;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.SelectionFilters;
using MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using MiroFen.Revit.SmartAssemblies.Commands;
using MiroFen.Revit.SmartDetails.Commands;
using MiroFen.Revit.SmartTags.QuickMenu;
using MiroFen.Revit.SmartViews.Commands;
using MiroFen.Revit.SmartViews.Starts;
using MiroFen.Revit.SortMark.Commands;
using MiroFen.Revit.TrussRT.Commands;
using MiroFen.Wpf.Controls;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using GLOBAL_STATE_FRAXIAL = MiroFen.Revit.FramingExtensions4D.GLOBAL_STATE;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MiroFen.Revit.CLT.UI.ViewModels
{
    /// <summary>
    /// Each instance supplies the menu entries and owns the sub-view host used by the two nested
    /// views; the injector passed to the constructor is the only thing here that sets settings
    /// paths.
    /// </summary>
    internal class DocumentAsyncMainViewVM : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Used by every action except PlaceOnSheet and SmartTags, each of which picks one of its
        /// setters: sort mark for numbering, truss for the commands with truss names, smart
        /// assemblies, smart views, smart connections for InsertTags, and smart dimensions.
        /// </summary>
        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        /// <summary>
        /// Created once in the constructor with a null second argument; SmartDimensions and
        /// SmartTags open their view models through it, and SmartTags also takes its executor from
        /// it, so both nested views go through the same host.
        /// </summary>
        private OpenAsyncCollapsableSubView _openAsyncView { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance: it is true before any instance exists,
        /// becomes false on each construction and true on each Dispose, whichever instance makes
        /// the call.
        /// </summary>
        private static bool _disposed = true;

        /// <summary>
        /// Because the field is static, this tells whether the latest construction has been
        /// followed by a Dispose call, not the state of one particular instance.
        /// </summary>
        public static bool Disposed
        {
            get { return _disposed; }
        }
        public void Dispose()
        {
            // Only the shared flag changes; no field is cleared, so the host and injector
            // references stay in place after Dispose.
            _disposed = true;
        }
        /// <summary>
        /// The flag is cleared before Preload and the host are created, so Disposed already reads
        /// false if either of those constructors throws.
        /// </summary>
        public DocumentAsyncMainViewVM(UIApplication uiApp, FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // The title is looked up once, at construction, not on each read.
            Title = Localization.GetString("cDocumentMainView");
            _disposed = false; // Objects are not disposed.
            // The Preload instance is not stored; it is created only for what its constructor
            // does, and that runs before the sub-view host below is built.
            new Preload();
            // Built here rather than per click, so repeated SmartDimensions or SmartTags actions
            // reuse this one host.
            _openAsyncView = new OpenAsyncCollapsableSubView(uiApp, null);
        }

        #region Create TaskActions

        /// <summary>
        /// Deferred iterator: no TaskAction or localized string exists until the menu enumerates
        /// the result, and each enumeration builds new objects. The third argument is a group key,
        /// "0" to "5" here for 22 entries. The last argument is the icon size matching the pack
        /// URI: "32" for the first entry of groups "2", "3" and "4", "16" elsewhere.
        /// </summary>
        private IEnumerable<TaskAction> CreateTaskActionsOAK()
        {
            // Number Document
            yield return new TaskAction(a => NumberTypes(a), Localization.GetString("NumberTypes"), @"0", new CustomTooltip(Localization.GetString("NumberTypes"), Localization.GetString("NumberTypesDocumentTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/1_Number_Types_16.png", @"16");
            yield return new TaskAction(a => NumberMembers(a), Localization.GetString("NumberMembers"), @"0", new CustomTooltip(Localization.GetString("NumberMembers"), Localization.GetString("NumberMembersDocumentTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/2_Number_Members_16.png", @"16");
            yield return new TaskAction(a => NumberElements(a), Localization.GetString("NumberElements"), @"0", new CustomTooltip(Localization.GetString("NumberElements"), Localization.GetString("NumberElementsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/3_Number_Elements_16.png", @"16");
            yield return new TaskAction(a => NumberingRules(a), Localization.GetString("NumberingRules"), @"0", new CustomTooltip(Localization.GetString("NumberingRules"), Localization.GetString("NumberingRulesTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/4_Number_Rules_16.png", @"16");

            // Sort
            yield return new TaskAction(a => CalculateTrussVolume(a), Localization.GetString("CalculateTrussVolume"), @"1", new CustomTooltip(Localization.GetString("CalculateTrussVolume"), Localization.GetString("CalculateTrussVolumeTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/5_Calculate_Truss_Volume_16.png", @"16");
            // Every group "1" entry calls a method that hands the truss settings setter to its
            // command along with a false flag.
            yield return new TaskAction(a => SortTrusses(a), Localization.GetString("SortTrusses"), @"1", new CustomTooltip(Localization.GetString("SortTrusses"), Localization.GetString("SortTrussesTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/6_Sort_Trusses_16.png", @"16");
            yield return new TaskAction(a => SortStructuralFramingByID(a), Localization.GetString("SortStructuralFramingByID"), @"1", new CustomTooltip(Localization.GetString("SortStructuralFramingByID"), Localization.GetString("SortStructuralFramingByIDTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/7_Sort_Structural_ID_16.png", @"16");
            yield return new TaskAction(a => SortStructuralFramingByMark(a), Localization.GetString("SortStructuralFramingByMark"), @"1", new CustomTooltip(Localization.GetString("SortStructuralFramingByMark"), Localization.GetString("SortStructuralFramingByMarkTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/8_Sort_Structural_Mark_16.png", @"16");
            yield return new TaskAction(a => SortStructuralFramingFromStartToEnd(a), Localization.GetString("SortStructuralFramingFromStartToEnd"), @"1", new CustomTooltip(Localization.GetString("SortStructuralFramingFromStartToEnd"), Localization.GetString("SortStructuralFramingFromStartToEndTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/9_Sort_Structural_STart_to_End_16.png", @"16");

            // Truss Assembly
            yield return new TaskAction(a => CreateAssembly(a), Localization.GetString("CreateAssembly"), @"2", new CustomTooltip(Localization.GetString("CreateAssembly"), Localization.GetString("CreateAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/10_Create_Assembly_32.png", @"32");
            // Group "2" goes through the private CreateAssembly, UpdateAssembly and
            // DisassembleAssembly methods, which start cCreateAssembly, cUpdateAssembly and
            // cDissasemble. Group "3" below starts the truss command types whose names match those
            // methods.
            yield return new TaskAction(a => UpdateAssembly(a), Localization.GetString("UpdateAssembly"), @"2", new CustomTooltip(Localization.GetString("UpdateAssembly"), Localization.GetString("UpdateAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/11_Update_Assembly_16.png", @"16");
            yield return new TaskAction(a => DisassembleAssembly(a), Localization.GetString("DisassembleAssembly"), @"2", new CustomTooltip(Localization.GetString("DisassembleAssembly"), Localization.GetString("DisassembleAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/12_Disassemble_Assembly_16.png", @"16");

            // Create Assembly from Truss
            yield return new TaskAction(a => CreateAssemblyFromTruss(a), Localization.GetString("CreateAssemblyFromTruss"), @"3", new CustomTooltip(Localization.GetString("CreateAssemblyFromTruss"), Localization.GetString("CreateAssemblyFromTrussTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/13_Create_Assembly_from_Truss_32.png", @"32");
            yield return new TaskAction(a => UpdateTrussAssembly(a), Localization.GetString("UpdateTrussAssembly"), @"3", new CustomTooltip(Localization.GetString("UpdateTrussAssembly"), Localization.GetString("UpdateTrussAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/14_Update_Truss_Assembly_16.png", @"16");
            yield return new TaskAction(a => DisassembleTrussAssembly(a), Localization.GetString("DisassembleTrussAssembly"), @"3", new CustomTooltip(Localization.GetString("DisassembleTrussAssembly"), Localization.GetString("DisassembleTrussAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/15_Delete_Truss_Assembly_16.png", @"16");

            // Create Views
            yield return new TaskAction(a => CreateViews(a), Localization.GetString("CreateViews"), @"4", new CustomTooltip(Localization.GetString("CreateViews"), Localization.GetString("CreateViewsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/16_Create_Views_32.png", @"32");
            // This entry and CreateViews start the same SmartViewsGenerate class and differ only
            // in the bool passed to its constructor.
            yield return new TaskAction(a => CreateViewsForMultipleElements(a), Localization.GetString("CreateViewsForMultipleElements"), @"4", new CustomTooltip(Localization.GetString("CreateViewsForMultipleElements"), Localization.GetString("CreateViewsForMultipleElementsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/17_Create_Views_for_Multiple_Elements_16.png", @"16");
            yield return new TaskAction(a => UpdateViews(a), Localization.GetString("UpdateViews"), @"4", new CustomTooltip(Localization.GetString("UpdateViews"), Localization.GetString("UpdateViewsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/18_Update_Views_16.png", @"16");
            yield return new TaskAction(a => DeleteViews(a), Localization.GetString("DeleteViews"), @"4", new CustomTooltip(Localization.GetString("DeleteViews"), Localization.GetString("DeleteViewsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/19_Delete_Views_16.png", @"16");
            yield return new TaskAction(a => PlaceOnSheet(a), Localization.GetString("PlaceOnSheet"), @"4", new CustomTooltip(Localization.GetString("PlaceOnSheet"), Localization.GetString("PlaceOnSheetTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/20_Place_on_Sheets_16.png", @"16");

            // Details
            yield return new TaskAction(a => SmartDimensions(a), Localization.GetString("SmartDimensions"), @"5", new CustomTooltip(Localization.GetString("SmartDimensions"), Localization.GetString("SmartDimensionsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/21_Smart_Dimensions_16.png", @"16");
            // Last entry in both lists; clicking it can do nothing when the smart tags flag is
            // false, see SmartTags.
            yield return new TaskAction(a => SmartTags(a), Localization.GetString("SmartTags"), @"5", new CustomTooltip(Localization.GetString("SmartTags"), Localization.GetString("SmartTagsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/5Document/22_Smart_Tags_16.png", @"16");
        }

        // Number Document
        private void NumberTypes(UIApplication uiApp)
        {
            // The key string is the configuration name passed to the numbering class.
            // NumberMembers and NumberElements reuse this class with other keys, so the key alone
            // picks the behaviour.
            // The settings-path setter is handed over as a delegate and is not invoked here. The
            // class decides when to call it.
            new cElementsBatchNumberingExecCltTypes().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath), "cElementsBatchNumberingExecCltTypes");
        }

        /// <summary>
        /// The command class has the same name as this method. The type name inside the body
        /// resolves to the command class in TrussRT.Commands, not to this method.
        /// </summary>
        private void CalculateTrussVolume(UIApplication uiApp)
        {
            // The truss setter delegate and the false flag are the same for every truss command in
            // this region.
            new CalculateTrussVolume().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        /// <summary>
        /// As with CalculateTrussVolume, new SortTrusses() names a type, because new cannot be
        /// applied to a method group, so this does not call itself.
        /// </summary>
        private void SortTrusses(UIApplication uiApp)
        {
            new SortTrusses().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        private void SortStructuralFramingByID(UIApplication uiApp)
        {
            new SortTrussElementsById().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        private void SortStructuralFramingByMark(UIApplication uiApp)
        {
            new SortTrussElementsByMark().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        private void SortStructuralFramingFromStartToEnd(UIApplication uiApp)
        {
            new SortStrFramingStartToEnd().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        /// <summary>
        /// Starts the type CreateAssembly with the truss setter, not the private CreateAssembly
        /// method further down, which starts cCreateAssembly with the smart assemblies setter.
        /// </summary>
        private void CreateAssemblyFromTruss(UIApplication uiApp)
        {
            new CreateAssembly().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        /// <summary>
        /// UpdateAssembly here is the type; the private UpdateAssembly method below starts
        /// cUpdateAssembly instead.
        /// </summary>
        private void UpdateTrussAssembly(UIApplication uiApp)
        {
            new UpdateAssembly().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        private void DisassembleTrussAssembly(UIApplication uiApp)
        {
            // DisAssembleAssembly is a different type from the cDissasemble started by
            // DisassembleAssembly.
            new DisAssembleAssembly().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath), false);
        }

        #endregion

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an
        /// IMovableMenuViewMainVM reference. IsOAK is read on each call and fixes which list is
        /// returned, but both branches return an iterator that has not run yet, so the actions are
        /// built only when it is enumerated.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            if (CreateMenu.IsOAK())
            {
                return CreateTaskActionsOAK();
            }
            else
            {
                return CreateTaskActionsCLT();
            }
        }

        /// <summary>
        /// 13 entries in groups "1" to "4". Compared with the OAK list it drops NumberTypes,
        /// NumberMembers, the sorting group and the truss-assembly group, and it adds InsertTags.
        /// Its icons come from the Docs folder.
        /// </summary>
        private IEnumerable<TaskAction> CreateTaskActionsCLT()
        {
            // Document
            yield return new TaskAction(a => NumberingRules(a), Localization.GetString("NumberingRules"), @"1", new CustomTooltip(Localization.GetString("NumberingRules"), Localization.GetString("NumberingRulesTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/1_Number_Types.png", @"16");
            yield return new TaskAction(a => NumberElements(a), Localization.GetString("NumberElements"), @"1", new CustomTooltip(Localization.GetString("NumberElements"), Localization.GetString("NumberElementsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/2_Number_Types_4.png", @"16");
            yield return new TaskAction(a => InsertTags(a), Localization.GetString("InsertTags"), @"1", new CustomTooltip(Localization.GetString("InsertTags"), Localization.GetString("InsertTagsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/3_Insert_Tags_1_16x16.png", @"16");

            // Truss Assembly
            yield return new TaskAction(a => CreateAssembly(a), Localization.GetString("CreateAssembly"), @"2", new CustomTooltip(Localization.GetString("CreateAssembly"), Localization.GetString("CreateAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/4_Create_Assembly_32x32.png", @"32");
            yield return new TaskAction(a => UpdateAssembly(a), Localization.GetString("UpdateAssembly"), @"2", new CustomTooltip(Localization.GetString("UpdateAssembly"), Localization.GetString("UpdateAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/5_Update_Assembly_1_16x16.png", @"16");
            yield return new TaskAction(a => DisassembleAssembly(a), Localization.GetString("DisassembleAssembly"), @"2", new CustomTooltip(Localization.GetString("DisassembleAssembly"), Localization.GetString("DisassembleAssemblyTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/6_Disassemble_Assembly_1_16x16.png", @"16");

            // Views
            yield return new TaskAction(a => CreateViews(a), Localization.GetString("CreateViews"), @"3", new CustomTooltip(Localization.GetString("CreateViews"), Localization.GetString("CreateViewsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/7_Create_Views_32x32.png", @"32");
            yield return new TaskAction(a => CreateViewsForMultipleElements(a), Localization.GetString("CreateViewsForMultipleElements"), @"3", new CustomTooltip(Localization.GetString("CreateViewsForMultipleElements"), Localization.GetString("CreateViewsForMultipleElementsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/8_Create_Views_for_Multiple_Elements_16x16.png", @"16");
            yield return new TaskAction(a => UpdateViews(a), Localization.GetString("UpdateViews"), @"3", new CustomTooltip(Localization.GetString("UpdateViews"), Localization.GetString("UpdateViewsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/9_Update_Views_16x16.png", @"16");
            yield return new TaskAction(a => DeleteViews(a), Localization.GetString("DeleteViews"), @"3", new CustomTooltip(Localization.GetString("DeleteViews"), Localization.GetString("DeleteViewsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/10_Delete__Views_16x16.png", @"16");
            yield return new TaskAction(a => PlaceOnSheet(a), Localization.GetString("PlaceOnSheet"), @"3", new CustomTooltip(Localization.GetString("PlaceOnSheet"), Localization.GetString("PlaceOnSheetTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/11_Distribute_on_Sheet_1_16x16.png", @"16");

            // Details
            yield return new TaskAction(a => SmartDimensions(a), Localization.GetString("SmartDimensions"), @"4", new CustomTooltip(Localization.GetString("SmartDimensions"), Localization.GetString("SmartDimensionsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/12_Smart_Dimensions_1_16x16.png", @"16");
            yield return new TaskAction(a => SmartTags(a), Localization.GetString("SmartTags"), @"4", new CustomTooltip(Localization.GetString("SmartTags"), Localization.GetString("SmartTagsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Docs/13_Smart_Tags_1_16x16.png", @"16");
        }

        // Document
        private void NumberingRules(UIApplication uiApp)
        {
            // The setup class takes the key before the setter, the reverse order of the numbering
            // execution calls. This key ends in Clt, yet both the OAK and CLT menus reach this
            // method.
            new cElementsBatchNumberingSetup().Start(uiApp, "cElementsBatchNumberingSetupClt", new Action(_framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath));
        }

        private void NumberElements(UIApplication uiApp)
        {
            new cElementsBatchNumberingExecCltTypes().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath), "cElementsBatchNumberingExecCltElements");
        }

        private void NumberMembers(UIApplication uiApp)
        {
            new cElementsBatchNumberingExecCltTypes().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath), "cElementsBatchNumberingExecCltMembers");
        }

        private void InsertTags(UIApplication uiApp)
        {
            UIDocument dc = uiApp.ActiveUIDocument;
            // Writes a static global before the filter is built; the value stays set after this
            // method returns, so anything else reading that global state also sees
            // FraxialFramework from now on.
            GLOBAL_STATE_FRAXIAL.FRAME_HOST_TYPE = FramingExtensions4D.Classes.DataClasses.FrameHostType.FraxialFramework;
            // Configured for SmartDetails; this filter decides which elements count as hosts.
            var filter = new AvailableHostsFilter(SmartDetailsConfigurationType.SmartDetails);
            List<Autodesk.Revit.DB.Element> hosts = MiroFen.ElementUtils.SelectionUtils.GetElementsFromSelection(uiApp.ActiveUIDocument, filter);
            // Replaces the user's selection with only the filtered hosts, so the selection in
            // place when the detail command starts holds hosts only; an empty list leaves nothing
            // selected.
            dc.Selection.SetElementIds(hosts.Select(x => x.Id).ToArray());
            // A static Start, unlike the instance commands elsewhere; it gets the smart
            // connections setter and the configuration name "CLT Tags".
            cInsertSpecificDetails.Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath), "CLT Tags", false);
        }

        private void CreateAssembly(UIApplication uiApp)
        {
            // All three assembly methods pass the smart assemblies setter as a delegate with
            // false; the setter is not called here.
            new cCreateAssembly().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath), false);
        }

        private void UpdateAssembly(UIApplication uiApp)
        {
            new cUpdateAssembly().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath), false);
        }

        private void DisassembleAssembly(UIApplication uiApp)
        {
            new cDissasemble().Start(uiApp, new Action(_framingSettingsPathsInjectorCLT.SetSmartAssembliesToolSettingsPath), false);
        }

        private void CreateViews(UIApplication uiApp)
        {
            // Unlike the numbering and assembly actions, the view actions call the setter
            // themselves, so the path is already set when the command is constructed and started.
            _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath();
            // false here and true in CreateViewsForMultipleElements; that bool is the only
            // difference between the two methods.
            new SmartViewsGenerate(false).Start(uiApp);
        }

        private void CreateViewsForMultipleElements(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath();
            new SmartViewsGenerate(true).Start(uiApp);
        }

        private void UpdateViews(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath();
            // Same setter call and the same false flag as CreateViews, with the update command in
            // place of the generator.
            new SmartViewsUpdate(false).Start(uiApp);
        }

        private void DeleteViews(UIApplication uiApp)
        {
            _framingSettingsPathsInjectorCLT.SetSmartViewsToolSettingsPath();
            new cDeleteViews().Start(uiApp);
        }

        private void PlaceOnSheet(UIApplication uiApp)
        {
            // Sets no settings path, unlike the other view actions, and starts straight away.
            new cPlaceSheet().Start(uiApp);
        }

        // Details
        private void SmartDimensions(UIApplication uiApp)
        {
            // The dimensions path is set before the common tool folder is read and before the
            // composite root is initialized with that folder.
            _framingSettingsPathsInjectorCLT.SetSmartDimensionsToolSettingsPath();
            string pathToSettingsFolder = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder();
            // Runs on every click, before the view model is built, so each opening re-initializes
            // with the current folder.
            SmartDimensionsCompositeRoot.InitSmartDimensions(uiApp, pathToSettingsFolder);
            // The view model receives SmartViewsGenerate.GetSmartDimensionsAppSettingsPathNoUnits
            // as given; its title is then overwritten with the localized name.
            SmartDimensionsAsyncMainViewVM viewModel = new SmartDimensionsAsyncMainViewVM(SmartViewsGenerate.GetSmartDimensionsAppSettingsPathNoUnits);
            viewModel.Title = Localization.GetString("SmartDimensions");
            // There is no Disposed check here, unlike SmartTags, so each click starts a new view
            // model in the shared host; the false and 0d arguments match those used by SmartTags.
            _openAsyncView.Start(uiApp, viewModel, false, 0d);
        }

        private void SmartTags(UIApplication uiApp)
        {
            // A view model is created only while SmartTagsAsyncMainViewVM.Disposed is true;
            // otherwise the click returns without creating or opening anything.
            if (SmartTagsAsyncMainViewVM.Disposed)
            {
                // The host's executor is cast explicitly to IExecutor<Action>; if it is of another
                // type the cast throws InvalidCastException before any view opens.
                SmartTagsAsyncMainViewVM viewModel = new SmartTagsAsyncMainViewVM(uiApp, (IExecutor<Action>)_openAsyncView.GetExecutor());
                _openAsyncView.Start(uiApp, viewModel, false, 0d);
            }
        }
    }
}
