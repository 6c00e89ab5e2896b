/*
 * Defines the L connection tab for the outer corner with outer sheathing. It uses
 * LConnectionTree_Tab3 images from its own L subfolder and the TAG shared by the other corner
 * tabs.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LOuterCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";

            // Produces LConnectionTree_Tab3_2D.png and _3D.png inside the
            // Outer-Corner-Outer-Sheating folder, as adjusted for host type and tool.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
