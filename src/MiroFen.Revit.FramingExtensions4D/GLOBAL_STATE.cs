using Autodesk.Revit.DB.Structure;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;

namespace MiroFen.Revit.FramingExtensions4D
{
    /// <summary>
    /// What the running framing tool works on: the host type and the material of its frames.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE { get; set; } = FrameHostType.WallFrame;

        public static StructuralMaterialType TOOL_MATERIAL { get; set; } = StructuralMaterialType.Wood;

        /// <summary>
        /// The host's name for captions, e.g. "Wall" in "Wall Framing".
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FrameHostType.FloorFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case FrameHostType.RoofFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }

        public static bool IsRoof() => FRAME_HOST_TYPE == FrameHostType.RoofFrame;

        public static bool IsConcreteTool() => TOOL_MATERIAL == StructuralMaterialType.Concrete;

        public static bool IsSteelTool() => TOOL_MATERIAL == StructuralMaterialType.Steel;
    }
}
