namespace MiroFen.WorkshopDrawings.Image
{
    /// <summary>
    /// Size of the rebar images made for workshop drawings, in pixels.
    /// </summary>
    public class ImageGeneratorOptions
    {
        public int Width { get; set; } = 800;
        public int Height { get; set; } = 600;
    }
}
