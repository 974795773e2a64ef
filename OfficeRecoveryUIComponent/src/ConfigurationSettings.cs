/*
 * Static settings shared across the app: mutable fields for the demo flag, cached product name,
 * colours and file filters, plus getters that read appSettings keys named in Strings. Each getter
 * logs an exception and returns what it has. A missing key gives null from the AppSettings
 * indexer, not the empty default. The selectors that take a product name match case-sensitive
 * substrings in a fixed order: Word/DOCX, then Excel/XLSX, then PowerPoint/PPTX. The first match
 * wins, so "Word to Excel" is treated as Word.
 */
using System;
using System.Linq;
using System.Configuration;
using OfficeRecoveryUIComponent.Resources;

namespace OfficeRecoveryUIComponent
{
    internal static class ConfigurationSettings
    {
        #region Field Member Declaration

        /// <summary>
        /// Starts true; GetLicenseType and GetLicenseTypeForViewer read it to choose their suffix.
        /// </summary>
        internal static Boolean m_boolIsDemoVersion = true;

        /// <summary>
        /// Filled in by App.OnStartup from GetProductName.
        /// </summary>
        internal static string m_strProductName = string.Empty;
        internal static string m_strMainThemeColor = string.Empty;
        /// <summary>
        /// Passed as the text colour to the startup dialog in App.
        /// </summary>
        internal static string m_strTextColor = "#FFFFFF";

        /// <summary>
        /// File-dialog filter in "description|pattern" form; GetFileExtensionFilter picks one of
        /// these three by product name.
        /// </summary>
        internal static string m_strFileExtensionFilter_Word = "Office Files|*.docx;";

        internal static string m_strFileExtensionFilter_Excel = "Office Files|*.xlsx;";

        internal static string m_strFileExtensionFilter_Powerpoint = "Office Files|*.pptx;";

        /// <summary>
        /// Bare wildcard patterns with no description part, unlike the dialog filters above.
        /// </summary>
        internal static string m_strFileSearchFilter_Excel = "*.xlsx";
        internal static string m_strFileSearchFilter_Word = "*.docx";
        internal static string m_strFileSearchFilter_Powerpoint = "*.pptx";

        #endregion

        #region GetProductName

        internal static string GetProductName()
        {
            string strProductName = string.Empty;
            try
            {
                strProductName = System.Configuration.ConfigurationManager.AppSettings[Strings.CONFIG_PRODUCT_NAME];
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
            return strProductName;
        }

        #endregion GetProductName

        #region GetProductVersion

        internal static string GetProductVersion()
        {
            string strProductVersion = string.Empty;
            try
            {
                strProductVersion = System.Configuration.ConfigurationManager.AppSettings[Strings.CONFIG_PRODUCT_VERSION];
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return strProductVersion;
        }
        #endregion


        #region GetProductVersionMajor

        internal static string GetProductVersionMajor()
        {
            string strProductVersionMajor = string.Empty;
            try
            {
                strProductVersionMajor = System.Configuration.ConfigurationManager.AppSettings[Strings.CONFIG_PRODUCT_VERSION_MAJOR];
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return strProductVersionMajor;
        }
        #endregion

        #region GetLicenseType

        /// <summary>
        /// Suffix text chosen only by m_boolIsDemoVersion.
        /// </summary>
        internal static string GetLicenseType()
        {
            if (m_boolIsDemoVersion)
                return "(Demo Version)";
            else
                return "(Full Version)";
        }
        #endregion

        /// <summary>
        /// Viewer products get a "- FREEWARE" suffix in demo mode and no suffix otherwise.
        /// </summary>
        internal static string GetLicenseTypeForViewer()
        {
            if (m_boolIsDemoVersion)
                return "- FREEWARE";
            else
                return string.Empty;
        }

        #region GetProductLink

        internal static string GetProductLink()
        {
            string strProductLink = string.Empty;
            try
            {
                strProductLink = System.Configuration.ConfigurationManager.AppSettings[Strings.CONFIG_PRODUCT_LINK];
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return strProductLink;
        }
        #endregion

        #region GetHelpLink

        internal static string GetHelpLink()
        {
            string strHelpLink = string.Empty;
            try
            {
                strHelpLink = System.Configuration.ConfigurationManager.AppSettings[Strings.CONFIG_HELP_LINK];
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return strHelpLink;
        }
        #endregion

        #region GetBuyLink

        internal static string GetBuyLink()
        {
            string strBuyLink = string.Empty;
            try
            {
                strBuyLink = System.Configuration.ConfigurationManager.AppSettings[Strings.CONFIG_BUY_LINK];
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return strBuyLink;
        }
        #endregion

        #region GetThemeColor

        /// <summary>
        /// Returns one of the three hex colours from Strings, or empty when nothing matches. For
        /// example, "Excel Viewer" gives "#176f40". A null name throws, and the catch passes that
        /// exception on to the caller unchanged.
        /// </summary>
        internal static string GetThemeColor(string p_ProductName)
        {
            try
            {
                if (p_ProductName.Contains("Word") || p_ProductName.Contains("DOCX"))
                    return Strings.WORD_THEME_COLOR_STRING;

                else if (p_ProductName.Contains("Excel") || p_ProductName.Contains("XLSX"))
                    return Strings.EXCEL_THEME_COLOR_STRING;

                else if (p_ProductName.Contains("PowerPoint") || p_ProductName.Contains("PPTX"))
                    return Strings.POWERPOINT_THEME_COLOR_STRING;

                return string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetFileExtensionFilter

        /// <summary>
        /// Uses the same matching order as GetThemeColor. An unmatched name returns empty, and
        /// exceptions reach the caller.
        /// </summary>
        internal static string GetFileExtensionFilter(string p_ProductName)
        {
            try
            {
                if (p_ProductName.Contains("Word") || p_ProductName.Contains("DOCX"))
                    return m_strFileExtensionFilter_Word;

                else if (p_ProductName.Contains("Excel") || p_ProductName.Contains("XLSX"))
                    return m_strFileExtensionFilter_Excel;

                else if (p_ProductName.Contains("PowerPoint") || p_ProductName.Contains("PPTX"))
                    return m_strFileExtensionFilter_Powerpoint;

                return string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region CheckForOffice
        /// <summary>
        /// Type.GetTypeFromProgID returns null when the COM ProgID is not registered, so a non-null
        /// type means that Office application is installed. An unmatched product name leaves the
        /// type null and gives false, and exceptions are logged and also give false.
        /// </summary>
        internal static bool CheckForOfficeInstallation(string p_ProductName)
        {
            bool blnReturn = false;
            Type officeType = null;
            try
            {
                if (p_ProductName.Contains("Word") || p_ProductName.Contains("DOCX"))
                {
                    officeType = Type.GetTypeFromProgID("Word.Application");
                }
                else if (p_ProductName.Contains("Excel") || p_ProductName.Contains("XLSX"))
                {
                    officeType = Type.GetTypeFromProgID("Excel.Application");
                }
                else if (p_ProductName.Contains("PowerPoint") || p_ProductName.Contains("PPTX"))
                {
                    officeType = Type.GetTypeFromProgID("PowerPoint.Application");
                }

                if (officeType != null)
                    blnReturn = true;
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return blnReturn;

        }
        #endregion

        #region CheckIfProductIsAViewer

        /// <summary>
        /// The case-sensitive substring test means "Viewer Pro" counts as a viewer too. If the
        /// product name is missing, the exception is logged and false is returned.
        /// </summary>
        internal static bool CheckIfProductIsAViewer()
        {
            bool blnReturn = false;

            try
            {
                string strProductName = GetProductName();
                if (strProductName.Contains(Strings.VIEWER))
                {
                    blnReturn = true;
                }
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return blnReturn;
        }

        #endregion
    }
}
