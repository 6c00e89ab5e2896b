namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The kind of host a frame is built in. The names also name image folders.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame = 0,
        FloorFrame,
        RoofFrame,
        FraxialFramework
    }
}
