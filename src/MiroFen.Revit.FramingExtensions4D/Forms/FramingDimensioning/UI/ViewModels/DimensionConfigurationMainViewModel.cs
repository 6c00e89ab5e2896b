using System.Collections.ObjectModel;
using System.IO;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// The dialog of the dimension configurations kept in a settings folder.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        private readonly string _settingsFolder;

        public DimensionConfigurationMainViewModel(string settingsFolder)
        {
            _settingsFolder = settingsFolder;
        }

        public ObservableCollection<string> Configurations { get; } = new ObservableCollection<string>();

        /// <summary>
        /// Lists the configuration files of the settings folder by name.
        /// </summary>
        public void Load()
        {
            Configurations.Clear();
            if (!Directory.Exists(_settingsFolder))
                return;

            foreach (var file in Directory.GetFiles(_settingsFolder, "*.xml"))
                Configurations.Add(Path.GetFileNameWithoutExtension(file));
        }
    }
}
