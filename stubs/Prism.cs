// Stand-in for Prism 4's module and command types (not served): only the members that the module
// calls.
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// A module that the host loads and initializes once.
    /// </summary>
    public interface IModule
    {
        void Initialize();
    }
}

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// A command that hands its parameter, as T, to the action it was made from.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            this.executeMethod = executeMethod;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            executeMethod((T)parameter);
        }
    }
}
