// Stand-in for Telerik UI for WPF: a command that runs delegates.
using System;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    /// <summary>An <see cref="ICommand"/> that runs a delegate; it uses no WPF type, so it loads without WPF.</summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        /// <summary>Initializes a new instance.</summary>
        public DelegateCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <inheritdoc/>
        public event EventHandler CanExecuteChanged;

        /// <inheritdoc/>
        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

        /// <inheritdoc/>
        public void Execute(object parameter) => _execute(parameter);
    }
}
