// Stand-in for the smart tags product's menu (not part of this code): it has no entries, and like
// the other menus it can be open once at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using MiroFen.Common.Excecutors.Interfaces;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;

namespace MiroFen.Revit.SmartTags.QuickMenu
{
    public class SmartTagsAsyncMainViewVM : IMovableMenuViewMainVM, IDisposable
    {
        private static bool _disposed = true;

        public SmartTagsAsyncMainViewVM(UIApplication uiApp, IExecutor<Action> executor)
        {
            _disposed = false;
        }

        public static bool Disposed => _disposed;

        public string Title => Localization.GetString("SmartTags");

        public IEnumerable<TaskAction> CreateTaskActions() => Enumerable.Empty<TaskAction>();

        public void Dispose() => _disposed = true;
    }
}
