using Autodesk.Revit.DB;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Framing
{
    /// <summary>
    /// The frame of one host element.
    /// </summary>
    public class Frame
    {
        public Frame(FrameHost frameHost)
        {
            FrameHost = frameHost;
        }

        public FrameHost FrameHost { get; }
    }

    public class FrameHost
    {
        public FrameHost(Element directFrameHost)
        {
            DirectFrameHost = directFrameHost;
        }

        /// <summary>
        /// The wall, floor, ceiling or roof whose members make the frame.
        /// </summary>
        public Element DirectFrameHost { get; }
    }
}
