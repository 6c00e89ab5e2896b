/*
 * Builds the task list for a movable framing menu and routes each entry to a framing command. The
 * explicit CreateTaskActions picks one of two lists of TaskAction entries depending on
 * CreateMenu.IsOAK(), and each entry binds a handler in this class to a localized label, a group
 * string, a tooltip and a pack icon URI. Most handlers first set GLOBAL_STATE.FRAME_HOST_TYPE,
 * then either start a WallPlus, RoofPlus or FloorPlus command with a settings path setter from the
 * injected FramingSettingsPathsInjector, or build a FramingToolCommandExecutor and pass it one
 * command per host category id. Four handlers open a sub view model through _myOpenAsyncView,
 * guarded by that view model's static Disposed flag, and this class keeps a static flag of its own
 * in the same way.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using MiroFen.Revit.CLT.Commands.AddModifyElements;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.CLT.Menu;
using MiroFen.Revit.CLT.UI.ViewModelsOAK;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.FramingDimensioning.Plugin.Starts;
using MiroFen.Revit.FramingExtensions4D;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;
using MiroFen.Revit.FramingExtensions4D.Classes.Selection;
using MiroFen.Utilities.Extensions;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;
using Ac.Mui;


namespace MiroFen.Revit.CLT.UI.ViewModels
{
    /// <summary>
    /// Menu view model whose handlers each take the UIApplication of the call, so no document or
    /// selection is held between clicks; the only per-instance state is the injector and the
    /// optional sub view host.
    /// </summary>
    public class FrameAsyncMainViewVM : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Host for the floating sub views opened by AddModifyElements, EditElements,
        /// AddModifyMembers and EditMembers; it is created only when the constructor's
        /// createInsideNewCollapsableView is true and stays null otherwise.
        /// </summary>
        private OpenAsyncCollapsableSubView _myOpenAsyncView; 

        /// <summary>
        /// Supplies the settings path setters that the handlers pass on as delegates. Which setter
        /// is chosen (wall, roof, floor or CLT) decides which tool settings a command reads, so a
        /// handler must pair the right setter with its command.
        /// </summary>
        private readonly FramingSettingsPathsInjector _framingSettingsPathsInjectorCLT;

        /// <summary>
        /// Localized once in the constructor from the "CreateFrameMainView" key; the public setter
        /// lets the hosting view replace it.
        /// </summary>
        public string Title { get; set; } 

        /// <summary>
        /// The flag is static, so it is shared by every instance of this view model. It starts as
        /// true, so Disposed reads true until the first menu instance is built.
        /// </summary>
        private static bool _disposed = true;
        /// <summary>
        /// Read-only view of the shared flag, so outside code can check for an open menu the same
        /// way this class checks AddModifyElementsVM.Disposed and the others before opening a sub
        /// view.
        /// </summary>
        public static bool Disposed
        {
            get { return _disposed; }

        }

        /// <summary>
        /// Only sets the shared flag back to true; it releases nothing and leaves _myOpenAsyncView
        /// as it is. Since the flag is static, disposing any one instance marks the menu as closed
        /// for all of them.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }

        /// <summary>
        /// Stores the injector, localizes the title and, by default, claims the shared flag and
        /// creates the sub view host. Passing false for createInsideNewCollapsableView gives an
        /// instance whose four sub view handlers have no host to open into.
        /// </summary>
        public FrameAsyncMainViewVM(UIApplication uiApp, FramingSettingsPathsInjector framingSettingsPathsInjectorCLT, bool createInsideNewCollapsableView = true)
        {
            _framingSettingsPathsInjectorCLT = framingSettingsPathsInjectorCLT;
            Title = Localization.GetString("CreateFrameMainView");
            // Clearing the shared flag here marks a live instance as existing for anyone reading
            // Disposed, until Dispose is called. An instance made only to run a handler, with no
            // view of its own, is no open menu and leaves the flag as it is.
            if (createInsideNewCollapsableView) { _disposed = false; }

            // The sub view host needs the UIApplication at construction, which is why it is built
            // here rather than on first use.
            if (createInsideNewCollapsableView) {_myOpenAsyncView = new OpenAsyncCollapsableSubView(uiApp); }

            // Sets the process-wide host type to Clt as soon as the menu exists, so commands
            // started before any handler runs see the CLT host type.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;

        }

        /// <summary>
        /// Lazy iterator for the CLT menu. Entries come out in display order, and the third
        /// argument is a group string shared by neighbouring entries: "0" for numbering, "1" for
        /// frame creation, "2" for edit and update, "3" for the roof split and "4" for parts.
        /// Moving an entry between groups means changing only that string.
        /// </summary>
        private IEnumerable<TaskAction> CreateTaskActionsCLT()
        {
            // Each entry reuses its label key as the tooltip title and adds the matching
            // "…Tooltip" key as the body, so a new entry needs both keys in the localization
            // resources.
            yield return new TaskAction(NumberTypes,                                   Localization.GetString("NumberTypes"),                                   "0", new CustomTooltip(Localization.GetString("NumberTypes"),                                   Localization.GetString("NumberTypesTooltip")),                                   @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/1_Number_Types_16.png");
            // Only entries whose icon file is a 32 pixel image pass the extra "32" argument; the
            // rest use the shorter overload.
            yield return new TaskAction(CreateFrame,                                   Localization.GetString("CreateFrame"),                                   "1", new CustomTooltip(Localization.GetString("CreateFrame"),                                   Localization.GetString("CreateFrameTooltip")),                                   @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/2_Create_Frame_32x32.png", "32");

            // AddSecondaryFrame, AddNailers and AddFinish share group "1" with CreateFrame and all
            // run through the executor with SetSelectedHosts, so they act on the selected hosts
            // rather than on frames.
            yield return new TaskAction(AddSecondaryFrame,       Localization.GetString("AddSecondaryFrame"),       "1", new CustomTooltip(Localization.GetString("AddSecondaryFrame"),       Localization.GetString("AddSecondaryFrameTooltip")),       @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/3_Add_Secondary_Frame_3_16x16.png");
            yield return new TaskAction(AddNailers,              Localization.GetString("AddNailers"),              "1", new CustomTooltip(Localization.GetString("AddNailers"),              Localization.GetString("AddNailersTooltip")),              @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/4_Add_Nailers_3_16x16.png");
            yield return new TaskAction(AddFinish,               Localization.GetString("AddFinish"),               "1", new CustomTooltip(Localization.GetString("AddFinish"),               Localization.GetString("AddFinishTooltip")),               @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/5_Add_Siding_3_16x16.png");

            // Unlike its neighbours, this entry takes its tooltip title and body from the
            // "cShowAdditionalElementsFloatingMenu" keys instead of repeating the label key.
            yield return new TaskAction(AddModifyElements, Localization.GetString("AddModifyElements"), "2", new CustomTooltip(Localization.GetString("cShowAdditionalElementsFloatingMenu"), Localization.GetString("cShowAdditionalElementsFloatingMenuTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/6_Add-Modify_Elements_1_16x16.png");
            yield return new TaskAction(EditElements,      Localization.GetString("EditElements"),      "2", new CustomTooltip(Localization.GetString("EditElements"),      Localization.GetString("EditElementsTooltip")),      @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/7a_Edit_Elements_2_16x16.png");
            yield return new TaskAction(ModifyFrame,       Localization.GetString("ModifyFrame"),       "2", new CustomTooltip(Localization.GetString("ModifyFrame"),       Localization.GetString("ModifyFrameTooltip")),       @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/7_Modify_Frame_2_16x16.png");
            yield return new TaskAction(ModifyOpening,     Localization.GetString("ModifyOpening"),     "2", new CustomTooltip(Localization.GetString("ModifyOpening"),     Localization.GetString("ModifyOpeningTooltip")),     @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/8_Modify_Openings_3_16x16.png");
            yield return new TaskAction(UpdateFrame,       Localization.GetString("UpdateFrame"),       "2", new CustomTooltip(Localization.GetString("UpdateFrame"),       Localization.GetString("UpdateFrameTooltip")),       @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/9__Update_Frame_1_16x16.png");
            yield return new TaskAction(UpdateByLink,      Localization.GetString("UpdateByLink"),      "2", new CustomTooltip(Localization.GetString("UpdateByLink"),      Localization.GetString("UpdateByLinkTooltip")),      @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/9a_update_by_link_16.png");
            yield return new TaskAction(DeleteFrame,       Localization.GetString("DeleteFrame"),       "2", new CustomTooltip(Localization.GetString("DeleteFrame"),       Localization.GetString("DeleteFrameTooltip")),       @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/10_Delete_Frame_1_16x16.png");

            // SplitUpdateRoof sits alone in group "3"; its handler runs the RoofPlus split command
            // for any selection and does not set the host type.
            yield return new TaskAction(SplitUpdateRoof,   Localization.GetString("SplitUpdateRoof"),   "3", new CustomTooltip(Localization.GetString("SplitUpdateRoof"),   Localization.GetString("SplitUpdateRoofTooltip")),   @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/11_Split-Update_Roof_1_16x16.png");

            // SplitParts opens group "4" with a 32 pixel icon; the other part entries in the group
            // use 16 pixel icons.
            yield return new TaskAction(SplitParts,        Localization.GetString("SplitParts"),        "4", new CustomTooltip(Localization.GetString("SplitParts"),        Localization.GetString("SplitPartsTooltip")),        @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/12_Split_Parts_32x32.png", "32");
            yield return new TaskAction(ModifyParts,       Localization.GetString("ModifyParts"),       "4", new CustomTooltip(Localization.GetString("ModifyParts"),       Localization.GetString("ModifyPartsTooltip")),       @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/13_Modify_Parts_5_16x16.png");
            yield return new TaskAction(UpdatePartParameters, Localization.GetString("UpdatePartParameters"), "4", new CustomTooltip(Localization.GetString("UpdatePartParameters"), Localization.GetString("UpdatePartParametersTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/14_Update_Part_Parameters_3_16x16.png");
            yield return new TaskAction(ResetParts,        Localization.GetString("ResetParts"),        "4", new CustomTooltip(Localization.GetString("ResetParts"),        Localization.GetString("ResetPartsTooltip")),        @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/Frame/15_Reset_Parts_3_16x16.png");
        }


        /// <summary>
        /// Lazy iterator for the OAK menu, drawing its icons from the OAK/1Frame folder and using
        /// groups "0" through "7". Because it is an iterator, nothing in its body, including the
        /// assignment below, runs until the caller starts enumerating.
        /// </summary>
        private IEnumerable<TaskAction> CreateTaskActionsOAK()
        {
            // Runs at the start of enumeration, not when the method is called; CreateTaskActions
            // has already set the same value eagerly.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            yield return new TaskAction(NumberTypes, Localization.GetString("NumberTypes"), "0", new CustomTooltip(Localization.GetString("NumberTypes"), Localization.GetString("NumberTypesTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/1_Number_Types_16.png");
            yield return new TaskAction(CreateFrame, Localization.GetString("CreateFrame"), "1", new CustomTooltip(Localization.GetString("CreateFrame"), Localization.GetString("CreateFrameTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/2_Create_Frame_32.png", "32");


            // The OAK list replaces the CLT add-secondary, nailer and finish entries with post,
            // beam, brace, copy, cut, move and line entries, all in group "2".
            yield return new TaskAction(AddAdditionalPost, Localization.GetString("AddAdditionalPost"), "2", new CustomTooltip(Localization.GetString("AddAdditionalPost"), Localization.GetString("AddAdditionalPostTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/3_Add_Additional_Post_16.png");
            yield return new TaskAction(AddAdditionalBeam, Localization.GetString("AddAdditionalBeam"), "2", new CustomTooltip(Localization.GetString("AddAdditionalBeam"), Localization.GetString("AddAdditionalBeamTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/4_Add_Additional_Beam_16.png");
            yield return new TaskAction(AddTopCornerBraces, Localization.GetString("AddTopCornerBraces"), "2", new CustomTooltip(Localization.GetString("AddTopCornerBraces"), Localization.GetString("AddTopCornerBracesTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/5_Add_Top_Corner_Braces_16.png");
            yield return new TaskAction(AddBracesToAdjacentFrame, Localization.GetString("AddBracesToAdjacentFrame"), "2", new CustomTooltip(Localization.GetString("AddBracesToAdjacentFrame"), Localization.GetString("AddBracesToAdjacentFrameTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/6_Add_Braces_to_Adjacent_Frame_16.png");
            yield return new TaskAction(AddCopiedMemeber, Localization.GetString("AddCopiedMemeber"), "2", new CustomTooltip(Localization.GetString("AddCopiedMemeber"), Localization.GetString("AddCopiedMemeberTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/7_Add_Copied_Elements_16.png");
            yield return new TaskAction(CutMembersWithSolid, Localization.GetString("CutMembersWithSolid"), "2", new CustomTooltip(Localization.GetString("CutMembersWithSolid"), Localization.GetString("CutMembersWithSolidTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/8_Cut_Members_with_Solid_16.png");
            yield return new TaskAction(MovePost, Localization.GetString("MovePost"), "2", new CustomTooltip(Localization.GetString("MovePost"), Localization.GetString("MovePostTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/9_Move_16.png");
            // This entry takes its label and tooltip from
            // WallPlus.Menu.CreateMenu.GetLocalizedString and its icon from the
            // MiroFen.Revit.WallPlus assembly, so those keys and that resource must exist there,
            // not in this assembly.
            yield return new TaskAction(FrameByLines, WallPlus.Menu.CreateMenu.GetLocalizedString("cFrameByLines"), "2", new CustomTooltip(WallPlus.Menu.CreateMenu.GetLocalizedString("cFrameByLines"), WallPlus.Menu.CreateMenu.GetLocalizedString("cFrameByLinesTooltip")), @"pack://application:,,,/MiroFen.Revit.WallPlus;component/Resources/AddModifyElementsIcons/10_Frame_by_Line_16.png");
            
            // Groups "3" and "4" hold single member changes and their restore counterparts; "5"
            // holds the three 32 pixel entries, two of which open sub views.
            yield return new TaskAction(ModifyAdditionalMember, Localization.GetString("ModifyAdditionalMember"), "3", new CustomTooltip(Localization.GetString("ModifyAdditionalMember"), Localization.GetString("ModifyAdditionalMemberTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/11_Modify_Additional_Member_16.png");
            yield return new TaskAction(DeleteSelected, Localization.GetString("DeleteSelected"), "4", new CustomTooltip(Localization.GetString("DeleteSelected"), Localization.GetString("DeleteSelectedTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/12_Delete_Selected_16.png");
            yield return new TaskAction(RestoreMovedPosts, Localization.GetString("RestoreMovedPosts"), "4", new CustomTooltip(Localization.GetString("RestoreMovedPosts"), Localization.GetString("RestoreMovedPostsTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/13_Restore_Moved_Posts_16.png");
            yield return new TaskAction(RestoreDeletedMembers, Localization.GetString("RestoreDeletedMembers"), "4", new CustomTooltip(Localization.GetString("RestoreDeletedMembers"), Localization.GetString("RestoreDeletedMembersTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/14_Restore_Deleted_Members_16.png");


            // AddModifyMembers and EditMembers open sub views through _myOpenAsyncView, so this
            // list needs an instance built with a sub view host.
            yield return new TaskAction(AddModifyMembers, Localization.GetString("AddModifyMembers"), "5", new CustomTooltip(Localization.GetString("AddModifyMembers"), Localization.GetString("AddModifyMembersTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/15_Add-Modify_Members_32.png", "32");
            yield return new TaskAction(EditMembers, Localization.GetString("EditMembers"), "5", new CustomTooltip(Localization.GetString("EditMembers"), Localization.GetString("EditMembersTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/16_Edit_Members_32.png", "32");
            yield return new TaskAction(ModifyFrame, Localization.GetString("ModifyFrame"), "5", new CustomTooltip(Localization.GetString("ModifyFrame"), Localization.GetString("ModifyFrameTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/17_Modify_Frame_32.png", "32");
            yield return new TaskAction(UpdateFrame, Localization.GetString("UpdateFrame"), "6", new CustomTooltip(Localization.GetString("UpdateFrame"), Localization.GetString("UpdateFrameTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/18_Update_Frame_16.png");
            yield return new TaskAction(UpdateByLink, Localization.GetString("UpdateByLink"), "6", new CustomTooltip(Localization.GetString("UpdateByLink"), Localization.GetString("UpdateByLinkTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/19_Update_by_Link_16.png");
            yield return new TaskAction(DeleteFrame, Localization.GetString("DeleteFrame"), "6", new CustomTooltip(Localization.GetString("DeleteFrame"), Localization.GetString("DeleteFrameTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/20_Delete_Frame_16.png");

            yield return new TaskAction(SplitUpdateRoof, Localization.GetString("SplitUpdateRoof"), "7", new CustomTooltip(Localization.GetString("SplitUpdateRoof"), Localization.GetString("SplitUpdateRoofTooltip")), @"pack://application:,,,/MiroFen.Revit.CLT;component/Resources/Icons/OAK/1Frame/21_Split_Update_Roof_16.png");
        }

        /// <summary>
        /// Each OAK add handler below sets the host type to Clt, then starts a WallPlus command
        /// with the wall settings path setter and false as the third argument, whether it is a
        /// post, beam or brace command.
        /// </summary>
        private void AddAdditionalPost(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;

            // The setter is passed as a method group, so the command decides when to call it.
            WallPlus.Commands.cAddVerAditionalElement.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }

        private void AddAdditionalBeam(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;

            WallPlus.Commands.cAddAditionalElement.Start(uiApp,_framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }

        /// <summary>
        /// The two brace commands are started through Execute rather than Start, but take the same
        /// three arguments.
        /// </summary>
        private void AddTopCornerBraces(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.cAutoAddFrameSupport.Execute(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }
        private void AddBracesToAdjacentFrame(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.cAddFrameSupport.Execute(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }
        private void AddCopiedMemeber(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.cAddCopiedElementToFrame.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }
        private void CutMembersWithSolid(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.cCutBeams.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }
        /// <summary>
        /// Builds a throwaway EditElementsVM only to call its cMoveStuds, so this path does not
        /// check EditElementsVM.Disposed and does not set the host type itself.
        /// </summary>
        private void MovePost(UIApplication uiApp)
        {
            new EditElementsVM(_framingSettingsPathsInjectorCLT).cMoveStuds(uiApp);
        }
        /// <summary>
        /// Starts the command from the WallPlus.Commands.AddAdditional namespace, matching the
        /// WallPlus label and icon used for this entry.
        /// </summary>
        private void FrameByLines(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.AddAdditional.cFrameByLines.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }
        /// <summary>
        /// The only WallPlus command call here without the trailing false argument.
        /// </summary>
        private void ModifyAdditionalMember(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.cModifyBraceOrAdditionalMember.Execute(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath);
        }
        /// <summary>
        /// Collects the selected hosts and frames with SetWallAndFramesElements, then calls the
        /// executor once per category group. All three calls pass the WallPlus delete command, each
        /// paired with different category ids.
        /// </summary>
        private void DeleteSelected(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            // -2000011 is the id that ModifyFrame maps to the wall host type; -2000035 below maps
            // to roof, and the pair -2000032 and -2000038 maps to floor.
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.Studs.cDeleteElements.Start,       -2000011L);
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.Studs.cDeleteElements.Start,       -2000035L);
            // Two ids in one call hand both categories to the same command, as the floor case in
            // ModifyFrame also does.
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.Studs.cDeleteElements.Start,      -2000032L, -2000038L);
        }
        /// <summary>
        /// Like MovePost, calls a method on a new EditElementsVM without the Disposed check and
        /// without setting the host type.
        /// </summary>
        private void RestoreMovedPosts(UIApplication uiApp)
        {
            new EditElementsVM(_framingSettingsPathsInjectorCLT).cRestoreMovedStuds(uiApp);
        }
        /// <summary>
        /// Mirrors DeleteSelected, but here each category group gets the restore command from its
        /// own Wall, Roof or Floor namespace.
        /// </summary>
        private void RestoreDeletedMembers(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.Studs.cRestoreDeletedElements.Start,       -2000011L);
            commandExecutor.CallHostsAndFramesCommand(RoofPlus.Commands.Studs.cRestoreDeletedElements.Start,       -2000035L);
            commandExecutor.CallHostsAndFramesCommand(FloorPlus.Commands.Studs.cRestoreDeletedElements.Start,      -2000032L, -2000038L);
        }
        /// <summary>
        /// Opens the members sub view only while AddModifyMembersViewModel reports Disposed, so a
        /// click while one is open does nothing and no second copy is created.
        /// </summary>
        private void AddModifyMembers(UIApplication uiApp) 
        {
            if(AddModifyMembersViewModel.Disposed) 
            {
                var vm = new AddModifyMembersViewModel(_framingSettingsPathsInjectorCLT); 
                // A new view model is built on each successful open; the sub view host receives it
                // together with false and 0 and handles the display.
                _myOpenAsyncView.Start(uiApp, vm, false, 0); 
            }
        }
        private void EditMembers(UIApplication uiApp)
        {
            if(EditMembersViewModel.Disposed) 
            {
                var vm = new EditMembersViewModel(_framingSettingsPathsInjectorCLT); 
                _myOpenAsyncView.Start(uiApp, vm, false, 0); 
            }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through IMovableMenuViewMainVM; it
        /// sets the host type eagerly because the chosen iterator runs its body lazily.
        /// </summary>
        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            // CreateMenu.IsOAK() is checked each time the list is requested, so the menu shape
            // follows its current result rather than a value fixed at construction.
            if (CreateMenu.IsOAK()) { return CreateTaskActionsOAK(); }
            return CreateTaskActionsCLT();
        }

        #region CommandsTasksCLT
        
        #region MainMenu CLT
        /// <summary>
        /// Starts the CLT type numbering command. The settings setter is wrapped in a lambda and
        /// the command name is passed as a string matching the command class name; the host type is
        /// not set here.
        /// </summary>
        public void NumberTypes(UIApplication uiApp)
        {
            new SortMark.Commands.cElementsBatchNumberingExecCltTypes().Start(uiApp,  ()=>_framingSettingsPathsInjectorCLT.SetSortMarkToolSettingsPath(), "cElementsBatchNumberingExecCltTypes");
        }

        /// <summary>
        /// Uses SetSelectedHosts rather than SetWallAndFramesElements, so only selected host
        /// elements are gathered, and then hands each category group its own WallPlus, FloorPlus or
        /// RoofPlus end framing command.
        /// </summary>
        private void CreateFrame(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            // Must run before the CallHostsCommand calls, which work from the hosts gathered here.
            commandExecutor.SetSelectedHosts();
            // Each call pairs one command with the category ids it is meant for; in this method
            // the order is wall, floor, roof.
            commandExecutor.CallHostsCommand(WallPlus.Commands.cFrameWallEnds.Start,  -2000011L);
            commandExecutor.CallHostsCommand(FloorPlus.Commands.cFrameWallEnds.Start, -2000032L, -2000038L);
            commandExecutor.CallHostsCommand(RoofPlus.Commands.cFrameWallEnds.Start,  -2000035L);
        }

        /// <summary>
        /// Same executor sequence as CreateFrame with the secondary frame commands, in the same
        /// wall, floor, roof order.
        /// </summary>
        public void AddSecondaryFrame(UIApplication uiApp)             
        {             
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetSelectedHosts();
            commandExecutor.CallHostsCommand(WallPlus.Commands.cAddSecondaryFrame.Start,  -2000011L);
            commandExecutor.CallHostsCommand(FloorPlus.Commands.cAddSecondaryFrame.Start, -2000032L, -2000038L);
            commandExecutor.CallHostsCommand(RoofPlus.Commands.cAddSecondaryFrame.Start,  -2000035L);
        } 


        /// <summary>
        /// Same sequence again with the nailer layer commands for each host category.
        /// </summary>
        public void AddNailers(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetSelectedHosts();
            commandExecutor.CallHostsCommand(WallPlus.Commands.cFrameNailerLayers.Start,  -2000011L);
            commandExecutor.CallHostsCommand(FloorPlus.Commands.cFrameNailerLayers.Start, -2000032L, -2000038L);
            commandExecutor.CallHostsCommand(RoofPlus.Commands.cFrameNailerLayers.Start,  -2000035L);
        }


        /// <summary>
        /// Same sequence with the siding layer commands; the entry is labelled AddFinish but the
        /// commands it starts are the cFrameSidingLayers ones.
        /// </summary>
        public void AddFinish(UIApplication uiApp)
        {             
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetSelectedHosts();
            commandExecutor.CallHostsCommand(WallPlus.Commands.cFrameSidingLayers.Start,  -2000011L);
            commandExecutor.CallHostsCommand(FloorPlus.Commands.cFrameSidingLayers.Start, -2000032L, -2000038L);
            commandExecutor.CallHostsCommand(RoofPlus.Commands.cFrameSidingLayers.Start,  -2000035L);
        }

        /// <summary>
        /// Opens the add and modify elements sub view only while AddModifyElementsVM.Disposed is
        /// true, the same one-open-at-a-time check used for the other sub views.
        /// </summary>
        private void AddModifyElements(UIApplication uiApp)            
        {             
            if(AddModifyElementsVM.Disposed) 
            { 
                var vm = new AddModifyElementsVM(_framingSettingsPathsInjectorCLT); 
                _myOpenAsyncView.Start(uiApp, vm, false, 0); 
            } 
        }

        /// <summary>
        /// Finds one frame from the selection, then switches the host type to match its host's
        /// category and starts the shared WallPlus modify command with that category's settings
        /// setter.
        /// </summary>
        private void ModifyFrame(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;

            // If this returns null the method ends at the next line with the host type left as
            // Clt.
            var wallframe = WallStudSelectionManager.GetSingleFrameFromStud(uiApp.ActiveUIDocument, true, true);
            if (wallframe == null) { return; }
            // IntOrLong yields the category id as a long, and the int case labels below convert to
            // long for the comparison.
            long hostCategoryId = wallframe.FrameHost.DirectFrameHost.Category.Id.IntOrLong();
            // A category outside the three cases starts nothing and leaves the host type as Clt.
            switch (hostCategoryId)
            {
                case -2000011:
                    GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Wall;
                    WallPlus.Commands.Modify.cModifyFrame.Start(uiApp,  _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
                    break;
                case -2000035:
                    GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Roof;
                    WallPlus.Commands.Modify.cModifyFrame.Start(uiApp, _framingSettingsPathsInjectorCLT.SetRoofToolSettingsPath, false);
                    break;
                // Both floor ids map to the floor host type and the floor settings setter; the
                // command itself is the WallPlus one in every case, so only the setter and host
                // type differ.
                case -2000032 or -2000038:
                    GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Floor;
                    WallPlus.Commands.Modify.cModifyFrame.Start(uiApp, _framingSettingsPathsInjectorCLT.SetFloorToolSettingsPath, false);
                    break;
            }
        }

        /// <summary>
        /// Opens the edit elements sub view only while EditElementsVM.Disposed is true.
        /// </summary>
        private void EditElements(UIApplication uiApp) 
        {             
            if(EditElementsVM.Disposed) 
            { 
                var vm = new EditElementsVM(_framingSettingsPathsInjectorCLT); 
                _myOpenAsyncView.Start(uiApp, vm, false, 0); 
            } 
        }

        /// <summary>
        /// Sets the host type to Clt and starts the WallPlus opening parameter command with the
        /// wall settings setter.
        /// </summary>
        private void ModifyOpening(UIApplication uiApp) 
        {
            GLOBAL_STATE.FRAME_HOST_TYPE =  FrameHostType.Clt;
            WallPlus.Commands.cChageOpeningParametersDEBUG.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
        }

        /// <summary>
        /// Gathers hosts and frames, then runs each category's update command; here the order is
        /// wall, roof, floor, unlike the wall, floor, roof order of the create handlers.
        /// </summary>
        private void UpdateFrame(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            // Each update command comes from its own Wall, Roof or Floor namespace and is paired
            // with that category's ids.
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.cUpdateFrame.Start,  -2000011L);
            commandExecutor.CallHostsAndFramesCommand(RoofPlus.Commands.cUpdateFrame.Start,  -2000035L);
            commandExecutor.CallHostsAndFramesCommand(FloorPlus.Commands.cUpdateFrame.Start, -2000032L, -2000038L);
        }
         

        /// <summary>
        /// Same gather-then-dispatch sequence as UpdateFrame, using each namespace's
        /// cChangeToDefaultWallFraming command.
        /// </summary>
        private void UpdateByLink(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.cChangeToDefaultWallFraming.Start,  -2000011L);
            commandExecutor.CallHostsAndFramesCommand(RoofPlus.Commands.cChangeToDefaultWallFraming.Start,  -2000035L);
            commandExecutor.CallHostsAndFramesCommand(FloorPlus.Commands.cChangeToDefaultWallFraming.Start, -2000032L, -2000038L);
        }


        /// <summary>
        /// Passes the CLT settings setter rather than a wall, roof or floor path, and does not set
        /// the host type, so the command sees whatever value was last assigned, which may be a
        /// value ModifyFrame set.
        /// </summary>
        private void DeleteFrame(UIApplication uiApp)
        {
            WallPlus.Commands.cDeleteFrame.Start(uiApp, _framingSettingsPathsInjectorCLT.SetCltToolSettings, false);
        }

        /// <summary>
        /// Uses the roof settings setter and, like DeleteFrame, leaves the host type unchanged.
        /// </summary>
        private void SplitUpdateRoof(UIApplication uiApp)
        {
            RoofPlus.Commands.cSplitRoofToPanels.Start(uiApp, _framingSettingsPathsInjectorCLT.SetRoofToolSettingsPath, false);
        }

        /// <summary>
        /// Gathers hosts and frames and runs each category's part split command in wall, roof,
        /// floor order.
        /// </summary>
        public void SplitParts(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.cSplitParts.Start,  -2000011L);
            commandExecutor.CallHostsAndFramesCommand(RoofPlus.Commands.cSplitParts.Start,  -2000035L);
            commandExecutor.CallHostsAndFramesCommand(FloorPlus.Commands.cSplitParts.Start, -2000032L, -2000038L);
        }

        /// <summary>
        /// Same sequence with the sheathing part split modify commands from each namespace.
        /// </summary>
        public void ModifyParts(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            var commandExecutor = new BL.FramingToolCommandExecutor(uiApp, uiApp.ActiveUIDocument, _framingSettingsPathsInjectorCLT);
            commandExecutor.SetWallAndFramesElements();
            commandExecutor.CallHostsAndFramesCommand(WallPlus.Commands.Sheathing.cModifyPartSplit.Start,  -2000011L);
            commandExecutor.CallHostsAndFramesCommand(RoofPlus.Commands.Sheathing.cModifyPartSplit.Start,  -2000035L);
            commandExecutor.CallHostsAndFramesCommand(FloorPlus.Commands.Sheathing.cModifyPartSplit.Start, -2000032L, -2000038L);
        }

        /// <summary>
        /// Starts all three update commands one after another with no executor and no selection
        /// filter, each with its own settings setter; the host type is not set here.
        /// </summary>
        public void UpdatePartParameters(UIApplication uiApp)
        {
            WallPlus.Commands.cUpdatePartsParameters.Start(uiApp, _framingSettingsPathsInjectorCLT.SetWallToolSettingsPath, false);
            RoofPlus.Commands.cUpdatePartsParameters.Start(uiApp, _framingSettingsPathsInjectorCLT.SetRoofToolSettingsPath, false);
            FloorPlus.Commands.cUpdatePartsParameters.Start(uiApp, _framingSettingsPathsInjectorCLT.SetFloorToolSettingsPath, false);
        }

        /// <summary>
        /// Sets the host type to Clt and starts the WallPlus sheathing reset with the CLT settings
        /// setter, the same setter that DeleteFrame uses.
        /// </summary>
        public void ResetParts(UIApplication uiApp)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            WallPlus.Commands.Sheathing.cResetParts.Start(uiApp, _framingSettingsPathsInjectorCLT.SetCltToolSettings, false);
        }
        #endregion
        #endregion
    }
}
