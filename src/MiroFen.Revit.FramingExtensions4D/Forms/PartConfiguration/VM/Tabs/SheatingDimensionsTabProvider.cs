/*
 * Defines the sheathing dimensions tab. Its TAG and image stem are the same string,
 * SheathingDimensionsTree_Tab1, and its images come from the SheatingDimensions folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider()
        {
            TAG = "SheathingDimensionsTree_Tab1";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
            BaseImageName = "SheathingDimensionsTree_Tab1";

            // Builds the _2D and _3D paths from that stem once the folder is set.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
