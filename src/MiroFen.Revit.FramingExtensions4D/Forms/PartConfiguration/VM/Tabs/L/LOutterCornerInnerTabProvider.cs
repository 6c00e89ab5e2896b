/*
 * Defines the L connection tab for the outer corner with inner sheathing. It uses
 * LConnectionTree_Tab1 images from its own L subfolder and the TAG shared by the other corner
 * tabs.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";

            // Produces LConnectionTree_Tab1_2D.png and _3D.png inside the
            // Outer-Corner-Inner-Sheating folder, as adjusted for host type and tool.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
