namespace PrinoVex.Office.ConfigurationSettings
{
    /// <summary>
    /// Holds the reader modes that OfficeReaderFactory chooses a reader by.
    /// </summary>
    public static class ReaderModeEnum
    {
        #region ReaderMode
        /// <summary>
        /// None is the mode of a product name that matches no other, for which no reader is made.
        /// </summary>
        public enum ReaderMode
        {
            None,
            MSWord,
            MSExcel,
            MSPowerpoint,
            MSOffice
        }
        #endregion
    }
}
