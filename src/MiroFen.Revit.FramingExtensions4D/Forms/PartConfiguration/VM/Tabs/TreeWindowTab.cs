/*
 * A plain tree tab whose caption and TAG come straight from the caller, caption first. It derives
 * from TreeViewTabProviderBase and sets no images.
 */
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName,
            string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
