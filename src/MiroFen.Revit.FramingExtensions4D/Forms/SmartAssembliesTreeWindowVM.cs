/*
 * Builds the settings tree of a smart-assemblies window and keeps each tab's preview image in step
 * with the settings it shows. SmartAssembliesTreeWindowVM adds four nodes, each holding one or
 * more tab providers, and hooks one handler to change events of several parts of the shared
 * SmartAssembliesSettingsVM. That handler walks every node and tab and calls RefreshTabImages with
 * the settings by reflection, so a provider only needs a public method of that name to take part.
 * Each provider builds an image file name from a fixed base plus suffixes chosen by settings
 * values and assigns it to its inner or outer tab image.
 */
using System;
using System.ComponentModel;
using System.Text;
using Ac.Mui;
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using MiroFen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using MiroFen.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Prism.Events;
using Document = Autodesk.Revit.DB.Document;

namespace MiroFen.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain holder of a tree node's name, image, preview image and tag; visibility is not a
    /// constructor parameter and starts as true.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName = String.Empty;
        private string _resourceImage = String.Empty;
        private string _previewResourceImage = String.Empty;
        public string PreviewResourceImage { get => _previewResourceImage; set { _previewResourceImage = value; } }
        public bool IsVisible { get => _isVisible; set { _isVisible = value; } }
        public string DisplayName { get => _displayName; set { _displayName = value; }}
        public string ResourceImage { get => _resourceImage; set { _resourceImage = value; }}
        private bool _isVisible = true;
        public String TAG = "";

        public TreeNodeInfoVM(string name,string imageResource,string tag  ,string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
             
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }
    /// <summary>
    /// Tree window model whose nodes are built once in the constructor and whose tab images are
    /// refreshed on every watched settings change.
    /// </summary>
    public class SmartAssembliesTreeWindowVM: TreeWindowVM
    {
        public Document ProjectDocument { get; set; }

        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        /// <summary>
        /// Replacing SAS changes the object later passed to RefreshTabImages, but the event
        /// handlers hooked in the constructor stay on the object given there.
        /// </summary>
        public SmartAssembliesSettingsVM SAS { get => _sas; set { _sas = value; }}
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas,IEventAggregator? eventAggregator=null):base(sas)
        {
            // The base constructor has already received sas; the event aggregator, null by
            // default, is stored on the settings object itself.
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;
            // A failure while hooking the priority collection is swallowed, so the subscriptions
            // below still run and that collection simply raises no refresh.
            try
            { 
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }
            // The settings part's own handler is added before the tree's, and handlers run in the
            // order added, so it has handled the change before tab images are rebuilt.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only the priority items present at this point are hooked; items added to the list
            // later raise no refresh.
            _sas.DimesnionPrioritys.Priority.ForEach(x => { x.PropertyChanged += SettingsChangeed; });
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            // Runs after every subscription is in place; InitTree ends by refreshing all tab
            // images once so they match the starting settings.
            InitTree();
        }

        /// <summary>
        /// Creates the tab providers and groups them into four nodes added to TreeNodes in display
        /// order: six tabs under the main element geometry node, then one tab each for smart
        /// dimensions, dimensioning priority and note positioning.
        /// </summary>
        private void InitTree()
        {

            CommonDimensioningInViewTabProvider common = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider rules = new DimensioningRulesTabProvider();
            NonStandartCutsTabProvider nonstandarts = new NonStandartCutsTabProvider();
            StandartCutsTabProvider standarts = new StandartCutsTabProvider();
            OpeningsTabProvider opening = new OpeningsTabProvider();
            MeSlitOnEqualityTabProvider meSplit = new MeSlitOnEqualityTabProvider();
            SmartDimensioningTabProvider smart = new SmartDimensioningTabProvider();




            #region Old Smart Assemblies Tree

            string display = "Main Element Geometry";
            ObservableCollectionEx<ITreeViewTabProvider> tabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                common, rules, nonstandarts, standarts, opening, meSplit
            };
            TreeViewNodeProvider mainGeometryNode = new TreeViewNodeProvider(display, tabs, "MainElementGeometry");
            mainGeometryNode.ImageResourceName = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png";
            string display2 = "Smart Dimensions";
            ObservableCollectionEx<ITreeViewTabProvider> tabs2 = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                smart
            };
            TreeViewNodeProvider smartDimensionsNode = new TreeViewNodeProvider(display2, tabs2, "SmartDimensions");
            smartDimensionsNode.ImageResourceName = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png";
            TreeNodes.Add(mainGeometryNode);
            TreeNodes.Add(smartDimensionsNode);
             
            DimensionPriorityTabProvider dpt = new DimensionPriorityTabProvider();
            
            string display3 = "Dimensioning Priority & Notes";
            ObservableCollectionEx<ITreeViewTabProvider> tabs3 = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                dpt
            };
            TreeViewNodeProvider dprio = new TreeViewNodeProvider(display3, tabs3, "DimPriority");
            dprio.ImageResourceName = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png";
            TreeNodes.Add(dprio);

            NotePositioningTabProvider notePositioning = new NotePositioningTabProvider();
            string display4 = "Note Positioning";
            ObservableCollectionEx<ITreeViewTabProvider> tabs4 = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                notePositioning
            };
            TreeViewNodeProvider notePositioningNode = new TreeViewNodeProvider(display4, tabs4, "DimPriority");
            notePositioningNode.ImageResourceName = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png";
            TreeNodes.Add(notePositioningNode);
          
            #endregion
            // The handler ignores sender and e, so null arguments are enough to force the first
            // refresh.
            SettingsChangeed(null, null);

        }

        /// <summary>
        /// Shared by every watched event, including collection item changes; it rebuilds the images
        /// of all tabs rather than only the affected one, so a setting shown on several tabs
        /// updates on each of them.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The outer catch ends the whole walk if enumerating the nodes or their tab lists
                // throws; tabs not yet reached keep their previous images.
                foreach (var item in TreeNodes)
                    foreach (var tab in item.TabsProvider)
                    {
                        try
                        {
                            // GetMethod finds only a public method with this name, and tabs
                            // without one are skipped by the null check. A method with another
                            // parameter list, or one that throws, raises an exception here that
                            // the inner catch drops, so the next tab still refreshes.
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab,new object[] { SAS});
                        }
                        catch { }
                    }
            }
            catch { }

        }
    }

    /// <summary>
    /// Unlike the other providers, its refresh changes the outer side image, while the inner image
    /// is set once in the constructor.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            TabInnerImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";
        }

        
        
        /// <summary>
        /// Appends a two-letter suffix for the type of the first selected priority item, e.g. a
        /// selected HorizontalElementEnds item gives DimensionPrioritySideHE.png. With nothing
        /// selected, an unlisted type or a failing lookup, the name stays DimensionPrioritySide,
        /// the same image the constructor sets.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string ImageName = "DimensionPrioritySide";
                try
                { 
                    
                    var selectedItem = settings.DimesnionPrioritys.Priority.Find(x=>x.IsSelected);
                    if (selectedItem != null)
                    {
                        switch (selectedItem.Item)
                        {
                            // Both horizontal element types share one image.
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.HorizontalElements:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.HorizontalElementEnds: ImageName += "HE"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.OuterOpening: ImageName += "OO"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.HorizontalHeadEnds: ImageName += "HH"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.TemplateDefault: ImageName += "TD"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.SplitCut: ImageName += "SC"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.NonStandartCut: ImageName += "NC"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.UsersCuts: ImageName += "RB"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.VerticalCuts: ImageName += "PC"; break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.WallOuterSpaces: ImageName += "WS"; break;

                            default: break;
                        }
                    } 
                    
                }
                catch { }


                this.TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\" + ImageName+ ".png";
                 
            }
            catch { }
        }
    }

    /// <summary>
    /// The constructor leaves the inner image to the first refresh, which InitTree triggers.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";
         }

        /// <summary>
        /// Letters are appended in a fixed T, B, L, R order and only while underlines are on, then
        /// C for joined corners; e.g. underlines on with top and left set plus joined corners gives
        /// NotePositioningTLC.png, and with underlines off all four side flags are ignored.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string ImageName = "NotePositioning";

                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) ImageName += "T";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom) ImageName += "B";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft) ImageName += "L";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight) ImageName += "R";
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners) ImageName += "C";
                ImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\"+ImageName;

            }
            catch { }
        }
    }
    public class OpeningsSettings
    {
        String CurrentNode = "Main";
        String CurrentTab = "InView";
        public OpeningsSettings()
        {
             
            
        }
       
    }
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";
        }

        /// <summary>
        /// F, S and B are appended in that order for each enabled view, e.g. front and back only
        /// give CommonDimensioningFB.png, and none gives CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                
                string ImageName = "CommonDimensioning";
                
                if (settings.MainElementPriorities.Front()) ImageName += "F";
                if (settings.MainElementPriorities.Side()) ImageName += "S";
                if (settings.MainElementPriorities.Back()) ImageName += "B";
                ImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + ImageName;

            }
            catch { }
        }
    }
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";
        }

        /// <summary>
        /// Adds TL or NS for those two positioning rules; any other rule value leaves
        /// DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string ImageName = "DimensioningRules";

                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft) ImageName += "TL";
                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearestSide) ImageName += "NS";

                
                ImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + ImageName;

            }
            catch { }
        }
    }
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";
        }

        /// <summary>
        /// Positioning suffix first, then J when non-standard cuts are joined, e.g. NearestSide
        /// with joining gives NonStandartCutsNSJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {


                string ImageName = "NonStandartCuts";

                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft) ImageName += "TL"; else 
                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearestSide) ImageName += "NS"; 

                if (settings.JoinNonStandartCuts) ImageName += "J";
                
                ImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + ImageName;

            }
            catch { }
        }
    }
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string ImageName = "StandartCuts";

                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft) ImageName += "TL"; else
                    if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearestSide) ImageName += "NS";

                // Joining standard with non-standard cuts outranks joining standard cuts alone:
                // with both flags set and TopLeft the name is StandartCutsTLJALL.png, never TLJ.
                if (settings.JoinStandartAndNonStandartCuts) ImageName += "JALL";
                else if(settings.JoinStandartCuts) ImageName += "J";
                ImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + ImageName;

            }
            catch { }
        }
    }
    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";
        }

        /// <summary>
        /// The name is built as positioning suffix, an optional J, then always exactly one of DO or
        /// DC.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {


                string ImageName = "Openings";

                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft) ImageName += "TL"; else
                    if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearestSide) ImageName += "NS";

                if (settings.JoinOpeningsInOneLine) ImageName += "J";
                
                // The comparison is strict, so a value of exactly 4 gives DC; e.g. TopLeft, joined
                // and 5 give OpeningsTLJDO.png.
                if(settings.CutIsOpeningIfBiggerThen>4) ImageName += "DO";  else ImageName += "DC";

                ImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + ImageName;

            }
            catch { }
        }
    }
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";
        }

        /// <summary>
        /// Only the split-on-equality flag matters: JointDimensionsJ.png when it is set,
        /// JointDimensions.png otherwise.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string ImageName = "JointDimensions";

                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality) ImageName += "J";
                 
                ImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + ImageName;

            }
            catch { }
        }
    }
    /// <summary>
    /// Both images are fixed in the constructor, and the caption comes from localized resources.
    /// </summary>
    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            DisplayName = Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
            TabInnerImage = @"pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";
        } 
        /// <summary>
        /// Left empty so the reflective refresh finds it and changes nothing, keeping the
        /// constructor images.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            
        }
       
    }
}
