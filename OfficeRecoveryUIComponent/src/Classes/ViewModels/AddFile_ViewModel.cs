using OfficeRecoveryUIComponent.Command;
using OfficeRecoveryUIComponent.Resources;
using OfficeRecoveryUIComponent.View;
using System;
using System.IO;
using System.Windows.Forms;
using OfficeRecoveryUIComponent.Classes.GridView;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UIFrameworkUtils.Customizations;
using UIFrameworkUtils.Views;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using Application = System.Windows.Application;
using DialogResult = System.Windows.Forms.DialogResult;

namespace OfficeRecoveryUIComponent.Classes.ViewModels
{
    /// <summary>
    /// <para>This class stores all the variables and methods that are required to create the window for adding files to files b be repaired. These files are added via new file selection and search.</para>
    /// </summary>
    internal class AddFile_ViewModel : INotifyPropertyChanged
    {
        #region "--Constructor--"

        /// <summary>
        /// <para>This constructor initializes all the variables that will be required by the MVVM pattern.</para>
        /// </summary>
        internal AddFile_ViewModel()
        {
            //Initializing variables.
            m_listFileList = new List<FileInfoDataModel>();
            m_listDriveList = new List<string>();

            Status = 0;
            m_strSelectedDrive = null;
            m_strSelectedPath = string.Empty;
            m_strAddFileRadioBtnText = string.Empty;
            m_strSearchFileRadioBtnText = string.Empty;
            m_strSearchFilesIn = string.Empty;
            m_strSearchSubFolders = string.Empty;
            m_strAddFileLabel = string.Empty;
            m_strPathLabel = string.Empty;
            m_strSearchButton = string.Empty;
            m_strAddFileButton = string.Empty;
            m_strAddFolderButton = string.Empty;
            m_strSubmitButton = string.Empty;
            m_strCancelButton = string.Empty;
            m_strWindowIcon = string.Empty;

            // f_open is set true again at the start of every FetchFilesWithoutRecursion and
            // cleared there when a file cannot be opened.
            f_open = true;
            m_boolRecursiveSearch = false;
            m_boolAbortSearch = false;
            m_boolIsWindowEnabled = true;
            m_boolIsSelectAllChecked = false;
            m_boolAllowSearch = true;

            m_radioAddFile = null;
            m_btnSourceSelect = null;
            m_btnSearchLogicalDisk = null;
            m_chkbxRecursiveSearch = null;
            m_btnRepair = null;

            m_workerVolumeSearcher = null;
            m_progressView = null;

            //Setting the visibility.
            m_IsAddSourceVisible = Visibility.Visible;
            // The dialog opens in add-file mode, so the drive list is filled only when the search
            // mode is chosen.
            m_IsSearchSourceVisible = Visibility.Hidden;

            SetLabels();
        }

        #endregion "--Constructor--"

        #region "--Member Variables--"

        private List<FileInfoDataModel> m_listFileList;
        private List<string> m_listDriveList;
        /// <summary>
        /// Status is 0 or -1, written only by IsFileOpen.
        /// </summary>
        public int Status;

        //string objects
        private string m_strSelectedDrive;
        private string m_strSelectedPath;
        private string m_strAddFileRadioBtnText;
        private string m_strSearchFileRadioBtnText;
        private string m_strSearchFilesIn;
        private string m_strSearchSubFolders;
        private string m_strAddFileLabel;
        private string m_strPathLabel;
        private string m_strSearchButton;
        private string m_strAddFileButton;
        private string m_strAddFolderButton;
        private string m_strSubmitButton;
        private string m_strCancelButton;
        private string m_strWindowIcon;

        //boolean
        public bool f_open;
        private bool m_boolRecursiveSearch;
        /// <summary>
        /// This is static, so it is shared by every instance. It is the initial Select value of
        /// every file item created in this class.
        /// </summary>
        internal static bool s_MasterCheckBoxStatus = true;
        private bool m_boolAbortSearch;
        private bool m_boolIsWindowEnabled;
        private bool m_boolIsSelectAllChecked;
        private bool m_boolAllowSearch;

        //command
        private ICommand m_radioAddFile;
        private ICommand m_btnSourceSelect;
        private ICommand m_btnSearchLogicalDisk;
        private ICommand m_chkbxRecursiveSearch;
        private ICommand m_btnRepair;

        //background worker thread.
        private BackgroundWorker m_workerVolumeSearcher;

        //progress window
        private ProgressView m_progressView;

        //visibility
        private Visibility m_IsAddSourceVisible;
        private Visibility m_IsSearchSourceVisible;

        #endregion "--Member Variables--"

        #region "--Public Methods--"

        /// <summary>
        /// This event is called when the value is changed for dynamic property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// <para>To search files in subfolders.</para>
        /// </summary>
        public string SearchSubfolders
        {
            get
            {
                return m_strSearchSubFolders;
            }
            set
            {
                if (m_strSearchSubFolders != value)
                {
                    m_strSearchSubFolders = value;
                    OnPropertyChanged("SearchSubfolders");
                }
            }
        }

        /// <summary>
        /// <para>To store the label for search file button.</para>
        /// </summary>
        public string LabelSearchFile
        {
            get
            {
                return m_strSearchButton;
            }
            set
            {
                if (m_strSearchButton != value)
                {
                    m_strSearchButton = value;
                    OnPropertyChanged("SearchFileButton");
                }
            }
        }

        /// <summary>
        /// <para>To store the label for add file button.</para>
        /// </summary>
        public string LabelAddFile
        {
            get
            {
                return m_strAddFileButton;
            }
            set
            {
                if (m_strAddFileButton != value)
                {
                    m_strAddFileButton = value;
                    OnPropertyChanged("AddFileButton");
                }
            }
        }

        /// <summary>
        /// <para>To store the label for add folder button.</para>
        /// </summary>
        public string LabelAddFolder
        {
            get
            {
                return m_strAddFolderButton;
            }
            set
            {
                if (m_strAddFolderButton != value)
                {
                    m_strAddFolderButton = value;
                    OnPropertyChanged("AddFolderFileButton");
                }
            }
        }

        /// <summary>
        /// <para>To store the label for submit button.</para>
        /// </summary>
        public string SubmitButton
        {
            get
            {
                return m_strSubmitButton;
            }
            set
            {
                if (m_strSubmitButton != value)
                {
                    m_strSubmitButton = value;
                    OnPropertyChanged("SubmitButton");
                }
            }
        }

        /// <summary>
        /// <para>To store the label for cancel button.</para>
        /// </summary>
        public string CancelButton
        {
            get
            {
                return m_strCancelButton;
            }
            set
            {
                if (m_strCancelButton != value)
                {
                    m_strCancelButton = value;
                    OnPropertyChanged("CancelButton");
                }
            }
        }

        /// <summary>
        /// <para>To store the drive name list.</para>
        /// </summary>
        public List<string> DriveList
        {
            get
            {
                return m_listDriveList;
            }
            set
            {
                if (m_listDriveList != value)
                {
                    m_listDriveList = value;
                    OnPropertyChanged("DriveList");
                }
            }
        }

        /// <summary>
        /// <para>To store the list of files which have been populated in the group box.</para>
        /// </summary>
        public List<FileInfoDataModel> FileList
        {
            set
            {
                if (m_listFileList != value)
                {
                    m_listFileList = value;
                    OnPropertyChanged("FileList");
                }
            }

            get
            {
                return m_listFileList;
            }
        }

        /// <summary>
        /// To store the selected drive.
        /// </summary>
        public string SelectedDrive
        {
            get
            {
                return m_strSelectedDrive;
            }
            set
            {
                if (m_strSelectedDrive != value)
                {
                    m_strSelectedDrive = value;
                    OnPropertyChanged("SelectedDrive");
                }
            }
        }

        /// <summary>
        /// <para>To populate the recursive search.</para>
        /// </summary>
        public bool RecursiveSearch
        {
            get
            {
                return m_boolRecursiveSearch;
            }
            set
            {
                // RecursiveSearch raises no change notification. It is set only through the
                // checkbox command.
                if (m_boolRecursiveSearch != value)
                    m_boolRecursiveSearch = value;
            }
        }

        /// <summary>
        /// To store the value for visibility for panel which is used to add source.
        /// </summary>
        public Visibility IsAddSourcePanelVisible
        {
            get
            {
                return m_IsAddSourceVisible;
            }
            set
            {
                if (m_IsAddSourceVisible != value)
                {
                    m_IsAddSourceVisible = value;
                    OnPropertyChanged("IsAddSourcePanelVisible");
                }
            }
        }

        /// <summary>
        /// To store the value for visibility for panel which is used to search source.
        /// </summary>
        public Visibility IsSearchSourcePanelVisible
        {
            get
            {
                return m_IsSearchSourceVisible;
            }
            set
            {
                if (m_IsSearchSourceVisible != value)
                {
                    m_IsSearchSourceVisible = value;
                    OnPropertyChanged("IsSearchSourcePanelVisible");
                }
            }
        }

        /// <summary>
        /// <para>To check if the add file window is enable or disable.</para>
        /// </summary>
        public bool IsWindowEnabled
        {
            get
            {
                return m_boolIsWindowEnabled;
            }
            set
            {
                if (m_boolIsWindowEnabled != value)
                    m_boolIsWindowEnabled = value;
                // This notification is raised even when the value is unchanged.
                OnPropertyChanged("IsWindowEnabled");
            }
        }

        //To check if the process has to be stopped or not
        public bool AbortSearch
        {
            get { return m_boolAbortSearch; }
            set
            {
                // AbortSearch raises no change notification. It is read by the search loops,
                // including on worker threads.
                if (m_boolAbortSearch != value)
                    m_boolAbortSearch = value;
            }
        }

        /// <summary>
        /// To store if the user has checked the select all check box or not.
        /// </summary>
        public bool IsSelectAllChecked
        {
            get
            {
                return m_boolIsSelectAllChecked;
            }
            set
            {
                if (m_boolIsSelectAllChecked != value)
                    m_boolIsSelectAllChecked = value;
                // This notification is raised on every set, even when the value is unchanged.
                OnPropertyChanged("IsSelectAllChecked");
            }
        }

        /// <summary>
        /// To hold the window icon path.
        /// </summary>
        public string WindowsIconPath
        {
            get
            {
                return m_strWindowIcon;
            }
            set
            {
                if (m_strWindowIcon != value)
                {
                    m_strWindowIcon = value;
                    OnPropertyChanged("WindowsIconPath");
                }
            }
        }

        /// <summary>
        /// <para>To store the value if the search button should be enabled or not.</para>
        /// </summary>
        public bool EnableSearch
        {
            get
            {
                return m_boolAllowSearch;
            }
            set
            {
                if (m_boolAllowSearch != value)
                {
                    m_boolAllowSearch = value;
                    OnPropertyChanged("EnableSearch");
                }
            }
        }

        /// <summary>
        /// <para>To call the function that is used to add file from file (open file dialog) or folder (folder browser dialog).</para>
        /// </summary>
        public ICommand SelectSource
        {
            get
            {
                // The command is created on first access and the same instance is returned
                // afterwards.
                if (m_btnSourceSelect == null)
                    m_btnSourceSelect = new CommandRelay(BtnClick_SelectSource);
                return m_btnSourceSelect;
            }
        }

        /// <summary>
        /// <para>To call the function that is used to call the function that will display panel based on the radio button selected. If Add File radio button is selected then the panel to add files from folder and to file is displayed and if Search folder Radio button is selected then the panel to search files is displayed.</para>
        /// </summary>
        public ICommand FileSelectorRadio
        {
            get
            {
                if (m_radioAddFile == null)
                    m_radioAddFile = new CommandRelay(FileSelectorRadioButtons);
                return m_radioAddFile;
            }
        }

        /// <summary>
        /// To call the function that will search for the selected path in the combobox.
        /// </summary>
        public ICommand SearchButtonClick
        {
            get
            {
                if (m_btnSearchLogicalDisk == null)
                    m_btnSearchLogicalDisk = new CommandRelay(SearchSelectedDrive);
                return m_btnSearchLogicalDisk;
            }
        }

        /// <summary>
        /// To check if user has selected the checkbox for recursive search.
        /// </summary>
        public ICommand RecursiveSearchStatus
        {
            get
            {
                if (m_chkbxRecursiveSearch == null)
                    m_chkbxRecursiveSearch = new CommandRelay(CheckBox_RecursiveSearch);
                return m_chkbxRecursiveSearch;
            }
        }

        /// <summary>
        /// <para>Command call when the repair button is clicked.</para>
        /// </summary>
        public ICommand RepairButton
        {
            get
            {
                if (m_btnRepair == null)
                    m_btnRepair = new CommandRelay(BtnClick_Repair);
                return m_btnRepair;
            }
        }

        #endregion

        #region "--Private Methods--"

        /// <summary>
        /// <para>This method is used to set the window labels.</para>
        /// </summary>
        private void SetLabels()
        {
            try
            {
                SearchSubfolders = Strings.SEARCH_RECURSIVELY;
                // These three labels are literal texts, and the command switches compare against
                // the same strings.
                LabelSearchFile = "Search File(s)";
                LabelAddFile = "Add File(s)";
                LabelAddFolder = "Add Folder";
                SubmitButton = Strings.SUBMIT_BUTTON;
                CancelButton = Strings.CANCEL_BUTTON;
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Set the icon for the title bar.
        /// </summary>
        /// <param name="p_strProductName">the product name used to pick the icon.</param>
        private void SetWindowIcon(string p_strProductName)
        {
            // The icon is chosen by case-sensitive substring match. If no name matches, the icon
            // path keeps its previous value.
            if (p_strProductName.Contains("Word"))
                WindowsIconPath = "/PrinoVex Word Recovery;component/logo-64.ico";
            else if (p_strProductName.Contains("Excel"))
                WindowsIconPath = "/PrinoVex Excel Recovery;component/logo-64.ico";
            else if (p_strProductName.Contains("PowerPoint"))
                WindowsIconPath = "/PrinoVex Powerpoint Recovery;component/logo-64.ico";
        }

        /// <summary>
        /// <para>This method is used when the SELECT... button is clicked.</para>
        /// </summary>
        /// <param name="parameter">It is used to check the option selected for selecting the file.</param>
        private void BtnClick_SelectSource(object parameter)
        {
            try
            {
                // The stop flag is reset before each new selection, because a previous stop leaves
                // it set.
                AbortSearch = false;
                switch ((string)parameter)
                {
                    // The case labels equal the literal button texts set in SetLabels, so changing
                    // one means changing the other.
                    case "Add File(s)":
                        {
                            FileList = SelectFiles();

                            //close the progress window if its open.
                            if (m_progressView != null)
                            {
                                // Every place in this class that closes the progress window first
                                // sets Tag to "Completed".
                                m_progressView.Tag = "Completed";
                            }
                            m_progressView?.Close();
                            m_progressView = null;
                            break;
                        }
                    case "Add Folder":
                        {
                            FileList = SelectFilesFromFolder();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// To set if the recursive check box is checked or not.
        /// </summary>
        /// <param name="parameter">it stores true or false depending on the check box value.</param>
        private void CheckBox_RecursiveSearch(object parameter)
        {
            // The command parameter must be a boxed bool. Any other value throws an invalid cast.
            RecursiveSearch = (bool)parameter;
        }

        /// <summary>
        /// <para>This method is used when the Add File radio button or Search Files radio button is selected so that it can enable/disable panels and change their visibility.</para>
        /// </summary>
        /// <param name="Parameters">it stores whether the radio button selected is Add File or Search Files.</param>
        private void FileSelectorRadioButtons(object Parameters)
        {
            try
            {
                switch ((string)Parameters)
                {
                    case "Add File(s)":
                        {
                            IsSearchSourcePanelVisible = Visibility.Hidden;
                            IsAddSourcePanelVisible = Visibility.Visible;
                        }
                        break;
                    case "Search File(s)":
                        {
                            IsAddSourcePanelVisible = Visibility.Hidden;
                            IsSearchSourcePanelVisible = Visibility.Visible;
                            // The drive list is rebuilt every time the search mode is selected.
                            PopulateDriveList();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>This method is used when the SEARCH button is clicked.</para>
        /// </summary>
        /// <param name="Parameter">it stores the drive name that is selected in the combobox.</param>
        private void SearchSelectedDrive(object Parameter)
        {
            try
            {
                AbortSearch = false;

                //Initialize search window
                if (m_progressView == null)
                    m_progressView = new ProgressView(ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());

                // The handler is added on every search, even when an existing progress window is
                // reused.
                m_progressView.ProcessStopped += P_ProgressWindow_event_AbortSearch;
                //Fetch files from the hard drive
                if (RecursiveSearch)
                {
                    m_workerVolumeSearcher = new BackgroundWorker();
                    m_workerVolumeSearcher.RunWorkerCompleted += F_workerVolumeSearcher_RunWorkerCompleted;
                    m_workerVolumeSearcher.WorkerSupportsCancellation = true;
                    m_workerVolumeSearcher.DoWork += StartWorkerThread;
                    // The worker is started before ShowDialog because ShowDialog blocks until the
                    // completed handler closes the window.
                    m_workerVolumeSearcher.RunWorkerAsync(Parameter);
                    IsWindowEnabled = false;
                    EnableSearch = false;
                    m_progressView.ShowDialog();
                }
                else
                {
                    //show progress window
                    BackgroundWorker l_workerNonRecursiveSearch;
                    l_workerNonRecursiveSearch = new BackgroundWorker();
                    l_workerNonRecursiveSearch.DoWork += F_workerNonRecursiveSearch_DoWork;
                    l_workerNonRecursiveSearch.RunWorkerCompleted += F_workerNonRecursiveSearch_RunWorkerCompleted;
                    l_workerNonRecursiveSearch.WorkerSupportsCancellation = true;
                    l_workerNonRecursiveSearch.RunWorkerAsync(Parameter);
                    EnableSearch = false;
                    IsWindowEnabled = false;
                    m_progressView.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>This method is called when REPAIR button is clicked.</para>
        /// </summary>
        /// <param name="Parameters">it stores the items to be repaired.</param>
        private void BtnClick_Repair(object Parameters)
        {
            try
            {
                bool found = false;
                // FilesToRepair is cleared on each submit, but RepairedFiles keeps growing. The
                // duplicate check below is made against RepairedFiles.
                MainWindow_ViewModel.MainWindow_VMInstance.FilesToRepair?.Clear();

                // This is a deferred query over the current FileList. Count() below runs it, and
                // the loop runs it again.
                IEnumerable<string> filesToRepair = FileList.Where(fileItem => fileItem.Select == true).Select(fileItem => fileItem.Path);

                if (filesToRepair == null || filesToRepair.Count() == 0)
                {
                    UIFrameworkUtils.Customizations.DialogBoxParams l_DialogBoxParams = new DialogBoxParams();
                    l_DialogBoxParams.Mode = DialogBoxType.OK;
                    l_DialogBoxParams.Level = DialogBoxLevel.Information;
                    DialogBox.ShowAlert(Strings.NO_SELECT_REPAIR_ERROR, l_DialogBoxParams, ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                    return;
                }

                // Paths already sent in an earlier submit are removed. found reports whether any
                // were dropped.
                filesToRepair = RemoveAlreadyRepairedFiles(filesToRepair, out found);

                // The duplicate notice is informational, and the remaining new paths are still
                // added.
                if (found)
                {
                    UIFrameworkUtils.Customizations.DialogBoxParams l_DialogBoxParams = new DialogBoxParams();
                    l_DialogBoxParams.Mode = DialogBoxType.OK;
                    l_DialogBoxParams.Level = DialogBoxLevel.Information;
                    DialogBox.ShowAlert(Strings.FILE_DUPLICATE_ADD, l_DialogBoxParams, ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                }

                foreach (string fileItem in filesToRepair)
                {
                    MainWindow_ViewModel.MainWindow_VMInstance.FilesToRepair?.Add(fileItem);
                    // Recording the path here makes later submits of the same path count as
                    // duplicates.
                    MainWindow_ViewModel.MainWindow_VMInstance.RepairedFiles?.Add(fileItem);
                }
                // The add-file window is notified only after both lists are updated.
                AddFile.AddFile_WindowInstance.OnFilesAdded();
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>To check if the file is opened or not.</para>
        /// </summary>
        /// <param name="f_FilePath">stores the selected file path</param>
        public void IsFileOpen(string f_FilePath)
        {
            try
            {
                // A path that does not exist leaves Status unchanged.
                if (File.Exists(f_FilePath))
                {
                    // A successful open and close sets Status to 0, and any exception sets it to
                    // -1.
                    FileStream l_fsInput = new FileStream(f_FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    l_fsInput.Close();

                    Status = 0;
                }
            }
            catch (Exception)
            {
                Status = -1;
            }
        }

        /// <summary>
        /// This function will start background worker thread to list down all the files.
        /// </summary>
        /// <param name="sender">Denotes who has raised this event.</param>
        /// <param name="p_args">Argument supplied to the this function.</param>
        private void StartWorkerThread(object sender, DoWorkEventArgs p_args)
        {
            List<FileInfoDataModel> l_FileListDataGridItemSource = new List<FileInfoDataModel>();
            try
            {
                //Search inside this folder recursively for other files.

                //Selected path of the folder.
                string l_strSelectedDrive = p_args.Argument.ToString();
                // Empty, null or nonexistent paths end the work silently. The completed handler
                // still re-enables the window.
                if (!string.IsNullOrEmpty(l_strSelectedDrive))
                {
                    if (Directory.Exists(l_strSelectedDrive))
                    {
                        DirectoryInfo l_SelectedDirectoryInfo = new DirectoryInfo(l_strSelectedDrive);
                        if (RecursiveSearch)
                        {
                            ListFilesRecursively(l_SelectedDirectoryInfo, ref l_FileListDataGridItemSource);
                            // FileList is replaced only when the recursive scan found something.
                            // Otherwise the previous list stays.
                            if (l_FileListDataGridItemSource != null && l_FileListDataGridItemSource.Count > 0)
                                FileList = l_FileListDataGridItemSource;
                            else if (l_FileListDataGridItemSource.Count == 0)
                            {
                                // The empty-result alert and the window close must run on the UI
                                // thread, because this code runs inside DoWork.
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    //close the progress window.
                                    m_progressView.Tag = "Completed";
                                    m_progressView?.Close();
                                    m_progressView = null;
                                    DialogBoxParams l_DialogBoxParams = new DialogBoxParams();
                                    l_DialogBoxParams.Level = DialogBoxLevel.Information;
                                    l_DialogBoxParams.Mode = DialogBoxType.OK;
                                    DialogBox.ShowAlert(Strings.FILES_NOT_FOUND, l_DialogBoxParams, ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                                });
                            }
                        }
                        else
                        {
                            // This path is reached when the folder dialog starts the worker with
                            // the recursive checkbox off.
                            FileList = FetchFilesWithoutRecursion(l_SelectedDirectoryInfo.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>This function is called when the worker thread has been finished.</para>
        /// </summary>
        /// <param name="sender">Denotes who has raised this event.</param>
        /// <param name="e">Argument supplied to the this function.</param>
        private void F_workerVolumeSearcher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //close the progress window if its open.
                if (m_progressView != null)
                {
                    m_progressView.Tag = "Completed";
                }
                m_progressView?.Close();
                // EnableSearch and IsWindowEnabled are restored whatever the result, including
                // after a stop request.
                EnableSearch = true;
                m_progressView = null;
                IsWindowEnabled = true;
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>This event performs the non-recursive search on the worker thread.</para>
        /// </summary>
        /// <param name="sender">denotes the object that called this event</param>
        /// <param name="e">to send arguments.</param>
        private void F_workerNonRecursiveSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // FileList is assigned from the worker thread here.
                FileList = FetchFilesWithoutRecursion((string)e.Argument);
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>This event is called when the non-recursive search finishes</para>
        /// </summary>
        /// <param name="sender">denotes the object that called this event</param>
        /// <param name="e">to send arguments.</param>
        private void F_workerNonRecursiveSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The same restore as the recursive completion handler, but the window is enabled
                // before the progress window closes.
                IsWindowEnabled = true;
                //close the progress window if its open.
                if (m_progressView != null)
                {
                    m_progressView.Tag = "Completed";
                }
                m_progressView?.Close();
                EnableSearch = true;
                m_progressView = null;
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>This method is used to get the list of files based on the selection from file (Open File Dialog) menu and populate it into the list view.</para>
        /// </summary>
        /// <returns>returns the list of items populated in ListView.</returns>
        private List<FileInfoDataModel> SelectFiles()
        {
            //declare local variables
            double l_dProgress = 0;
            int l_iCounter = 1;
            bool l_boFlagStatus = true;

            //declare variables
            List<FileInfoDataModel> l_listFiles = FileList;

            try
            {
                //show file open dialog
                OpenFileDialog l_OpenFileDialog = new OpenFileDialog();

                l_OpenFileDialog.Filter = ConfigurationSettings.GetFileExtensionFilter(ConfigurationSettings.m_strProductName);
                l_OpenFileDialog.CheckFileExists = true;
                l_OpenFileDialog.CheckPathExists = true;
                l_OpenFileDialog.AutoUpgradeEnabled = true;
                l_OpenFileDialog.Multiselect = true;
                l_OpenFileDialog.Title = ConfigurationSettings.m_strProductName;

                if (DialogResult.OK == l_OpenFileDialog.ShowDialog())
                {
                    //This will initialize the progress bar whenever it was closed after previous run.
                    m_progressView = new ProgressView(ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                    m_progressView.ProcessStopped += P_ProgressWindow_event_AbortSearch;
                    IsWindowEnabled = false;

                    //Show progress window.
                    m_progressView.Show();

                    //get the files from files-selection dialog
                    string[] filesSelected = l_OpenFileDialog.FileNames;

                    //count the files and populate the files list in UI
                    if (filesSelected != null && filesSelected.Length > 0)
                    {
                        //create collection of file which is to be shown in ListView on UI (repair window)
                        l_listFiles = new List<FileInfoDataModel>();

                        //check whether the file is opened or not
                        //If the file is open then display the dialog box
                        foreach (var file in filesSelected)
                        {
                            // A stop request returns null, and BtnClick_SelectSource assigns that
                            // null to FileList.
                            if (AbortSearch)
                                return null;

                            try
                            {
                                // A file that cannot be opened for reading throws here. It is
                                // skipped and l_boFlagStatus is cleared, which triggers a single
                                // alert after the loop.
                                FileStream fsInput = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                                fsInput.Close();

                                FileInfo fileInformation = new FileInfo(file);
                                // Size is whole kilobytes by integer division. For example, 1500
                                // bytes gives 1, and anything under 1024 bytes gives 0.
                                FileInfoDataModel fileItem = new FileInfoDataModel() { Select = s_MasterCheckBoxStatus, Path = file, Size = fileInformation.Length / 1024 };

                                l_listFiles?.Add(fileItem);
                                //Assign the used based parameters to the progress window.
                                m_progressView.ModelReference.ProgressItem = fileInformation.FullName;
                                // The counter starts at 1, so with 4 files the bar shows 25, 50,
                                // 75 and 100.
                                l_dProgress = ((double)l_iCounter++ / filesSelected.Length) * 100;
                                m_progressView.ModelReference.ProgressPercentage = (int)l_dProgress;
                            }
                            catch (Exception ex)
                            {
                                l_boFlagStatus = false;
                                //log the error
                                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
                            }
                        }
                    }
                    IsWindowEnabled = true;
                }

                //check if there was an error while adding files or if the new file selected is open and being used by another process.
                if (!l_boFlagStatus)
                {
                    //display the error box if the file is open
                    UIFrameworkUtils.Customizations.DialogBoxParams l_DialogBoxParams = new DialogBoxParams();
                    l_DialogBoxParams.Mode = DialogBoxType.OK;
                    l_DialogBoxParams.Level = DialogBoxLevel.Information;
                    DialogBox.ShowAlert(Strings.FILE_OPEN_ERROR, l_DialogBoxParams, ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
            return l_listFiles;
        }

        /// <summary>
        /// <para>This method is used to get the list of files based on the selection from folder (Folder browser) menu and populate it into the list view.</para>
        /// </summary>
        /// <returns>returns the list of items populated in ListView.</returns>
        private List<FileInfoDataModel> SelectFilesFromFolder()
        {
            //declare variables
            List<FileInfoDataModel> l_listFiles = FileList;

            //existing list.
            try
            {
                //show file open dialog
                FolderBrowserDialog l_FolderDialog = new FolderBrowserDialog();
                l_FolderDialog.Description = Strings.FOLDER_DIALOG_TEXT;

                l_FolderDialog.ShowNewFolderButton = false;

                DialogResult l_DialogResult = l_FolderDialog.ShowDialog();
                if (DialogResult.OK == l_DialogResult)
                {
                    if (m_progressView == null)
                        m_progressView = new ProgressView(ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                    // Removing the handler before adding it keeps the reused progress window from
                    // calling the abort handler twice.
                    m_progressView.ProcessStopped -= P_ProgressWindow_event_AbortSearch;
                    m_progressView.ProcessStopped += P_ProgressWindow_event_AbortSearch;

                    IsWindowEnabled = false;
                    // Show does not block. The worker keeps running after this method returns.
                    m_progressView.Show();

                    m_workerVolumeSearcher = new BackgroundWorker();
                    m_workerVolumeSearcher.WorkerSupportsCancellation = true;
                    m_workerVolumeSearcher.DoWork += StartWorkerThread;
                    m_workerVolumeSearcher.RunWorkerCompleted += F_workerVolumeSearcher_RunWorkerCompleted;
                    // This search follows the RecursiveSearch checkbox. When it is off,
                    // StartWorkerThread reads only the top folder.
                    m_workerVolumeSearcher.RunWorkerAsync(l_FolderDialog.SelectedPath);
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
            // Returns the FileList as it was before the search. The worker sets FileList itself
            // when it finishes.
            return l_listFiles;
        }

        /// <summary>
        /// <para>This method is called to get all the files in the selected folder inside all the sub-folders.</para>
        /// </summary>
        /// <param name="p_CurrentDirectory">to accept the selected directories (drive or folder) to be searched for the extensions.</param>
        /// <param name="p_listFiles">to accept the reference of collection to store the fetched files.</param>
        private void ListFilesRecursively(DirectoryInfo p_CurrentDirectory, ref List<FileInfoDataModel> p_listFiles)
        {
            try
            {
                double l_dPercentage = 0;
                int l_iCounter = 1;
                // Shows the folder being scanned and resets the bar for it.
                m_progressView.ModelReference.ProgressItem = p_CurrentDirectory.FullName;
                m_progressView.ModelReference.ProgressPercentage = 0;
                //Search Filter
                string l_strCurrentProduct = ConfigurationSettings.GetProductName();
                string l_strSearchQuery = string.Empty;
                if (l_strCurrentProduct.Contains("Word") || l_strCurrentProduct.Contains("DOCX"))
                {
                    l_strSearchQuery = ConfigurationSettings.m_strFileSearchFilter_Word;
                }
                else if (l_strCurrentProduct.Contains("Excel") || l_strCurrentProduct.Contains("XLSX"))
                {
                    l_strSearchQuery = ConfigurationSettings.m_strFileSearchFilter_Excel;
                }
                else if (l_strCurrentProduct.Contains("PowerPoint") || l_strCurrentProduct.Contains("PPTX"))
                {
                    l_strSearchQuery = ConfigurationSettings.m_strFileSearchFilter_Powerpoint;
                }
                // Only the top level of this folder is matched here. Subfolders are walked
                // separately below.
                FileInfo[] l_AllExtensionMatchedFiles = p_CurrentDirectory.GetFiles(l_strSearchQuery);
                foreach (FileInfo l_file in l_AllExtensionMatchedFiles)
                {
                    // The stop flag is set from the progress window. This loop checks AbortSearch
                    // rather than the worker's cancellation flag, so the flag is what ends the
                    // scan.
                    if (AbortSearch)
                        return;
                    try
                    {
                        // Opening with read access and read sharing checks that the file can be
                        // read. A file that cannot be opened throws here, so it never reaches
                        // either list.
                        FileStream l_fsInput = new FileStream(l_file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                        l_fsInput.Close();

                        FileInfo l_fileInfo = new FileInfo(l_file.FullName);
                        FileInfoDataModel l_fileItem = new FileInfoDataModel() { Select = s_MasterCheckBoxStatus, Path = l_fileInfo.FullName, Size = l_fileInfo.Length / 1024 };
                        // Each found file is appended to the current FileList and also to the list
                        // passed by reference. The caller later assigns that list to FileList.
                        FileList?.Add(l_fileItem);
                        p_listFiles?.Add(l_fileItem);
                        // The counter restarts for every directory, so the bar shows progress
                        // within the current folder only. For example, with 3 matches the bar goes
                        // 34, 67, 100 after rounding up.
                        l_dPercentage = ((double)l_iCounter++ / l_AllExtensionMatchedFiles.Length) * 100;
                        m_progressView.ModelReference.ProgressPercentage = (int)Math.Ceiling(l_dPercentage);
                        // Pauses the worker 20 ms after each added file, so the scan takes at
                        // least that long per match. For example, 500 matching files add at least
                        // 10 seconds.
                        System.Threading.Thread.Sleep(20);
                    }
                    catch (System.Security.SecurityException e)
                    {
                        //log the error
                        OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(e.Message);
                        OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(e.StackTrace);
                    }
                    catch (Exception ex)
                    {
                        //log the error
                        OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                        OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
                    }
                }
                // Forces the bar to full once the files of this folder are done, even if some of
                // them failed to open.
                m_progressView.ModelReference.ProgressPercentage = 100;
                foreach (DirectoryInfo l_Subs in p_CurrentDirectory.GetDirectories())
                {
                    // Checking the flag between subfolders lets a stop request end the whole
                    // recursion, not only the current folder.
                    if (AbortSearch)
                        return;
                    try
                    {
                        DirectoryInfo l_newSourceDir = new DirectoryInfo(l_Subs.FullName);
                        // Each subfolder gets its own try block, so one failing subfolder does not
                        // stop the scan of its siblings.
                        ListFilesRecursively(l_newSourceDir, ref p_listFiles);
                    }
                    catch (Exception ex)
                    {
                        //log the error
                        OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                        OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            { }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>To get the list of logical drives in the computer.</para>
        /// </summary>
        private void PopulateDriveList()
        {
            List<string> l_listDrivesNames = new List<string>();

            try
            {
                // Drive names come from DriveInfo.Name, so they are root paths that can be passed
                // straight to the search.
                DriveInfo[] l_AllDrives = DriveInfo.GetDrives();
                foreach (DriveInfo d in l_AllDrives)
                {
                    if (l_listDrivesNames == null)
                    {
                        continue;
                    }
                    l_listDrivesNames.Add(d.Name);
                }

                if (l_listDrivesNames != null)
                    DriveList = l_listDrivesNames;
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// <para>This function is responsible to perform the non-recursive search for small files or word, excel or powerpoint and list them down.</para>
        /// </summary>
        /// <param name="f_strPath">This parameter specify the folder path.</param>
        /// <returns>returns the list of files found in the folder.</returns>
        private List<FileInfoDataModel> FetchFilesWithoutRecursion(string f_strPath)
        {
            double l_dPercentage = 0;
            int l_iCounter = 0;
            List<FileInfoDataModel> l_listFiles = new List<FileInfoDataModel>();
            // Each search reports only its own files that could not be opened.
            f_open = true;

            try
            {
                string l_strProductName = ConfigurationSettings.GetProductName();
                string l_strSearchQuery = string.Empty;
                // The product name is matched by case-sensitive substring, and the first match
                // decides which filter is used.
                if (l_strProductName.Contains("Word") || l_strProductName.Contains("DOCX"))
                {
                    l_strSearchQuery = ConfigurationSettings.m_strFileSearchFilter_Word;
                }
                else if (l_strProductName.Contains("Excel") || l_strProductName.Contains("XLSX"))
                {
                    l_strSearchQuery = ConfigurationSettings.m_strFileSearchFilter_Excel;
                }
                else if (l_strProductName.Contains("PowerPoint") || l_strProductName.Contains("PPTX"))
                {
                    l_strSearchQuery = ConfigurationSettings.m_strFileSearchFilter_Powerpoint;
                }
                // TopDirectoryOnly keeps this search to the given folder without subfolders.
                string[] filePathArray = Directory.GetFiles(f_strPath, l_strSearchQuery, SearchOption.TopDirectoryOnly);
                if (filePathArray != null && filePathArray.Length > 0)
                {
                    foreach (string filePath in filePathArray)
                    {
                        try
                        {
                            // A stop request returns the files collected so far rather than an
                            // empty list.
                            if (AbortSearch)
                                return l_listFiles;

                            FileStream l_fsInput = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                            l_fsInput.Close();

                            FileInfo l_fileInfo = new FileInfo(filePath);
                            FileInfoDataModel l_fileItem = new FileInfoDataModel() { Select = s_MasterCheckBoxStatus, Path = filePath, Size = l_fileInfo.Length / 1024 };

                            l_listFiles?.Add(l_fileItem);
                            m_progressView.ModelReference.ProgressItem = l_fileInfo.FullName;
                            // The counter starts at 0 and is read before it is incremented. With 4
                            // files the bar shows 0, 25, 50 and 75.
                            l_dPercentage = ((double)l_iCounter++ / filePathArray.Length) * 100;
                            m_progressView.ModelReference.ProgressPercentage = (int)l_dPercentage;
                        }
                        catch (Exception)
                        {
                            // Any file that fails to open clears this flag. The alert below is
                            // shown once after the loop, not once per file.
                            f_open = false;
                        }
                    }
                    //If there was any problem in opening the file then display the error.
                    if (!f_open)
                    {
                        // This runs on the worker thread, so the alert is marshalled to the UI
                        // thread through the dispatcher.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            DialogBoxParams l_DialogBoxParams = new DialogBoxParams();
                            l_DialogBoxParams.Mode = DialogBoxType.OK;
                            l_DialogBoxParams.Level = DialogBoxLevel.Information;
                            DialogBox.ShowAlert(Strings.FILE_OPEN_ERROR, l_DialogBoxParams, ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                        });
                    }
                }
                else
                {
                    // When nothing matches, the progress window is closed and the alert shown on
                    // the UI thread. m_progressView is set to null here, so later code must not
                    // rely on it.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        //close the progress window.
                        m_progressView.Tag = "Completed";
                        m_progressView?.Close();
                        m_progressView = null;
                        DialogBoxParams l_DialogBoxParams = new DialogBoxParams();
                        l_DialogBoxParams.Level = DialogBoxLevel.Information;
                        l_DialogBoxParams.Mode = DialogBoxType.OK;
                        DialogBox.ShowAlert(Strings.FILES_NOT_FOUND, l_DialogBoxParams, ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName()), ConfigurationSettings.m_strTextColor, ConfigurationSettings.GetProductName());
                    });
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
            return l_listFiles;
        }

        /// <summary>
        /// <para>This method is used before any file is shown on the UI so that files added via different mechanisms must not be added repeatedly, hence it will check the already added files list and return a list of unique items.</para>
        /// </summary>
        /// <param name="f_filesToRepair">this parameter gets the list of items selected by the user</param>
        /// <param name="p_boolDuplicateFound">set to true if any selected file was already added.</param>
        /// <returns>returns the files that were not added before.</returns>
        private IEnumerable<string> RemoveAlreadyRepairedFiles(IEnumerable<string> f_filesToRepair, out bool p_boolDuplicateFound)
        {
            List<string> l_listUniqueFilesPaths = new List<string>();
            p_boolDuplicateFound = false;
            try
            {
                // Contains compares strings exactly and case-sensitively. For example, "C:\a.docx"
                // and "c:\a.docx" count as different files.
                List<string> l_listAlreadyRepairedPaths = MainWindow_ViewModel.MainWindow_VMInstance.RepairedFiles;
                if (l_listAlreadyRepairedPaths != null && l_listAlreadyRepairedPaths.Count() > 0)
                {
                    //check repeating for add item
                    foreach (string file in f_filesToRepair)
                    {
                        if (!l_listAlreadyRepairedPaths.Contains(file))
                        {
                            l_listUniqueFilesPaths?.Add(file);
                        }
                        else
                            p_boolDuplicateFound = true;
                    }
                }
                else
                    return f_filesToRepair;
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
            return l_listUniqueFilesPaths;
        }
        #endregion "--Private Methods--"

        #region "--Protected Methods--"

        /// <summary>
        /// <para>This method is used to notify the value is changed for a dynamic property</para>
        /// </summary>
        protected void OnPropertyChanged(string p_strPropertyName)
        {
            // Raising the event is skipped when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p_strPropertyName));
        }

        /// <summary>
        /// <para>This method is called when the process is stopped from the progress window.</para>
        /// </summary>
        /// <param name="sender">the object that raised the stop request.</param>
        private void P_ProgressWindow_event_AbortSearch(object sender)
        {
            //break the process
            AbortSearch = true;
            try
            {
                // A busy folder or drive worker is only asked to cancel, and the loops end on the
                // AbortSearch flag set above. In any other case the progress window is closed
                // directly.
                if (m_workerVolumeSearcher != null && m_workerVolumeSearcher.IsBusy)
                {
                    m_workerVolumeSearcher.CancelAsync();
                }
                else
                {
                    // When sender is null, only the flag is set and the window is left open.
                    if (sender == null)
                        return;
                    //close the progress window.
                    m_progressView.Tag = "Completed";
                    m_progressView?.Close();
                    IsWindowEnabled = true;
                }
            }
            catch (Exception ex)
            {
                //log the error
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.Message);
                OfficeRecoveryUIComponent.Resources.Common.LogFile.Error(ex.StackTrace);
            }
        }
        #endregion "--Protected Methods--"
    }
}
