/*
 * Defines the T-connection inner sheathing tab, whose caption is taken from a single caption key
 * and whose images use the TConnectionTree_Tab1 stem from the T folder.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectionInnerSheating");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";

            // Resolves TConnectionTree_Tab1_2D.png and _3D.png. For any host type other than
            // WallFrame, the Images segment becomes ImagesFloorMetal or ImagesFloorWood.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
