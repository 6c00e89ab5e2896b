/*
 * Dialog window that lets the user pick a layout from a list box and, when the close handler runs,
 * exposes the chosen item through SelectedLayout with a true dialog result.
 */
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View;

/// <summary>
///     Interaction logic for CopyLayout.xaml
/// </summary>
public partial class CopyLayout {
    public CopyLayout() {
        InitializeComponent();
    }

    public CustomConnectionBaseBase SelectedLayout { get; private set; }

    private void CloseWindow(object sender, RoutedEventArgs e) {
        var selectedLayout = ConfigurationsListBox.SelectedItem as CustomConnectionBaseBase;

        // With no selection, SelectedLayout keeps its earlier value, which is null unless set
        // before, while DialogResult is still true.
        if (selectedLayout is not null) SelectedLayout = selectedLayout;

        DialogResult = true;
        Close();
    }
}
