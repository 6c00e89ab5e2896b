/*
 * Defines the start-end connection inner sheathing tab. It shares the PartEndConnectionSettingsTab
 * TAG and uses EndConnectionTree_Tab1 images from the Start-End-Connection-Inner folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            TAG = "PartEndConnectionSettingsTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";

            // Image paths are fixed here and change later only through the base class's mouse
            // enter and leave commands.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
