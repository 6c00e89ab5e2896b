/*
 * Defines the L connection tab for the inner corner with outer sheathing. It uses
 * LConnectionTree_Tab4 images from its own L subfolder and the TAG shared by the other corner
 * tabs.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";

            // Produces LConnectionTree_Tab4_2D.png as the inner image and _3D.png as the outer
            // image inside the Inner-Corner-Outer-Sheating folder.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
