namespace MiroFen.Revit.FramingExtensions4D
{
    /// <summary>
    /// Codes of the smart assemblies' texts (SmartAssembliesML).
    /// </summary>
    public enum SmartAssemblies
    {
        warnSettingAssemblyViewNameFailed
    }
}
