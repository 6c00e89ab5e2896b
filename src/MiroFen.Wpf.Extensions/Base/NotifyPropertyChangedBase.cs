/*
 * Gives view models one setter helper that skips equal values and takes the property name from its
 * caller.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MiroFen.Wpf.Extensions.Base
{
    /// <summary>
    /// Raises PropertyChanged when a property set through SetProperty changes its value.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in propertyName, so a call from the JoinStandartCuts setter
        /// raises the event for JoinStandartCuts.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;

            // The field is written before the event fires, so handlers that read the property see
            // the new value.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
