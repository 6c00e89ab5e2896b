/*
 * Defines the start-end connection outer sheathing tab. It shares the PartEndConnectionSettingsTab
 * TAG and uses EndConnectionTree_Tab2 images from the Start-End-Connection-Outer folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            TAG = "PartEndConnectionSettingsTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";

            // With a steel tool on a WallFrame host, the Images segment becomes ImagesM, so the
            // inner image lands at
            // ImagesM\Tabs\EndConnection\Start-End-Connection-Outer\EndConnectionTree_Tab2_2D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
