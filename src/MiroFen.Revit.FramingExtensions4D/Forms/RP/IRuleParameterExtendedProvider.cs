using MiroFen.Revit.FramingExtensions4D.Classes.Mark;

namespace MiroFen.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A row of rule parameters in a configuration tab, named after the member role it sets.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }
}
