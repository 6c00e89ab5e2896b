/*
 * Code-behind for a user control whose constructor only builds the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for CutMeasureSettingsView.xaml
/// </summary>
public partial class CutMeasureSettingsView : UserControl
{
    public CutMeasureSettingsView()
    {
        InitializeComponent();
    }
}
