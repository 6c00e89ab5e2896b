using MiroFen.Utilities.AppDomainUtils;

namespace MiroFen.Revit.FramingExtensions4D
{
    public static class GLOBAL_PARAMETERS
    {
        /// <summary>
        /// The folder of the workshop drawing and dimensioning settings in the tool's application
        /// data; created when missing.
        /// </summary>
        public static string GetRootFolderOfWorkshopAndDimensioning()
        {
            return ApplicationData.GetFolderInApplicationDataAndToolFolder("WorkshopAndDimensioning");
        }
    }
}
