/*
 * Checks that the smart-assemblies tree window view model builds its tree nodes and tab image
 * paths from a settings view model. The Tab<T> helper flattens the tab providers of every node and
 * picks the one of a given type. The second test changes the settings only after the window
 * exists, so the expected image names show that the tabs follow later edits of the same settings
 * object and are not fixed when the window is built.
 */
using System.Linq;
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.Revit.FramingExtensions4D.Forms;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.BusinessLogic.Model.Enumerations;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using MiroFen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace MiroFen.Tests
{
    public class SmartAssembliesTreeWindowVMTests
    {
        /// <summary>
        /// Every expected inner-image path is this relative folder followed by a file name,
        /// compared as an exact string.
        /// </summary>
        private const string Tabs = "..\\Resources\\Images\\SM\\Tabs\\";

        /// <summary>
        /// Single throws when no provider of type T exists across all nodes, or more than one does,
        /// so each lookup also asserts that the type is unique in the tree.
        /// </summary>
        private static T Tab<T>(SmartAssembliesTreeWindowVM window) =>
            window.TreeNodes.SelectMany(n => n.TabsProvider).OfType<T>().Single();

        [Fact]
        public void BuildsFourNodesWithImagesOfTheSettings()
        {
            var window = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM());

            // Sequences are compared in order, so the node order matters as well as the tags; two
            // nodes share the tag "DimPriority".
            Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" }, window.TreeNodes.Select(n => n.TAG));
            // The first node holds six tab providers and each of the other three holds one, nine
            // in all.
            Assert.Equal(new[] { 6, 1, 1, 1 }, window.TreeNodes.Select(n => n.TabsProvider.Count));
            Assert.Equal(Tabs + "CommonDimensioningF.png", Tab<CommonDimensioningInViewTabProvider>(window).TabInnerImage);
            Assert.Equal(Tabs + "OpeningsTLDC.png", Tab<OpeningsTabProvider>(window).TabInnerImage);
        }

        [Fact]
        public void ChangedSettingsRefreshTheTabImages()
        {
            var settings = new SmartAssembliesSettingsVM();
            var window = new SmartAssembliesTreeWindowVM(settings);

            // Every change below is made on the settings object that the window already holds;
            // none of it is passed to the window again.
            settings.PositioningRule = DimensionPositioningRules.NearestSide;
            settings.JoinNonStandartCuts = true;
            settings.CutIsOpeningIfBiggerThen = 5;
            settings.MainElementPriorities.Priorities.Last().IsActive = true;
            settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.OuterOpening).IsSelected = true;
            var notes = settings.DimesnionPrioritys.NotePositioningSettings;
            notes.NoteUnderlineLeft = notes.NoteUnderlineTop = true;
            notes.PutNoteUnderlines = true;
            notes.JoinDimensionCorners = true;

            Assert.Equal(Tabs + "NonStandartCutsNSJ.png", Tab<NonStandartCutsTabProvider>(window).TabInnerImage);
            Assert.Equal(Tabs + "StandartCutsNS.png", Tab<StandartCutsTabProvider>(window).TabInnerImage);
            Assert.Equal(Tabs + "OpeningsNSDO.png", Tab<OpeningsTabProvider>(window).TabInnerImage);
            Assert.Equal(Tabs + "DimensioningRulesNS.png", Tab<DimensioningRulesTabProvider>(window).TabInnerImage);
            Assert.Equal(Tabs + "CommonDimensioningFB.png", Tab<CommonDimensioningInViewTabProvider>(window).TabInnerImage);
            Assert.Equal(Tabs + "JointDimensionsJ.png", Tab<MeSlitOnEqualityTabProvider>(window).TabInnerImage);
            // The outer image sits in a different folder from the inner images, so only its path
            // ending is asserted.
            Assert.EndsWith("\\TabSide\\DimensionPrioritySideOO.png", Tab<DimensionPriorityTabProvider>(window).TabOutterImage);
            Assert.Equal(Tabs + "NotePositioningTLC.png", Tab<NotePositioningTabProvider>(window).TabInnerImage);
        }
    }
}
