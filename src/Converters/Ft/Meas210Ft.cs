/*
 * Holds the decoded fields of an FFT settings chunk, a padding chunk and an FFT data chunk with
 * its three per-frame layouts, and turns their raw numeric codes into the text written to the
 * output. The formatting methods read the instance's own fields. The frequency methods also take a
 * resolution and a culture, and the frequency and overlap methods read the configured decimal
 * delimiter from application settings. Coded fields map known values to fixed labels and fall back
 * to "Error" for any unlisted value, so an unexpected code never throws. No method here reads
 * bytes, so the fields must be filled before any formatting method is called.
 */
using System;
using System.Globalization;
using SA_A1_FileConverter.Converters;

namespace SA_A1_FileConverter.Converters.Ft
{
    // FFTSettingsChunkの定義 Common
    //
    public class FftSettingsChunk
    {
        /// <summary>
        /// ChunkID and ChunkSize are the chunk header; no method in this class looks at them.
        /// </summary>
        public Byte[] ChunkID;
        public UInt32 ChunkSize;
        public Int32 AnalysisPoint;
        public short AverageMethod;
        public short AverageCount;
        public short CurrentAverageCount;
        /// <summary>
        /// Overlap is unsigned, so OverlapToPercentString compares its no-value marker as 65535,
        /// whereas the signed Poa fields compare against -1; changing either field's type means
        /// changing its comparison too.
        /// </summary>
        public UInt16 Overlap;
        /// <summary>
        /// TriggerPosition is signed; TriggerPositionToString adds an explicit plus sign only for
        /// values above zero.
        /// </summary>
        public short TriggerPosition;
        /// <summary>
        /// SeriesType decides whether DisplyChannelToString prints one channel or a source-response
        /// pair; values 1, 2 and 3 all produce the pair form.
        /// </summary>
        public short SeriesType;
        public short FftDataType;
        /// <summary>
        /// Unlike the other coded fields, this one is turned into text taken from the project
        /// resources rather than from a fixed literal.
        /// </summary>
        public short FileFormatAnalysisType;
        public short FftValueType;
        public short PowerAmplitude;
        public short PeakRMS;
        public short TransferFunctionMethod;
        /// <summary>
        /// SourceChannel and ResponseChannel are stored zero-based and printed one-based by
        /// DisplyChannelToString.
        /// </summary>
        public UInt16 SourceChannel;
        public short SourceChannelFrequencyWeighting;
        public UInt16 SourceChannelWindowFunction;
        public short SourceChannelDifferentialIntegral;
        public UInt16 ResponseChannel;
        public short ResponseChannelFrequencyWeighting;
        public UInt16 ResponseChannelWindowFunction;
        public short ResponseChannelDifferentialIntegral;
        /// <summary>
        /// PoaLowerFrequency and PoaUpperFrequency are counts of frequency-resolution steps, with
        /// -1 (0xFFFF) meaning no value.
        /// </summary>
        public short PoaLowerFrequency;
        public short PoaUpperFrequency;
        /// <summary>
        /// Kept as read; no formatting method in this class uses it.
        /// </summary>
        public double ExponentialWindowFunctionParameter;
        public Int32 ForceWindowFunctionStartPoint;
        public Int32 ForceWindowFunctionEndPoint;
        /// <summary>
        /// Reserved bytes are kept with the chunk, but no method here reads them.
        /// </summary>
        public Byte[] Reserved;

        #region PoaLowerFrequencyToString
        /// 
        /// Format PoaLowerFrequency
        /// 
        /// 
        /// string型 PoaLowerFrequency
        /// 
        /// 1. PoaLowerFrequencyが"ØFFFFh"の場合、空欄を表示（フォーマット）する
        /// 
        public string PoaLowerFrequencyToString(Double freqReslution, System.Globalization.CultureInfo cultureInfo)
        {
            // Returns the lower frequency limit as text: the step count times freqReslution, or an
            // empty string when the field holds the no-value marker. The number is formatted with
            // the caller's culture, then every '.' is swapped for the configured output delimiter.
            String strPoaLowerFrequency = "";

            // -1 is the signed reading of the 0xFFFF marker, because the field is a short.
            if (PoaLowerFrequency == -1)
            {
                strPoaLowerFrequency = "";
            }
            else {
                // With freqReslution 1.25 and PoaLowerFrequency 8 the product is 10 and prints as
                // "10.0 Hz"; with 0.5 and 3 it prints "1.5 Hz". The pattern keeps at least one
                // integer digit, one required decimal and up to five more, and the letters Hz pass
                // through as literal text.
                strPoaLowerFrequency = ((freqReslution) * (PoaLowerFrequency)).ToString("#0.0##### Hz", cultureInfo);
            }
            // 小数点が[.]以外の場合は変換する
            if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
            {
                // Only a '.' emitted by the number formatting is swapped; the unit text contains
                // none, so only the decimal point is affected. On the empty marker result the
                // replacement changes nothing.
                strPoaLowerFrequency = strPoaLowerFrequency.Replace(".", Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter);
            }
            return strPoaLowerFrequency;
        }
        #endregion

        #region PoaUpperFrequencyToString
        /// 
        /// Format PoaUpperFrequency
        /// 
        /// 
        /// string型 PoaUpperFrequency
        /// 
        /// 1. PoaUpperFrequencyが"ØFFFFh"の場合、空欄を表示（フォーマット）する
        /// 
        public string PoaUpperFrequencyToString(Double freqReslution, System.Globalization.CultureInfo cultureInfo)
        {
            // Same computation as PoaLowerFrequencyToString applied to the upper limit: empty for
            // the marker, otherwise step count times resolution with the same pattern and
            // delimiter swap.
            String strPoaUpperFrequency = "";

            // -1 is the signed reading of the 0xFFFF marker.
            if (PoaUpperFrequency == -1)
            {
                strPoaUpperFrequency = "";
            }
            else {
                // For example a resolution of 2.5 and 40 steps gives 100, which prints as "100.0
                // Hz".
                strPoaUpperFrequency = ((freqReslution) * (PoaUpperFrequency)).ToString("#0.0##### Hz", cultureInfo);
            }
            // 小数点が[.]以外の場合は変換する
            if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
            {
                strPoaUpperFrequency = strPoaUpperFrequency.Replace(".", Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter);
            }
            return strPoaUpperFrequency;
        }
        #endregion

        #region AverageMethodToString
        /// 
        /// Format AverageMethod
        /// 
        /// 
        /// string型 AverageMethod
        /// 
        /// 1. AverageMethodの値に基づき、文字列に変換する
        ///     0x0000：Linear
        ///     0x0001：Exp
        ///     0x0002：Max
        /// 

        public string AverageMethodToString()
        {
            // Maps 0, 1 and 2 to fixed English labels; the text does not depend on any culture or
            // resource.
            string strAvgMethod = "";
            switch (AverageMethod)
            {
                case 0:
                    strAvgMethod = "Linear";
                    break;

                case 1:
                    strAvgMethod = "Exp";
                    break;
                case 2:
                    strAvgMethod = "Max";
                    break;

                // Any other code, including negative values from the signed field, becomes "Error"
                // rather than an exception, so one bad field does not stop the output.
                default:
                    //エラーの場合(00～02以外)
                    strAvgMethod = "Error";
                    break;
            }
            return strAvgMethod;
        }
        #endregion

        #region OverlapToPercentString
        /// 
        /// Format Overlap to string
        /// 
        /// 
        /// string型 Overlap
        /// 
        /// 1. Overlapが"ØFFFFh"の場合、空欄を表示（フォーマット）する
        /// 2. PNによるパーセントで表示する
        /// 

        public string OverlapToPercentString()
        {
            // Converts the stored overlap to a percentage string, or to an empty string for the
            // 65535 marker.
            String stroverlap = "";

            if (Overlap == 65535)
            {
                stroverlap = "";
            }
            else {
                // Overlap is held in thousandths. Dividing by 1000.0 gives a fraction, and the %
                // in the pattern multiplies it by 100, so 750 becomes 0.75 and prints "75.0 %",
                // and 500 prints "50.0 %". No culture is passed, so the current thread culture
                // does the formatting.
                stroverlap = (Overlap / 1000.0).ToString("##0.0 %");
                // 小数点が[.]以外の場合は変換する
                if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    // Unlike the Poa methods, the delimiter swap sits inside the else branch, so
                    // the empty marker result skips it; the returned value is the same either way.
                    stroverlap = stroverlap.Replace(".", Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
            }
            return stroverlap;
        }
        #endregion
        #region TriggerPositionToString
        ///
        /// Format TriggerPosition
        /// 
        /// 
        /// string型 TriggerPosition
        /// 
        /// 1. TriggerPositionが正の場合、"+"を付け加える
        /// 

        public string TriggerPositionToString()
        {
            string strTriggerPosition = "";
            if (TriggerPosition < 0)
            {
                // Negative values already carry their own minus sign, so -3 prints "-3".
                strTriggerPosition = TriggerPosition.ToString();
            }
            else if (TriggerPosition == 0)
            {
                // Zero has its own branch so that it prints as "0" with no sign.
                strTriggerPosition = TriggerPosition.ToString();
            }
            else {
                // Only positive values get a leading '+', so 5 prints "+5".
                strTriggerPosition = "+" + TriggerPosition.ToString();
            }
            return strTriggerPosition;
        }
        #endregion

        #region FftDataTypeToString
        ///
        /// Format FftDataType
        /// 
        /// 
        /// string型 FftDataType
        /// 
        /// 1. FftDataTypeの値に基づき、文字列に変換する
        ///     0x0000: Complex
        ///     0x0001: Real
        ///     0x0002: Mag_Phs
        /// 
        public String FftDataTypeToString()
        {
            // Maps 0, 1 and 2 to the data-layout labels; any other value, including negatives,
            // gives "Error".
            String strFftDataType = "";
            switch (FftDataType)
            {
                case 0:
                    strFftDataType = "Complex";
                    break;

                case 1:
                    strFftDataType = "Real";
                    break;

                case 2:
                    strFftDataType = "Mag_Phs";
                    break;

                default:
                    //エラーの場合
                    strFftDataType = "Error";
                    break;
            }
            return strFftDataType;
        }

        #endregion

        #region DisplyChannelToString
        /// 
        /// Format DisplyChannel
        /// 
        /// 
        /// string型 DisplyChannel
        /// 
        /// 1. SeriesTypeとSourceChannel、ResponseChannelの値に基づき、下記の文字列に変換する
        ///     SeriesTypeが0x0000の場合、文字列は SourceChannel+1 とする
        ///     SeriesTypeが0x0001～0x0003の場合、文字列は "SourceChannel+1-ResponseChannel+1" と連結する
        /// 

        public String DisplyChannelToString()
        {
            // Builds the channel label from SeriesType: one number for a single-channel series,
            // "source-response" for the three paired series.
            String strDisplyChannel = "";
            switch (SeriesType)
            {
                case 0:
                    //Single
                    strDisplyChannel = (SourceChannel + 1).ToString();
                    break;

                case 1:
                    //Cross
                    strDisplyChannel = (SourceChannel + 1).ToString() + "-" + (ResponseChannel + 1).ToString();
                    break;

                case 2:
                    //Coherence
                    strDisplyChannel = (SourceChannel + 1).ToString() + "-" + (ResponseChannel + 1).ToString();
                    break;

                case 3:
                    //Transfer function
                    strDisplyChannel = (SourceChannel + 1).ToString() + "-" + (ResponseChannel + 1).ToString();
                    break;

                // An unknown SeriesType gives "Error" even when both channel numbers are valid.
                default:
                    //エラーの場合
                    strDisplyChannel = "Error";
                    break;
            }
            return strDisplyChannel;
        }
        #endregion

        #region FileFormatAnalysisTypeToString
        /// 
        /// Format FileFormatAnalysisType
        /// 
        /// 
        /// string型 FileFormatAnalysisType
        /// 
        /// 1. FileFormatAnalysisTypeの値に基づき、下記の文字列に変換する
        ///     FileFormatAnalysisType = 0x0000　Power spectrum
        ///     FileFormatAnalysisType = 0x0001　Cross spectrum
        ///     FileFormatAnalysisType = 0x0002　Coherence
        ///     FileFormatAnalysisType = 0x0003　Transfer function
        /// 
        public string FileFormatAnalysisTypeToString()
        {
            // Unlike the other mappers, known codes return strings from the project resources, so
            // the text follows the resource culture; only the fallback "Error" is a fixed literal.
            String strFileFormatAnalysisType = "";
            switch (FileFormatAnalysisType)
            {
                case 0:
                    //Power spectrum
                    //メッセージ"Power spectrum"を表示
                    strFileFormatAnalysisType = Properties.Resources.DataType_PowerSpectrum;
                    break;

                case 1:
                    //Cross spectrum
                    //メッセージ"Cross spectrum"を表示
                    strFileFormatAnalysisType = Properties.Resources.DataType_CrossSpectrum;
                    break;

                case 2:
                    //Coherence
                    //メッセージ"Coherence"を表示
                    strFileFormatAnalysisType = Properties.Resources.DataType_Coherence;
                    break;

                case 3:
                    //Transfer function
                    //メッセージ"Transfer function"を表示
                    strFileFormatAnalysisType = Properties.Resources.DataType_TransferFunction;
                    break;

                default:
                    //エラーの場合
                    strFileFormatAnalysisType = "Error";
                    break;
            }
            return strFileFormatAnalysisType;
        }
        #endregion

        #region SourceChannelFrequencyWeighting
        /// 
        /// Format SourceChannelFrequencyWeighting
        /// 
        /// 
        /// String型 SourceChannelFrequencyWeighting
        /// 
        /// 1. InputChannelFrequencyWeitingをstring型に変換する
        ///     0x0000：OFF
        ///     0x0001：A
        ///     0x0002：C
        ///     0x0003：Z 
        ///     0x0004：G
        ///     0x0005：Lv_Vertical
        ///     0x0006：Lv_Horizontal
        ///     0x0007：User1
        ///     0x0008：User2
        /// 
        public string SourceChannelFrequencyWeightingToString()
        {
            // Returns the full weighting name for output text;
            // SourceChannelFrequencyWeightingToStringUnit maps the same codes to short tags.
            String strSourceChannelFrequencyWeighting = "";

            switch (SourceChannelFrequencyWeighting)
            {
                case 0:
                    //OFF(補正なし)
                    strSourceChannelFrequencyWeighting = "OFF";
                    break;

                case 1:
                    //A特性
                    strSourceChannelFrequencyWeighting = "A";
                    break;

                case 2:
                    // C特性
                    strSourceChannelFrequencyWeighting = "C";
                    break;

                case 3:
                    // Z特性
                    strSourceChannelFrequencyWeighting = "Z";
                    break;

                case 4:
                    // G特性
                    strSourceChannelFrequencyWeighting = "G";
                    break;

                case 5:
                    //Lv_Vertical
                    strSourceChannelFrequencyWeighting = "Lv_Vertical";
                    break;

                case 6:
                    //Lv_Horizontal
                    strSourceChannelFrequencyWeighting = "Lv_Horizontal";
                    break;

                case 7:
                    //User1
                    strSourceChannelFrequencyWeighting = "User1";
                    break;

                case 8:
                    //User2
                    strSourceChannelFrequencyWeighting = "User2";
                    break;

                // Codes below 0 or above 8 give "Error".
                default:
                    strSourceChannelFrequencyWeighting = "Error";
                    break;
            }
            return strSourceChannelFrequencyWeighting;
        }

        /// <summary>
        /// Returns a short weighting tag for building unit text. OFF becomes an empty string, so it
        /// adds no characters; the Lv and User codes become "LvV", "LvH", "u1" and "u2"; unknown
        /// codes still give "Error".
        /// </summary>
        public string SourceChannelFrequencyWeightingToStringUnit()
        {
            String strSourceChannelFrequencyWeighting = "";

            switch (SourceChannelFrequencyWeighting)
            {
                case 0:
                    //OFF(補正なし)
                    strSourceChannelFrequencyWeighting = "";
                    break;

                case 1:
                    //A特性
                    strSourceChannelFrequencyWeighting = "A";
                    break;

                case 2:
                    // C特性
                    strSourceChannelFrequencyWeighting = "C";
                    break;

                case 3:
                    // Z特性
                    strSourceChannelFrequencyWeighting = "Z";
                    break;

                case 4:
                    // G特性
                    strSourceChannelFrequencyWeighting = "G";
                    break;

                case 5:
                    //Lv_Vertical
                    strSourceChannelFrequencyWeighting = "LvV";
                    break;

                case 6:
                    //Lv_Horizontal
                    strSourceChannelFrequencyWeighting = "LvH";
                    break;

                case 7:
                    //User1
                    strSourceChannelFrequencyWeighting = "u1";
                    break;

                case 8:
                    //User2
                    strSourceChannelFrequencyWeighting = "u2";
                    break;

                default:
                    strSourceChannelFrequencyWeighting = "Error";
                    break;
            }
            return strSourceChannelFrequencyWeighting;
        }
        #endregion

        #region SourceChannelWindowFunctionToString
        /// 
        /// Format SourceChannelWindowFunction
        /// 
        /// 
        /// string型 SourceChannelWindowFunction
        /// 
        /// 1. SourceChannelWindowFunctionの値に基づき、下記の文字列に変換する
        ///    SourceChannelWindowFunction = 0x0000  Rectangular
        ///    SourceChannelWindowFunction = 0x0001  Hanning
        ///    SourceChannelWindowFunction = 0x0002  FlatTop
        ///    SourceChannelWindowFunction = 0x0003  Exponential
        ///    SourceChannelWindowFunction = 0x0004  Force
        /// 
        /// 
        public string SourceChannelWindowFunctionToString()
        {
            // Maps the five window codes 0 to 4 to display names; code 2 prints as "Flat Top" with
            // a space, and anything else gives "Error".
            String strSourceChannelWindowFunction = "";
            switch (SourceChannelWindowFunction)
            {
                case 0:
                    //Rectangular
                    //メッセージ"Rectangular"を表示
                    strSourceChannelWindowFunction = "Rectangular";
                    break;

                case 1:
                    //Hanning
                    //メッセージ"Hanning"を表示
                    strSourceChannelWindowFunction = "Hanning";
                    break;

                case 2:
                    //Flat Top
                    //メッセージ"Flat Top"を表示
                    strSourceChannelWindowFunction = "Flat Top";
                    break;

                case 3:
                    //Exponential
                    //メッセージ"Exponential"を表示
                    strSourceChannelWindowFunction = "Exponential";
                    break;

                case 4:
                    //Force
                    //メッセージ"Force"を表示
                    strSourceChannelWindowFunction = "Force";
                    break;

                default:
                    //エラーの場合
                    //メッセージ"Error"を表示
                    strSourceChannelWindowFunction = "Error";
                    break;
            }
            return strSourceChannelWindowFunction;
        }
        #endregion

        #region SourceChannelDifferentialIntegral
        /// 
        /// Format SourceChannelDifferentialIntegral
        /// 
        /// 
        /// string型 SourceChannelDifferentialIntegral
        /// 
        /// 1. SourceChannelDifferentialIntegral
        ///     0x0000：OFF
        ///     0x0001：1st-order Differential
        ///     0x0002：2nd-order Differential 
        ///     0x0003：1st-order Integral
        ///     0x0004：2nd-order Intagral
        /// 
        public string SourceChannelDifferentialIntegralToString()
        {
            // Returns the full processing name for the source channel's differential or integral
            // setting.
            String strSCDiffIntegral = "";
            switch (SourceChannelDifferentialIntegral)
            {
                case 0:
                    // OFF
                    strSCDiffIntegral = "OFF";
                    break;

                case 1:
                    // 1st-order Differential
                    strSCDiffIntegral = "1st-order Differential";
                    break;

                case 2:
                    // 2nd-order Differential
                    strSCDiffIntegral = "2nd-order Differential";
                    break;

                case 3:
                    // 1st-order Integral
                    strSCDiffIntegral = "1st-order Integral";
                    break;

                case 4:
                    // 2nd-order Intagral
                    strSCDiffIntegral = "2nd-order Integral";
                    break;

                // Unknown codes embed the raw value, so 7 prints "Error 7" and the unexpected code
                // stays visible in the output.
                default:
                    // Error
                    strSCDiffIntegral = "Error " + SourceChannelDifferentialIntegral;
                    break;
            }
            return strSCDiffIntegral;
        }

        /// <summary>
        /// Returns the symbol form for unit text: one or two partial-derivative signs for
        /// differentiation, a single or double integral sign for integration, and an empty string
        /// for OFF. Anything else gives a bare "Error" without the code.
        /// </summary>
        public string SourceChannelDifferentialIntegralToStringUnit()
        {
            String strSCDiffIntegral = "";
            switch (SourceChannelDifferentialIntegral)
            {
                case 0:
                    // OFF
                    strSCDiffIntegral = "";
                    break;

                case 1:
                    // 1st-order Differential
                    strSCDiffIntegral = "∂";
                    break;

                case 2:
                    // 2nd-order Differential
                    strSCDiffIntegral = "∂∂";
                    break;

                case 3:
                    // 1st-order Integral
                    strSCDiffIntegral = "∫";
                    break;

                case 4:
                    // 2nd-order Intagral
                    strSCDiffIntegral = "∬";
                    break;

                default:
                    // Error
                    strSCDiffIntegral = "Error";
                    break;
            }
            return strSCDiffIntegral;
        }
        #endregion

        #region ResponseChannelFrequencyWeighting
        /// 
        /// Format ResponseChannelFrequencyWeighting
        /// 
        /// 
        /// string型 ResponseChannelFrequencyWeighting
        /// 
        /// 1. ResponseChannelFrequencyWeightingをstring型に変換する
        ///     0x0000：OFF
        ///     0x0001：A
        ///     0x0002：C
        ///     0x0003：Z 
        ///     0x0004：G
        ///     0x0005：Lv_Vertical
        ///     0x0006：Lv_Horizontal
        ///     0x0007：User1
        ///     0x0008：User2
        ///     
        public string ResponseChannelFrequencyWeightingToString()
        {
            // Same mapping as SourceChannelFrequencyWeightingToString, applied to the response
            // channel's code; if a code is added, both methods need the new case.
            String strResponceChannelFrequencyWeighting = "";

            switch (ResponseChannelFrequencyWeighting)
            {
                case 0:
                    //メッセージ"OFF(補正なし)"を表示
                    strResponceChannelFrequencyWeighting = "OFF";
                    break;

                case 1:
                    //メッセージ"A特性"を表示
                    strResponceChannelFrequencyWeighting = "A";
                    break;

                case 2:

                    //メッセージ"C特性"を表示
                    strResponceChannelFrequencyWeighting = "C";
                    break;

                case 3:
                    //メッセージ "Z特性"を表示
                    strResponceChannelFrequencyWeighting = "Z";
                    break;

                case 4:
                    //メッセージ "G特性"を表示
                    strResponceChannelFrequencyWeighting = "G";
                    break;

                case 5:
                    //Lv_Vertical
                    strResponceChannelFrequencyWeighting = "Lv_Vertical";
                    break;

                case 6:
                    //Lv_Horizontal
                    strResponceChannelFrequencyWeighting = "Lv_Horizontal";
                    break;

                case 7:
                    //User1
                    strResponceChannelFrequencyWeighting = "User1";
                    break;

                case 8:
                    //User2
                    strResponceChannelFrequencyWeighting = "User2";
                    break;

                default:
                    strResponceChannelFrequencyWeighting = "Error";
                    break;
            }
            return strResponceChannelFrequencyWeighting;
        }

        /// <summary>
        /// Short-tag counterpart for the response channel, matching
        /// SourceChannelFrequencyWeightingToStringUnit case for case, with OFF giving an empty
        /// string.
        /// </summary>
        public string ResponseChannelFrequencyWeightingToStringUnit()
        {
            String strResponceChannelFrequencyWeighting = "";

            switch (ResponseChannelFrequencyWeighting)
            {
                case 0:
                    //メッセージ"OFF(補正なし)"を表示
                    strResponceChannelFrequencyWeighting = "";
                    break;

                case 1:
                    //メッセージ"A特性"を表示
                    strResponceChannelFrequencyWeighting = "A";
                    break;

                case 2:

                    //メッセージ"C特性"を表示
                    strResponceChannelFrequencyWeighting = "C";
                    break;

                case 3:
                    //メッセージ "Z特性"を表示
                    strResponceChannelFrequencyWeighting = "Z";
                    break;

                case 4:
                    //メッセージ "G特性"を表示
                    strResponceChannelFrequencyWeighting = "G";
                    break;

                case 5:
                    //Lv_Vertical
                    strResponceChannelFrequencyWeighting = "LvV";
                    break;

                case 6:
                    //Lv_Horizontal
                    strResponceChannelFrequencyWeighting = "LvH";
                    break;

                case 7:
                    //User1
                    strResponceChannelFrequencyWeighting = "u1";
                    break;

                case 8:
                    //User2
                    strResponceChannelFrequencyWeighting = "u2";
                    break;

                default:
                    strResponceChannelFrequencyWeighting = "Error";
                    break;
            }
            return strResponceChannelFrequencyWeighting;
        }
        #endregion

        #region ResponseChannelWindowFunctionToString
        /// 
        /// Format ResponseChannelWindowFunction
        /// 
        /// 
        /// string型 ResponseChannelWindowFunction
        /// 
        /// 1. ResponseChannelWindowFunctionの値に基づき、下記の文字列に変換する
        ///    ResponseChannelWindowFunction = 0x0000  Rectangular
        ///    ResponseChannelWindowFunction = 0x0001  Hanning
        ///    ResponseChannelWindowFunction = 0x0002  FlatTop
        ///    ResponseChannelWindowFunction = 0x0003  Exponential
        ///    ResponseChannelWindowFunction = 0x0004  Force
        /// 
        /// 
        public string ResponseChannelWindowFunctionToString()
        {
            // Same five window labels as the source-channel method, read from
            // ResponseChannelWindowFunction.
            String strResponseChannelWindowFunction = "";
            switch (ResponseChannelWindowFunction)
            {
                case 0:
                    //Rectangular
                    //メッセージ"Rectangular"を表示
                    strResponseChannelWindowFunction = "Rectangular";
                    break;

                case 1:
                    //Hanning
                    //メッセージ"Hanning"を表示
                    strResponseChannelWindowFunction = "Hanning";
                    break;

                case 2:
                    //Flat Top
                    //メッセージ"Flat Top"を表示
                    strResponseChannelWindowFunction = "Flat Top";
                    break;

                case 3:
                    //Exponential
                    //メッセージ"Exponential"を表示
                    strResponseChannelWindowFunction = "Exponential";
                    break;

                case 4:
                    //Force
                    //メッセージ"Force"を表示
                    strResponseChannelWindowFunction = "Force";
                    break;

                default:
                    //エラーの場合
                    //メッセージ"Error"を表示
                    strResponseChannelWindowFunction= "Error";
                    break;
            }
            return strResponseChannelWindowFunction;
        }
        #endregion

        #region ResponseChannelDifferentialIntegral
        /// 
        /// Format ResponseChannelDifferentialIntegral
        /// 
        /// 
        /// string型 ResponseChannelDifferentialIntegral
        /// 
        /// 1. ResponseChannelDifferentialIntegral
        ///     0x0000：OFF
        ///     0x0001：1st-order Differential
        ///     0x0002：2nd-order Differential 
        ///     0x0003：1st-order Integral
        ///     0x0004：2nd-order Intagral
        /// 
        public string ResponseChannelDifferentialIntegralToString()
        {
            // Mirrors the source-channel version, including the raw code appended after "Error"
            // for unknown values.
            String strRCDiffIntegral = "";
            switch (ResponseChannelDifferentialIntegral)
            {
                case 0:
                    // OFF
                    strRCDiffIntegral = "OFF";
                    break;

                case 1:
                    // 1st-order Differential
                    strRCDiffIntegral = "1st-order Differential";
                    break;

                case 2:
                    // 2nd-order Differential
                    strRCDiffIntegral = "2nd-order Differential";
                    break;

                case 3:
                    // 1st-order Integral
                    strRCDiffIntegral = "1st-order Integral";
                    break;

                case 4:
                    // 2nd-order Intagral
                    strRCDiffIntegral = "2nd-order Integral";
                    break;

                default:
                    // Error
                    strRCDiffIntegral = "Error " +  ResponseChannelDifferentialIntegral;
                    break;
            }
            return strRCDiffIntegral;
        }

        /// <summary>
        /// Symbol form for the response channel; OFF yields an empty string and unknown codes a
        /// bare "Error".
        /// </summary>
        public string ResponseChannelDifferentialIntegralToStringUnit()
        {
            String strRCDiffIntegral = "";
            switch (ResponseChannelDifferentialIntegral)
            {
                case 0:
                    // OFF
                    strRCDiffIntegral = "";
                    break;

                case 1:
                    // 1st-order Differential
                    strRCDiffIntegral = "∂";
                    break;

                case 2:
                    // 2nd-order Differential
                    strRCDiffIntegral = "∂∂";
                    break;

                case 3:
                    // 1st-order Integral
                    strRCDiffIntegral = "∫";
                    break;

                case 4:
                    // 2nd-order Intagral
                    strRCDiffIntegral = "∬";
                    break;

                default:
                    // Error
                    strRCDiffIntegral = "Error";
                    break;
            }
            return strRCDiffIntegral;
        }
        #endregion
    }

    // FFT PaddingChunkの定義
    //
    public class FftPaddingChunk
    {
        /// <summary>
        /// Header plus padding bytes; nothing in this class interprets the Padding contents.
        /// </summary>
        public Byte[] ChunkID;
        public UInt32 ChunkSize;
        public Byte[] Padding;
    }

    // FFT FFTDataChunkの定義
    // 
    public class FftDataChunk
    {
        /// <summary>
        /// Holds a reference for each of the three frame layouts; nothing in this class chooses
        /// which one is filled, and any left unassigned stays null.
        /// </summary>
        public Byte[] ChunkID;
        public UInt32 ChunkSize;

        public Real real;
        public AmplitudePhase amplitudePhase;
        public RealImaginary realImaginary;
    }

    // FFT Real定義
    // 
    public class Real
    {

        /// <summary>
        /// FrameIndex identifies the frame; the four Double fields after the array hold one value
        /// per frame, not one per line.
        /// </summary>
        public UInt16 FrameIndex;
        public Double[] FftFrameReData;
        public Double LineOA;
        public Double LinePOA;
        public Double FilterOA;
        public Double FilterPOA;
        /// <summary>
        /// Read by OverloadToString, where 0 and 1 are the only recognised values.
        /// </summary>
        public UInt16 Overload;
        public Int32 TachoInfo;
        public Byte[] Reserved;

        #region OverloadToString
        /// 
        /// Format OverloadToString
        /// 
        /// 
        /// string型 Overload
        /// 
        /// 1. Overloadの値に基づき、下記の文字列に変換する
        ///   0x0000：オーバー無し
        ///   0x0001：オーバーがあった
        /// 

        public String OverloadToString()
        {
            // Maps 0 to "----" and 1 to "Over"; any other value gives "Error" rather than being
            // treated as an overload.
            String strOverLoad = "";
            switch (Overload)
            {
                case 0:
                    //オーバー無し
                    strOverLoad = "----";
                    break;

                case 1:
                    //オーバー有り
                    strOverLoad = "Over";
                    break;

                default:
                    //"Error"を表示
                    strOverLoad = "Error";
                    break;
            }
            return strOverLoad;
        }
        #endregion
    }

    // FFT AmplitudePhase定義
    // 
    public class AmplitudePhase
    {
        /// <summary>
        /// Magnitude and phase are kept in two separate arrays rather than as pairs.
        /// </summary>
        public UInt16 FrameIndex;
        public Double[] FftFrameMagData;//FFTFrameMagDataはNpoint/2のため.LengthでもこのLengthはNpoint/2
        public Double[] FftFramePhsData;//FFTFrameMagDataはNpoint/2のため.LengthでもこのLengthはNpoint/2
        public UInt16 Overload;
        public Int32 TachoInfo;
        public Byte[] Reserved;

        #region OverloadToString
        /// 
        /// Format OverloadToString
        /// 
        /// 
        /// string型 Overload
        /// 
        /// 1. Overloadの値に基づき、下記の文字列に変換する
        ///   0x0000：オーバー無し
        ///   0x0001：オーバーがあった
        /// 

        public String OverloadToString()
        {
            // Same three-way overload mapping as Real.OverloadToString.
            String strOverLoad = "";
            switch (Overload)
            {
                case 0:
                    //オーバー無し
                    strOverLoad = "----";
                    break;

                case 1:
                    //オーバー有り
                    strOverLoad = "Over";
                    break;

                default:
                    //Errorを表示
                    strOverLoad = "Error";
                    break;
            }
            return strOverLoad;
        }
        #endregion
    }

    // FFT RealImaginary定義
    // 
    public class RealImaginary
    {
        /// <summary>
        /// Real and imaginary parts are held in two separate arrays.
        /// </summary>
        public UInt16 FrameIndex;
        public Double[] FftFrameReData;
        public Double[] FftFrameImData;
        public UInt16 Overload;
        public Int32 TachoInfo;
        public Byte[] Reserved;

        #region OverloadToString
        /// 
        /// Format OverloadToString
        /// 
        /// 
        /// string型 Overload
        /// 
        /// 1. Overloadの値に基づき、下記の文字列に変換する
        ///   0x0000：オーバー無し
        ///   0x0001：オーバーがあった
        /// 

        public String OverloadToString()
        {
            // Same three-way overload mapping as the other two frame classes; a change to the
            // codes needs all three copies updated.
            String strOverLoad = "";
            switch (Overload)
            {
                case 0:
                    //オーバー無し
                    strOverLoad = "----";
                    break;

                case 1:
                    //オーバー有り
                    strOverLoad = "Over";
                    break;

                default:
                    //Errorを表示
                    strOverLoad = "Error";
                    break;
            }
            return strOverLoad;
        }
        #endregion
    }
}
