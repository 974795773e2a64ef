/*
 * Holds shared text for the app as static fields rather than constants, so any code can reassign
 * them at run time. The CONFIG_ values are the appSettings keys that ConfigurationSettings reads.
 * The rest are menu and label texts, dialog messages, theme colours and product-type markers.
 */
using System;

namespace OfficeRecoveryUIComponent
{
    class Strings
    {

        #region Constant Variable Declaration

        /// <summary>
        /// Keys looked up in ConfigurationManager.AppSettings. A key absent from App.config makes
        /// the matching getter return null.
        /// </summary>
        internal static string CONFIG_PRODUCT_NAME = "ProductName";
        internal static string CONFIG_PRODUCT_VERSION = "ProductVersion";
        internal static string CONFIG_PRODUCT_VERSION_MAJOR = "ProductVersionMajor";
        internal static string CONFIG_PRODUCT_LINK = "ProductLink";
        internal static string CONFIG_HELP_LINK = "HelpLink";
        internal static string CONFIG_BUY_LINK = "BuyLink";
        internal static string CONFIG_COMPANY_NAME = "CompanyName";

        internal static string LOGGER_NAME = "OFFICERECOVERY";
        internal static string FILE_MENU_TEXT = "File";
        internal static string HELP_MENU_TEXT = "Help";
        internal static string BUY_MENU_TEXT = "Buy";

        /// <summary>
        /// Holds "Buy", the same text as BUY_MENU_TEXT.
        /// </summary>
        internal static string HELP_LABEL = "Buy";
        internal static string UPGRADE_TO_PRO = "Upgrade to Pro";


        internal static string SEARCH_RECURSIVELY = "Search in subfolders";
        internal static string LABEL_PATH = "Path : ";
        internal static string SUBMIT_BUTTON = "Repair";
        internal static string CANCEL_BUTTON = "Cancel";
        internal static string FOLDER_DIALOG_TEXT = "Choose a folder to add all the valid files contained within it.";


        /// <summary>
        /// #RRGGBB colours returned by ConfigurationSettings.GetThemeColor for Word, Excel and
        /// PowerPoint products respectively.
        /// </summary>
        internal static string WORD_THEME_COLOR_STRING = "#2B5690";
        internal static string EXCEL_THEME_COLOR_STRING = "#176f40";
        internal static string POWERPOINT_THEME_COLOR_STRING = "#cb4a32";


        /// <summary>
        /// These three share one message, so the repair, save and close checks show identical text.
        /// </summary>
        internal static string NO_SELECT_REPAIR_ERROR = "Please select file(s) to proceed further.";
        internal static string NO_SELECT_SAVE_ERROR = "Please select file(s) to proceed further.";
        internal static string NO_SELECT_CLOSE_ERROR = "Please select file(s) to proceed further.";
        internal static string FILE_DUPLICATE_ADD = "Some of the selected file(s) is already added in the application. Duplicate file(s) will not be added.";
        internal static string SAVE_SUCCESSFUL = "File(s) Saved Successfully.";
        internal static string ACCESS_DENIED = "Access denied at destination. Please check permissions.";
        internal static string DEMO_LIMITATION = "This is Demo Version. Please purchase Full Version to use this feature.";
        internal static string DEMO_LIMITATION_VIEWER = "This is a freeware. Please upgrade to pro to use this feature.";
        internal static string EXIT_APPLICATION = "Are you sure you want to close the application?";
        internal static string PREVIEW_FAILURE = "File is highly corrupted. Preview not available.";
        /// <summary>
        /// Shown by App.IsInstanceAlreadyRunning in a Yes/No warning dialog.
        /// </summary>
        internal static string APP_ALREADY_RUNNING = "Another instance of the application is already running.";
        internal static string INSUFFICIENT_SPACE = "Please free up drive space and click YES to continue or NO to cancel export process";
        internal static string CONFIRM_CLOSE = "Are you sure you want to close the selected file(s)?";
        internal static string FILES_NOT_FOUND = "File(s) not found.";
        internal static string LICENSE_ACTIVATED = "License activated successfully.";
        internal static string REPAIR_SUCCESSFUL = "File(s) repaired successfully.";
        
        internal static string FILE_OPEN_ERROR = "Please make sure that file(s) is not opened in Microsoft Office or any other application.";
        /// <summary>
        /// Matched as a substring of the product name, so any name containing it, including
        /// VIEWER_PRO's "Viewer Pro", counts as a viewer in App.AreParametersCorrect and
        /// CheckIfProductIsAViewer.
        /// </summary>
        internal static string VIEWER = "Viewer";
        internal static string VIEWER_PRO = "Viewer Pro";
        #endregion
    }
}
