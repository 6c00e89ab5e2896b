using MiroFen.Revit.FramingExtensions4D.Forms.RP;

namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One block of noggings; blocks are numbered from 1.
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProviderBase
    {
        /// <summary>
        /// The block's place, 0 for the first.
        /// </summary>
        public int Index { get; set; }

        public string GetIndexString() => " " + (Index + 1);
    }
}
