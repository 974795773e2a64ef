using PrinoVex.Office.IOffice;

namespace PrinoVex.Office.Excel
{
    /// <summary>
    /// The repair reader for Excel (xlsx) files, created by OfficeReaderFactory.
    /// </summary>
    public class ExcelRepair : IOfficeReader
    {
        #region Member Variables
        // Holds the path of the file to repair
        private readonly string m_strFilePath;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the path of the file to repair.
        /// </summary>
        /// <param name="p_strFilePath">the path of the file to repair.</param>
        public ExcelRepair(string p_strFilePath)
        {
            m_strFilePath = p_strFilePath;
        }
        #endregion
    }
}
