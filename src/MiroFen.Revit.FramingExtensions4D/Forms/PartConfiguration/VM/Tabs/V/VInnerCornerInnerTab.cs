/*
 * Defines the V connection tab for the inner corner with inner sheathing. It reuses the L image
 * stem LConnectionTree_Tab2 but reads it from the V folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";

            // The resulting files are LConnectionTree_Tab2_2D.png and _3D.png inside the V
            // subfolder.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
