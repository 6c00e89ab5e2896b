/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaktionslogik für SplitDimensionsView.xaml
/// </summary>
public partial class SplitDimensionsView : UserControl
{
    public SplitDimensionsView()
    {
        InitializeComponent();
    }
}
