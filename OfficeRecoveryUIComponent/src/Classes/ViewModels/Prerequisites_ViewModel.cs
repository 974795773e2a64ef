using static OfficeRecoveryUIComponent.Resources.Common;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace OfficeRecoveryUIComponent.Classes.ViewModels
{
    /// <summary>
    /// User defined class which is the view model for Prerequisites Window
    /// </summary>
    class Prerequisites_ViewModel : INotifyPropertyChanged
    {
        #region Member Variables
        // Holds the requisite check items list
        private ObservableCollection<RequisiteItems> m_TaskList;
        // Holds the Accent color in String format
        private string m_strAccentColor;
        // Holds the Window Icon path 
        private string m_strWindowIcon;
        #endregion

        #region Constructor

        /// <summary>
        /// User defined constructor which instantiates the view model
        /// </summary>
        public Prerequisites_ViewModel()
        {
            m_TaskList = new ObservableCollection<RequisiteItems>();
            m_strAccentColor = string.Empty;
            m_strWindowIcon = string.Empty;
            // The theme is applied before the checks run. Both steps run inside the constructor,
            // before a view can subscribe, so the view picks up the values when it first reads the
            // properties.
            CustomizeViewToCurrentTheme();
            CheckRequisites();
        }
        #endregion

        #region P R O P E R T I E S
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public Property accessor to get and set the Accent color based on the product type
        /// </summary>
        public string AccentColor
        {
            get
            {
                return m_strAccentColor;
            }
            set
            {
                // Assigning the same value again does not raise PropertyChanged, which avoids
                // redundant binding updates.
                if (m_strAccentColor != value)
                {
                    m_strAccentColor = value;
                    OnPropertyChanged("AccentColor");
                }
            }
        }

        /// <summary>
        /// Public Property accessor to get and set Requsite check Item list
        /// </summary> 
        public ObservableCollection<RequisiteItems> RequisiteItemsList
        {
            get
            {
                return m_TaskList;
            }
            set
            {
                m_TaskList = value;
                OnPropertyChanged("RequisiteItemList");
            }
        }

        /// <summary>
        /// Public Property accessor to get or set Window Icon Path
        /// </summary>
        public string WindowsIconPath
        {
            get
            {
                return m_strWindowIcon;
            }
            set
            {
                // Assigning the same path again does not raise PropertyChanged.
                if (m_strWindowIcon != value)
                {
                    m_strWindowIcon = value;
                    OnPropertyChanged("WindowsIconPath");
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// User defined method which initiates the pre-requisite checking
        /// </summary>
        private void CheckRequisites()
        {
            ObservableCollection<RequisiteItems> lstRequisiteCheck_Item = new ObservableCollection<RequisiteItems>();

            // Check for the Access to the file system
            lstRequisiteCheck_Item?.Add(CheckFileSystemAccess());

            // Check for Office Application Based on Product
            lstRequisiteCheck_Item?.Add(CheckForOfficeInstallation());

            // The whole list is built first and then assigned once, so a single notification
            // replaces the collection instead of one per item.
            RequisiteItemsList = lstRequisiteCheck_Item;
        }

        /// <summary>
        /// User defined method which checks for office applications based on the product
        /// </summary>
        /// <returns></returns>
        private RequisiteItems CheckForOfficeInstallation()
        {
            //create new object and assign
            RequisiteItems officeRequisiteItems = new RequisiteItems();
            // Retrieves the product name 
            string strProductName = ConfigurationSettings.GetProductName();
            // Status starts false so that a product name matching none of the branches below
            // reports the check as failed, with TaskItem left unset.
            officeRequisiteItems.Status = false;
            try
            {
                // Holds the COM type of the office application, if registered
                Type officeType = null;

                // Check the requsite based on the product
                if (strProductName.Contains("Word") || strProductName.Contains("DOCX"))
                {
                    officeRequisiteItems.TaskItem = "Word Installed";
                    // GetTypeFromProgID returns null rather than throwing when the ProgID is not
                    // registered, so a null here means the application is not installed. It only
                    // looks up the COM type and does not start the application.
                    officeType = Type.GetTypeFromProgID("Word.Application");
                }
                else if (strProductName.Contains("Excel") || strProductName.Contains("XLSX"))
                {
                    officeRequisiteItems.TaskItem = "Excel Installed";
                    officeType = Type.GetTypeFromProgID("Excel.Application");
                }
                else if (strProductName.Contains("PowerPoint") || strProductName.Contains("PPTX"))
                {
                    officeRequisiteItems.TaskItem = "PowerPoint Installed";
                    officeType = Type.GetTypeFromProgID("Powerpoint.Application");
                }

                // Check for the Office application installation and return Item accordingly
                if (officeType != null)
                {
                    officeRequisiteItems.Status = true;
                }

            }
            catch (Exception)
            {
                throw;
            }
            return officeRequisiteItems;
        }

        /// <summary>
        /// User defined method to check Access to the file system
        /// </summary>
        /// <returns></returns>
        private RequisiteItems CheckFileSystemAccess()
        {
            FileStream fileStream = null;
            RequisiteItems requisite_Item = null;
            requisite_Item = new RequisiteItems();
            requisite_Item.TaskItem = "Access to File System";

            // Get the Path of Executing Assembly
            string FileName = Application.StartupPath + "\\sys.tmp";
            try // Creating a file in install directory
            {
                // An existing sys.tmp counts as success without being written again, so the check
                // passes on a folder that once allowed writing.
                if (!File.Exists(FileName))
                {
                    fileStream = File.Create(FileName);
                    // The attribute is set while the stream is still open. Any failure in Create
                    // or SetAttributes skips the success flag below and leads to the catch block.
                    File.SetAttributes(FileName, FileAttributes.Hidden);
                    fileStream.Close();
                }
                // This line is reached only when the creation succeeded or the file was already
                // there.
                requisite_Item.Status = true;
            }
            catch (Exception ex)
            {
                // A write failure is reported in the list and logged, not rethrown, so the window
                // still opens.
                requisite_Item.Status = false;
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
            finally
            {
                fileStream = null;
            }
            return requisite_Item;
        }

        /// <summary>
        /// User defined method to customize the view based on the current theme
        /// Sets the Accent color 
        /// Sets the window icon based on the product type
        /// </summary>
        private void CustomizeViewToCurrentTheme()
        {
            try
            {
                // Sets the window icon based on the product type
                SetWindowIcon(ConfigurationSettings.GetProductName());
                // The product name is read again for the colour. If SetWindowIcon throws, this
                // line is skipped and the accent colour stays empty.
                AccentColor = ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName());
            }
            catch (Exception ex)
            {
                // A theme failure is logged only, so the window keeps the default icon and colour.
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// User defined method to set the Window icon based on the product type
        /// </summary>
        /// <param name="p_strProductName"></param>
        private void SetWindowIcon(string p_strProductName)
        {
            // Set the window icon based on the Product type
            if (p_strProductName.Contains("Word")) WindowsIconPath = @"/PrinoVex Word Recovery;component/logo-64.ico";
            else if (p_strProductName.Contains("Excel")) WindowsIconPath = @"/PrinoVex Excel Recovery;component/logo-64.ico";
            else if (p_strProductName.Contains("PowerPoint")) WindowsIconPath = @"/PrinoVex Powerpoint Recovery;component/logo-64.ico";
        }

        /// <summary>
        /// User defined method which raises the Property changed event
        /// </summary>
        /// <param name="p_strPropertyName"></param>
        private void OnPropertyChanged(string p_strPropertyName)
        {
            // PropertyChanged is null while nothing is subscribed, for example during the
            // constructor.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p_strPropertyName));
            }
        }
        #endregion
    }
}
