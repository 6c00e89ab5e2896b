/*
 * Defines the membrane nailing tab, with a caption from one caption key and MembraneNailing_Tab
 * images from the CNC image folder. It sets no group box caption.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";

            // Sets TabInnerImage to MembraneNailing_Tab_2D.png and TabOutterImage to
            // MembraneNailing_Tab_3D.png under the folder chosen for the current host type and
            // tool.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
   
        }
    }
}
