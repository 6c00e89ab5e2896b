namespace MiroFen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>
    /// The kind of an entry in the assembly error report.
    /// </summary>
    public enum ReportItemType
    {
        Warning
    }
}
