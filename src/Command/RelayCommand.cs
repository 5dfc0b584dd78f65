using System;
using System.Diagnostics;
using System.Windows.Input;

namespace DiffWizard.Command {

    /// <summary>
    /// This is an auxilliary class to support Command idiom
    /// </summary>
    /// <typeparam name="T"></typeparam>
    class RelayCommand<T> : ICommand {

        #region Fields
        readonly Action<T> _execute;
        readonly Predicate<T> _canExecute;
        #endregion

        #region Constructors
        /// <summary>
        /// constructor that accepts an action
        /// </summary>
        /// <param name="execute"></param>
        public RelayCommand(Action<T> execute) : this(execute, null) {
        }

        /// <summary>
        /// constructor that accepts action and a predicate that governs when the acyion could be invoked
        /// </summary>
        /// <param name="execute"></param>
        /// <param name="canExecute"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public RelayCommand(Action<T> execute, Predicate<T> canExecute) {
            // A missing action is rejected at construction, so Execute never calls a null
            // delegate. A null predicate means the command is always enabled.
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }
        #endregion

        /// <summary>
        /// execute predicate on given argument - accept null as argument
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        [DebuggerStepThrough]
        public bool CanExecute(object parameter) => _canExecute == null || _canExecute((T)parameter);

        /// <summary>
        /// make accessor
        /// </summary>
        public event EventHandler CanExecuteChanged {

            // Subscribes to WPF's global requery only when a predicate exists; without one, the
            // enabled state never changes.
            add {
                if (_canExecute != null)
                    CommandManager.RequerySuggested += value;
            }

            remove {
                if (_canExecute != null)
                    CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// Execute and CanExecute cast the parameter to T. For a non-nullable value type T, a null
        /// parameter makes the cast throw.
        /// </summary>
        public void Execute(object parameter) => _execute((T)parameter);
    }

    /// <summary>
    /// This is a negligible change to avoid casting argument 
    /// </summary>
    class RelayCommand : ICommand {
        #region Fields

        readonly Action _execute;
        readonly Func<bool> _canExecute;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// This variant ignores the command parameter entirely, so no cast is involved.
        /// </summary>
        public RelayCommand(Action execute) : this(execute, null) {
        }

        public RelayCommand(Action execute, Func<bool> canExecute) {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion // Constructors

        #region ICommand Members

        [DebuggerStepThrough]
        public bool CanExecute(object parameter) => (_canExecute == null) || _canExecute();
        
        /// <summary>
        /// Same rule as the generic form: there is no requery subscription when there is no
        /// predicate.
        /// </summary>
        public event EventHandler CanExecuteChanged {
            add {
                if (_canExecute != null)
                    CommandManager.RequerySuggested += value;
            }
            remove {
                if (_canExecute != null)
                    CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute(object parameter) => _execute();

        #endregion // ICommand Members
    }
}
