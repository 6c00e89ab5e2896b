/*
 * Defines the free-end end-connection sheathing tab. It reuses the PartEndConnectionSettingsTab
 * TAG of the start-end tabs and takes EndConnectionTree_Tab4 images from the Free-End-Outer
 * folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider()
        {
            TAG = "PartEndConnectionSettingsTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
            BaseImageName = "EndConnectionTree_Tab4";

            // Builds the _2D and _3D image paths from the folder and name set just above.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }

}
