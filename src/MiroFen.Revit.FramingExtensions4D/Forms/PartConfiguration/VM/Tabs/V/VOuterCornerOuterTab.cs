/*
 * Defines the V connection tab for the outer corner with outer sheathing. It reuses the L image
 * stem LConnectionTree_Tab3 but reads it from the V folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";

            // The resulting files are LConnectionTree_Tab3_2D.png and _3D.png inside the V
            // subfolder.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
