// Stand-in for GongSolutions.Wpf.DragDrop (the drag-and-drop library, which the package registry
// here does not serve): the two switches the views set, which let the user reorder the items of a
// list by dragging them.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        private const string ItemFormat = "GongSolutions.Wpf.DragDrop.Item";

        public static void SetIsDragSource(UIElement element, bool value)
        {
            element.PreviewMouseMove -= StartDrag;
            if (value)
                element.PreviewMouseMove += StartDrag;
        }

        public static void SetIsDropTarget(UIElement element, bool value)
        {
            element.AllowDrop = value;
            element.Drop -= DropItem;
            if (value)
                element.Drop += DropItem;
        }

        private static void StartDrag(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && sender is ItemsControl list && ItemAt(list, e.OriginalSource) is { } item)
                System.Windows.DragDrop.DoDragDrop(list, new DataObject(ItemFormat, item), DragDropEffects.Move);
        }

        /// <summary>
        /// Moves the dragged item to the place of the item it is dropped on, or to the end.
        /// </summary>
        private static void DropItem(object sender, DragEventArgs e)
        {
            if (sender is not ItemsControl list || !e.Data.GetDataPresent(ItemFormat))
                return;

            var item = e.Data.GetData(ItemFormat);
            var items = list.ItemsSource as IList ?? list.Items;
            var target = ItemAt(list, e.OriginalSource);
            var index = target == null ? items.Count - 1 : items.IndexOf(target);
            items.Remove(item);
            items.Insert(index, item);
        }

        private static object ItemAt(ItemsControl list, object source)
        {
            var container = source is DependencyObject element ? ItemsControl.ContainerFromElement(list, element) : null;
            return container == null ? null : list.ItemContainerGenerator.ItemFromContainer(container);
        }
    }
}
