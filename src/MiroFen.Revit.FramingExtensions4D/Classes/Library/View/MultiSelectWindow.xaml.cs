/*
 * WPF window code-behind that runs a preload step before it builds its XAML-defined content.
 */
using MiroFen.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // This call comes before InitializeComponent, so whatever it loads is in place when
            // the markup is parsed.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
