using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autodesk.Revit.UI;
using MiroFen.Common.Excecutors.Interfaces;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Wpf.Extensions.Base;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// What a floating menu window shows: the menu's title and entries, by group. A click on an
    /// entry runs it through the executor, in the host's API context.
    /// </summary>
    public class AsyncMainViewModel
    {
        public AsyncMainViewModel(IMovableMenuViewMainVM menu, IExecutor<Action> executor, UIApplication uiApp)
        {
            Menu = menu;
            Title = menu.Title;
            TaskActions = menu.CreateTaskActions().ToList();
            RunTaskCommand = new RelayCommandWithRS(task => executor.Execute(() => ((TaskAction)task).Execute(uiApp)));
        }

        public IMovableMenuViewMainVM Menu { get; }
        public string Title { get; }
        public List<TaskAction> TaskActions { get; }
        public IEnumerable<IGrouping<string, TaskAction>> Groups => TaskActions.GroupBy(t => t.GroupKey);

        /// <summary>
        /// Runs the TaskAction given as parameter.
        /// </summary>
        public ICommand RunTaskCommand { get; }
    }
}
