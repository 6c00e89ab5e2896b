using System;
using System.Collections.Concurrent;
using Autodesk.Revit.UI;
using MiroFen.Common.Excecutors.Interfaces;

namespace MiroFen.Common.Excecutors.Implementations
{
    /// <summary>
    /// Runs actions in the host's API context: each action is queued and a host external event is
    /// raised, whose handler runs the queue. A modeless window uses it to reach the model.
    /// </summary>
    public class ActionExecutor : IExecutor<Action>
    {
        private readonly ConcurrentQueue<Action> _actions = new ConcurrentQueue<Action>();
        private readonly ExternalEvent _externalEvent;

        public ActionExecutor(UIApplication uiApp)
        {
            _externalEvent = ExternalEvent.Create(new Handler(_actions));
        }

        public void Execute(Action item)
        {
            _actions.Enqueue(item);
            _externalEvent.Raise();
        }

        private class Handler : IExternalEventHandler
        {
            private readonly ConcurrentQueue<Action> _actions;

            public Handler(ConcurrentQueue<Action> actions) { _actions = actions; }

            public void Execute(UIApplication app)
            {
                while (_actions.TryDequeue(out var action))
                    action();
            }

            public string GetName() => nameof(ActionExecutor);
        }
    }
}
