using System.IO;
using MiroFen.Utilities.AppDomainUtils;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The file's name in the desired language: "a_de.png" for "a.png" in German; English
        /// files keep their name.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            var language = ConfigAppDomain.GetDesiredLanguage();
            if (language == "en")
                return fileName;

            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
