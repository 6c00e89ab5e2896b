using MiroFen.Utilities.AppDomainUtils;
using MiroFen.Utilities.FileUtils;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {
        /// <summary>
        /// The settings folder of the tool in force; created when missing.
        /// </summary>
        public static string GetPathToCommonToolFolder()
        {
            var folder = ApplicationData.GetApplicationDataAndToolFolder();
            InputOutputUtilities.CreateDirectory(folder);
            return folder;
        }
    }
}
