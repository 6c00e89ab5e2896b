using MiroFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using MiroFen.Wpf.Extensions.ObservableCollections;

namespace MiroFen.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a configuration tree and the tabs it shows.
    /// </summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string DisplayName { get; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
        public string TAG { get; }
        public string ImageResourceName { get; set; }
    }
}
