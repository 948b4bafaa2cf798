using System;
using System.Windows.Input;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Command
{
    /// <summary>
    /// A command that hands Execute and CanExecute on to the delegates it is given; without a
    /// CanExecute delegate it can always run. WPF asks CanExecute again whenever the command
    /// manager requeries.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
