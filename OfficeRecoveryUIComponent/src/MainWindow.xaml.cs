using System;
using System.Windows;
using OfficeRecoveryUIComponent.Classes.ViewModels;
using OfficeRecoveryUIComponent.View;

namespace OfficeRecoveryUIComponent
{
    /// <summary>
    /// The start window: lists the files handed on for repair and opens the Add File window.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Constructor
        /// <summary>
        /// Binds the window to the shared main window view model, with the product name as title.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            DataContext = MainWindow_ViewModel.MainWindow_VMInstance;
            Title = ConfigurationSettings.m_strProductName;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Shows the Prerequisites window once, when the main window first opens.
        /// </summary>
        private void MainWindow_ContentRendered(object sender, EventArgs e)
        {
            ContentRendered -= MainWindow_ContentRendered;
            new Prerequisites { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// Opens the Add File window as a modal dialog.
        /// </summary>
        private void AddFileButton_Click(object sender, RoutedEventArgs e)
        {
            new AddFile { Owner = this }.ShowDialog();
        }
        #endregion
    }
}
