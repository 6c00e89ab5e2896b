/*
 * Reads and writes rebar image options as XML in a fixed file name under the workshop and
 * dimensioning root folder, or its "Assemblies" subfolder when the app-domain check holds. Get
 * never returns null.
 */
using System.IO;
using MiroFen.Revit.FramingExtensions4D;
using MiroFen.Utilities.AppDomainUtils;
using MiroFen.WorkshopDrawings.Image;

namespace MiroFen.Revit.SmartAssemblies.TMP.Rebars.Options
{
    public class RebarImageOptionsProvider
    {
        private readonly string _path;

        public RebarImageOptionsProvider()
        {
            _path = GLOBAL_PARAMETERS.GetRootFolderOfWorkshopAndDimensioning();
            // The folder is fixed once here, so Get and Persist always target the same file.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                _path = Path.Combine(_path, "Assemblies");
            }
        }

        public ImageGeneratorOptions Get()
        {
            var settings = ApplicationData.DeserializeXmlFromPath(typeof(ImageGeneratorOptions), GetFullPath(), false) as
                ImageGeneratorOptions;
            // A null or non-matching deserialization result falls back to default options.
            if (settings == null)
            {
                settings = new ImageGeneratorOptions();
            }

            return settings;
        }

        public void Persist(ImageGeneratorOptions options)
        {
            ApplicationData.SerializeXmlWithPath(options, GetFullPath());
        }

        private string GetFullPath()
        {
            return Path.Combine(_path, "RebarImageConfiguration.xml");
        }
    }
}
