/*
 * Checks that OfficeReaderFactory picks its reader from the ProductName setting, as
 * Configuration.SetReaderMode matches it, and not from the file's extension.
 */
using System;
using PrinoVex.Office.Excel;
using PrinoVex.Office.Factory;
using PrinoVex.Office.IOffice;
using PrinoVex.Office.Powerpoint;
using PrinoVex.Office.Word;
using Xunit;

namespace OfficeRecovery.Tests
{
    /// <summary>
    /// The factory gives the reader of the configured product.
    /// </summary>
    public class OfficeReaderFactoryTests
    {
        /// <summary>
        /// Word is matched before Excel, so "Excel to Word" expects WordRepair. An Office name also
        /// expects WordRepair, and a name with no match or a removed setting expects null.
        /// </summary>
        [Theory]
        [InlineData("Sample Word Recovery", typeof(WordRepair))]
        [InlineData("Sample DOCX Recovery", typeof(WordRepair))]
        [InlineData("Sample Excel Recovery", typeof(ExcelRepair))]
        [InlineData("Sample XLSX Recovery", typeof(ExcelRepair))]
        [InlineData("Sample PowerPoint Recovery", typeof(PowerpointRepair))]
        [InlineData("Sample PPTX Recovery", typeof(PowerpointRepair))]
        [InlineData("Sample Excel to Word Recovery", typeof(WordRepair))]
        [InlineData("Sample Office Recovery", typeof(WordRepair))]
        [InlineData("Sample Recovery", null)]
        [InlineData(null, null)]
        public void CreateInstance_GivesTheReaderOfTheConfiguredProduct(string p_strProductName, Type p_expectedReader)
        {
            TestSettings.SetProductName(p_strProductName);

            // The .docx path is the same in every case, so only the setting decides the reader
            // type.
            IOfficeReader l_reader = new OfficeReaderFactory().CreateInstance("report.docx");

            // The null-conditional lets a null reader compare equal to an expected null type.
            Assert.Equal(p_expectedReader, l_reader?.GetType());
        }

        [Fact]
        public void CreateInstance_FollowsASettingChangedBetweenCalls()
        {
            // One factory serves both calls, so this case fails if the mode is fixed when the
            // factory is built instead of being read on each call.
            OfficeReaderFactory l_factory = new OfficeReaderFactory();

            TestSettings.SetProductName("Sample Excel Recovery");
            IOfficeReader l_first = l_factory.CreateInstance("book.xlsx");
            TestSettings.SetProductName("Sample PowerPoint Recovery");
            IOfficeReader l_second = l_factory.CreateInstance("book.xlsx");

            Assert.IsType<ExcelRepair>(l_first);
            Assert.IsType<PowerpointRepair>(l_second);
        }
    }
}
