/*
 * Builds the captions, tree icons, preview image keys and visibility flags for the nodes of a
 * framing settings tree, one preset per configuration, and pushes them onto a collection of tree
 * tabs. Static factories start from a plain instance and layer overrides on it: GetLogInfo builds
 * on a wall-frame instance, GetSidingInfo on GetLogInfo, and GetVerticalSidingInfo and
 * GetBattenInfo on GetSidingInfo, so later steps overwrite earlier ones. The host-type constructor
 * copies a floor or roof preset into itself through SetTo. After a preset is chosen, SetTo on a
 * tab collection writes each node's name, icon and visibility to the tab with the matching TAG.
 * GetPreviewImage turns a tag and stud type into a preview key, and SetTabNames renames rule
 * parameters through the stud-type naming utility. Several results depend on global state: the
 * host and concrete-tool checks in GLOBAL_STATE and the OPEN_ALL_TREE setting.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.RP;
using MiroFen.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System.Linq;

namespace MiroFen.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree node plus the host type (Ft) and configuration type (Ct).
    /// Ct picks the prefix that GetPreviewImage puts on preview keys and is passed to the naming
    /// utility in SetTabNames, so a preset must set it before those methods are called.
    /// </summary>
    public class TreeNodesInfoVM
    {

        /// <summary>
        /// Starts as FloorFrame, so an instance built with the parameterless constructor reports a
        /// floor host until a factory or the host-type constructor sets Ft.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;
        public FrameHostType Ft { get {
                return _ft;
            } set {

                _ft = value;
            } }

        /// <summary>
        /// Keeps the enum's default value until a factory or SetTo assigns it. GetPreviewImage adds
        /// a prefix only for VerticalSiding, WoodLog, Siding, Batting and Wood, so any other value
        /// yields unprefixed keys.
        /// </summary>
        private Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct;

        public Classes.DataClasses.DefaultConfig.Config.ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }

        /// <summary>
        /// Each node field starts from a caption looked up by localization key, an icon under the
        /// shared Tree image folder given as a WPF pack URI into this assembly, and two further
        /// strings. The factories below replace the icon and often the caption and preview key.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");

        /// <summary>
        /// Setters replace the node object outright; SetTo(TreeNodesInfoVM) uses them to put a
        /// preset's nodes in place on another instance.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }

        /// <summary>
        /// The literal caption here is replaced in the parameterless constructor, which builds it
        /// from the current frame host string.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");

        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");

        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");

        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }

        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");

        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }

        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }
        /// <summary>
        /// _nogging and _nogging2 share the Noging.png icon and the third argument "Nogging". The
        /// constructor's steel branch later rewrites TAG for both, and the tab mapping in SetTo
        /// also sends the "Bridging" and "Bridging2" tabs to these two nodes.
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }

        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");

        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }

        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }

        /// <summary>
        /// The service-hole, additional-element and detail nodes all pass "Nogging" as their third
        /// argument and differ by caption, icon and last argument.
        /// </summary>
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }
        
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }

        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }

        /// <summary>
        /// DetailsOnStud starts with the VerticalHoles.png icon that VertHolesElements also uses,
        /// and the same last argument as DetailsOnHorElements.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }

        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }

        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing",""), "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }

        /// <summary>
        /// Builds the tree for a host and material. this() first sets the wall-framing and
        /// connection captions. Then, for floor or roof hosts, a fresh preset from GetFloorInfo or
        /// GetRoofInfo is written into this instance by SetTo, replacing all node properties plus
        /// Ft and Ct (which becomes Wood). Wall hosts keep the field defaults. Example: ft =
        /// FloorFrame, mt = Steel gives a Nogging node with TAG "Nogging" and preview "Bridging"
        /// from the steel branch, but an icon ending in FloorFrame\Noging.png from the last block.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            Ft = ft;
            if (ft != FrameHostType.WallFrame)
            {
                // Any host other than WallFrame and RoofFrame falls into the floor preset.
                if (ft == FrameHostType.RoofFrame)
                {
                    // GetRoofInfo and GetFloorInfo call the parameterless constructor, not this
                    // one, so building the preset does not recurse.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    GetFloorInfo().SetTo(this);
                }
            }
            // The steel branch runs after the host preset is copied in. It therefore overrides the
            // icons, TAGs and previews of the nogging nodes that came from that preset.
            if (mt == StructuralMaterialType.Steel)
            {
                // Steel swaps the nogging icons for Bridging.png and gives both nodes TAG
                // "Nogging" and preview key "Bridging"; on wall hosts this icon is the one that
                // stays.
                _nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
                _nogging2.PreviewResourceImage = "Bridging";
            }
            // Runs after the steel branch and replaces its Bridging.png icons. For floor and roof
            // hosts the nogging icons therefore come from the host's own folder whatever the
            // material.
            if (ft != FrameHostType.WallFrame)
            {
                // The enum name becomes the folder name. For example, RoofFrame gives
                // ...Tree\RoofFrame\Noging.png and ...Tree\RoofFrame\ContinuousNoging.png, which
                // are the folders GetRoofInfo itself uses.
                string frameHostFolder = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + frameHostFolder + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + frameHostFolder + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Builds the wall-framing caption from GLOBAL_STATE, not from Ft: the frame host string, a
        /// space, then the globalCaptionFraming string. When global state reports a roof, that
        /// caption is replaced by a roof-specific one. Every factory and the host-type constructor
        /// run this, so these captions follow global state at build time even when Ft names another
        /// host.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming","");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            // The connection captions are read again from the same keys as their field
            // initializers, so they reflect the localization in effect when the instance is built.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection","");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection","");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree","");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection","");
        }

 

        /// <summary>
        /// Floor preset for wood. Swaps every node icon for the one in the FloorFrame folder and
        /// renames the detail and service-hole nodes with Floor caption keys. Hides door framing
        /// and the L, T and V connections, and prefixes preview keys with "Floor". The host-type
        /// constructor passes the result to SetTo, which copies Ft, Ct and the node references into
        /// the target.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // The parameterless constructor is used so that no preset is applied while building
            // this one; Ft and Ct are then set explicitly.
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM();
            TreeInfo.Ft = FrameHostType.FloorFrame;
            TreeInfo.Ct = Config.ConfigurationType.Wood;
            ///Add Image USing Settings
            TreeInfo.CommonSettings.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            TreeInfo.WindowFraming.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            TreeInfo.OpeningFraming.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            TreeInfo.LConnection.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            TreeInfo.TConnection.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            TreeInfo.FConnection.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            TreeInfo.VConnection.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            TreeInfo.Ridge.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            TreeInfo.Nogging.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            TreeInfo.Nogging2.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            // In the floor preset, vertical nogging shares Nogging2's ContinuousNoging.png icon.
            TreeInfo.VerticalNogging.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            TreeInfo.Brace.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            TreeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            TreeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            TreeInfo.CutOpenings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            TreeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            
            // DetailsOnStud shares the DetailsOnHorizontal.png icon with DetailsOnHorElements in
            // this preset.
            TreeInfo.DetailsOnStud.ResourceImage= "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            TreeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
            // CommonSettings is not in the prefix list below, so its full preview key is set here.
            TreeInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            ///Rename
            TreeInfo.VerAdditionalElements.DisplayName =FramingLocalizationUtils.GetString("globalCaptionAdditionalStud","");
            TreeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            TreeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            TreeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            TreeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
             
           

            //set visibility
  
            TreeInfo.WindowFraming.IsVisible = true;
            // Visibility set here matters only once SetTo writes it to a tab. Even then it is not
            // written while GLOBAL_SETTINGS.OPEN_ALL_TREE is true.
            TreeInfo.DoorFraming.IsVisible = false;
            TreeInfo.Ridge.IsVisible = true;
            TreeInfo.LConnection.IsVisible = false;
            TreeInfo.TConnection.IsVisible = false;
            TreeInfo.VConnection.IsVisible = false;
            // Ridge stays shown but gets a floor-specific caption in place of the field's caption.
            TreeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor","");

          
            //Add Image Display



            string prefix = "Floor";
            // Prefixing reads the key each node got at construction and puts "Floor" in front. For
            // example, a node whose key is "OpeningFrame" ends with "FloorOpeningFrame".
            // GetPreviewImage builds keys the same way for Wood on a floor host, so the two
            // prefixes have to agree.
            TreeInfo.WallFraming.PreviewResourceImage = prefix  + TreeInfo.WallFraming.PreviewResourceImage;
            TreeInfo.WindowFraming.PreviewResourceImage = prefix + TreeInfo.WindowFraming.PreviewResourceImage;
            TreeInfo.DoorFraming.PreviewResourceImage = prefix + TreeInfo.DoorFraming.PreviewResourceImage;
            TreeInfo.OpeningFraming.PreviewResourceImage = prefix + TreeInfo.OpeningFraming.PreviewResourceImage;
            TreeInfo.LConnection.PreviewResourceImage = prefix + TreeInfo.LConnection.PreviewResourceImage;
            TreeInfo.TConnection.PreviewResourceImage = prefix + TreeInfo.TConnection.PreviewResourceImage;
            TreeInfo.FConnection.PreviewResourceImage = prefix + TreeInfo.FConnection.PreviewResourceImage;
            TreeInfo.VConnection.PreviewResourceImage = prefix + TreeInfo.VConnection.PreviewResourceImage;
            TreeInfo.Ridge.PreviewResourceImage = prefix + TreeInfo.Ridge.PreviewResourceImage;
            TreeInfo.Nogging.PreviewResourceImage = prefix + TreeInfo.Nogging.PreviewResourceImage;
            TreeInfo.Nogging2.PreviewResourceImage = prefix + TreeInfo.Nogging2.PreviewResourceImage;
            TreeInfo.VerticalNogging.PreviewResourceImage = prefix + TreeInfo.VerticalNogging.PreviewResourceImage;
             
            TreeInfo.Brace.PreviewResourceImage = TreeInfo.Brace.PreviewResourceImage;
            return TreeInfo;
        }
        /// <summary>
        /// Roof preset: the same steps as GetFloorInfo, but with the RoofFrame icon folder,
        /// "RoofWallFrame" for common settings and a "Roof" preview prefix.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM();
            TreeInfo.Ft = FrameHostType.RoofFrame;
            TreeInfo.Ct = Config.ConfigurationType.Wood;
            ///Add Image USing Settings
            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            TreeInfo.LConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            TreeInfo.TConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            TreeInfo.FConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            TreeInfo.VConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            TreeInfo.Ridge.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            TreeInfo.Nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            TreeInfo.Brace.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            TreeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            TreeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            TreeInfo.CutOpenings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            TreeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";

            TreeInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            TreeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            TreeInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";



            ///Rename

            TreeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            // The roof preset uses the same Floor caption keys as the floor preset for the detail,
            // service-hole and ridge nodes.
            TreeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            TreeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            TreeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            TreeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");


            //set visibility

            TreeInfo.WindowFraming.IsVisible = true;
            TreeInfo.DoorFraming.IsVisible = false;
            TreeInfo.Ridge.IsVisible = true;
            TreeInfo.LConnection.IsVisible = false;
            TreeInfo.TConnection.IsVisible = false;
            TreeInfo.VConnection.IsVisible = false;
            TreeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");


            //Add Image Display



            string prefix = "Roof";
            // Same rule as the floor preset. For example, "OpeningFrame" becomes
            // "RoofOpeningFrame", matching the "Roof" prefix GetPreviewImage gives Wood on a roof
            // host.
            TreeInfo.WallFraming.PreviewResourceImage = prefix + TreeInfo.WallFraming.PreviewResourceImage;
            TreeInfo.WindowFraming.PreviewResourceImage = prefix + TreeInfo.WindowFraming.PreviewResourceImage;
            TreeInfo.DoorFraming.PreviewResourceImage = prefix + TreeInfo.DoorFraming.PreviewResourceImage;
            TreeInfo.OpeningFraming.PreviewResourceImage = prefix + TreeInfo.OpeningFraming.PreviewResourceImage;
            TreeInfo.LConnection.PreviewResourceImage = prefix + TreeInfo.LConnection.PreviewResourceImage;
            TreeInfo.TConnection.PreviewResourceImage = prefix + TreeInfo.TConnection.PreviewResourceImage;
            TreeInfo.FConnection.PreviewResourceImage = prefix + TreeInfo.FConnection.PreviewResourceImage;
            TreeInfo.VConnection.PreviewResourceImage = prefix + TreeInfo.VConnection.PreviewResourceImage;
            TreeInfo.Ridge.PreviewResourceImage = prefix + TreeInfo.Ridge.PreviewResourceImage;
            TreeInfo.Nogging.PreviewResourceImage = prefix + TreeInfo.Nogging.PreviewResourceImage;
            TreeInfo.Nogging2.PreviewResourceImage = prefix + TreeInfo.Nogging2.PreviewResourceImage;
            TreeInfo.VerticalNogging.PreviewResourceImage = prefix + TreeInfo.VerticalNogging.PreviewResourceImage;

            TreeInfo.Brace.PreviewResourceImage = TreeInfo.Brace.PreviewResourceImage;
            return TreeInfo;
        }
        /// <summary>
        /// Wood log preset. Starts from a wall-frame instance, sets Ct to WoodLog, takes icons from
        /// the Log folder and points most preview keys at "LogOpeningFrame". Unlike the floor and
        /// roof presets it shows the L, T, V and free-end connections. It hides bracing, ridge, cut
        /// openings, stud details, vertical holes and horizontal details. GetSidingInfo builds on
        /// this result, so changes here also reach the siding, vertical siding and batten trees.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // With a wall host and the default Wood material, the constructor applies neither a
            // preset nor the steel override. Only the field defaults and the
            // parameterless-constructor captions are in place.
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            TreeInfo.Ct = Config.ConfigurationType.WoodLog;
            ///Add Image USing Settings
            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            // CommonSettings gets its own "LogWallFrame" preview, while the window, door and
            // opening nodes share "LogOpeningFrame".
            TreeInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";
            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            TreeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            TreeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            TreeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.LConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            TreeInfo.TConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            TreeInfo.FConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            TreeInfo.VConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            TreeInfo.Ridge.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            // Both nogging nodes and vertical nogging share the "LogOpeningFrame" preview in the
            // log tree.
            TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";


            TreeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

            ///Rename

            TreeInfo.Nogging.DisplayName = "Wood Log";

            ///Custom Resources for Log
            TreeInfo.Brace.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Brace is hidden even though its icon was just set; GetSidingInfo later recomputes
            // Brace visibility through IsBraceVisible.
            TreeInfo.Brace.IsVisible = false;
            TreeInfo.Ridge.IsVisible = false;
            TreeInfo.LConnection.IsVisible = true;
            TreeInfo.TConnection.IsVisible = true;
            TreeInfo.VConnection.IsVisible = true;
            TreeInfo.FConnection.IsVisible = true;
            TreeInfo.CutOpenings.IsVisible = false;
            TreeInfo.HorAdditionalElements.IsVisible = true;
            TreeInfo.DetailsOnStud.IsVisible = false;
            TreeInfo.VerAdditionalElements.IsVisible = true;

            TreeInfo.VertHolesElements.IsVisible = false;
            TreeInfo.DetailsOnHorElements.IsVisible = false;
          
             
            
            // Door framing's preview moves from the "LogOpeningFrame" set above to the
            // bottom-plate-cut key. GetPreviewImage gives that same key for a BottomStud with tag
            // "Bottom_Plate_Cut" under the "Log" prefix.
            TreeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            TreeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // This is the last assignment, so Nogging2 ends with the shared Tree\Noging.png icon
            // rather than the Log folder one set above.
            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return TreeInfo;
        }

        /// <summary>
        /// Nailer preset. Like the log preset it starts from a wall-frame instance, but Ct is
        /// whatever configuration the caller passes. Icons come from the Nail folder, and only
        /// CommonSettings gets a new preview key. If cf is not one of the types GetPreviewImage
        /// switches on, the preview keys that method builds get no prefix.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            TreeInfo.Ct = cf;
            ///Add Image USing Settings
            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            TreeInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            TreeInfo.LConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            TreeInfo.TConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            TreeInfo.FConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            TreeInfo.VConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            TreeInfo.Ridge.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            TreeInfo.Nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            TreeInfo.Brace.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            TreeInfo.Brace.IsVisible = false;
            // Horizontal nogging follows the concrete-tool check: it is hidden when the concrete
            // tool is active, unless OPEN_ALL_TREE is set.
            TreeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible( TreeInfo.Ct);
            TreeInfo.Nogging2.IsVisible = true;
            TreeInfo.TConnection.IsVisible = false;
            TreeInfo.DetailsOnStud.IsVisible = false;
            TreeInfo.CutOpenings.IsVisible = false;
            TreeInfo.HorAdditionalElements.IsVisible = true;
            TreeInfo.VerAdditionalElements.IsVisible = true;
            TreeInfo.VertHolesElements.IsVisible = false;
            TreeInfo.DetailsOnHorElements.IsVisible = false;
            TreeInfo.TConnection.IsVisible = true;


            return TreeInfo;
        }



        /// <summary>
        /// Vertical siding preset. Takes the full siding tree for ft and changes Ct to
        /// VerticalSiding, so GetPreviewImage prefixes keys with "VerticalSiding" and SetTabNames
        /// asks for vertical-siding names. On floor and roof hosts the flooring overrides from
        /// GetSidingInfo stay, except where this method assigns again.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM TreeInfo = GetSidingInfo(ft);
            TreeInfo.Ct = Config.ConfigurationType.VerticalSiding;
            // The "VerticalSiding..." preview keys set here follow the same prefix GetPreviewImage
            // uses for this configuration, e.g. "VerticalSidingOpeningFrame" for its generic
            // fallback.
            TreeInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            TreeInfo.OpeningFraming.PreviewResourceImage= "VerticalSidingOpeningFrame";
            TreeInfo.FConnection.PreviewResourceImage= "VerticalSidingOpeningFrame";
            TreeInfo.LConnection.PreviewResourceImage= "VerticalSidingOpeningFrame";
            TreeInfo.TConnection.PreviewResourceImage= "VerticalSidingOpeningFrame";
            TreeInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

                // Runs for every host. On floor and roof hosts it replaces the flooring
                // Common_Settings.png icon that GetSidingInfo gave Nogging2.
                TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            // Both nogging nodes are given the log preview key, even in the vertical siding tree.
            TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";


            // VerticalNoging.png is the icon VerticalNogging ends with, and CommonSettings gets
            // the same image on the next line.
            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

            return TreeInfo;




        }

        /// <summary>
        /// Siding preset. Builds on GetLogInfo and changes Ct to Siding, which GetPreviewImage
        /// treats like WoodLog (the "Log" prefix). On wall hosts it mainly reworks vertical nogging
        /// and the connection previews. On floor and roof hosts it becomes a flooring tree, with
        /// icons from the Floor_Flooring or Roof_Flooring folder and transverse and longitudinal
        /// flooring captions. The final block sets visibility for both hosts, overriding what
        /// GetLogInfo chose for cut openings and bracing.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM TreeInfo = GetLogInfo(ft);
            TreeInfo.Ct = Config.ConfigurationType.Siding;
            TreeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // These siding captions are set for every host; on floor and roof hosts the branch
            // below replaces both with flooring captions.
            TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
            if (ft != FrameHostType.WallFrame)
            {

                // Any non-wall host other than RoofFrame uses the Floor folders; for example,
                // FloorFrame gives ...Tree\Floor_Flooring\Wall_Framing.png.
                string fileFramHost = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fileFramHost = "Roof";
                }
                TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Common_Settings.png";
                TreeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                //Tree Images
                TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Wall_Framing.png";
                TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Window_Framing.png";
                // On flooring hosts, the window, door, opening and nogging previews all point at
                // "LogOpeningFrame".
                TreeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Door_Framing.png";
                TreeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Opening_Framing.png";
                TreeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.LConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\L_Connections.png";
                TreeInfo.TConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\T_Connections.png";
                TreeInfo.FConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Free_End_Connection.png";
                TreeInfo.VConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\V_Connections.png";
                TreeInfo.Ridge.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Ridge.png";
                TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both nogging nodes reuse the flooring Common_Settings.png icon.
                TreeInfo.Nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Common_Settings.png";
                TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Common_Settings.png";


                TreeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\FLFlooring.png";
                //Tree Name
                TreeInfo.Nogging2.DisplayName = "Flooring";
                TreeInfo.Brace.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Flooring\\Bracing.png";

                //Preview

                TreeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                // On floor and roof hosts the flooring tree shows wall framing, window framing,
                // free ends, Nogging2 and vertical nogging. It hides doors, bracing and the L, T
                // and V connections, and leaves ridge and transverse flooring to the concrete-tool
                // check.
                TreeInfo.WallFraming.IsVisible = true;
                TreeInfo.WindowFraming.IsVisible = true;
                TreeInfo.DoorFraming.IsVisible = false;
                TreeInfo.LConnection.IsVisible = false;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
                TreeInfo.VConnection.IsVisible = false;
                TreeInfo.TConnection.IsVisible = false;
                TreeInfo.Nogging2.IsVisible = true;
                TreeInfo.Brace.IsVisible = false;
                TreeInfo.VerticalNogging.IsVisible = true;
                TreeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(TreeInfo.Ct);
                // Vertical nogging and Nogging are relabelled as longitudinal and transverse
                // flooring, replacing the siding captions set at the top.
                TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three icons come from the plain FloorFrame or RoofFrame folders the wood
                // presets use, not from the _Flooring folders.
                TreeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "Frame\\AddVer.png";
                TreeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "Frame\\AddHor.png";
                TreeInfo.CutOpenings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "Frame\\CutOpenings.png";
 
            }
            else
            {

                // Wall hosts: vertical siding gets its own preview key and icons, and Nogging2
                // switches to the "NoggingNotAlternating" preview.
                TreeInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                TreeInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";


                TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                TreeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";


                // All four connection nodes share the "LogOpeningFrame" preview on wall-hosted
                // siding.
                TreeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // L, free-end and T connections are shown; VConnection keeps the visibility
                // GetLogInfo gave it.
                TreeInfo.LConnection.IsVisible = true;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
                TreeInfo.TConnection.IsVisible = true;
            }
            // Runs last for both hosts, so these values win over GetLogInfo and the branch above.
            // Cut openings and both additional-element nodes are shown; stud details, vertical
            // holes and horizontal details are hidden; ridge and brace follow IsConcreteVisible.
            TreeInfo.CutOpenings.IsVisible = true;
            TreeInfo.Ridge.IsVisible =IsRidgeVisible(TreeInfo.Ct);
            TreeInfo.HorAdditionalElements.IsVisible = true;
            TreeInfo.VerAdditionalElements.IsVisible = true;
            TreeInfo.Brace.IsVisible = IsBraceVisible(TreeInfo.Ct);
            TreeInfo.DetailsOnStud.IsVisible = false;
            TreeInfo.VertHolesElements.IsVisible = false;
            TreeInfo.DetailsOnHorElements.IsVisible = false;
            return TreeInfo;
        }

  

        /// <summary>
        /// IsRidgeVisible, IsBraceVisible and IsHorizontalNoggingVisible each return
        /// IsConcreteVisible(), so their answer comes from global state at the moment a preset is
        /// built.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
           return IsConcreteVisible();
        }
        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
           return IsConcreteVisible();
        }

        /// <summary>
        /// True when the concrete tool is not active or OPEN_ALL_TREE is set. For example, concrete
        /// tool on and OPEN_ALL_TREE false gives false, which hides the nodes that consult this
        /// check in the siding, batten and nailer presets.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Batten preset. Starts from the siding tree for ft and sets Ct to Batting, so
        /// GetPreviewImage uses the "Batten" prefix; most preview keys point at
        /// "BattenOpeningFrame". Floor and roof hosts take icons from the Floor_Batten or
        /// Roof_Batten folder and hide Nogging2 and the L and T connections. Wall hosts give the
        /// nogging nodes horizontal nailer captions and icons from the HorizontalNailer folder.
        /// Visibility not set here, such as cut openings and brace, comes from GetSidingInfo.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM TreeInfo = GetSidingInfo(ft);
            TreeInfo.Ct = Config.ConfigurationType.Batting;
            TreeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // This literal caption is replaced in both host branches below, by "Batten" or by the
            // horizontal nailer caption.
            TreeInfo.Nogging.DisplayName = "Horizontal Siding";

            TreeInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            TreeInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";
              // Same host split as GetSidingInfo: any non-wall host other than RoofFrame uses the
              // Floor folders.
              if (ft != FrameHostType.WallFrame)
              {

                string fileFramHost = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fileFramHost = "Roof";
                }
                TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Common_Settings.png";
                TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Wall_Framing.png";
                TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Window_Framing.png";
                TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Door_Framing.png";
                TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Opening_Framing.png";
                TreeInfo.LConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\L_Connections.png";
                TreeInfo.TConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\T_Connections.png";
                TreeInfo.FConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Free_End_Connection.png";
                TreeInfo.VConnection.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\V_Connections.png";
                TreeInfo.Ridge.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Ridge.png";
                TreeInfo.Nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Noging.png";
                TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Noging.png";
                // VerticalNogging alone takes its icon from the wood FloorFrame or RoofFrame
                // folder instead of the _Batten folder.
                TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "Frame\\ContinuousNoging.png";
                TreeInfo.Brace.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + fileFramHost + "_Batten\\Bracing.png";

                //Preview
                TreeInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                //Rename
                TreeInfo.Nogging.DisplayName = "Batten";
                // These three connection previews change from "BattenOpeningFrame" to
                // "BattenFreeEnd"; VConnection keeps the earlier key.
                TreeInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
                TreeInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
                TreeInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";

                // Floor and roof battens show wall framing, free ends and vertical nogging, and
                // hide Nogging2 plus the L and T connections.
                TreeInfo.WallFraming.IsVisible = true;
                TreeInfo.LConnection.IsVisible = false;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
                TreeInfo.TConnection.IsVisible = false;
                TreeInfo.Nogging2.IsVisible = false;
                TreeInfo.VerticalNogging.IsVisible = true;
               
            }
            else
            {

               
                // Wall battens take the Log folder's SecondaryNoging.png for vertical nogging.
                TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer","");
                TreeInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2","");
                TreeInfo.Nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                // Nogging keeps the HorizontalNailer icon, since it is assigned after the shared
                // Tree one.
                TreeInfo.Nogging.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                // CommonSettings shares the HorizontalNailer nogging icon and gets the
                // "HorizontalNailerWallFrame" preview a few lines down.
                TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                TreeInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                // L and free-end connections are shown; T and V keep the visibility GetSidingInfo
                // left for wall hosts.
                TreeInfo.LConnection.IsVisible = true;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
            }
            // Runs for both hosts and replaces the vertical-siding caption GetSidingInfo set.
            TreeInfo.VerticalNogging.DisplayName =  FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree","");
            return TreeInfo;
        }

        /// <summary>
        /// Copies this instance's Ft, Ct and all 20 node properties onto another TreeNodesInfoVM by
        /// plain assignment, so the target's properties refer to the same node objects as the
        /// source. A null target is ignored. The host-type constructor uses this to take over a
        /// floor or roof preset.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
            
        }

        /// <summary>
        /// Pushes each node's caption, icon and visibility onto the tab whose TAG matches. Each
        /// node has its own guarded lookup, so a missing tab or a failing lookup skips only that
        /// node. When several tabs share a TAG, only the first is updated. A null collection makes
        /// every lookup throw, and nothing is changed.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // FirstOrDefault gives null when no tab has the TAG, and the private SetTo then leaves
            // the collection untouched.
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming); } catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming); } catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming); } catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging); }catch { }
            // Bridging tabs are filled from the same Nogging and Nogging2 nodes as the "Nogging"
            // and "Nogging2" tabs, so paired tabs get the same caption, icon and visibility.
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging); } catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements); }catch { }
            // The tab TAG here is "VerHoleElements", which is spelled differently from the
            // VertHolesElements property.
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements); }catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud); }catch { }


        }

        /// <summary>
        /// Does nothing when no tab matched. Name and image are always written. Visibility is
        /// copied only while OPEN_ALL_TREE is false; with it set, tabs keep whatever visibility
        /// they had. Because name and image are assigned first, a failure at the visibility step
        /// still leaves them applied.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a preview resource key from a configuration prefix plus a name chosen by tag and
        /// stud type. For example, a Batting configuration with a DoorFraming tag and a KingStud
        /// gives "BattenDoorFraming_King_Studs". Siding shares the "Log" prefix. Wall-frame wood
        /// gets no prefix, roof-frame wood "Roof" and other wood "Floor".
        /// </summary>
        public string GetPreviewImage(string tag,Classes.Mark.StudType studType)
        {
            // The prefix comes from Ct. It stays empty for Wood on a wall host and for any
            // unlisted configuration type. For example, Wood on WallFrame with tag "WindowFraming"
            // and a KingStud returns "WindowFraming_King_Studs".
            string returnValue = "";
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    returnValue = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    returnValue = "Log";

                    break;
                case Config.ConfigurationType.Batting:
                    returnValue = "Batten";
                    break;
                case Config.ConfigurationType.Wood:
                    // Any non-wall host gets "Roof" or "Floor", the same prefixes GetRoofInfo and
                    // GetFloorInfo put on their preview keys.
                    if (Ft != FrameHostType.WallFrame)
                    {
                        returnValue = Ft == FrameHostType.RoofFrame ? "Roof" : "Floor";
                    }
                    break;
            }

            try
            {
                
                switch (tag)
                {
                    // Opening and window tags share the window keys. A stud type not listed falls
                    // back to the WindowFraming node's stored preview key, without adding the
                    // prefix.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case Classes.Mark.StudType.HeaderStud:
                                return returnValue + "WindowFraming_Header";
                            case Classes.Mark.StudType.KingStud:
                                return returnValue + "WindowFraming_King_Studs";
                            case Classes.Mark.StudType.SillStud:
                                return returnValue + "WindowFraming_Sill";
                            case Classes.Mark.StudType.TrimmerStud:
                                return returnValue + "WindowFraming_Trimmer_Studs";
                            case Classes.Mark.StudType.TopTrimmerStud:
                                return returnValue + "WindowFraming_Top_Trimmer_Studs";
                            case Classes.Mark.StudType.BottomCripleStud:
                                return returnValue + "WindowFraming_Bottom_Cripple_Studs";
                            case Classes.Mark.StudType.TopCrippleStud:
                                return returnValue + "WindowFraming_Top_Cripple_Studs";
                            case Classes.Mark.StudType.BottomTrimmerStud:
                                return returnValue + "WindowFraming_Bottom_Trimmer_Studs";

                            // TopSupportHeaderStud reuses the header preview key.
                            case Classes.Mark.StudType.TopSupportHeaderStud:
                                return returnValue + "WindowFraming_Header";
                            default:
                                return WindowFraming.PreviewResourceImage;
                        }
                    case "DoorFraming":
                        switch (studType)
                        {
                            case Classes.Mark.StudType.HeaderStud:
                                return returnValue + "DoorFraming_Header";
                            case Classes.Mark.StudType.KingStud:
                                return returnValue + "DoorFraming_King_Studs";
                            case Classes.Mark.StudType.SillStud:
                                // Door sills reuse the window sill key; for example, a Batting
                                // door sill gives "BattenWindowFraming_Sill".
                                return returnValue + "WindowFraming_Sill";
                            case Classes.Mark.StudType.TrimmerStud:
                                return returnValue + "DoorFraming_Trimmer_Studs";
                            case Classes.Mark.StudType.TopTrimmerStud:
                                return returnValue + "DoorFraming_Top_Trimmer_Studs";
                            case Classes.Mark.StudType.TopCrippleStud:
                                return returnValue + "DoorFraming_Top_Cripple_Studs";
                            case Classes.Mark.StudType.TopSupportHeaderStud:
                                return returnValue + "DoorFraming_Header";
                            default:
                                return DoorFraming.PreviewResourceImage;
                        }

                    // Every other tag, including null, is keyed by stud type alone, except for
                    // bottom plates and nogging studs, where the tag also shapes the key.
                    default:
                        switch (studType)
                        {
                            case Classes.Mark.StudType.TopStud:
                                return returnValue + "WallFraming_Top_Plate";
                            case Classes.Mark.StudType.BottomStud:
                                switch (tag)
                                {
                                    // The tag names the plate variant. For example, the "Log"
                                    // prefix with tag "Bottom_Plate_Cut" gives
                                    // "LogWallFraming_Bottom_Plate_Cut", the key GetLogInfo gives
                                    // door framing.
                                    case "Bottom_Plate_Cut":
                                        return returnValue + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return returnValue + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return returnValue + "WallFraming_Bottom_Plate";
                                }

                            // The tag itself becomes the key; for example, the "Floor" prefix with
                            // tag "Nogging" gives "FloorNogging".
                            case Classes.Mark.StudType.NoggingStud:
                                return returnValue + tag;
                            case Classes.Mark.StudType.VerticalStud:
                                return returnValue + "WallFraming_Vertical_Stud";
                            // Wall-end free ends and unlisted stud types fall through to the
                            // generic opening-frame key with the prefix, e.g.
                            // "VerticalSidingOpeningFrame".
                            case Classes.Mark.StudType.WallEndFEnd:
                            default:
                                break;
                        }
                        return returnValue + "OpeningFrame";
                }
            }
            catch { }


            // Reached only if the lookup above throws; returns the OpeningFraming node's stored
            // key.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames rule parameters in the tabs through GetTabName. The name comes from Ct, the
        /// parameter's TAG, its stud type and the material, with the parameter's GroupName as
        /// fallback. Nogging parameters get an index suffix after the name. Parameters inside
        /// DoubleTabOpeningRuleParameterProviderBase instances are walked one level deeper. An
        /// error stops only the tab it occurs in, and no failure reaches the caller.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            // Tabs with no rule provider, and the detail, vertical-hole,
                            // additional-details and horizontal additional-element tabs, keep
                            // their current names.
                            if (tab?.RuleParamProvider != null && tab.TAG != "DetailsOnHorElements" && tab.TAG !="VerHoleElements" && tab.TAG !="DetailsOnStud" && tab.TAG != "AdditionalDetails" && tab.TAG != "HorAdditionalElements")
                            {
                                foreach (IRuleParameterExtendedProvider parameter in tab.RuleParamProvider)
                                {
                                    if (parameter.TAG !="CustomDisplayName")
                                    {

                                        // These three TAGs keep their names, but a parameter
                                        // carrying one of them is still searched below for nested
                                        // opening parameters.
                                        if (parameter.TAG != "CustomHeaderSill" && parameter.TAG != "JoinedOpeningBottomTrimmer" && parameter.TAG != "JoinedTrimmerCustomType")
                                        {

                                            // StudsType drives the lookup; GroupName is used only
                                            // when no name comes back.
                                            string displayName = GetTabName(Ct, parameter.TAG, parameter.GroupName, parameter.StudsType,mt);
                                            if (parameter is NoggingInfoVM nInfoVm)
                                            {
                                                // NoggingInfoVM items get the suffix from
                                                // GetRomanNumberFromIndexSkipFirst for their Index,
                                                // and NoggingBlockVm items get GetIndexString; all
                                                // other parameters get the bare name.
                                                parameter.DisplayName = displayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nInfoVm.Index);
                                            }
                                            else if (parameter is NoggingBlockVm nBlockVm)
                                            {
                                                parameter.DisplayName = displayName + nBlockVm.GetIndexString();
                                            }
                                            else
                                            {
                                                parameter.DisplayName = displayName;

                                            }
                                        }


                                        ///Work For Opening Framing 
                                        if (parameter is DoubleTabOpeningRuleParameterProviderBase)
                                        {
                                            try
                                            {
                                                // Only rule parameters whose ValueObject is an
                                                // ObservableCollectionEx of providers are entered. A
                                                // failure here is caught, so the outer parameter
                                                // keeps the name it was just given.
                                                foreach (RuleParameterExtended rp in (parameter as DoubleTabOpeningRuleParameterProviderBase).RuleParameters)
                                                {
                                                    if (rp.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> provider)
                                                    {
                                                        foreach (IRuleParameterExtendedProvider item in provider)
                                                        {
                                                            // At the nested level, items are filtered only by
                                                            // these two TAGs.
                                                            if (item is not null && item.TAG != "CustomHeaderSill" && item.TAG != "CustomDisplayName")
                                                            {
                                                                string itemDisplayName = GetTabName(Ct, item.TAG, item.GroupName, item.StudsType, mt);
                                                                if (item is NoggingInfoVM nInfoVm)
                                                                {
                                                                    item.DisplayName = itemDisplayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nInfoVm.Index);
                                                                    // continue keeps the three naming cases exclusive,
                                                                    // as the if/else chain does at the outer level.
                                                                    continue;
                                                                }
                                                                if (item is NoggingBlockVm nBlockVm)
                                                                {
                                                                    item.DisplayName = itemDisplayName + nBlockVm.GetIndexString();
                                                                    continue;
                                                                }
                                                                item.DisplayName = itemDisplayName;

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {


                                            }

                                        }








                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch
            { }
          
        }

        /// <summary>
        /// Returns the name from StudTypeUtilities.GetEnumName when the stud type is not INVALID
        /// and that name is not blank. INVALID, a blank or whitespace result, or an exception all
        /// give defaultValue, which callers pass as the parameter's GroupName.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, Classes.Mark.StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != Classes.Mark.StudType.INVALID)
                {
                    string TabName = Classes.Mark.StudTypeUtilities.GetEnumName(st, ct,mt,tabTag);
                    if (!string.IsNullOrWhiteSpace(TabName))
                    {
                        return TabName;
                    }
                }
            }
            catch { }


            return defaultValue;

        }
    }
}
