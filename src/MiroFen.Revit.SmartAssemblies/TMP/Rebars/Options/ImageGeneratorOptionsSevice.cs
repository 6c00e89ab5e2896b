/*
 * Shows a modal dialog for editing rebar image options. The options are loaded through
 * RebarImageOptionsProvider and wrapped in a view model as the window's data context. Only a true
 * dialog result writes the same options object back.
 */
using System.Windows;
using MiroFen.Common.UI;
using MiroFen.Revit.FramingExtensions4D;
using MiroFen.Revit.FramingExtensions4D.Classes.Framing.FramingServices.FrameSupport.View;
using MiroFen.Utilities.AppDomainUtils;
using MiroFen.WorkshopDrawings.Image;
using Ac.Mui;

namespace MiroFen.Revit.SmartAssemblies.TMP.Rebars.Options
{
    public class ImageGeneratorOptionsSevice
    {
        public static void ShowConfigurationWindow()
        {
            var provider = new RebarImageOptionsProvider();
            TemplateWindowHost parameterConfigWindow = new TemplateWindowHost()
            {
                Title = Localization.GetString("cRebarImagesOptions")
            };
            // This one instance goes to the view model and later to Persist, so edits are saved
            // only if they land on this object.
            var settings = provider.Get();
            parameterConfigWindow.DataContext = new ImageGeneratorOptionsVm(settings);
            // Merged before ShowDialog so the window's templates can resolve from its resources.
            SetTemplateDictionaries(parameterConfigWindow);
            parameterConfigWindow.SizeToContent = SizeToContent.WidthAndHeight;
            ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(parameterConfigWindow,
                "RebarImageConfiguration.xml", true, true);
            // ShowDialog returns a nullable bool, so a false or null result skips persisting.
            if (parameterConfigWindow.ShowDialog() == true)
            {
                provider.Persist(settings);
            }
        }

        private static void SetTemplateDictionaries(TemplateWindowHost window)
        {
            var resourceDictionary = new ResourceDictionary
            {
                Source = new System.Uri("pack://application:,,,/MiroFen.Revit.SmartAssemblies;component\\TMP\\Rebars\\Options\\Templates.xaml", System.UriKind.RelativeOrAbsolute)
            };
            window.Resources.MergedDictionaries.Add(resourceDictionary);
        }
    }
}
