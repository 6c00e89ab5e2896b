using MiroFen.Revit.FramingExtensions4D.Classes.Mark;
using MiroFen.Wpf.Extensions.Base;

namespace MiroFen.Revit.FramingExtensions4D.Forms.RP
{
    public abstract class RuleParameterExtendedProviderBase : NotifyPropertyChangedBase, IRuleParameterExtendedProvider
    {
        private string _displayName;

        /// <summary>
        /// Only DisplayName notifies; changes to TAG, GroupName and StudsType do not reach
        /// bindings.
        /// </summary>
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
    }
}
