/*
 * Holds one channel's settings as raw numeric codes and byte arrays, and turns them into display
 * text. Each ToString method switches on one field's code and returns a fixed label. Any code a
 * method does not list falls back to GetValues.errDefault(). The input-range text then follows the
 * output decimal-delimiter setting, the discontinuity flag depends on the caller's file type, and
 * the measurement unit is decoded by GetValues.getString. No method changes a field, so once the
 * fields are filled the methods can be called in any order.
 */
#region using

using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using SA_A1_FileConverter.Converters.Util;
using SA_A1_FileConverter.Properties;
#endregion

namespace SA_A1_FileConverter.Converters
{
    public class CommonChannelChunk
    {
        #region [ Public ] =================================================================
        public byte[] ChxName;			// Address : 0-7
        public short ChxNumber;			// Address : 8-9
        public short ChxEnabled;			// Address : 10-11
        public short ChxMeasureEnabled;	// Address : 12-13
        public short ChxSensorType;		// Address : 14-15
        public short ChxInputRange;		// Address : 16-17
        public short ChxCoupling;		// Address : 18-19
        public short ChxCCLD;		// Address : 20-21
        public short ChxInversion;			//	Address : 22-23
        public short ChxHPFcutoffFreq;	//	Address : 24-25
        public short ChxLPFcutoffFreq;	//	Address : 26-27
        /// <summary>
        /// Raw unit bytes, which become text only through ChxMeasurementUnitToString.
        /// </summary>
        public byte[] ChxMeasurementUnit;	//	Address : 28-43
        public double ChxValuePerBit;		//	Address : 44-51
        public double ChxValuePerVolt;	//	Address : 52-59
        public double ChxOffsetValue;		//	Address : 60-67
        public double ChxdBReference;		//	Address : 68-75
        public ushort ChxOverload;		// Address : 76-77
        public ushort ChxDiscontinuous;	// address : 78-79
        public byte[] Reserved;			//	Address : 80-199
        #endregion
        #region [ method ] =================================================================
        /// <summary>
        /// Maps the sensor-type code to a short label. Codes 0x00 to 0x06 form one run, followed by
        /// 0x14 and 0x15. Codes 0x07 to 0x13, and any other value, give the error default text.
        /// </summary>
        public string ChxSensorTypeToString()
        {
            string chSensorTypeString = "";
            switch (this.ChxSensorType)
            {
                case 0x00:
                    chSensorTypeString = "V";
                    break;
                case 0x01:
                    chSensorTypeString = "EU";
                    break;
                case 0x02:
                    chSensorTypeString = "MIC";
                    break;
                case 0x03:
                    chSensorTypeString = "PIC";
                    break;
                case 0x04:
                    chSensorTypeString = "SLM";
                    break;
                case 0x05:
                    chSensorTypeString = "VM";
                    break;
                case 0x06:
                    chSensorTypeString = "VLM";
                    break;
                case 0x14:
                    chSensorTypeString = "AC";
                    break;
                case 0x15:
                    chSensorTypeString = "DC";
                    break;
                default:
                    chSensorTypeString = GetValues.errDefault();
                    break;
            }

            return chSensorTypeString;
        }
        /// <summary>
        /// Maps the input-range code to a voltage-and-decibel label. The two runs 0x02-0x08 and
        /// 0x66-0x6C give the same seven labels in the same order, so both 0x04 and 0x68 give the
        /// 0.1 V text. Codes 0x00, 0x01, 0x09 to 0x65 and any other unlisted value give the error
        /// default.
        /// </summary>
        public string ChxInputRangeToString()
        {
            string chInputRangeString = "";
            // InputType V
            switch (this.ChxInputRange)
            {
                case 0x02:
                    chInputRangeString = "0.01 V (-40 dB)";
                    break;
                case 0x03:
                    chInputRangeString = "0.031623 V (-30 dB)";
                    break;
                case 0x04:
                    chInputRangeString = "0.1 V (-20 dB)";
                    break;
                case 0x05:
                    chInputRangeString = "0.316228 V (-10 dB)";
                    break;
                case 0x06:
                    chInputRangeString = "1 V (0 dB)";
                    break;
                case 0x07:
                    chInputRangeString = "3.162278 V (10 dB)";
                    break;
                case 0x08:
                    chInputRangeString = "10 V (20 dB)";
                    break;
                case 0x66:
                    chInputRangeString = "0.01 V (-40 dB)";
                    break;
                case 0x67:
                    chInputRangeString = "0.031623 V (-30 dB)";
                    break;
                case 0x68:
                    chInputRangeString = "0.1 V (-20 dB)";
                    break;
                case 0x69:
                    chInputRangeString = "0.316228 V (-10 dB)";
                    break;
                case 0x6A:
                    chInputRangeString = "1 V (0 dB)";
                    break;
                case 0x6B:
                    chInputRangeString = "3.162278 V (10 dB)";
                    break;
                case 0x6C:
                    chInputRangeString = "10 V (20 dB)";
                    break;
                default:
                    chInputRangeString = GetValues.errDefault();
                    break;
            }
            // When the delimiter setting is anything but ".", each "." becomes ",". For example,
            // "0.1 V (-20 dB)" turns into "0,1 V (-20 dB)". The error-default text also passes
            // through this replace.
            if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                chInputRangeString = chInputRangeString.Replace(".", ",");

            return chInputRangeString;
        }
        public string ChxCouplingToString()
        {
            string chCouplingString = "";
            switch (this.ChxCoupling)
            {
                case 0x00:
                    chCouplingString = "AC";
                    break;
                case 0x01:
                    chCouplingString = "DC";
                    break;
                default:
                    chCouplingString = GetValues.errDefault();
                    break;
            }

            return chCouplingString;
        }
        /// <summary>
        /// Maps the high-pass code. Both 0x00 and 0x01 read OFF, the fixed cut-offs step by 4
        /// (0x04, 0x08, 0x0C, 0x10), and 0x64 gives the user-filter label.
        /// </summary>
        public string ChxHPFcutoffFreqToString()
        {
            string chHPFcutoffFreqString = "";
            switch (this.ChxHPFcutoffFreq)
            {
                case 0x00:
                    chHPFcutoffFreqString = "OFF";
                    break;
                case 0x01:
                    chHPFcutoffFreqString = "OFF";
                    break;
                case 0x04:
                    chHPFcutoffFreqString = "1 Hz";
                    break;
                case 0x08:
                    chHPFcutoffFreqString = "5 Hz";
                    break;
                case 0x0C:
                    chHPFcutoffFreqString = "10 Hz";
                    break;
                case 0x10:
                    chHPFcutoffFreqString = "50 Hz";
                    break;
                case 0x64:
                    chHPFcutoffFreqString = "User Filter";
                    break;
                default:
                    chHPFcutoffFreqString = GetValues.errDefault();
                    break;
            }
            if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                chHPFcutoffFreqString = chHPFcutoffFreqString.Replace(".", ",");

            return chHPFcutoffFreqString;
        }
        /// <summary>
        /// Same scheme as the high-pass mapping, but with three fixed steps (0x04, 0x08, 0x0C) plus
        /// 0x64. Here only 0x00 reads OFF, and unlike the input-range text no delimiter replacement
        /// follows.
        /// </summary>
        public string ChxLPFcutoffFreqToString()
        {
            string chLPFcutoffFreqString = "";
            switch (this.ChxLPFcutoffFreq)
            {
                case 0x00:
                    chLPFcutoffFreqString = "OFF";
                    break;
                case 0x04:
                    chLPFcutoffFreqString = "200 Hz";
                    break;
                case 0x08:
                    chLPFcutoffFreqString = "1 kHz";
                    break;
                case 0x0C:
                    chLPFcutoffFreqString = "2 kHz";
                    break;
                case 0x64:
                    chLPFcutoffFreqString = "User Filter";
                    break;
                default:
                    chLPFcutoffFreqString = GetValues.errDefault();
                    break;
            }

            return chLPFcutoffFreqString;
        }
        /// <summary>
        /// ChxOverload is unsigned, so the code ranges over 0-65535. Only 0 and 1 are known, and
        /// they give upper-case FALSE or TRUE.
        /// </summary>
        public string ChxOverloadToString()
        {
            string chOverloadString = "";
            switch (this.ChxOverload)
            {
                case 0x00:
                    chOverloadString = "FALSE";
                    break;
                case 0x01:
                    chOverloadString = "TRUE";
                    break;
                default:
                    chOverloadString = GetValues.errDefault();
                    break;
            }

            return chOverloadString;
        }
        // Discontinuous data flag
        public string ChxDiscontinuousToString(string fileType)
        {
            string chDiscontinuousString = "";
            // The flag is decoded only when the file-type text contains "FT" anywhere, which is
            // when IndexOf returns 0 or more. For any other file type, the raw value goes to
            // GetValues.getInvalid instead. A null fileType throws at this call. The labels here
            // are mixed-case True/False, unlike the overload flag.
            if (0 <= fileType.IndexOf("FT"))
            {
                switch (this.ChxDiscontinuous)
                {
                    case 0x00:
                        chDiscontinuousString = "False";
                        break;
                    case 0x01:
                        chDiscontinuousString = "True";
                        break;
                    default:
                        chDiscontinuousString = GetValues.errDefault();
                        break;
                }
            }
            else
            {
                chDiscontinuousString = GetValues.getInvalid(this.ChxDiscontinuous);
            }
            return chDiscontinuousString;
        }

        /// <summary>
        /// Decodes the unit byte array through GetValues.getString, the only byte-to-text decoding
        /// in this class. The result is not passed through any delimiter replacement.
        /// </summary>
        public string ChxMeasurementUnitToString()
        {
            return GetValues.getString(this.ChxMeasurementUnit);
        }
        #endregion
    }
}
