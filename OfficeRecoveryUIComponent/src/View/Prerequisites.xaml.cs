using System.Windows;
using OfficeRecoveryUIComponent.Classes.ViewModels;

namespace OfficeRecoveryUIComponent.View
{
    /// <summary>
    /// The Prerequisites window: the results of the start checks, in the product's colour.
    /// </summary>
    public partial class Prerequisites : Window
    {
        #region Constructor
        /// <summary>
        /// Binds the window to a new Prerequisites_ViewModel, which runs the checks.
        /// </summary>
        public Prerequisites()
        {
            InitializeComponent();
            DataContext = new Prerequisites_ViewModel();
        }
        #endregion
    }
}
