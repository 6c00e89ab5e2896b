namespace MiroFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The advanced settings of the CNC export, shown in the CNC tabs.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
