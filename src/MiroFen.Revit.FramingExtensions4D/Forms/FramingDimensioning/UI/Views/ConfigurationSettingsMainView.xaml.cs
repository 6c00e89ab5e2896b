/*
 * Shows the settings dialog for a ConfigurationSettingsMainViewModel and keeps the view model's
 * Close event and the window's Closing event from feeding into each other. When the view model
 * asks to close, DialogResult takes its result. When the user closes the window, the view model is
 * told CloseView(false) and the DataContext is cleared.
 */
using System.ComponentModel;
using System.Windows;
using MiroFen.Common.UI.ViewInitialization;
using MiroFen.Common.UI.ViewInitialization.ViewInitiliazers;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
///     Interaktionslogik für ConfigurationSettingsMainView.xaml
/// </summary>
public partial class ConfigurationSettingsMainView : Window
{
    public ConfigurationSettingsMainView(ViewModels.ConfigurationSettingsMainViewModel viewModel)
        : this(viewModel, new EmptyViewInitializer())
    {
    }

    public ConfigurationSettingsMainView(ViewModels.ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        InitializeComponent();
        
        viewInitializer.InitializeView(this);

        DataContext = viewModel;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        Closing -= ViewClosing;

        var viewModel = (ViewModels.ConfigurationSettingsMainViewModel)DataContext;
        viewModel.Close -= CloseView;
        viewModel.CloseView(false);
        DialogResult = false;
        DataContext  = null;
    }

    private void CloseView(bool result)
    {
        // Detaching ViewClosing first keeps Close() from overwriting this result with false and
        // from calling the view model's CloseView.
        Closing -= ViewClosing;

        var viewModel = (ViewModels.ConfigurationSettingsMainViewModel)DataContext;
        viewModel.Close -= CloseView;
        DialogResult = result;
        Close();
    }
}
