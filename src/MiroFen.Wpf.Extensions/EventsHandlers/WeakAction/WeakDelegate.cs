using System;
using System.Reflection;

namespace MiroFen.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate without keeping its target alive; a static delegate is held as it is.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly Delegate _staticDelegate;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate handler)
        {
            if (handler.Target == null)
            {
                _staticDelegate = handler;
            }
            else
            {
                _target = new WeakReference(handler.Target);
                _method = handler.Method;
            }
        }

        public bool IsAlive => _staticDelegate != null || _target.IsAlive;

        /// <summary>
        /// Calls the delegate if its target still lives; false when it is gone.
        /// </summary>
        protected bool TryInvoke(object[] arguments, out object result)
        {
            result = null;
            if (_staticDelegate != null)
            {
                result = _staticDelegate.DynamicInvoke(arguments);
                return true;
            }

            var target = _target.Target;
            if (target == null)
                return false;

            result = _method.Invoke(target, arguments);
            return true;
        }
    }
}
