/*
 * Code-behind for a user control; its constructor only builds the content declared in the matching
 * XAML file.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for GlobalGeometryMeasureSettingsView.xaml
/// </summary>
public partial class GlobalGeometryMeasureSettingsView : UserControl
{
    public GlobalGeometryMeasureSettingsView()
    {
        InitializeComponent();
    }
}
