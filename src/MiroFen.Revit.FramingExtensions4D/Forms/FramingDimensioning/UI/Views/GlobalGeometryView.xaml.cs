/*
 * Code-behind for a user control that adds no behavior beyond building its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for GlobalGeometryView.xaml
/// </summary>
public partial class GlobalGeometryView : UserControl
{
    public GlobalGeometryView()
    {
        InitializeComponent();
    }
}
