using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace OfficeRecoveryUIComponent.Classes.ViewModels
{
    /// <summary>
    /// The view model of the main window: the files handed on for repair.
    /// </summary>
    internal class MainWindow_ViewModel
    {
        #region Properties
        /// <summary>
        /// The one instance, shared by the main window and the Add File window.
        /// </summary>
        internal static MainWindow_ViewModel MainWindow_VMInstance { get; } = new MainWindow_ViewModel();

        /// <summary>
        /// The paths that the main window lists; the Add File window's Repair fills it.
        /// </summary>
        public ObservableCollection<string> FilesToRepair { get; } = new ObservableCollection<string>();

        /// <summary>
        /// Every path handed on so far, so that one handed on again is dropped.
        /// </summary>
        public List<string> RepairedFiles { get; } = new List<string>();
        #endregion
    }
}
