/*
 * Looks up a smart-assembly text by the key's member name.
 */
namespace MiroFen.Revit.FramingExtensions4D.Resources.ML
{
    public static class SmartAssembliesML
    {
        public static string GetString(SmartAssemblies key) => Localization.GetString(key.ToString());
    }
}
