// Stand-in for the maker's UI library, which no registry serves: only what the program calls.
using System;
using System.Windows;
using UIFrameworkUtils.Customizations;

namespace UIFrameworkUtils.Views
{
    /// <summary>
    /// Shows the program's messages as modal message boxes.
    /// </summary>
    public static class DialogBox
    {
        #region ShowAlert
        /// <summary>
        /// Shows the message with the buttons of p_params.Mode and the icon of p_params.Level, and
        /// waits for the answer. The colours are not used: a message box takes the system's.
        /// </summary>
        /// <param name="p_strMessage">the message.</param>
        /// <param name="p_params">the buttons and the icon.</param>
        /// <param name="p_strThemeColor">the product's theme colour.</param>
        /// <param name="p_strTextColor">the text colour.</param>
        /// <param name="p_strTitle">the title of the box.</param>
        /// <param name="p_strDetail">a line shown below the message when not empty.</param>
        /// <returns>true when the user answers Yes or OK, false for No.</returns>
        public static bool ShowAlert(string p_strMessage, DialogBoxParams p_params, string p_strThemeColor, string p_strTextColor, string p_strTitle, string p_strDetail = "")
        {
            string l_strMessage = string.IsNullOrEmpty(p_strDetail) ? p_strMessage : p_strMessage + Environment.NewLine + Environment.NewLine + p_strDetail;
            MessageBoxButton l_buttons = p_params.Mode == DialogBoxType.YesNo ? MessageBoxButton.YesNo : MessageBoxButton.OK;
            MessageBoxImage l_image = p_params.Level == DialogBoxLevel.Warning ? MessageBoxImage.Warning : MessageBoxImage.Information;

            MessageBoxResult l_result = MessageBox.Show(l_strMessage, p_strTitle, l_buttons, l_image);
            return l_result == MessageBoxResult.Yes || l_result == MessageBoxResult.OK;
        }
        #endregion
    }
}
