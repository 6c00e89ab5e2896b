/*
 * Shows the dimension configuration dialog for a DimensionConfigurationMainViewModel and asks the
 * view model to load once the window has loaded. When the view model asks to close, DialogResult
 * takes the given result. When the user closes the window, the view model gets CloseView(false),
 * DialogResult becomes false and the DataContext is cleared.
 */
using System;
using System.ComponentModel;
using System.Windows;
using MiroFen.Common.UI.ViewInitialization;
using MiroFen.Common.UI.ViewInitialization.ViewInitiliazers;
using MiroFen.Wpf.Preload;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class DimensionConfigurationMainView : Window
{
    public DimensionConfigurationMainView(ViewModels.DimensionConfigurationMainViewModel viewModel)
        : this(viewModel, new EmptyViewInitializer())
    {
    }

    public DimensionConfigurationMainView(ViewModels.DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();
        
        InitializeComponent();
        
        viewInitializer.InitializeView(this);

        DataContext = viewModel;
        Loaded += Load;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        Closing -= ViewClosing;

        var viewModel = (ViewModels.DimensionConfigurationMainViewModel)DataContext;
        viewModel.Close -= CloseView;
        viewModel.CloseView(false);
        DialogResult = false;
        DataContext  = null;
    }

    private void CloseView(bool result)
    {
        // Removing ViewClosing first keeps Close() from replacing this result with false.
        Closing -= ViewClosing;

        var viewModel = (ViewModels.DimensionConfigurationMainViewModel)DataContext;
        viewModel.Close -= CloseView;
        DialogResult = result;
        Close();
    }

    private void Load(object sender, EventArgs args)
    {
        // Detaching makes the load one-shot, so viewModel.Load runs only on the first Loaded event
        // even if the window loads again.
        Loaded -= Load;

        var viewModel = (ViewModels.DimensionConfigurationMainViewModel)DataContext;
        viewModel.Load();
    }
}
