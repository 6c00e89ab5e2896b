/*
 * Defines the L connection tab for the inner corner with inner sheathing. It uses
 * LConnectionTree_Tab2 images from its own L subfolder and the TAG shared by the other corner
 * tabs.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";

            // Computes both images now, reading the host type and tool from GLOBAL_STATE at this
            // moment.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
