using System.Resources;

namespace MiroFen.Utilities.Properties
{
    /// <summary>
    /// Typed access to Resources.resx: the default product and sub-product folder names.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager =
            new ResourceManager("MiroFen.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static string ApplicationData_ProductH27 => ResourceManager.GetString(nameof(ApplicationData_ProductH27));

        internal static string ApplicationData_SubProductH27 => ResourceManager.GetString(nameof(ApplicationData_SubProductH27));
    }
}
