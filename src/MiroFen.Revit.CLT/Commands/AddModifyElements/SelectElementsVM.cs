using System;
using System.Collections.Generic;
using System.Linq;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;

namespace MiroFen.Revit.CLT.Commands.AddModifyElements
{
    /// <summary>
    /// The floating menu of the inserted elements' selection tools. The smart details engine brings
    /// those tools; this code has none of them, so the menu has no entries.
    /// </summary>
    public class SelectElementsVM : IMovableMenuViewMainVM, IDisposable
    {
        /// <summary>
        /// Shared by every instance: true until one is built and again once one is disposed.
        /// </summary>
        private static bool _disposed = true;

        public SelectElementsVM(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
        {
            Title = Localization.GetString("SelectElements");
            _disposed = false;
        }

        public static bool Disposed => _disposed;

        public string Title { get; }

        public void Dispose() => _disposed = true;

        IEnumerable<TaskAction> IMovableMenuViewMainVM.CreateTaskActions() => Enumerable.Empty<TaskAction>();
    }
}
