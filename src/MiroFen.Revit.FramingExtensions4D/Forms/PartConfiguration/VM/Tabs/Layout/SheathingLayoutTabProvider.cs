/*
 * Defines the inner and outer sheathing layout tabs. Both carry the SheathingLayoutTab TAG and
 * share the SheathingLayout image folder. The inner tab uses the Sheathing_LayoutTree_Tab1 stem
 * and the outer tab uses Tab2.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutInnerTabProvider()
        {
            TAG = "SheathingLayoutTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";

            // Builds the Tab1 _2D and _3D paths, the same images the other inner layout tabs show.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }

    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider()
        {
            // Shares the TAG with the inner tab; only the caption key and image stem mark this as
            // the outer side.
            TAG = "SheathingLayoutTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";

            // Builds the Tab2 _2D and _3D paths under the folder chosen for host type and tool.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
