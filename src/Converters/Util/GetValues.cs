/*
 * Turns raw values read from files into output values and text. Byte fields are cut at the first
 * NUL, millisecond counts become dates from 1970-01-01, and a type's minimum becomes an empty
 * cell. Codes become labels, and doubles become text using the stored decimal separator, which is
 * read again on each call.
 */
using System;
using System.Globalization;
using System.Text;
using SA_A1_FileConverter.Properties;

namespace SA_A1_FileConverter.Converters.Util
{
    /// <summary>
    /// 読み込んだバイナリ値を出力用の値・文字列に変換する
    /// </summary>
    public static class GetValues
    {
        /// <summary>
        /// 日時の基準 (ファイルの日時は基準からのミリ秒)
        /// </summary>
        private static readonly DateTime Origin = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// 固定長 ASCII 文字列 (最初の NUL まで)
        /// </summary>
        public static string getChar(byte[] value)
        {
            return Encoding.ASCII.GetString(value, 0, TextLength(value));
        }

        /// <summary>
        /// 固定長 UTF-8 文字列 (最初の NUL まで)
        /// </summary>
        public static string getString(byte[] value)
        {
            return Encoding.UTF8.GetString(value, 0, TextLength(value));
        }

        /// <summary>
        /// Counts the bytes before the first zero byte, or the whole array if there is none. For
        /// {0x41, 0x42, 0x00, 0x43} it returns 2, so getChar gives "AB"; an empty array gives an
        /// empty string.
        /// </summary>
        private static int TextLength(byte[] value)
        {
            int length = Array.IndexOf(value, (byte)0);
            return length < 0 ? value.Length : length;
        }

        public static bool getBool(short value)
        {
            return value != 0;
        }

        /// <summary>
        /// バージョン (1 バイトずつ "." 区切り)
        /// </summary>
        public static string getVersion(byte[] value)
        {
            // Joins the byte values as decimal numbers, so {1, 2, 10} becomes "1.2.10".
            return string.Join(".", value);
        }

        public static DateTime getDateTime(long milliseconds)
        {
            // Negative counts give dates before the origin, and the result carries no time-zone
            // kind.
            return Origin.AddMilliseconds(milliseconds);
        }

        /// <summary>
        /// 無効値 (型の最小値) は空文字、それ以外は数値の文字列
        /// </summary>
        public static string getInvalid(short value)
        {
            // The minimum marks a missing value, so -32768 gives an empty cell while -32767 is
            // printed.
            return value == short.MinValue ? "" : value.ToString();
        }

        public static string getInvalid(int value)
        {
            return value == int.MinValue ? "" : value.ToString();
        }

        public static string getInvalid(long value)
        {
            return value == long.MinValue ? "" : value.ToString();
        }

        /// <summary>
        /// 未定義のコード値
        /// </summary>
        public static string errDefault()
        {
            return "Unknown";
        }

        public static string getFreqWeighting(short value)
        {
            switch (value)
            {
                case 0: return "OFF";
                case 1: return "A";
                case 2: return "C";
                case 3: return "Z";
                case 4: return "G";
                default: return errDefault();
            }
        }

        public static string getTimeWeighting(short value)
        {
            switch (value)
            {
                case 0: return "Fast";
                case 1: return "Slow";
                case 2: return "Impulse";
                case 3: return "10ms";
                // Any code other than 0 to 3 yields "Unknown".
                default: return errDefault();
            }
        }

        /// <summary>
        /// 小数 (小数点は出力設定の区切り文字)
        /// </summary>
        public static string GetDoubleData(double value)
        {
            // The invariant culture makes the point always "." before it is replaced. The output
            // has one to three decimals, so 5 gives "5.0" and 12.34567 gives "12.346", or "12,346"
            // with a "," separator.
            return Decimal(value.ToString("0.0##", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 指数表記 (小数点は出力設定の区切り文字)
        /// </summary>
        public static string GetExponent(double value)
        {
            // Uses one to seven decimals and a signed two-digit exponent, so 0.001 gives
            // "1.0E-03".
            return Decimal(value.ToString("0.0######E+00", CultureInfo.InvariantCulture));
        }

        private static string Decimal(string text)
        {
            // Every point is replaced; with the default "." the text comes back unchanged.
            return text.Replace(".", Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter);
        }

        public static int GetHResult(Exception exception)
        {
            return exception.HResult;
        }
    }
}
