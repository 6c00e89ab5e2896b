/*
 * Sets up a tab view model for point end faces on top of the mouse-move image tab base. The two
 * tab actions and the two can-add and can-remove checks pass to the base unchanged. The
 * constructor then sets a tag and the image shown inside the tab.
 */
using System;
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace MiroFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Platform invoke binding to the GDI call that frees a GDI object handle, such as a bitmap
        /// handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                                 WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                                 WeakFunc<bool> canAddTab,
                                 WeakFunc<bool> canRemoveTab)
        : base(addTabAction,
                removeTabAction,
                canAddTab,
                canRemoveTab)
        {
            TAG = "PointEndFacesTab";

            // The image is given as a WPF pack URI into this assembly's resources. The folder part
            // is a fixed literal, and only the file name comes from the localization helper.
            TabInnerImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                            LocalizedFileNameProvider.GetLocalizedFileName(
                               "PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
