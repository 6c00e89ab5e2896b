using System;
using Autodesk.Revit.UI;
using MiroFen.Common.Excecutors.Implementations;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

namespace MiroFen.Revit.FramingDimensioning.Plugin.Starts
{
    /// <summary>
    /// Opens menus in modeless collapsable windows; their entries run through one executor, since
    /// a modeless window may reach the model only through the host's external events.
    /// </summary>
    public class OpenAsyncCollapsableSubView
    {
        private readonly ActionExecutor _executor;

        public OpenAsyncCollapsableSubView(UIApplication uiApp) : this(uiApp, null)
        {
        }

        /// <summary>
        /// With no executor given, the menus get one of their own.
        /// </summary>
        public OpenAsyncCollapsableSubView(UIApplication uiApp, ActionExecutor executor)
        {
            _executor = executor ?? new ActionExecutor(uiApp);
        }

        public ActionExecutor GetExecutor() => _executor;

        /// <summary>
        /// Shows the menu, collapsed to its strip when startCollapsed, at left when it is not 0.
        /// The menu view model is disposed when the window closes.
        /// </summary>
        public void Start(UIApplication uiApp, IMovableMenuViewMainVM viewModel, bool startCollapsed, double left = 0)
        {
            var view = new CollapsableAsyncMainView(new AsyncMainViewModel(viewModel, _executor, uiApp), viewModel.Title);
            view.Closed += (sender, args) => (viewModel as IDisposable)?.Dispose();
            if (left != 0)
                view.Left = left;
            if (startCollapsed)
                view.SetStartAsCollapsed();
            view.Show();
        }
    }
}
