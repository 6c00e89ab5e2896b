using System;
using Autodesk.Revit.UI;
using MiroFen.Wpf.Controls.CustomControls.ToolTips;

namespace MiroFen.Revit.FramingDimensioning.Common.Executors
{
    /// <summary>
    /// One menu entry: what the window shows for it, and the action a click on it runs.
    /// Entries with the same group key are shown together; the icon size is "16" or "32".
    /// </summary>
    public class TaskAction
    {
        private readonly Action<UIApplication> _action;

        public TaskAction(Action<UIApplication> action, string caption, string groupKey, CustomTooltip tooltip,
            string iconPackUri, string iconSize = "16")
        {
            _action = action;
            Caption = caption;
            GroupKey = groupKey;
            Tooltip = tooltip;
            IconPackUri = iconPackUri;
            IconSize = iconSize;
        }

        public string Caption { get; }
        public string GroupKey { get; }
        public CustomTooltip Tooltip { get; }
        public string IconPackUri { get; }
        public string IconSize { get; }

        public void Execute(UIApplication uiApp) => _action(uiApp);
    }
}
