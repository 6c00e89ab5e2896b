/*
 * Tests the menu view models. It checks which entries each edition lists, and which tool command,
 * selection and settings folder each click reaches. Host builds the model and captures the console
 * lines written when commands run. Each line reads as command, selected ids, then settings folder,
 * so assertions compare those lines in order.
 */
using System.Linq;
using MiroFen.Revit.CLT;
using MiroFen.Revit.CLT.Commands.AddModifyElements;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.CLT.UI.ViewModels;
using MiroFen.Revit.CLT.UI.ViewModelsOAK;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.SmartTags.QuickMenu;
using Xunit;
using FramingHostType = MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType;

namespace MiroFen.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Any name not listed falls through to the Document menu.
        /// </summary>
        private static IMovableMenuViewMainVM Menu(string name, Host host)
        {
            var injector = new FramingSettingsPathsInjector();
            switch (name)
            {
                case "Frame": return new FrameAsyncMainViewVM(host.UiApp, injector);
                case "Truss": return new TrussViewModel(injector);
                case "Elements": return new ElementsAsyncMainViewVM(host.UiApp, injector);
                case "Finishing": return new FinishingViewModel(injector);
                default: return new DocumentAsyncMainViewVM(host.UiApp, injector);
            }
        }

        /// <summary>
        /// Entry counts differ per edition: for example, the CLT Frame menu lists 17 entries and
        /// the OAK one 21.
        /// </summary>
        [Theory]
        [InlineData("Frame", "CLT", "Frame", 17, "Number Types", "Reset Parts")]
        [InlineData("Frame", "OAK", "Frame", 21, "Number Types", "Split/Update Roof")]
        [InlineData("Truss", "OAK", "Truss", 10, "Insert Truss by Model Line", "Auto Copy Two Trusses")]
        [InlineData("Elements", "CLT", "Elements", 9, "Select Elements", "Delete without Host")]
        [InlineData("Elements", "OAK", "Elements", 24, "Number Members", "Delete without Host")]
        [InlineData("Finishing", "OAK", "Finishing", 7, "Add Secondary Frame", "Reset Parts")]
        [InlineData("Document", "CLT", "Document", 13, "Numbering Rules", "Smart Tags")]
        [InlineData("Document", "OAK", "Document", 22, "Number Types", "Smart Tags")]
        public void EachEditionListsItsEntries(string name, string edition, string title, int count, string first, string last)
        {
            using var host = new Host(edition);
            var menu = Menu(name, host);
            var entries = menu.CreateTaskActions().ToList();

            Assert.Equal(title, menu.Title);
            Assert.Equal((count, first, last), (entries.Count, entries.First().Caption, entries.Last().Caption));
            // Every tooltip must end with a period.
            Assert.All(entries, e => Assert.EndsWith(".", e.Tooltip.Text));
            (menu as System.IDisposable).Dispose();
        }

        [Fact]
        public void OakFrameMenuBorrowsTheFrameByLinesTextsAndSplitsDeleteTooltips()
        {
            using var host = new Host("OAK");
            var frame = Menu("Frame", host);
            // The OAK Frame by Lines entry has its own tooltip text and sits in group "2".
            var entry = frame.CreateTaskActions().Single(e => e.Caption == "Frame by Lines");
            Assert.Equal(("Adds members along model lines.", "2"), (entry.Tooltip.Text, entry.GroupKey));

            var elements = Menu("Elements", host);
            Assert.Equal("Deletes the selected members.", elements.CreateTaskActions().Single(e => e.Caption == "Delete Selected").Tooltip.Text);
            ((System.IDisposable)frame).Dispose();
            ((System.IDisposable)elements).Dispose();
        }

        /// <summary>
        /// The six selected elements are split by category. Walls go to WallPlus, floor and ceiling
        /// to FloorPlus, and the roof to RoofPlus. The stud reaches no command.
        /// </summary>
        [Fact]
        public void CreateFrameHandsEachCategoryItsOwnHosts()
        {
            using var host = new Host();
            using var frame = new FrameAsyncMainViewVM(host.UiApp, new FramingSettingsPathsInjector());
            host.Select(host.Wall1, host.Floor, host.Roof, host.Ceiling, host.Stud, host.Wall2);

            Assert.Equal(new[]
            {
                $"WallPlus.Commands.cFrameWallEnds: selected [{Host.Ids(host.Wall1, host.Wall2)}], settings WallPlus",
                $"FloorPlus.Commands.cFrameWallEnds: selected [{Host.Ids(host.Floor, host.Ceiling)}], settings FloorPlus",
                $"RoofPlus.Commands.cFrameWallEnds: selected [{Host.Ids(host.Roof)}], settings RoofPlus"
            }, host.Click(frame, "Create Frame"));
            // Splitting the selection for the commands does not change the document selection.
            Assert.Equal(6, host.UiApp.ActiveUIDocument.Selection.GetElementIds().Count);
        }

        /// <summary>
        /// A selected stud is replaced by its host wall followed by the stud itself. The roof and
        /// floor commands still run, with an empty selection and in a different order than Create
        /// Frame.
        /// </summary>
        [Fact]
        public void UpdateFrameTakesTheHostOfASelectedStudWithItsFrame()
        {
            using var host = new Host();
            using var frame = new FrameAsyncMainViewVM(host.UiApp, new FramingSettingsPathsInjector());
            host.Select(host.Stud);

            Assert.Equal(new[]
            {
                $"WallPlus.Commands.cUpdateFrame: selected [{Host.Ids(host.Wall1, host.Stud)}], settings WallPlus",
                "RoofPlus.Commands.cUpdateFrame: selected [], settings RoofPlus",
                "FloorPlus.Commands.cUpdateFrame: selected [], settings FloorPlus"
            }, host.Click(frame, "Update Frame"));
        }

        [Fact]
        public void ModifyFrameFollowsTheCategoryOfTheStudsHost()
        {
            using var host = new Host();
            using var frame = new FrameAsyncMainViewVM(host.UiApp, new FramingSettingsPathsInjector());

            // The joist's host is the floor. The command keeps the WallPlus name but uses
            // FloorPlus settings, and the global host type becomes Floor.
            host.Select(host.Joist);
            Assert.Equal(new[] { $"WallPlus.Commands.Modify.cModifyFrame: selected [{Host.Ids(host.Joist)}], settings FloorPlus" },
                host.Click(frame, "Modify Frame"));
            Assert.Equal(FrameHostType.Floor, GLOBAL_STATE.FRAME_HOST_TYPE);

            // A stud hosted by a wall switches the settings and the global host type back to the
            // wall values.
            host.Select(host.Stud);
            Assert.EndsWith("settings WallPlus", host.Click(frame, "Modify Frame").Single());
            Assert.Equal(FrameHostType.Wall, GLOBAL_STATE.FRAME_HOST_TYPE);

            // Selecting more than one element writes a prompt instead of running the command.
            host.Select(host.Wall1, host.Stud, host.Joist);
            Assert.Equal(new[] { "Modify Frame: Select one stud of the frame." }, host.Click(frame, "Modify Frame"));
        }

        /// <summary>
        /// Direct entries pass the selection through unchanged and name their tool's settings
        /// folder. Detail entries append the detail name, and view generation shows its flag.
        /// </summary>
        [Fact]
        public void DirectEntriesStartTheirCommandWithTheirTool()
        {
            using var host = new Host("OAK");
            var injector = new FramingSettingsPathsInjector();
            host.Select(host.Stud);
            var selected = $"selected [{Host.Ids(host.Stud)}]";
            using var truss = new TrussViewModel(injector);
            using var elements = new ElementsAsyncMainViewVM(host.UiApp, injector);
            using var document = new DocumentAsyncMainViewVM(host.UiApp, injector);
            using var frame = new FrameAsyncMainViewVM(host.UiApp, injector);

            Assert.Equal($"TrussRT.Commands.ReplaceTrussWithTrussTypeFromProject: {selected}, settings TrussRT", host.Click(truss, "Replace Truss from Database").Single());
            Assert.Equal($"SortMark.Commands.cElementsBatchNumberingExecCltMembers: {selected}, settings SortMark", host.Click(elements, "Number Members").Single());
            Assert.Equal($"SortMark.Commands.cElementsBatchNumberingSetupClt: {selected}, settings SortMark", host.Click(document, "Numbering Rules").Single());
            Assert.Equal($"SmartDetails.Commands.cInsertSpecificDetails Post - Beam: {selected}, settings SmartConnections", host.Click(elements, "Post - Beam").Single());
            Assert.Equal($"SmartDetails.Commands.cModifyUpdate: {selected}, settings SmartConnections", host.Click(elements, "Modify Elements").Single());
            Assert.Equal($"SmartAssemblies.Commands.cDissasemble: {selected}, settings SmartAssemblies", host.Click(document, "Disassemble Assembly").Single());
            Assert.Equal($"TrussRT.Commands.DisAssembleAssembly: {selected}, settings TrussRT", host.Click(document, "Delete Truss Assembly").Single());
            Assert.Equal($"SmartViews.Starts.SmartViewsGenerate(True): {selected}, settings SmartViews", host.Click(document, "Create Views for Multiple Elements").Single());
            Assert.Equal($"WallPlus.Commands.Studs.cMoveStuds: {selected}, settings WallPlus", host.Click(frame, "Move Post").Single());
            Assert.Equal($"WallPlus.Commands.cAddFrameSupport: {selected}, settings WallPlus", host.Click(frame, "Add Braces to Adjacent Frame").Single());
        }

        /// <summary>
        /// With the Add/Modify Members and Smart Tags menus already open, their entries write
        /// nothing.
        /// </summary>
        [Fact]
        public void OpenSubMenusAndTagMenusAreNotOpenedAgain()
        {
            using var host = new Host("OAK");
            var injector = new FramingSettingsPathsInjector();
            using var frame = new FrameAsyncMainViewVM(host.UiApp, injector);
            using var document = new DocumentAsyncMainViewVM(host.UiApp, injector);
            using var members = new AddModifyMembersViewModel(injector);
            using var tags = new SmartTagsAsyncMainViewVM(host.UiApp, null);

            Assert.Empty(host.Click(frame, "Add/Modify Members"));
            Assert.Empty(host.Click(document, "Smart Tags"));
            // The static Disposed flag turns true only once the open instance is disposed.
            Assert.False(AddModifyMembersViewModel.Disposed);
            members.Dispose();
            Assert.True(AddModifyMembersViewModel.Disposed);
        }

        [Fact]
        public void SubMenuEntriesStartTheirCommands()
        {
            using var host = new Host("OAK");
            var injector = new FramingSettingsPathsInjector();
            // Sub-menu entries pass the mixed stud-and-roof selection on unfiltered.
            host.Select(host.Stud, host.Roof);
            using var members = new EditMembersViewModel(injector);
            using var elements = new AddModifyElementsVM(injector);
            using var edit = new EditElementsVM(injector);
            using var select = new SelectElementsVM(injector);

            Assert.Equal(new[] { "Move Post", "Restore Moved Posts" }, members.CreateTaskActions().Select(e => e.Caption));
            Assert.Equal($"WallPlus.Commands.Studs.cRestoreMovedStuds: selected [{Host.Ids(host.Stud, host.Roof)}], settings WallPlus",
                host.Click(members, "Restore Moved Posts").Single());
            Assert.Equal($"WallPlus.Commands.cModifyBraceOrAdditionalMember: selected [{Host.Ids(host.Stud, host.Roof)}], settings WallPlus",
                host.Click(elements, "Modify Additional Element").Single());
            // Edit Elements lists two entries and Select Elements none.
            Assert.Equal(2, edit.CreateTaskActions().Count());
            Assert.Empty(select.CreateTaskActions());
        }

        [Fact]
        public void FinishingEntriesRunTheFrameHandlers()
        {
            using var host = new Host("OAK");
            using var finishing = new FinishingViewModel(new FramingSettingsPathsInjector());
            // Each host goes to its own tool. The floor command runs with an empty selection, so
            // three lines appear in wall, floor, roof order.
            host.Select(host.Roof, host.Wall2);

            Assert.Equal(new[]
            {
                $"WallPlus.Commands.cFrameNailerLayers: selected [{Host.Ids(host.Wall2)}], settings WallPlus",
                "FloorPlus.Commands.cFrameNailerLayers: selected [], settings FloorPlus",
                $"RoofPlus.Commands.cFrameNailerLayers: selected [{Host.Ids(host.Roof)}], settings RoofPlus"
            }, host.Click(finishing, "Add Nailers"));
        }

        [Fact]
        public void InsertTagsKeepsOnlyThePanelsSelected()
        {
            using var host = new Host();
            using var document = new DocumentAsyncMainViewVM(host.UiApp, new FramingSettingsPathsInjector());
            // The selection mixes a framing stud, a wall, a view and a ceiling.
            host.Select(host.Stud, host.Wall2, host.Document.Add(new Autodesk.Revit.DB.View()), host.Ceiling);

            // Only the wall and the ceiling reach the tags command.
            Assert.Equal($"SmartDetails.Commands.cInsertSpecificDetails CLT Tags: selected [{Host.Ids(host.Wall2, host.Ceiling)}], settings SmartConnections",
                host.Click(document, "Insert Tags").Single());
            // The document selection is reduced to those two elements as well.
            Assert.Equal(2, host.UiApp.ActiveUIDocument.Selection.GetElementIds().Count);
            // The framing-extensions global host type is also switched to FraxialFramework.
            Assert.Equal(FramingHostType.FraxialFramework, MiroFen.Revit.FramingExtensions4D.GLOBAL_STATE.FRAME_HOST_TYPE);
        }
    }
}
