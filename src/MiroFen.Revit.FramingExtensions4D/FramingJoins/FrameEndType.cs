namespace MiroFen.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// How the frame members meet at a frame's end.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X
    }
}
