/*
 * Sets up a tab view model for point side faces on the mouse-move image tab base, passing the add
 * and remove actions and their two checks straight to the base. The constructor sets this tab's
 * own tag and the image inside the tab. The result is the end faces tab with a different tag and
 * file name.
 */
using System;
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Platform invoke binding to the GDI call that frees a GDI object handle, such as a bitmap
        /// handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                                 WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                                 WeakFunc<bool> canAddTab,
                                 WeakFunc<bool> canRemoveTab)
        : base(addTabAction,
                removeTabAction,
                canAddTab,
                canRemoveTab)
        {
            TAG = "PointSideFacesTab";

            // This uses the same fixed pack URI resource folder as the end faces tab. Only the
            // localized file name differs, so a renamed image has to change here.
            TabInnerImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                            LocalizedFileNameProvider.GetLocalizedFileName(
                               "PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
