using PrinoVex.Office.IOffice;

namespace PrinoVex.Office.Powerpoint
{
    /// <summary>
    /// The repair reader for PowerPoint (pptx) files, created by OfficeReaderFactory.
    /// </summary>
    public class PowerpointRepair : IOfficeReader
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
        public PowerpointRepair(string p_strFilePath)
        {
            m_strFilePath = p_strFilePath;
        }
        #endregion
    }
}
