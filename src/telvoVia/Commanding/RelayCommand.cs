using System;

namespace telvoVia.Commanding
{
    public class RelayCommand<T> : RelayCommand
    {
        private readonly Action<T> _action;
        private readonly Func<T, bool> _canExecute;
        protected RelayCommand() { }

        public RelayCommand(Action<T> action)
            : this(action, null)
        {
        }

        /// <summary>
        /// A null canExecute leaves the command executable for every parameter.
        /// </summary>
        public RelayCommand(Action<T> action, Func<T, bool> canExecute)
        {
            _action = action;
            _canExecute = canExecute;
        }
        //
        // Description:
        //     Defines the method that determines whether the command can execute in its current
        //     state.
        //
        // Parameters:
        //   parameter:
        //     Data used by the command. If the command does not require data to be passed,
        //     this object can be set to null.
        //
        // Returns:
        //     true if this command can be executed; otherwise, false.
        public override bool CanExecute(object parameter)
        {
            // The cast throws InvalidCastException for a parameter that isn't a T, and
            // NullReferenceException for null when T is a non-nullable value type.
            return _canExecute == null || _canExecute((T)parameter);
        }
        protected override void InvokeAction(object parameter)
        {
            _action((T)parameter);
        }
    }

}
