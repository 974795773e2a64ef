using System;
using System.Windows.Input;

namespace OfficeRecoveryUIComponent.Command
{
    /// <summary>
    /// A command that runs an action with the command parameter. It can always run.
    /// </summary>
    internal class CommandRelay : ICommand
    {
        #region Member Variables
        // Holds the action run by Execute
        private readonly Action<object> m_actionExecute;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the action that the command runs.
        /// </summary>
        /// <param name="p_actionExecute">the action, given the command parameter.</param>
        internal CommandRelay(Action<object> p_actionExecute)
        {
            m_actionExecute = p_actionExecute;
        }
        #endregion

        #region ICommand
        /// <summary>
        /// Never raised: CanExecute does not change.
        /// </summary>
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
            m_actionExecute(parameter);
        }
        #endregion
    }
}
