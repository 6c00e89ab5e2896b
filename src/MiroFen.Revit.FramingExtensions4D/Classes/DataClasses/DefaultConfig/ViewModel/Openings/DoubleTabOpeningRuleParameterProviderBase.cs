using MiroFen.Revit.FramingExtensions4D.Forms.RP;
using MiroFen.Wpf.Extensions.ObservableCollections;

namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening row whose parameters hold further rows of the opening's members.
    /// </summary>
    public abstract class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProviderBase
    {
        public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; } =
            new ObservableCollectionEx<RuleParameterExtended>();
    }
}
