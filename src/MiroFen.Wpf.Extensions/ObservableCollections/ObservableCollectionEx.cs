/*
 * Subscribes to each item's PropertyChanged when the item enters the collection and unsubscribes
 * when it leaves, forwarding every change through ItemPropertyChanged. Items that don't implement
 * INotifyPropertyChanged are stored but never watched.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MiroFen.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An ObservableCollection that also reports the property changes of the items it holds,
    /// with the item as sender.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Watch(item, true);
        }

        protected override void SetItem(int index, T item)
        {
            // Unhooks the old item before replacing it, so the replaced item no longer forwards
            // its changes.
            Watch(this[index], false);
            base.SetItem(index, item);
            Watch(item, true);
        }

        protected override void RemoveItem(int index)
        {
            // Reads the item while the index still points at it, before the base class removes it.
            Watch(this[index], false);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Unhooks every item before the base class empties the list, since afterwards the
            // items can no longer be reached.
            foreach (var item in this)
                Watch(item, false);
            base.ClearItems();
        }

        private void Watch(T item, bool watch)
        {
            // Null items are skipped as well.
            if (item is not INotifyPropertyChanged notifying)
                return;

            // An item added twice is subscribed twice and forwards each change twice, until both
            // copies are removed.
            if (watch)
                notifying.PropertyChanged += OnItemPropertyChanged;
            else
                notifying.PropertyChanged -= OnItemPropertyChanged;
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) => ItemPropertyChanged?.Invoke(sender, e);
    }
}
