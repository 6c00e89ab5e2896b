/*
 * Code-behind for a WPF window whose layout is defined entirely in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            // Creates the window's declared elements from the compiled XAML.
            InitializeComponent();
        }
    }
}
