/*
 * Code-behind for the dimension configuration control; the constructor only builds the
 * XAML-defined content and adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for DimensionConfigurationView.xaml
/// </summary>
public partial class DimensionConfigurationView : UserControl
{
    public DimensionConfigurationView()
    {
        InitializeComponent();
    }
}
