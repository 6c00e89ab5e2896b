using MiroFen.Utilities.AppDomainUtils;

namespace MiroFen.Revit.CLT.Core
{
    /// <summary>
    /// Points the shared settings folder at one tool's folder before that tool runs, so that each
    /// tool reads its own settings: ApplicationData and the tool folder of
    /// ConfigurationRepositoryPathUtils then give that folder.
    /// </summary>
    public class FramingSettingsPathsInjector
    {
        public void SetWallToolSettingsPath() => SetToolFolder("WallPlus");
        public void SetRoofToolSettingsPath() => SetToolFolder("RoofPlus");
        public void SetFloorToolSettingsPath() => SetToolFolder("FloorPlus");
        public void SetCltToolSettings() => SetToolFolder("CLT");
        public void SetTrussToolSettingsPath() => SetToolFolder("TrussRT");
        public void SetSortMarkToolSettingsPath() => SetToolFolder("SortMark");
        public void SetSmartConnectionsToolSettingsPath() => SetToolFolder("SmartConnections");
        public void SetSmartAssembliesToolSettingsPath() => SetToolFolder("SmartAssemblies");
        public void SetSmartViewsToolSettingsPath() => SetToolFolder("SmartViews");
        public void SetSmartDimensionsToolSettingsPath() => SetToolFolder("SmartDimensions");

        private static void SetToolFolder(string folder)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductH27StaticFolder", folder);
            ConfigAppDomain.SetValue("ApplicationData_SubProductH27_HACK", folder);
        }
    }
}
