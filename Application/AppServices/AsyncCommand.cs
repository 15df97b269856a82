using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Dorvevia.G3.Application.AppServices
{
    /// <summary>
    /// A wrapper class to allow users to call asynchronous methods as Commands
    /// </summary>
    public class AsyncCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        private bool _isExecuting;

        /// <summary>
        /// A wrapper for an awaitable method to allow it to be used as a command by XAML
        /// </summary>
        /// <param name="execute">The method to execute</param>
        public AsyncCommand(Func<Task> execute) : this(execute, () => true)
        {
        }

        /// <summary>
        /// A wrapper for an awaitable method to allow it to be used as a command by XAML
        /// </summary>
        /// <param name="execute">The method to execute</param>
        /// <param name="canExecute">Observe this to externally enable/disable this command's execute method</param>
        public AsyncCommand(Func<Task> execute, Func<bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // The command never re-enters while a run is in progress, and the delegate is not
            // called while a run is in progress.
            return !_isExecuting && _canExecute();
        }

        /// <summary>
        /// ICommand.Execute must return void, so the run is fire-and-forget. _isExecuting disables
        /// the command until the task ends, and the finally block clears it even when the delegate
        /// throws.
        /// </summary>
        public async void Execute(object parameter)
        {
            _isExecuting = true;

            OnCanExecuteChanged();

            try
            {
                // Each run starts at least 100 ms after Execute. The command stays disabled during
                // that wait.
                await Task.Delay(100);
                await _execute();
            }
            finally
            {
                _isExecuting = false;

                OnCanExecuteChanged();
            }
        }

        protected virtual void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, new EventArgs());
        }
    }
}
