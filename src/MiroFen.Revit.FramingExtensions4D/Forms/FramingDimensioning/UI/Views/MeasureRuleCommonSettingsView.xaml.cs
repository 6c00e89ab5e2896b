/*
 * Makes the OrderedMeasureDetails element of this user control both a drag source and a drop
 * target for the GongSolutions drag-and-drop library.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using DragDrop = GongSolutions.Wpf.DragDrop.DragDrop;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaction logic for MeasureRuleCommonSettingsView.xaml
/// </summary>
public partial class MeasureRuleCommonSettingsView : UserControl
{
    public MeasureRuleCommonSettingsView()
    {
        InitializeComponent();

        // These calls must follow InitializeComponent, because the named element exists only after
        // the XAML is loaded.
        DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}
