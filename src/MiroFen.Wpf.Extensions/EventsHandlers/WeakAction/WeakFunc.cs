using System;

namespace MiroFen.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A function held weakly: Execute gives default(T) once the function's target is collected.
    /// </summary>
    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func)
        {
        }

        public T Execute() => TryInvoke(new object[0], out var result) ? (T)result : default;
    }
}
