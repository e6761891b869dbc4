/*
 * Checks the static formatting helpers in GetValues and CommonShareChunk. Some run under default
 * settings and some after the stored date format and decimal delimiter are changed, with settings
 * reset before and after.
 */
using System.Text;
using SA_A1_FileConverter.Converters;
using SA_A1_FileConverter.Converters.Util;
using SA_A1_FileConverter.Properties;
using Xunit;

namespace MeasurementFileConverter.Tests
{
    public class GetValuesTests
    {
        [Fact]
        public void InvalidMarkersGiveEmptyText()
        {
            // The minimum of each integer width prints as empty text; other values, including
            // negatives and zero, print as numbers.
            Assert.Equal("", GetValues.getInvalid(short.MinValue));
            Assert.Equal("", GetValues.getInvalid(int.MinValue));
            Assert.Equal("", GetValues.getInvalid(long.MinValue));
            Assert.Equal("-5", GetValues.getInvalid((short)-5));
            Assert.Equal("0", GetValues.getInvalid(0));
            // An unmatched weighting code prints Unknown.
            Assert.Equal("Unknown", GetValues.getFreqWeighting(9));
            Assert.Equal("A", GetValues.getFreqWeighting(1));
        }

        [Fact]
        public void DatesFollowTheOutputFormatAndDelimiter()
        {
            Program.ResetSettings();
            // Adding 300 to the builder's start time shows up as .3 in the text.
            CommonShareChunk chunk = new CommonShareChunk { StartTime = BinFile.StartTime + 300 };
            Assert.Equal("2022/11/12 14:13:59.3", chunk.StartTimeToString());
            Assert.Equal("1.0E-06", GetValues.GetExponent(1e-6));
            Assert.Equal("90.5", GetValues.GetDoubleData(90.5));

            // Day-first dates and comma decimals apply to dates, exponents and plain doubles
            // alike.
            Settings.Default.OutputSetting_OutputFileDate = "dd/MM/yyyy";
            Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter = ",";
            Assert.Equal("12/11/2022 14:13:59,3", chunk.StartTimeToString());
            Assert.Equal("1,0E-06", GetValues.GetExponent(1e-6));
            Assert.Equal("90,5", GetValues.GetDoubleData(90.5));
            Program.ResetSettings();
        }

        [Fact]
        public void FixedWidthTextEndsAtTheFirstNul()
        {
            // Text ends at the first zero byte, so the A after it is dropped.
            Assert.Equal("RT", GetValues.getChar(new byte[] { 0x52, 0x54, 0, 0, 0x41, 0, 0, 0 }));
            // Trailing spaces are not stripped, hence the Trim.
            Assert.Equal("B4", GetValues.getChar(Encoding.ASCII.GetBytes("B4      ")).Trim());
            // Bytes are decoded as UTF-8, where 0xC2 0xB5 is µ.
            Assert.Equal("µm", GetValues.getString(new byte[] { 0xC2, 0xB5, 0x6D, 0, 0, 0, 0, 0 }));
            // The four bytes are joined with dots.
            Assert.Equal("1.2.3.4", GetValues.getVersion(new byte[] { 1, 2, 3, 4 }));
            Assert.True(GetValues.getBool(1));
            Assert.False(GetValues.getBool(0));
        }
    }
}
