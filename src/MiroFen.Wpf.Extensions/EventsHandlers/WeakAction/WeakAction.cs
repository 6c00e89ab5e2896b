using System;

namespace MiroFen.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action held weakly: Execute does nothing once the action's target is collected.
    /// </summary>
    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter) => TryInvoke(new object[] { parameter }, out _);
    }
}
