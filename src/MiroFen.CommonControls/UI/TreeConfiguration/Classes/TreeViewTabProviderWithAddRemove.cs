using System.Windows.Input;
using System.Xml.Serialization;
using MiroFen.Wpf.Extensions.Base;
using MiroFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MiroFen.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab that the user can add another of, or remove: the commands hand this tab to the add
    /// and remove actions, while the can-add and can-remove functions (when given) allow it.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;
        private bool _tabOutterImageVisible = true;
        private string _groupBoxDisplayName;
        private object _data;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
            AddTabCommand = new RelayCommandWithRS(_ => _addTabAction.Execute(this),
                _ => _addTabAction != null && (_canAddTab?.Execute() ?? true));
            RemoveTabCommand = new RelayCommandWithRS(_ => _removeTabAction.Execute(this),
                _ => _removeTabAction != null && (_canRemoveTab?.Execute() ?? true));
        }

        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => SetProperty(ref _tabOutterImageVisible, value); }

        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => SetProperty(ref _groupBoxDisplayName, value); }

        /// <summary>
        /// The settings the tab edits.
        /// </summary>
        public object Data { get => _data; set => SetProperty(ref _data, value); }

        [XmlIgnore]
        public ICommand AddTabCommand { get; }

        [XmlIgnore]
        public ICommand RemoveTabCommand { get; }
    }
}
