using System.Windows;
using OfficeRecoveryUIComponent.Classes.ViewModels;

namespace OfficeRecoveryUIComponent.View
{
    /// <summary>
    /// The Add File window: adds files, a folder's files or a drive's files, and hands the chosen
    /// ones on for repair.
    /// </summary>
    public partial class AddFile : Window
    {
        #region Member Variables
        /// <summary>
        /// The Add File window that is open; Repair closes it through OnFilesAdded.
        /// </summary>
        internal static AddFile AddFile_WindowInstance;
        #endregion

        #region Constructor
        /// <summary>
        /// Binds the window to a new AddFile_ViewModel and makes it the open instance.
        /// </summary>
        public AddFile()
        {
            InitializeComponent();
            DataContext = new AddFile_ViewModel();
            AddFile_WindowInstance = this;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Closes the window once Repair has handed the files on.
        /// </summary>
        internal void OnFilesAdded()
        {
            Close();
        }

        /// <summary>
        /// Closes the window without handing anything on.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion
    }
}
