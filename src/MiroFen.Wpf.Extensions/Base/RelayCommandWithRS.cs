using System;
using System.Windows.Input;

namespace MiroFen.Wpf.Extensions.Base
{
    /// <summary>
    /// A command that runs a delegate, enabled while the can-execute delegate (if any) allows it;
    /// WPF asks again whenever it re-queries its commands.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public RelayCommandWithRS(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => _execute(parameter);
    }
}
