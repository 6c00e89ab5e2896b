using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// The dialog that picks a dimensioning configuration.
    /// </summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }
}
