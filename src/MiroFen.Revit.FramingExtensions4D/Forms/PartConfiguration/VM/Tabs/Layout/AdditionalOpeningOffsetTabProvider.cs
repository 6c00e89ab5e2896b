/*
 * Defines the inner and outer sheathing tabs for the additional opening offset settings. Both
 * carry the AdditionalOpeningOffsetTab TAG and read images from the SheathingLayout folder. They
 * differ only in caption key and in using the Sheathing_LayoutTree_Tab1 or Tab2 stem.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            TAG = "AdditionalOpeningOffsetTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";

            // The inner side resolves Sheathing_LayoutTree_Tab1_2D.png and _3D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }

    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            // Same TAG as the inner tab, so the TAG alone does not say which side a tab belongs
            // to; DisplayName and the image stem do.
            TAG = "AdditionalOpeningOffsetTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";

            // The outer side resolves Sheathing_LayoutTree_Tab2_2D.png and _3D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
