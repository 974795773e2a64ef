/*
 * Chooses an Office reader for a file path from the configured reader mode, returning a Word,
 * Excel or PowerPoint repair object built on that path.
 */
using Microsoft.Win32.SafeHandles;
using PrinoVex.OfficeFactory;
using PrinoVex.Office;
using PrinoVex.Office.IOffice;
using PrinoVex.Office.Excel;
using PrinoVex.Office.Word;
using PrinoVex.Office.Powerpoint;
using PrinoVex.Office.ConfigurationSettings;

namespace PrinoVex.Office.Factory
{
    public class OfficeReaderFactory : IOfficeFactory
    {
        public override IOfficeReader CreateInstance(string p_strFilePath)
        {
            // The mode is refreshed here before the switch reads it.
            Configuration.SetReaderMode();
            switch (Configuration.READER_MODE)
            {
                case ReaderModeEnum.ReaderMode.MSWord:
                    return new WordRepair(p_strFilePath);
                case ReaderModeEnum.ReaderMode.MSExcel:
                    return new ExcelRepair(p_strFilePath);
                case ReaderModeEnum.ReaderMode.MSPowerpoint:
                    return new PowerpointRepair(p_strFilePath);
                // The general Office mode falls back to the Word reader.
                case ReaderModeEnum.ReaderMode.MSOffice:
                    return new WordRepair(p_strFilePath);
                // Any unmatched mode yields null, so callers must check the result.
                default:
                    return null;
            }
        }
    }
}
