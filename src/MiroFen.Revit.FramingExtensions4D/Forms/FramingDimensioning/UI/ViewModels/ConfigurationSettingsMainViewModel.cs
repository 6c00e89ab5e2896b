using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// The dialog that edits a dimensioning configuration's settings.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }
}
