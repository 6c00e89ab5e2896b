/*
 * Code-behind for a user control whose only code builds the content declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for MeasureDetailsView.xaml
/// </summary>
public partial class MeasureDetailsView : UserControl
{
    public MeasureDetailsView()
    {
        InitializeComponent();
    }
}
