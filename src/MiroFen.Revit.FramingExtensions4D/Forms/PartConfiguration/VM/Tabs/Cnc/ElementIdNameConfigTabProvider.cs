/*
 * Declares two tree tabs that end up with the same TAG, caption key and CNC_Mark_Tab images. They
 * differ only in the settings type their RefreshTabImages method takes.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification",
                "Element Identification");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";

            // Computed from the path and name just assigned: on a WallFrame host with IsSteelTool
            // false the inner image ends in CNC_Mark_Tab_2D.png and the outer one ends in
            // CNC_Mark_Tab_3D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
          
        }
    }

    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            // Same TAG string as ElementIdNameConfigTab above, so only the class and its
            // RefreshTabImages parameter tell the two apart.
            TAG = "ElementIdNameConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification",
                "Element Identification");

            BaseImagePath =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";

            // Runs last so the images reflect this class's path and name rather than the empty
            // base defaults.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
           
        }
    }
}
