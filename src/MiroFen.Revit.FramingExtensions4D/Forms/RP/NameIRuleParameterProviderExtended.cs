using MiroFen.Wpf.Extensions.Base;
using MiroFen.Wpf.Extensions.ObservableCollections;

namespace MiroFen.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A node of the configuration tree and the rule parameter rows of its tab.
    /// </summary>
    public class NameIRuleParameterProviderExtended : NotifyPropertyChangedBase
    {
        private string _name;
        private string _imageResourceName;
        private bool _isVisible = true;

        /// <summary>
        /// A plain auto-property: unlike Name, changing TAG raises no change notification.
        /// </summary>
        public string TAG { get; set; }
        public string Name { get => _name; set => SetProperty(ref _name, value); }
        public string ImageResourceName { get => _imageResourceName; set => SetProperty(ref _imageResourceName, value); }
        public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value); }

        /// <summary>
        /// It has a setter, but replacing the collection raises no notification, so bindings keep
        /// the old instance.
        /// </summary>
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } =
            new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }
}
