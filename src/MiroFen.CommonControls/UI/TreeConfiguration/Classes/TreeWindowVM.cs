using MiroFen.Wpf.Extensions.ObservableCollections;

namespace MiroFen.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A configuration tree window: its nodes, and the settings their tabs edit.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        public object Settings { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
