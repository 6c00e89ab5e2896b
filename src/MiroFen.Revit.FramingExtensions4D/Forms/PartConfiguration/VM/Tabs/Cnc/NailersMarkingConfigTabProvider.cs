/*
 * Defines the position marking tab, with a caption from one caption key and NailersMarking_Tab
 * images from the CNC image folder. It sets no group box caption.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";

            // Builds NailersMarking_Tab_2D.png and _3D.png under the folder chosen for the host
            // type and tool, so the two fields above must already be set.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
          
        }
    }
}
