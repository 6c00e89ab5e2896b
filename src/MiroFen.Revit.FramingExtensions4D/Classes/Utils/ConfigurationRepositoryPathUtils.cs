using MiroFen.Utilities.AppDomainUtils;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {
        /// <summary>
        /// The settings folder of the tool in force; created when missing.
        /// </summary>
        public static string GetPathToCommonToolFolder()
        {
            return ApplicationData.GetFolderInApplicationDataAndToolFolder(string.Empty);
        }
    }
}
