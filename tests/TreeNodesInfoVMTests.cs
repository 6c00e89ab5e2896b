/*
 * Checks how TreeNodesInfoVM names the nodes of the framing tree and picks their preview keys and
 * resource image paths from the frame host type, the structural material and the configuration
 * type. Presets come from the constructor and from static factories such as GetLogInfo,
 * GetSidingInfo, GetBattenInfo and GetNailerInfo. SetTo copies node data onto tab rows matched by
 * TAG. SetTabNames names the rule-parameter rows inside tabs by stud type, group and index. Most
 * tests hold a FramingState for their whole length and also write GLOBAL_STATE or GLOBAL_SETTINGS
 * inside that scope.
 */
using Autodesk.Revit.DB.Structure;
using MiroFen.Revit.FramingExtensions4D;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using MiroFen.Revit.FramingExtensions4D.Classes.Mark;
using MiroFen.Revit.FramingExtensions4D.Forms;
using MiroFen.Revit.FramingExtensions4D.Forms.RP;
using MiroFen.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace MiroFen.Tests
{
    public class TreeNodesInfoVMTests
    {
        /// <summary>
        /// Expected ResourceImage values are this prefix plus a relative path, compared as exact
        /// strings including the backslashes.
        /// </summary>
        private const string Tree = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        /// <summary>
        /// These empty subclasses give the tests concrete instances of the provider base classes;
        /// they add no behaviour.
        /// </summary>
        private class Row : RuleParameterExtendedProviderBase
        {
        }

        private class Opening : DoubleTabOpeningRuleParameterProviderBase
        {
        }

        [Fact]
        public void WallTreeNamesItsNodes()
        {
            using var state = new FramingState();
            var tree = new TreeNodesInfoVM(FrameHostType.WallFrame);

            Assert.Equal("Wall Framing", tree.WallFraming.DisplayName);
            Assert.Equal("Free End Connection", tree.FConnection.DisplayName);
            // Wall trees use the bare preview keys, and the floor and roof trees below add a
            // prefix to the same nodes.
            Assert.Equal("OpeningFrame", tree.WindowFraming.PreviewResourceImage);
            Assert.Equal("Bridging", tree.Nogging2.PreviewResourceImage);

            // The parameterless constructor reads the host type from GLOBAL_STATE, so setting it
            // to roof renames the wall node "Rafters and Plates".
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            Assert.Equal("Rafters and Plates", new TreeNodesInfoVM().WallFraming.DisplayName);
        }

        [Fact]
        public void FloorAndRoofTreesPrefixTheirPreviews()
        {
            using var state = new FramingState();
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Assert.Equal(FrameHostType.FloorFrame, floor.Ft);
            Assert.Equal("FloorOpeningFrame", floor.WindowFraming.PreviewResourceImage);
            Assert.Equal("FloorBridging", floor.Nogging2.PreviewResourceImage);
            Assert.Equal("FloorWallFrame", floor.CommonSettings.PreviewResourceImage);
            // The prefix does not apply to every node: the floor brace keeps the plain "Bracing"
            // key.
            Assert.Equal("Bracing", floor.Brace.PreviewResourceImage);
            Assert.Equal(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
            Assert.Equal("Rim Joist", floor.Ridge.DisplayName);
            // The L-connection node is hidden in a floor tree.
            Assert.False(floor.LConnection.IsVisible);

            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
            Assert.Equal("RoofBridging", roof.Nogging2.PreviewResourceImage);
            Assert.Equal("Details on Joists", roof.DetailsOnStud.DisplayName);

            // With steel on a roof both nogging nodes use the plain "Bridging" key, where the wood
            // roof above uses "RoofBridging".
            var steelRoof = new TreeNodesInfoVM(FrameHostType.RoofFrame, StructuralMaterialType.Steel);
            Assert.Equal(("Bridging", "Bridging"), (steelRoof.Nogging.PreviewResourceImage, steelRoof.Nogging2.PreviewResourceImage));
            Assert.Equal(Tree + "RoofFrame\\ContinuousNoging.png", steelRoof.Nogging2.ResourceImage);
            var steelWall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            Assert.Equal(Tree + "Bridging.png", steelWall.Nogging.ResourceImage);
        }

        [Fact]
        public void LogSidingAndBattenPresetsBuildOnEachOther()
        {
            using var state = new FramingState();
            // A floor host still gets the wall-based key "LogWallFraming_Bottom_Plate_Cut" for the
            // door node, and its Nogging2 image comes from the tree root, not the FloorFrame
            // folder.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.FloorFrame);
            Assert.Equal(Config.ConfigurationType.WoodLog, log.Ct);
            Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.DoorFraming.PreviewResourceImage);
            Assert.Equal("Wood Log", log.Nogging.DisplayName);
            Assert.Equal(Tree + "Noging.png", log.Nogging2.ResourceImage);
            Assert.False(log.Brace.IsVisible);

            var wallSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.Equal("NoggingNotAlternating", wallSiding.Nogging2.PreviewResourceImage);
            Assert.Equal("Horizontal Siding", wallSiding.Nogging.DisplayName);
            // The floor siding preset renames and re-keys nodes for flooring, and the roof preset
            // takes its vertical-nogging image from the Roof_Flooring folder.
            var floorSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal("FlooringWallFrame", floorSiding.CommonSettings.PreviewResourceImage);
            Assert.Equal("Flooring", floorSiding.Nogging2.DisplayName);
            Assert.Equal("Transverse Flooring", floorSiding.Nogging.DisplayName);
            Assert.Equal(Tree + "FloorFrame\\AddVer.png", floorSiding.VerAdditionalElements.ResourceImage);
            Assert.Equal(Tree + "Roof_Flooring\\FLFlooring.png", TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame).VerticalNogging.ResourceImage);

            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(Config.ConfigurationType.VerticalSiding, vertical.Ct);
            Assert.Equal("VerticalSidingWallFraming_Bottom_Plate_Cut", vertical.DoorFraming.PreviewResourceImage);
            Assert.Equal(Tree + "VerticalSiding\\VerticalNoging.png", vertical.CommonSettings.ResourceImage);

            // In the roof batten preset the L-connection uses the free-end preview and the second
            // nogging node is hidden; the wall preset names the nogging nodes for nailers.
            var roofBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.RoofFrame);
            Assert.Equal(Config.ConfigurationType.Batting, roofBatten.Ct);
            Assert.Equal(("Batten", "BattenFreeEnd", false), (roofBatten.Nogging.DisplayName, roofBatten.LConnection.PreviewResourceImage, roofBatten.Nogging2.IsVisible));
            var wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            Assert.Equal(("Horizontal Nailer", "HorizontalNailerWallFrame", "Vertical Nogging"),
                (wallBatten.Nogging.DisplayName, wallBatten.CommonSettings.PreviewResourceImage, wallBatten.VerticalNogging.DisplayName));
        }

        [Fact]
        public void ConcreteToolHidesNodesUnlessTheWholeTreeIsOpen()
        {
            // Each using block ends before the next begins, so each set of assertions sees only
            // the material and open-all-tree values of its own FramingState.
            using (new FramingState())
            {
                var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.FloorFrame, Config.ConfigurationType.Siding);
                Assert.Equal(Config.ConfigurationType.Siding, nailer.Ct);
                // Under the default material a floor nailer tree shows the nogging and
                // T-connection nodes but hides the brace.
                Assert.Equal((true, true, false), (nailer.Nogging.IsVisible, nailer.TConnection.IsVisible, nailer.Brace.IsVisible));
            }

            using (new FramingState(material: StructuralMaterialType.Concrete))
            {
                // Concrete hides nodes that other materials show: the nailer nogging, and the
                // ridge and brace in wall siding.
                Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood).Nogging.IsVisible);
                var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
                Assert.Equal((false, false), (siding.Ridge.IsVisible, siding.Brace.IsVisible));
            }

            // Opening the whole tree makes the same nogging node visible again under concrete.
            using (new FramingState(material: StructuralMaterialType.Concrete, openAllTree: true))
                Assert.True(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood).Nogging.IsVisible);
        }

        [Fact]
        public void SetToUpdatesTheLiveNodesByTag()
        {
            using var state = new FramingState();
            var tree = TreeNodesInfoVM.GetFloorInfo();
            // Each row is matched to a tree node by TAG only; "Bridging2" picks up the
            // continuous-nogging node and "VerHoleElements" the service-holes node of the floor
            // tree.
            var wall = new NameIRuleParameterProviderExtended { TAG = "WallFraming" };
            var bridging = new NameIRuleParameterProviderExtended { TAG = "Bridging2" };
            var holes = new NameIRuleParameterProviderExtended { TAG = "VerHoleElements" };
            var connection = new NameIRuleParameterProviderExtended { TAG = "LConnection" };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended> { wall, bridging, holes, connection };

            tree.SetTo(tabs);

            // The row takes the node's display name and its floor-folder image path.
            Assert.Equal((tree.WallFraming.DisplayName, Tree + "FloorFrame\\Wall_Framing.png"), (wall.Name, wall.ImageResourceName));
            Assert.Equal(("Continuous Nogging", Tree + "FloorFrame\\ContinuousNoging.png"), (bridging.Name, bridging.ImageResourceName));
            Assert.Equal("Service Holes along Joists", holes.Name);
            // The row copies the node's visibility, and the L-connection node is hidden in a floor
            // tree.
            Assert.False(connection.IsVisible);

            // With the whole tree open, a row that is visible stays visible after SetTo copies the
            // hidden floor node again.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            connection.IsVisible = true;
            tree.SetTo(tabs);
            Assert.True(connection.IsVisible);
        }

        /// <summary>
        /// The key is built from the configuration, the floor host, the tag and the stud type. For
        /// example, Batting, "DoorFraming" and KingStud give "BattenDoorFraming_King_Studs", while
        /// SillStud with the same tag switches to "BattenWindowFraming_Sill". Wood on a floor adds
        /// the "Floor" prefix, and with VerticalStud only the frame key is used: "OpeningFraming"
        /// gives "FloorOpeningFrame".
        /// </summary>
        [Theory]
        [InlineData(Config.ConfigurationType.Batting, "DoorFraming", StudType.KingStud, "BattenDoorFraming_King_Studs")]
        [InlineData(Config.ConfigurationType.Batting, "DoorFraming", StudType.SillStud, "BattenWindowFraming_Sill")]
        [InlineData(Config.ConfigurationType.Wood, "WindowFraming", StudType.BottomCripleStud, "FloorWindowFraming_Bottom_Cripple_Studs")]
        [InlineData(Config.ConfigurationType.Wood, "Bottom_Plate__Not_Cut", StudType.BottomStud, "FloorWallFraming_Bottom_Plate__Not_Cut")]
        [InlineData(Config.ConfigurationType.Siding, "Nogging", StudType.NoggingStud, "LogNogging")]
        [InlineData(Config.ConfigurationType.VerticalSiding, "Brace", StudType.WallEndFEnd, "VerticalSidingOpeningFrame")]
        [InlineData(Config.ConfigurationType.Wood, "OpeningFraming", StudType.VerticalStud, "FloorOpeningFrame")]
        [InlineData(Config.ConfigurationType.Wood, "DoorFraming", StudType.VerticalStud, "FloorDoorFraming")]
        public void PreviewImageComesFromConfigurationTagAndStud(Config.ConfigurationType configuration, string tag, StudType stud, string expected)
        {
            using var state = new FramingState();
            var tree = TreeNodesInfoVM.GetFloorInfo();
            // Ct is set after the floor tree is built, so the prefix follows the later
            // configuration while the host stays floor.
            tree.Ct = configuration;

            Assert.Equal(expected, tree.GetPreviewImage(tag, stud));
        }

        [Fact]
        public void WallWoodPreviewHasNoPrefix()
        {
            // Wall and wood add no prefix: "WallFraming" with TopStud gives
            // "WallFraming_Top_Plate".
            Assert.Equal("WallFraming_Top_Plate", new TreeNodesInfoVM(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.TopStud));
        }

        [Fact]
        public void SetTabNamesNamesRowsByTheirMemberRole()
        {
            using var state = new FramingState();
            // A stud type takes precedence over the group name, and a row with only a group takes
            // the group name. The "CustomDisplayName" tag keeps the row's own name even with a
            // stud type.
            var king = new Row { TAG = "King", StudsType = StudType.KingStud, GroupName = "Group" };
            var grouped = new Row { TAG = "Other", GroupName = "Group" };
            var custom = new Row { TAG = "CustomDisplayName", StudsType = StudType.KingStud, DisplayName = "Mine" };
            // NoggingInfoVM rows are named from their index plus one in Roman numerals: index 1
            // gives "Nogging II" and index 3 gives "Nogging IV". A NoggingBlockVm row gets
            // "Nogging 1".
            var nogging = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 1 };
            var block = new NoggingBlockVm { StudsType = StudType.NoggingStud };
            var sill = new Row { StudsType = StudType.SillStud };
            var opening = new Opening { TAG = "CustomHeaderSill", StudsType = StudType.HeaderStud, DisplayName = "Header and Sill" };
            // Rows nested in an opening's rule-parameter value collection are named too, while the
            // opening's own display name is kept.
            opening.RuleParameters.Add(new RuleParameterExtended
            {
                ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { sill, new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 3 } }
            });
            var plate = new Row { StudsType = StudType.TopStud };
            // Rows under the "DetailsOnStud" tab are left unnamed, so this one keeps a null
            // display name.
            var excluded = new Row { StudsType = StudType.KingStud };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "WallFraming", RuleParamProvider = { king, grouped, custom, nogging, block, opening, plate } },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = { excluded } }
            };

            // Passing steel makes the top-plate row read "Top Track".
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Steel);

            Assert.Equal(("King Stud", "Group", "Mine"), (king.DisplayName, grouped.DisplayName, custom.DisplayName));
            Assert.Equal(("Nogging II", "Nogging 1", "Top Track"), (nogging.DisplayName, block.DisplayName, plate.DisplayName));
            Assert.Equal(("Header and Sill", "Sill"), (opening.DisplayName, sill.DisplayName));
            Assert.Equal("Nogging IV", ((NoggingInfoVM)((ObservableCollectionEx<IRuleParameterExtendedProvider>)opening.RuleParameters[0].ValueObject)[1]).DisplayName);
            Assert.Null(excluded.DisplayName);
        }
    }
}
