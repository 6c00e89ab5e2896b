namespace MiroFen.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The tag settings applied to one tagging batch.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
