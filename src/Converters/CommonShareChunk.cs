/*
 * Holds header fields for product, unit, timing, trigger and frequency settings as raw codes, and
 * renders each as text for output. Most trigger methods first switch on TriggerMode and then on
 * TriggerSource. A field therefore gets a real value only under the mode and source that use it;
 * otherwise its raw number goes to GetValues.getInvalid. The date-format and decimal-delimiter
 * settings are read at call time. The wave trigger level also needs the caller's channel range,
 * volts-per-bit and culture. The two ToValue methods return int.MinValue for codes they do not
 * know.
 */
#region using

using System;
using System.Xml.Serialization;
using System.Globalization;
using SA_A1_FileConverter.Converters.Util;
using SA_A1_FileConverter.Properties;

#endregion

namespace SA_A1_FileConverter.Converters
{
    public class CommonShareChunk
    {
        #region [ Public ] =================================================================
        public byte[] ChunkID;               // Address : 0 - 3
        public uint ChunkSize;               // Address : 4 - 7

        public byte[] ProductType;            // Address : 8 -11
        public short RepeatSerialNumber;      // Address : 12-13
        public ushort FileSerialNumber;       // Address : 14-15
        public long StartTime;               // Address : 16-23
        public long ActualRecordTime;        // Address : 24-31

        public short UnitEquppedChannels;         // Address : 32-33
        public short TotalEnabledChannels;        // Address : 34-35
        public ushort EditFlag;               // Address : 36-37
        public short UnitID;                     // Address : 38-39
        public byte[] UnitName;               // Address : 40-43
        public byte[] UnitType;               // Address : 44-47
        public byte[] UnitSerialNumber;       // Address : 48-51
        public byte[] UnitCPUver;             // Address : 52-55

        public byte[] UnitDSPver;              // Address : 56-59
        public byte[] UnitCPLDver;             // Address : 60-63
        public byte[] UnitSubMiconVer;        // Address : 64-67
        /// <summary>
        /// TriggerMode gates nearly every trigger text method below: 0 is treated as free run, 1 as
        /// single and 2 as repeat.
        /// </summary>
        public short TriggerMode;             // Address : 68-69
        public short TriggerSource;           // Address : 70-71
        public short TriggerChannel;          // Address : 72-73
        public int TriggerLevelWave;         // Address : 74-77
        public short TriggerLevelLp;          // Address : 78-79

        public int TriggerLevelTacho;        // Address : 80-83
        public short TriggerSlope;            // Address : 84-85
        public long TriggerStartDateTime;    // Address : 86-93
        public long TriggerStopDateTime;     // Address : 94-101
        public int TriggerInterval;          // Address : 102-105
        public short MeasreFreqRange;         // Address : 106-107
        public short MeasureFreqRatio;       // Address : 108-109

        public short TachoCodecMode;         // Address : 110-111
        public short SynchronousMode;       // Address : 112-113
        public short TriggerVibrationType;   // Address : 114-115
        public double TriggerVibrationValue; // Address : 116-123
        public short DataType;               // Address : 124-125
        public byte[] Reserved;               // Address : 126-389

        #endregion
        #region [ method ] =================================================================
        /// <summary>
        /// Builds the format from the date-format setting, a fixed 24-hour time part, and the
        /// delimiter setting before a single "f", so the result shows tenths of a second. For a
        /// date setting D and delimiter ",", the pattern is "D HH:mm:ss,f". No format provider is
        /// passed, so the current culture applies.
        /// </summary>
        public string StartTimeToString()
        {
            return GetValues.getDateTime(StartTime).ToString(
                Settings.Default.OutputSetting_OutputFileDate + " HH:mm:ss" + Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter + "f");
        }
        /// <summary>
        /// 0 gives No, 1 gives Yes, and any other value gives the error default.
        /// </summary>
        public string EditFlagToString()
        {
            string str = "";
            switch (this.EditFlag)
            {
                case 0x00:
                    str = "No";
                    break;
                case 0x01:
                    str = "Yes";
                    break;
                default:
                    str = GetValues.errDefault();
                    break;
            }

            return str;
        }
        /// <summary>
        /// UnitName and UnitType bytes become text through GetValues.getChar. unitDisplyString then
        /// trims the results.
        /// </summary>
        public string unitNameToString()
        {
            return GetValues.getChar(this.UnitName);    // Address : 40-43
        }
        public string unitTypeToString()
        {
            return GetValues.getChar(this.UnitType);     // Address : 44-47
        }
        /// <summary>
        /// Joins the trimmed unit type with UnitID padded to two digits. The trimmed unit name is
        /// added in brackets only when it is non-empty. For example, type "AB", UnitID 3 and name
        /// "X" give "AB-03 (X)", while a blank name gives just "AB-03". UnitID is a short, so a
        /// negative ID keeps its sign, as in "AB--03".
        /// </summary>
        public string unitDisplyString()
        {
            string chStrong = unitTypeToString().Trim() + "-" + UnitID.ToString("00");
            if (!string.IsNullOrEmpty(unitNameToString().Trim())) chStrong += " (" + unitNameToString().Trim() + ")";
            return chStrong;
        }
        /// <summary>
        /// 0 gives Free, 1 gives Single and 2 gives Repeat. The later methods use these same three
        /// codes to decide whether their field applies.
        /// </summary>
        public string triggerModeToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                case 0x00:
                    str = "Free";
                    break;
                case 0x01:
                    str = "Single";
                    break;
                case 0x02:
                    str = "Repeat";
                    break;
                default:
                    str = GetValues.errDefault();
                    break;
            }
            return str;
        }
        /// <summary>
        /// Shows the number only in Repeat mode (2). In Free, Single or an unknown mode the raw
        /// number goes to getInvalid, so the output depends on TriggerMode and not on the number
        /// itself.
        /// </summary>
        public string repeatSerialNumberToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                case 0:
                    str = GetValues.getInvalid(this.RepeatSerialNumber);
                    break;
                case 1:
                    str = GetValues.getInvalid(this.RepeatSerialNumber);
                    break;
                case 2:
                    str = this.RepeatSerialNumber.ToString();
                    break;
                default:
                    str = GetValues.getInvalid(this.RepeatSerialNumber);
                    break;
            }
            return str;
        }
        /// <summary>
        /// In Free mode (0) the source goes through getInvalid. Any other mode, unknown ones
        /// included, decodes the source code. The named sources are single-bit values (0x01, 0x02,
        /// 0x04, 0x08, 0x10, 0x40, 0x200, 0x400). A combination such as 0x03 matches no case and
        /// gives the error default, as 0x800 does.
        /// </summary>
        public string triggerSourceToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                case 0:
                    {
                        str = GetValues.getInvalid(this.TriggerSource);
                        break;
                    }
                default:
                    {
                        switch (this.TriggerSource)
                        {
                            case 0x01:
                                str = "Level";
                                break;
                            case 0x02:
                                str = "Level Gate";
                                break;
                            case 0x04:
                                str = "External";
                                break;
                            case 0x08:
                                str = "External Gate";
                                break;
                            case 0x10:
                                str = "Waveform Level";
                                break;
                            case 0x40:
                                str = "Tacho Pulse";
                                break;
                            case 0x200:
                                str = "Time";
                                break;
                            case 0x400:
                                str = "Vibration Magnitude";
                                break;
                            case 0x800:
                                str = GetValues.errDefault();
                                break;
                            default:
                                str = GetValues.errDefault();
                                break;
                        }
                        break;
                    }
            }
            return str;
        }
        /// <summary>
        /// Outside Free mode, the channel number is printed only for sources 0x01, 0x10 and 0x400.
        /// Sources 0x02, 0x04, 0x08, 0x40, 0x200 and 0x800 send it to getInvalid.
        /// </summary>
        public string triggerChannelToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                case 0:
                    str = GetValues.getInvalid(this.TriggerChannel);
                    break;
                default:
                    switch (this.TriggerSource)
                    {
                        case 0x01:
                        case 0x10:
                        case 0x400:
                            str = this.TriggerChannel.ToString();
                            break;
                        case 0x02:
                        case 0x04:
                        case 0x08:
                        case 0x40:
                        case 0x200:
                        case 0x800:
                            str = GetValues.getInvalid(this.TriggerChannel);
                            break;
                    }
                    break;
            }
            return str;
        }
        public string triggerLevelWaveToString(short ChannelInuptRange, double voltPerBit, CultureInfo cultureInfo)
        {
            string str = "";
            // Only Single or Repeat mode with source 0x10 yields a number. Every other mode or
            // source sends the raw level to getInvalid.
            switch (this.TriggerMode)
            {
                // Free Run
                case 0x00:
                    str = GetValues.getInvalid(this.TriggerLevelWave);
                    break;
                // Single or Repeat
                case 0x01:
                case 0x02:
                    switch (this.TriggerSource)
                    {
                        // Wave form Level
                        case 0x10:
                            double DBrg = 1.00;
                            // Scale factor taken from the caller's input-range code: 0x02 gives
                            // 100, 0x04 gives 10, 0x06 gives 1 and 0x08 gives 0.1. Any other code,
                            // such as 0x03 or 0x68, keeps the initial 1.0.
                            switch (ChannelInuptRange)
                            {
                                case 0x06:
                                    DBrg = 1.00;
                                    break;
                                case 0x02:
                                    DBrg = 100.00;
                                    break;
                                case 0x04:
                                    DBrg = 10.0;
                                    break;
                                case 0x08:
                                    DBrg = 0.10;
                                    break;
                            }
                            // The level times voltPerBit is divided by 2^(32-24) = 256 and then by
                            // the square root of two, scaled by DBrg, and rounded to four
                            // decimals. Example: level 256, voltPerBit 1.0 and range 0x06 give
                            // 256/256 = 1, then 1/1.4142 = 0.7071, times 1 = 0.7071.
                            double bility = 24.0;
                            double voltage = Math.Round((double)this.TriggerLevelWave * voltPerBit
                                / (Math.Pow(2.0, (32.0 - bility))) / Math.Sqrt(2) * DBrg, 4);

                            // The percent format multiplies by 100, so 0.7071 prints as "+70.7 %".
                            // Positive values get an explicit plus sign, and negative ones carry
                            // their own minus, so -0.5 prints as "-50.0 %". Zero prints as "00.0
                            // %" with no sign. The culture argument supplies the decimal separator
                            // and percent symbol.
                            if (voltage < 0) str = voltage.ToString("00.0 %", cultureInfo);
                            else if (voltage == 0) str = voltage.ToString("00.0 %", cultureInfo);
                            else str = voltage.ToString("+00.0 %", cultureInfo);

                            // Unlike the channel labels, "." is replaced with the configured
                            // delimiter itself. If the culture already produced a non-dot
                            // separator, there is nothing to replace.
                            if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                str = str.Replace(".", Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter);
                            break;
                        case 0x00:
                        case 0x01:
                        case 0x02:
                        case 0x04:
                        case 0x08:
                        case 0x40:
                        case 0x200:
                        case 0x400:
                        case 0x800:
                        default:
                            str = GetValues.getInvalid(this.TriggerLevelWave);
                            break;
                    }
                    break;
                default:
                    str = GetValues.getInvalid(this.TriggerLevelWave);
                    break;
            }
            return str;
        }
        /// <summary>
        /// The level is shown in dB only for sources 0x01 and 0x02 in Single or Repeat mode. For
        /// example, 60 gives "60 dB". Every other case goes to getInvalid.
        /// </summary>
        public string triggerLevelLpToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                // Free Run
                case 0x00:
                    str = GetValues.getInvalid(this.TriggerLevelLp);
                    break;
                // Single or Repeat
                case 0x01:
                case 0x02:
                    switch (this.TriggerSource)
                    {
                        // Weight Level
                        case 0x01:
                        case 0x02:
                            str = this.TriggerLevelLp.ToString() + " dB";
                            break;
                        default:
                            str = GetValues.getInvalid(this.TriggerLevelLp);
                            break;
                    }
                    break;
                default:
                    str = GetValues.getInvalid(this.TriggerLevelLp);
                    break;
            }
            return str;
        }
        /// <summary>
        /// Shows the level with " rpm" only for source 0x40 in Single or Repeat mode; otherwise
        /// getInvalid.
        /// </summary>
        public string triggerLevelTachoToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                // Free Run
                case 0x00:
                    str = GetValues.getInvalid(this.TriggerLevelTacho);
                    break;
                // Single or Repeat
                case 0x01:
                case 0x02:
                    switch (this.TriggerSource)
                    {
                        // Tacho
                        case 0x40:
                            str = this.TriggerLevelTacho.ToString() + " rpm";
                            break;
                        default:
                            str = GetValues.getInvalid(this.TriggerLevelTacho);
                            break;
                    }
                    break;
                default:
                    str = GetValues.getInvalid(this.TriggerLevelTacho);
                    break;
            }
            return str;
        }
        /// <summary>
        /// The slope applies to sources 0x01, 0x02, 0x10, 0x40 and 0x400. For those, 0 gives "+", 1
        /// gives "-" and 0x0A gives "+-". Any other slope code there gives the error default, not
        /// getInvalid.
        /// </summary>
        public string triggerSlopeToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                // Free Run
                case 0x00:
                    str = GetValues.getInvalid(this.TriggerSlope);
                    break;
                // Single or Repeat
                case 0x01:
                case 0x02:
                    switch (this.TriggerSource)
                    {
                        // Weight, Waveform, Tacho or Vib Magnitude
                        case 0x01:
                        case 0x02:
                        case 0x10:
                        case 0x40:
                        case 0x400:
                            switch (this.TriggerSlope)
                            {
                                case 0x00:
                                    str = "+";
                                    break;
                                case 0x01:
                                    str = "-";
                                    break;
                                case 0x0A: // Vib Magnitude only
                                    str = "+-";
                                    break;
                                default:
                                    str = GetValues.errDefault();
                                    break;
                            }
                            break;
                        default:
                            str = GetValues.getInvalid(this.TriggerSlope);
                            break;
                    }
                    break;
                default:
                    str = GetValues.getInvalid(this.TriggerSlope);
                    break;
            }
            return str;
        }
        /// <summary>
        /// The time is decoded only for source 0x200 in Single or Repeat mode. It is formatted with
        /// the date-format setting plus a 24-hour time with no fraction, unlike StartTimeToString.
        /// </summary>
        public string triggerStartDateTimeToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                // Free Run
                case 0x00:
                    str = GetValues.getInvalid(this.TriggerStartDateTime);
                    break;
                // Single or Repeat
                case 0x01:
                case 0x02:
                    switch (this.TriggerSource)
                    {
                        // Time
                        case 0x200:
                            str = GetValues.getDateTime(this.TriggerStartDateTime).ToString(Settings.Default.OutputSetting_OutputFileDate + " HH:mm:ss");
                            break;
                        default:
                            str = GetValues.getInvalid(this.TriggerStartDateTime);
                            break;
                    }
                    break;
                default:
                    str = GetValues.getInvalid(this.TriggerStartDateTime);
                    break;
            }
            return str;
        }
        /// <summary>
        /// Follows the same mode and source rule and format as triggerStartDateTimeToString,
        /// applied to TriggerStopDateTime.
        /// </summary>
        public string triggerStopDateTimeToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                // Free Run
                case 0x00:
                    str = GetValues.getInvalid(this.TriggerStopDateTime);
                    break;
                // Single or Repeat
                case 0x01:
                case 0x02:
                    switch (this.TriggerSource)
                    {
                        // Time
                        case 0x200:
                            str = GetValues.getDateTime(this.TriggerStopDateTime).ToString(Settings.Default.OutputSetting_OutputFileDate + " HH:mm:ss");
                            break;
                        default:
                            str = GetValues.getInvalid(this.TriggerStopDateTime);
                            break;
                    }
                    break;
                default:
                    str = GetValues.getInvalid(this.TriggerStopDateTime);
                    break;
            }
            return str;
        }
        /// <summary>
        /// The interval applies only in Repeat mode (2), not in Single, and only with source 0x200.
        /// It prints as whole seconds, so 60 gives "60 s".
        /// </summary>
        public string triggerIntervalToString()
        {
            string str = "";
            switch (this.TriggerMode)
            {
                // Free Run or Single
                case 0x00:
                case 0x01:
                    str = GetValues.getInvalid(this.TriggerInterval);
                    break;
                // Repeat
                case 0x02:
                    switch (this.TriggerSource)
                    {
                        // Time
                        case 0x200:
                            str = this.TriggerInterval.ToString() + " s";
                            break;
                        default:
                            str = GetValues.getInvalid(this.TriggerInterval);
                            break;
                    }
                    break;
                default:
                    str = GetValues.getInvalid(this.TriggerInterval);
                    break;
            }
            return str;
        }
        /// <summary>
        /// Codes 0x00-0x0C step through 10, 20 and 50 Hz in 1-2-5 steps up to 100 kHz.
        /// measreFreqRangeToValue uses the same code list, so the two switches must be changed
        /// together.
        /// </summary>
        public string measreFreqRangeToString()
        {
            string str = "";
            switch (this.MeasreFreqRange)
            {
                case 0x00:
                    str = "10 Hz";
                    break;
                case 0x01:
                    str = "20 Hz";
                    break;
                case 0x02:
                    str = "50 Hz";
                    break;
                case 0x03:
                    str = "100 Hz";
                    break;
                case 0x04:
                    str = "200 Hz";
                    break;
                case 0x05:
                    str = "500 Hz";
                    break;
                case 0x06:
                    str = "1 kHz";
                    break;
                case 0x07:
                    str = "2 kHz";
                    break;
                case 0x08:
                    str = "5 kHz";
                    break;
                case 0x09:
                    str = "10 kHz";
                    break;
                case 0x0A:
                    str = "20 kHz";
                    break;
                case 0x0B:
                    str = "50 kHz";
                    break;
                case 0x0C:
                    str = "100 kHz";
                    break;
                default:
                    str = GetValues.errDefault();
                    break;
            }

            return str;
        }
        /// <summary>
        /// Returns hertz for the same codes, so 0x06 gives 1000. An unknown code returns
        /// int.MinValue (-2147483648) as a double, so callers must check for it before dividing or
        /// scaling by the result.
        /// </summary>
        public double measreFreqRangeToValue()
        {
            double value = 0;
            switch (this.MeasreFreqRange)
            {
                case 0x00:
                    value = 10;
                    break;
                case 0x01:
                    value = 20;
                    break;
                case 0x02:
                    value = 50;
                    break;
                case 0x03:
                    value = 100;
                    break;
                case 0x04:
                    value = 200;
                    break;
                case 0x05:
                    value = 500;
                    break;
                case 0x06:
                    value = 1000;
                    break;
                case 0x07:
                    value = 2000;
                    break;
                case 0x08:
                    value = 5000;
                    break;
                case 0x09:
                    value = 10000;
                    break;
                case 0x0A:
                    value = 20000;
                    break;
                case 0x0B:
                    value = 50000;
                    break;
                case 0x0C:
                    value = 100000;
                    break;
                default:
                    value = int.MinValue;
                    break;
            }

            return value;
        }
        /// <summary>
        /// The labels 2.40 and 2.56 get "," instead of "." when the delimiter setting is not ".",
        /// giving for example "2,56".
        /// </summary>
        public string measureFreqRatioToString()
        {
            string str = "";
            switch (this.MeasureFreqRatio)
            {
                case 0x00:
                    str = "2.40";
                    break;
                case 0x01:
                    str = "2.56";
                    break;
                default:
                    str = GetValues.errDefault();
                    break;
            }
            if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                str = str.Replace(".", ",");

            return str;
        }
        /// <summary>
        /// Follows the same sentinel rule as the range value: any code other than 0 or 1 returns
        /// int.MinValue.
        /// </summary>
        public double measureFreqRatioToValue()
        {
            double value = 0;
            switch (this.MeasureFreqRatio)
            {
                case 0x00:
                    value = 2.40;
                    break;
                case 0x01:
                    value = 2.56;
                    break;
                default:
                    value = int.MinValue;
                    break;
            }

            return value;
        }

        /// <summary>
        /// 0 gives OFF, 1 gives the extra DC input label and 2 gives the tacho pulse label. Any
        /// other value gives the error default.
        /// </summary>
        public string TachoCodecModeToString()
        {
            string str = "";
            switch (this.TachoCodecMode)
            {
                case 0x00:
                    str = "OFF";
                    break;
                case 0x01:
                    str = "Extra DC Input";
                    break;
                case 0x02:
                    str = "Tacho Pulse Input";
                    break;
                default:
                    str = GetValues.errDefault();
                    break;
            }

            return str;
        }
        /// <summary>
        /// Unlike most mappings here, an unknown synchronous-mode code goes to getInvalid rather
        /// than to the error default.
        /// </summary>
        public string SynchronousModeToString()
        {
            string str = "";
            switch (this.SynchronousMode)
            {
                case 0x00:
                    str = "Master";
                    break;
                case 0x01:
                    str = "Slave";
                    break;
                default:
                    str = GetValues.getInvalid(this.SynchronousMode);
                    break;
            }

            return str;
        }
        #endregion
    }
}
