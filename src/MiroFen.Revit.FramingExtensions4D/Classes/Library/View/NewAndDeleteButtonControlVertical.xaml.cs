/*
 * Code-behind for a WPF user control that only loads the content declared in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Parses the compiled XAML and creates the control's declared elements.
            InitializeComponent();
        }
    }
}
