namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing settings shown in the part configuration tabs.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
