/*
 * Supplies the task buttons of a movable menu for structural element work and routes each click to
 * a Revit command. CreateTaskActions picks one of two button lists depending on
 * CreateMenu.IsOAK(). Each TaskAction binds a handler that takes the UIApplication, builds the
 * matching command object and starts it. The handler passes a lambda that sets a tool settings
 * path on the injected FramingSettingsPathsInjector, so the command can call it when it needs the
 * path. A static flag records whether a live instance exists: the constructor clears it and
 * Dispose sets it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.FramingDimensioning.Plugin.Starts;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;
using Autodesk.Revit.UI;
using MiroFen.Revit.CLT.Commands.AddModifyElements;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning;
using Autodesk.Revit.DB;
using MiroFen.Revit.SmartDetails.Commands;
using MiroFen.Revit.SortMark.Commands;
using MiroFen.Revit.TrussRT.Commands;
using MiroFen.Wpf.Styles.Debug;
using MiroFen.Revit.CLT.Menu;
using Ac.Mui;
using Ac.Products;
using MiroFen.Common.Excecutors.Implementations;


namespace MiroFen.Revit.CLT.UI.ViewModels
{
    /// <summary>
    /// Menu view model that turns button clicks into command launches; it holds no per-click state,
    /// so the same handler can run any number of times.
    /// </summary>
    public class ElementsAsyncMainViewVM : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Created once in the constructor and reused by every SelectElements click, so all select
        /// views opened from this menu go through the same opener.
        /// </summary>
        private OpenAsyncCollapsableSubView _myOpenAsyncView;
        /// <summary>
        /// Never called directly here: each handler wraps one of its setter methods in a lambda and
        /// hands that to the command, which decides when the path is set.
        /// </summary>
        private FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;
        /// <summary>
        /// Built from the UIApplication given to the constructor; ModifyElements is the only
        /// handler that receives it.
        /// </summary>
        private ActionExecutor _actionExecutor;

        public string Title { get; set; }

        /// <summary>
        /// Static, so one value is shared by all instances. It starts as true, meaning Disposed
        /// reports true before any instance has been built. Each construction sets it to false and
        /// any Dispose call sets it to true, even if another instance is still in use.
        /// </summary>
        private static bool _disposed = true;

        public static bool Disposed => _disposed;
        /// <summary>
        /// Only flips the shared flag; the opener, injector and executor fields are left as they
        /// are.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;

        }
        /// <summary>
        /// The flag is cleared as the last step, so Disposed reads false only after every field has
        /// been assigned.
        /// </summary>
        public ElementsAsyncMainViewVM(UIApplication uiApp, FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            _actionExecutor = new ActionExecutor(uiApp);
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            // The title is looked up once here; later reads of Title return this stored string
            // until a caller sets another.
            Title = Localization.GetString("cElementsMainView");

            _myOpenAsyncView = new OpenAsyncCollapsableSubView(uiApp);
            _disposed = false;
        }

        /// <summary>
        /// Lazy iterator: nothing is built until the sequence is enumerated, and each enumeration
        /// creates new TaskAction objects and repeats every Localization lookup. The third argument
        /// repeats across entries (the four delete actions all pass "6"), and the last argument
        /// matches the pixel size in the icon file name, either "32" or "16".
        /// </summary>
        private IEnumerable<TaskAction> CreateTaskActionsCLT()
        {

            // Unlike the other entries, this handler opens a view model in a window instead of
            // starting a command directly.
            yield return new TaskAction(SelectElements, Localization.GetString("SelectElements"), "1", new CustomTooltip(Localization.GetString("SelectElements"), Localization.GetString("SelectElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/1_Select_Elements_2_32x32.png", "32");
            yield return new TaskAction(InsertElements, Localization.GetString("InsertElements"), "2", new CustomTooltip(Localization.GetString("InsertElements"), Localization.GetString("InsertElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/2_Insert_Elements_32x32.png", "32");
            yield return new TaskAction(AutoInsert, Localization.GetString("AutoInsert"), "3", new CustomTooltip(Localization.GetString("AutoInsert"), Localization.GetString("AutoInsertTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/3_Auto_Insert_32x32.png", "32");
            yield return new TaskAction(UpdateElements, Localization.GetString("UpdateElements"), "4", new CustomTooltip(Localization.GetString("UpdateElements"), Localization.GetString("UpdateElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/4_Update_Elements_32x32.png", "32");
            yield return new TaskAction(ModifyElements, Localization.GetString("ModifyElements"), "5", new CustomTooltip(Localization.GetString("ModifyElements"), Localization.GetString("ModifyElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/5_Modify_Elements_32x32.png", "32");
            yield return new TaskAction(DeleteElements, Localization.GetString("DeleteElements"), "6", new CustomTooltip(Localization.GetString("DeleteElements"), Localization.GetString("DeleteElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/6_Delete_Elements_32x32.png", "32");
            // The last three delete variants use 16 pixel icons and share the "6" value with
            // DeleteElements above.
            yield return new TaskAction(DeleteSelected, Localization.GetString("DeleteSelected"), "6", new CustomTooltip(Localization.GetString("DeleteSelected"), Localization.GetString("DeleteSelectedTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/7_Delete_Selected_16x16.png", "16");
            yield return new TaskAction(DeleteAll, Localization.GetString("DeleteAll"), "6", new CustomTooltip(Localization.GetString("DeleteAll"), Localization.GetString("DeleteAllTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/8_Delete_All_16x16.png", "16");
            yield return new TaskAction(DeleteWoHost, Localization.GetString("DeleteWoHost"), "6", new CustomTooltip(Localization.GetString("DeleteWoHost"), Localization.GetString("DeleteWoHostTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Elements/9_Delete_Without_Host_16x16.png", "16");
        }

        /// <summary>
        /// Lazy iterator with twenty-four entries. It reuses the same selection, auto insert,
        /// update, modify and delete handlers as the other list but with its own icon set. Some
        /// shared actions carry a different third argument here: UpdateElements passes "3" in this
        /// list and "4" in the other.
        /// </summary>
        private IEnumerable<TaskAction> CreateTaskActionsOAK()
        {
            // NumberMembers and SelectWebsAndChords appear only in this list.
            yield return new TaskAction(NumberMembers, Localization.GetString("NumberMembers"), "0", new CustomTooltip(Localization.GetString("NumberMembers"), Localization.GetString("NumberMembersTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/1_Number_Members_16.png", "16");
            yield return new TaskAction(SelectElements, Localization.GetString("SelectElements"), "1", new CustomTooltip(Localization.GetString("SelectElements"), Localization.GetString("SelectElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/2_Select_Elements_16.png", "16");
            yield return new TaskAction(SelectWebsAndChords, Localization.GetString("SelectWebsAndChords"), "1", new CustomTooltip(Localization.GetString("SelectWebsAndChords"), Localization.GetString("SelectWebsAndChordsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/3_Select_Webs_and_Chords_16.png", "16");

            // These fourteen entries each map to a handler that starts cInsertSpecificDetails with
            // its own fixed detail name.
            yield return new TaskAction(PostBeam, Localization.GetString("PostBeam"), "2", new CustomTooltip(Localization.GetString("PostBeam"), Localization.GetString("PostBeamTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/4_Post_Beam_16.png", "16");
            yield return new TaskAction(PostBrace, Localization.GetString("PostBrace"), "2", new CustomTooltip(Localization.GetString("PostBrace"), Localization.GetString("PostBraceTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/5_Post_Brace_16.png", "16");
            yield return new TaskAction(PostBase, Localization.GetString("PostBase"), "2", new CustomTooltip(Localization.GetString("PostBase"), Localization.GetString("PostBaseTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/6_Post_Base_16.png", "16");
            yield return new TaskAction(PostTop, Localization.GetString("PostTop"), "2", new CustomTooltip(Localization.GetString("PostTop"), Localization.GetString("PostTopTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/7_Post_Top_16.png", "16");
            yield return new TaskAction(BeamPost, Localization.GetString("BeamPost"), "2", new CustomTooltip(Localization.GetString("BeamPost"), Localization.GetString("BeamPostTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/7a_Beam_Post_16.png", "16");
            yield return new TaskAction(BeamBeam, Localization.GetString("BeamBeam"), "2", new CustomTooltip(Localization.GetString("BeamBeam"), Localization.GetString("BeamBeamTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/8_Beam_Beam_16.png", "16");
            yield return new TaskAction(BeamBrace, Localization.GetString("BeamBrace"), "2", new CustomTooltip(Localization.GetString("BeamBrace"), Localization.GetString("BeamBraceTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/9_Beam_Brace_16.png", "16");
            yield return new TaskAction(BeamSplit, Localization.GetString("BeamSplit"), "2", new CustomTooltip(Localization.GetString("BeamSplit"), Localization.GetString("BeamSplitTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/10_Beam_Split_16.png", "16");
            yield return new TaskAction(TopChord, Localization.GetString("TopChord"), "2", new CustomTooltip(Localization.GetString("TopChord"), Localization.GetString("TopChordTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/11_Top_Chord_16.png", "16");
            yield return new TaskAction(BottomChord, Localization.GetString("BottomChord"), "2", new CustomTooltip(Localization.GetString("BottomChord"), Localization.GetString("BottomChordTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/12_Bottom_Chord_16.png", "16");
            yield return new TaskAction(VerticalWeb, Localization.GetString("VerticalWeb"), "2", new CustomTooltip(Localization.GetString("VerticalWeb"), Localization.GetString("VerticalWebTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/13_Vertical_Web_16.png", "16");
            yield return new TaskAction(DiagonalWeb, Localization.GetString("DiagonalWeb"), "2", new CustomTooltip(Localization.GetString("DiagonalWeb"), Localization.GetString("DiagonalWebTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/14_Diagonal_Web_16.png", "16");
            yield return new TaskAction(Decor, Localization.GetString("Decor"), "2", new CustomTooltip(Localization.GetString("Decor"), Localization.GetString("DecorTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/15_Decor_16.png", "16");
            yield return new TaskAction(AnyElement, Localization.GetString("AnyElement"), "2", new CustomTooltip(Localization.GetString("AnyElement"), Localization.GetString("AnyElementTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/16_Any_Elements_16.png", "16");
            yield return new TaskAction(AutoInsert, Localization.GetString("AutoInsert"), "3", new CustomTooltip(Localization.GetString("AutoInsert"), Localization.GetString("AutoInsertTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/17_Auto_Insert_32.png", "32");
            yield return new TaskAction(UpdateElements, Localization.GetString("UpdateElements"), "3", new CustomTooltip(Localization.GetString("UpdateElements"), Localization.GetString("UpdateElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/18_Update_Elements_32.png", "32");
            yield return new TaskAction(ModifyElements, Localization.GetString("ModifyElements"), "3", new CustomTooltip(Localization.GetString("ModifyElements"), Localization.GetString("ModifyElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/19_Modify_Elements_32.png", "32");
            yield return new TaskAction(DeleteElements, Localization.GetString("DeleteElements"), "4", new CustomTooltip(Localization.GetString("DeleteElements"), Localization.GetString("DeleteElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/20_Delete_Elements_32.png", "32");
            yield return new TaskAction(DeleteSelected, Localization.GetString("DeleteSelected"), "4", new CustomTooltip(Localization.GetString("DeleteSelected"), Localization.GetString("DeleteSelectedElementsTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/21_Delete_Selected_16.png", "16");
            yield return new TaskAction(DeleteAll, Localization.GetString("DeleteAll"), "4", new CustomTooltip(Localization.GetString("DeleteAll"), Localization.GetString("DeleteAllTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/22_Delete_All_16.png", "16");
            yield return new TaskAction(DeleteWoHost, Localization.GetString("DeleteWoHost"), "4", new CustomTooltip(Localization.GetString("DeleteWoHost"), Localization.GetString("DeleteWoHostTooltip")), "pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/3Elements/23_Delete_Without_Host_16.png", "16");


        }

        /// <summary>
        /// Uses the sort mark tool settings path rather than the smart connections path used by
        /// most handlers, and passes a fixed key string as the last argument.
        /// </summary>
        private void NumberMembers(UIApplication uiApp)
        {

            {
                new cElementsBatchNumberingExecCltTypes().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), "cElementsBatchNumberingExecCltMembers");
            }
        }


        /// <summary>
        /// The only handler that points the injector at the truss tool settings path.
        /// </summary>
        private void SelectWebsAndChords(UIApplication uiApp)
        {
            new cSelectChords().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetTrussToolSettingsPath(), false);
        }

        /// <summary>
        /// This handler and the next twelve are identical apart from the string literal; each
        /// passes the smart connections settings path and true.
        /// </summary>
        private void PostBeam(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Post - Beam", true);
        }
        private void PostBrace(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Post - Brace", true);
        }
        private void PostBase(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Post Base", true);
        }
        private void PostTop(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Post Top", true);
        }
        private void BeamPost(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Beam - Post", true);
        }
        private void BeamBeam(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Beam - Beam", true);
        }
        private void BeamBrace(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Beam - Brace", true);
        }
        private void BeamSplit(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Beam Split", true);
        }
        private void TopChord(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Top Chord", true);
        }
        private void BottomChord(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Bottom Chord", true);
        }
        private void VerticalWeb(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Vertical Web", true);
        }
        private void DiagonalWeb(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Diagonal Web", true);
        }
        private void Decor(UIApplication uiApp)
        {
            cInsertSpecificDetails.Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), "Decor", true);
        }
        /// <summary>
        /// Shares cInsertDetails with InsertElements but adds a true argument and passes an empty
        /// ElementSet. dName is passed by ref, so the command may write into it, but the value is
        /// dropped when this method returns.
        /// </summary>
        private void AnyElement(UIApplication uiApp)
        {
            var dName = "";
            cInsertDetails.Start(uiApp, ref dName, new ElementSet(), () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), true);
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IMovableMenuViewMainVM
        /// reference. The IsOAK check runs on every call, and the returned iterator is lazy, so the
        /// choice of list is fixed when this is called while the buttons themselves are built later
        /// during enumeration.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            if (CreateMenu.IsOAK())
                return CreateTaskActionsOAK();
            else
                return CreateTaskActionsCLT();
        }

        /// <summary>
        /// Opens the selection view only when SelectElementsVM reports Disposed; while one is live,
        /// the click does nothing. Each opening builds a new SelectElementsVM that shares this
        /// menu's injector.
        /// </summary>
        private void SelectElements(UIApplication uiApp)
        {
            if (SelectElementsVM.Disposed)
            {
                var selElemVM = new SelectElementsVM(_framingSettingsPathsInjectorCLT);
                _myOpenAsyncView.Start(uiApp, selElemVM, false);
            }
        }

        /// <summary>
        /// dName starts empty on each click because it is a local; any name the command writes
        /// through the ref is not kept.
        /// </summary>
        private void InsertElements(UIApplication uiApp)
        {
            var dName = "";
            cInsertDetails.Start(uiApp, ref dName, new ElementSet(), () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath());
        }
        /// <summary>
        /// Runs with the false flag; the OAK and CLT lists both reach this same handler.
        /// </summary>
        private void AutoInsert(UIApplication uiApp)
        {
            new cAutoInsert().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), false);
        }
        /// <summary>
        /// Reached from both lists, with different grouping values in each.
        /// </summary>
        private void UpdateElements(UIApplication uiApp)
        {
            new cUpdateByConfiguration().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), false);
        }

        /// <summary>
        /// Also receives the shared ActionExecutor, which all ModifyElements clicks from this
        /// instance reuse.
        /// </summary>
        private void ModifyElements(UIApplication uiApp)
        {
            new cModifyUpdate().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), _actionExecutor, false);
        }
        /// <summary>
        /// This handler and the three that follow each build a new command object per click and
        /// pass the smart connections settings path and false; only the command type differs.
        /// </summary>
        private void DeleteElements(UIApplication uiApp)
        {
            new cDeleteSmartDetails().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), false);
        }
        private void DeleteSelected(UIApplication uiApp)
        {
            new cDeleteBySelected().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), false);
        }

        /// <summary>
        /// Both lists bind this handler, so the two menus start the same command.
        /// </summary>
        private void DeleteAll(UIApplication uiApp)
        {
            new cDeleteAllInserted().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), false);
        }
        private void DeleteWoHost(UIApplication uiApp)
        {
            new cDeleteAllDetailsWithoutHost().Start(uiApp, () => _framingSettingsPathsInjectorCLT.SetSmartConnectionsToolSettingsPath(), false);
        }
    }
}
