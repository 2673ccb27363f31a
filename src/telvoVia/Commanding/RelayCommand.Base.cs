/*
 * Wraps a delegate as a WPF ICommand. Execute first asks CanExecute, which uses the optional
 * predicate, and runs the action only when that returns true. CanExecuteChanged is passed on to
 * CommandManager.RequerySuggested, so WPF asks again whenever it requeries commands.
 */
using System;
using System.Windows.Input;

namespace telvoVia.Commanding
{
    /// <summary>
    /// A command that runs a delegate. CanExecute is true when no predicate was given.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _action;
        private readonly Func<object, bool> _canExecute;
        /// <summary>
        /// This leaves both delegates null. CanExecute then returns true unless a subclass
        /// overrides it.
        /// </summary>
        protected RelayCommand() { }

        public RelayCommand(Action<object> action, Func<object, bool> canExecute = null)
        {
            _action = action;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to CommandManager.RequerySuggested, which holds them weakly.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public virtual bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            // Because of this check, a direct call while the command is disabled does nothing and
            // reports nothing.
            if (CanExecute(parameter))
            {
                InvokeAction(parameter);
            }
        }

        protected virtual void InvokeAction(object parameter)
        {
            _action(parameter);
        }
    }
}
