/*
 * Tests the part-configuration tab view models. Image paths depend on the global host type and
 * material, on hover state and on the language. Add/remove tabs call their stored actions and are
 * gated by an optional can-remove function. FramingState scopes the global values each tab reads.
 */
using Autodesk.Revit.DB.Structure;
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using MiroFen.Utilities.AppDomainUtils;
using MiroFen.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace MiroFen.Tests
{
    public class ConfigurationTabsTests
    {
        /// <summary>
        /// Pack URI prefix shared by every expected image path. Its backslashes must match what the
        /// tabs build.
        /// </summary>
        private const string Resources = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        /// <summary>
        /// Record the tab handed to the add and remove callbacks, so a test can check that the tab
        /// passes itself.
        /// </summary>
        private TreeViewTabProviderWithAddRemove _added;
        private TreeViewTabProviderWithAddRemove _removed;

        private void Add(TreeViewTabProviderWithAddRemove tab) => _added = tab;
        private void Remove(TreeViewTabProviderWithAddRemove tab) => _removed = tab;
        /// <summary>
        /// Serves as the can-remove function that refuses removal.
        /// </summary>
        private bool No() => false;

        /// <summary>
        /// Wall wood uses Images and wall steel uses ImagesM. Floor wood uses ImagesFloorWood, and
        /// roof steel shares ImagesFloorMetal with floors.
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Wood, "Images")]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Steel, "ImagesM")]
        [InlineData(FrameHostType.FloorFrame, StructuralMaterialType.Wood, "ImagesFloorWood")]
        [InlineData(FrameHostType.RoofFrame, StructuralMaterialType.Steel, "ImagesFloorMetal")]
        public void TabImagesFollowHostAndMaterial(FrameHostType host, StructuralMaterialType material, string folder)
        {
            using var state = new FramingState(host, material);
            var tab = new LInnerCornerInnerTabProvider();
            var path = Resources + folder + "\\Tabs\\L\\Inner-Corner-Inner-Sheating\\LConnectionTree_Tab2";

            // The inner image is the _2D variant of the tab name, and the outer one is _3D.
            Assert.Equal((path + "_2D.png", path + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));

            // After BaseImagePath changes, SetDefaultImages swaps the "Images" segment for the
            // host/material folder. For the steel wall row, Images\X\ becomes ImagesM\X\.
            tab.BaseImagePath = Resources + "NonSheathingParts\\Images\\X\\";
            tab.SetDefaultImages();
            Assert.Equal(Resources + "NonSheathingParts\\" + folder + "\\X\\LConnectionTree_Tab2_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void HoveringAGroupShowsItsImages()
        {
            using var state = new FramingState();
            var tab = new CncNailingTab();
            var path = Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1";

            // Hovering a group caption appends "_" plus its DisplayImage to the 2D name. The blank
            // secondary image leaves the 3D image as it was.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Edge", DisplayImageSecondary = " " });
            Assert.Equal((path + "_2D_Edge.png", path + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));
            // A parameter that is not a caption leaves the hovered images in place.
            tab.MouseEnterCommand.Execute("not a caption");
            Assert.Equal(path + "_2D_Edge.png", tab.TabInnerImage);

            // Leaving restores both default images.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal((path + "_2D.png", path + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));
        }

        [Fact]
        public void BuiltTabCarriesItsSettingsAndActions()
        {
            var data = new object();
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Nailing").SetDisplayName("Nailing 2")
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(Add))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(Remove))
                .SetDataContext(data).Build();

            // A built tab hides its outer image and keeps the given tag, display name and data
            // object.
            Assert.Equal(("Nailing", "Nailing 2", data, false), (tab.TAG, tab.DisplayName, tab.Data, tab.TabOutterImageVisible));
            Assert.EndsWith("SidingNailing_Tab_2D.png", tab.TabInnerImage);
            // Each command calls its stored action with the tab itself.
            Assert.True(tab.AddTabCommand.CanExecute(null));
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);
            Assert.Same(tab, _added);
            Assert.Same(tab, _removed);

            // Without a remove action, the remove command cannot execute.
            Assert.False(AddRemoveConfigurationTabBuilder.InitNew().Build().RemoveTabCommand.CanExecute(null));
        }

        [Fact]
        public void CanRemoveFunctionGatesRemoving()
        {
            // With German as the desired language, the tab's image name gets a _de suffix.
            using var values = new AppDomainValues(ConfigAppDomain.DesiredLanguageDomainKey, "de");
            // The last argument is the can-remove function. Because No returns false, removing is
            // disabled while adding stays enabled.
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(Add),
                new WeakAction<TreeViewTabProviderWithAddRemove>(Remove), null, new WeakFunc<bool>(No));

            Assert.Equal("PointEndFacesTab", tab.TAG);
            Assert.EndsWith("\\Tabs\\PointEndFacesTree_Tab1_2D_X_de.png", tab.TabInnerImage);
            Assert.True(tab.AddTabCommand.CanExecute(null));
            Assert.False(tab.RemoveTabCommand.CanExecute(null));
        }
    }
}
