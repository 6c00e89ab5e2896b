/*
 * Code-behind for a WPF user control whose content is declared entirely in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Instantiates the control's XAML-declared elements and bindings.
            InitializeComponent();
        }
    }
}
