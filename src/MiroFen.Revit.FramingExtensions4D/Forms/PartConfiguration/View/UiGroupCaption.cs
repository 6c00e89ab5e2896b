namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// The caption of a group of settings in a tab, with the name parts of the preview images
    /// (2D, then 3D) that show that group.
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
