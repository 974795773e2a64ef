namespace PrinoVex.Office.ConfigurationSettings
{
    /// <summary>
    /// Holds the reader mode of the configured product.
    /// </summary>
    public static class Configuration
    {
        #region Member Variables
        /// <summary>
        /// appSettings key of the product name, the same key that the UI component reads.
        /// </summary>
        private const string m_strProductNameKey = "ProductName";

        /// <summary>
        /// The mode set by the last call to SetReaderMode.
        /// </summary>
        public static ReaderModeEnum.ReaderMode READER_MODE = ReaderModeEnum.ReaderMode.None;
        #endregion

        #region SetReaderMode
        /// <summary>
        /// Reads the product name from the application configuration on each call and matches it
        /// by case-sensitive substring: "Word" or "DOCX" first, then "Excel" or "XLSX", then
        /// "PowerPoint" or "PPTX", else "Office". A missing setting or no match gives None.
        /// </summary>
        public static void SetReaderMode()
        {
            string l_strProductName = System.Configuration.ConfigurationManager.AppSettings[m_strProductNameKey] ?? string.Empty;

            if (l_strProductName.Contains("Word") || l_strProductName.Contains("DOCX"))
                READER_MODE = ReaderModeEnum.ReaderMode.MSWord;
            else if (l_strProductName.Contains("Excel") || l_strProductName.Contains("XLSX"))
                READER_MODE = ReaderModeEnum.ReaderMode.MSExcel;
            else if (l_strProductName.Contains("PowerPoint") || l_strProductName.Contains("PPTX"))
                READER_MODE = ReaderModeEnum.ReaderMode.MSPowerpoint;
            else if (l_strProductName.Contains("Office"))
                READER_MODE = ReaderModeEnum.ReaderMode.MSOffice;
            else
                READER_MODE = ReaderModeEnum.ReaderMode.None;
        }
        #endregion
    }
}
