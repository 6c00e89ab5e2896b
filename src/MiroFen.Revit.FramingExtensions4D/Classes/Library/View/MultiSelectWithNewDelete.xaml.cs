/*
 * Code-behind for a WPF user control that adds no logic beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            // Builds the elements declared in the control's compiled XAML.
            InitializeComponent();
        }
    }
}
