/*
 * Defines the V connection tab for the outer corner with inner sheathing. It reuses the L image
 * stem LConnectionTree_Tab1 but reads it from the V folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";

            // The resulting files are LConnectionTree_Tab1_2D.png and _3D.png inside the V
            // subfolder.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
