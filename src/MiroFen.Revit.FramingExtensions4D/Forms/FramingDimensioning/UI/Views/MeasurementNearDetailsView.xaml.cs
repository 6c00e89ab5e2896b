/*
 * Code-behind for a user control whose constructor only builds the content declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaktionslogik für MeasurementNearDetailsView.xaml
/// </summary>
public partial class MeasurementNearDetailsView : UserControl
{
    public MeasurementNearDetailsView()
    {
        InitializeComponent();
    }
}
