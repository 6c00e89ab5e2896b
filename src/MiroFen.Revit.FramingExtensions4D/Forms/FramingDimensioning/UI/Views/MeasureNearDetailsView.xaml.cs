/*
 * Code-behind for a user control; its constructor only loads the XAML-defined content and adds no
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for MeasureNearDetailsView.xaml
/// </summary>
public partial class MeasureNearDetailsView : UserControl
{
    public MeasureNearDetailsView()
    {
        InitializeComponent();
    }
}
