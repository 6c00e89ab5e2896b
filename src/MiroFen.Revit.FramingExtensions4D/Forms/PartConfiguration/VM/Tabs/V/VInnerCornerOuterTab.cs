/*
 * Defines the V connection tab for the inner corner with outer sheathing. It reuses the L image
 * stem LConnectionTree_Tab4 but reads it from the V folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";

            // The resulting files are LConnectionTree_Tab4_2D.png and _3D.png inside the V
            // subfolder.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
