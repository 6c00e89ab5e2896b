using System.Windows;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Framing.FramingServices.FrameSupport.View
{
    /// <summary>
    /// Dialog that shows its DataContext through the data templates merged into its resources.
    /// </summary>
    public partial class TemplateWindowHost : Window
    {
        public TemplateWindowHost()
        {
            InitializeComponent();
        }

        private void OkClick(object sender, RoutedEventArgs e) => DialogResult = true;

        private void CancelClick(object sender, RoutedEventArgs e) => DialogResult = false;
    }
}
