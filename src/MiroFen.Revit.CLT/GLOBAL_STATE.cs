namespace MiroFen.Revit.CLT
{
    /// <summary>
    /// The host kind the menus' framing commands work on; Clt is all of them.
    /// </summary>
    public enum FrameHostType
    {
        Clt,
        Wall,
        Floor,
        Roof
    }

    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE { get; set; } = FrameHostType.Clt;
    }
}
