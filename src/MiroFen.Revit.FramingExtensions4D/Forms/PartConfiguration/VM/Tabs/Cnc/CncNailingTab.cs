/*
 * Defines the CNC nailing tab, whose caption and group box caption both come from the same caption
 * key and whose images come from the CNC image folder.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;


namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");

            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";

            // Must run after BaseImagePath and BaseImageName are assigned, because it builds the
            // CNC_Nailing_Tab1 _2D and _3D image paths from them.
            SetDefaultImages();
        }
    }

   
}
