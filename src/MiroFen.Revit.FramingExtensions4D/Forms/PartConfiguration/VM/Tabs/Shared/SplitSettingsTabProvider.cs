/*
 * Defines the special layout split settings tab, with a caption from one caption key and the
 * Sheathing_LayoutTree_Tab2 images that the outer layout tabs also use.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {
        public SplitSettingsTabProvider()
        {
            TAG = "SplitSettingsTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";

            // Resolves Sheathing_LayoutTree_Tab2_2D.png and _3D.png under the SheathingLayout
            // folder, as adjusted for host type and tool.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
