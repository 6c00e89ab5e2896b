using MiroFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using MiroFen.Wpf.Extensions.Base;

namespace MiroFen.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab with its caption, its tag and the images shown inside (2D) and beside (3D) it.
    /// </summary>
    public class TreeViewTabProviderBase : NotifyPropertyChangedBase, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;

        public string TAG { get => _tag; set => SetProperty(ref _tag, value); }
        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
        public string TabInnerImage { get => _tabInnerImage; set => SetProperty(ref _tabInnerImage, value); }
        public string TabOutterImage { get => _tabOutterImage; set => SetProperty(ref _tabOutterImage, value); }
    }
}
