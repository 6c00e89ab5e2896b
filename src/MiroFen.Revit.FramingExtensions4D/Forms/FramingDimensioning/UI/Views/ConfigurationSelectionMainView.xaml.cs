/*
 * Shows a dialog for a view model and closes with the boolean result that the view model's Close
 * event supplies; closing by any other route only detaches that handler. Both handlers cast
 * DataContext to ConfigurationSelectionMainViewModel, so the view model passed in must be of that
 * type.
 */
using System.ComponentModel;
using System.Windows;
using MiroFen.Common.UI.ViewInitialization;
using MiroFen.Common.UI.ViewInitialization.ViewInitiliazers;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using MiroFen.Wpf.Preload;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class ConfigurationSelectionMainView : Window
{
    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
        : this(viewModel, new EmptyViewInitializer())
    {
    }

    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();

        InitializeComponent();
        
        viewInitializer.InitializeView(this);

        DataContext = viewModel;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        var viewModel = (ViewModels.ConfigurationSelectionMainViewModel)DataContext;
        viewModel.Close -= CloseView;
    }

    private void CloseView(bool result)
    {
        var viewModel = (ViewModels.ConfigurationSelectionMainViewModel)DataContext;
        viewModel.Close -= CloseView;
        // Setting DialogResult requires the window to have been opened with ShowDialog. The Close
        // that follows runs ViewClosing, whose removal of the handler is then a no-op.
        DialogResult = result;
        Close();
    }
}
