namespace MiroFen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The text of code; defaultValue (when not empty), else the code, when it has none.
        /// </summary>
        public static string GetString(string code, string defaultValue = "")
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue, null, false, false);
        }
    }
}
