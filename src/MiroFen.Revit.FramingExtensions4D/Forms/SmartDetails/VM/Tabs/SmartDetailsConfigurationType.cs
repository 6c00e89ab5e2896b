namespace MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    /// <summary>
    /// The kind of detail configuration.
    /// </summary>
    public enum SmartDetailsConfigurationType
    {
        SmartDetails
    }
}
