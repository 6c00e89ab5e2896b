namespace MiroFen.GeometryAnalyzer.Models
{
    /// <summary>
    /// One face found on an element.
    /// </summary>
    public class FaceInfo
    {
    }
}
