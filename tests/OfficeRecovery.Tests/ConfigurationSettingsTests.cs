/*
 * Checks how the UI component's ConfigurationSettings turns the configured product name into a
 * theme colour, a file filter and the viewer flag, against settings written through TestSettings.
 * Each case first sets the name and reads it back through GetProductName, so a failure shows
 * whether the read or the mapping differs.
 */
using OfficeRecoveryUIComponent;
using Xunit;

namespace OfficeRecovery.Tests
{
    /// <summary>
    /// The settings rules of the UI component.
    /// </summary>
    public class ConfigurationSettingsTests
    {
        /// <summary>
        /// A name with two product words takes the first in the order Word, Excel, PowerPoint:
        /// "Excel to Word" expects the Word colour and the .docx filter. An Office name expects an
        /// empty colour and an empty filter.
        /// </summary>
        [Theory]
        [InlineData("Sample Word Recovery", "#2B5690", "Office Files|*.docx;")]
        [InlineData("Sample DOCX Recovery", "#2B5690", "Office Files|*.docx;")]
        [InlineData("Sample Excel Recovery", "#176f40", "Office Files|*.xlsx;")]
        [InlineData("Sample XLSX Recovery", "#176f40", "Office Files|*.xlsx;")]
        [InlineData("Sample PowerPoint Recovery", "#cb4a32", "Office Files|*.pptx;")]
        [InlineData("Sample PPTX Recovery", "#cb4a32", "Office Files|*.pptx;")]
        [InlineData("Sample Excel to Word Recovery", "#2B5690", "Office Files|*.docx;")]
        [InlineData("Sample PowerPoint to Excel Recovery", "#176f40", "Office Files|*.xlsx;")]
        [InlineData("Sample Office Recovery", "", "")]
        public void ProductName_FromConfigChoosesThemeColorAndFilter(string p_strProductName, string p_strThemeColor, string p_strFilter)
        {
            TestSettings.SetProductName(p_strProductName);

            string l_strProductName = ConfigurationSettings.GetProductName();

            Assert.Equal(p_strProductName, l_strProductName);
            Assert.Equal(p_strThemeColor, ConfigurationSettings.GetThemeColor(l_strProductName));
            Assert.Equal(p_strFilter, ConfigurationSettings.GetFileExtensionFilter(l_strProductName));
        }

        /// <summary>
        /// Null removes the setting, and that case expects false rather than an exception.
        /// </summary>
        [Theory]
        [InlineData("Sample Word Viewer", true)]
        [InlineData("Sample Word Recovery", false)]
        [InlineData(null, false)]
        public void CheckIfProductIsAViewer_MatchesViewerInTheConfiguredName(string p_strProductName, bool p_boolIsViewer)
        {
            TestSettings.SetProductName(p_strProductName);

            Assert.Equal(p_boolIsViewer, ConfigurationSettings.CheckIfProductIsAViewer());
        }
    }
}
