/*
 * Code-behind for a user control whose constructor only loads the content declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for GroupingView.xaml
/// </summary>
public partial class GroupingView : UserControl
{
    public GroupingView()
    {
        InitializeComponent();
    }
}
