/*
 * Code-behind for a user control that only builds the content from its XAML.
 */
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for MeasureDetailsSectionView.xaml
/// </summary>
public partial class MeasureDetailsSectionView : UserControl
{
    public MeasureDetailsSectionView()
    {
        InitializeComponent();
    }
}
