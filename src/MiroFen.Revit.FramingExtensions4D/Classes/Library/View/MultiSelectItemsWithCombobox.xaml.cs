/*
 * Code-behind for a WPF user control; everything it shows comes from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        public MultiSelectItemsWithCombobox()
        {
            // Loads the compiled XAML and creates the elements declared there.
            InitializeComponent();
        }
    }
}
