/*
 * Defines the interior sheathing nailing tab, whose caption and group box caption are chosen by
 * the caller, each from a caption key paired with a second argument.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Only the captions vary between instances; TAG, image folder and the CNC_Nailing_Tab1
        /// stem are fixed, and the exterior nailing tab uses the same stem.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode,
            string displayNameDefault, 
            string groupBoxNameMlCode,
            string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";

            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);

            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";

            // Resolves CNC_Nailing_Tab1_2D.png and _3D.png after the captions and image fields are
            // set.
            SetDefaultImages();
        }


        public void RefreshTabImages(AdvancedConfigVM settings)
        {
           
        }
    }

   
}
