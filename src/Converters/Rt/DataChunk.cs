/*
 * Holds the parsed realtime band-analysis structures and turns their raw coded fields into display
 * strings. DataChunk nests arrays of short-time and long-time blocks. Each block holds one record
 * per channel, and each channel record holds one entry per extracted band, with all levels kept as
 * raw shorts. OctaveSettingChunk and OctaveChannelSettingChunk carry the analysis settings and
 * provide ToString helpers that map codes to labels, fall back to GetValues.errDefault for unknown
 * codes, and convert band codes to frequencies through fixed OCT and 1/3OCT tables.
 * triggerLevelLpBandToString needs a ShareChunk whose common settings and per-channel octave
 * settings are already filled, because it takes the channel's octave mode from there.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SA_A1_FileConverter.Converters.Util;

namespace SA_A1_FileConverter.Converters.Rt
{
    /// <summary>
    /// RT DataChunk
    /// </summary>
    public class DataChunk
    {
        /// <summary>
        /// 帯域解析データ
        /// </summary>
        public BandAnalysisDataChunk bandAnalysisDataChunk;

        /// <summary>
        /// ShortTime帯域解析ブロック
        /// </summary>
        public TShortTimeData[] TShortTimeData;

        /// <summary>
        /// LongTime帯域解析ブロック
        /// </summary>
        public TLongTimeData[] TLongTimeData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataChunk()
        {
            // Only the band-analysis chunk header object is created here. The TShortTimeData and
            // TLongTimeData arrays stay null until something assigns them, so code that reads a
            // freshly built DataChunk must check them before indexing.
            bandAnalysisDataChunk = new BandAnalysisDataChunk();
        }
    }

    /// <summary>
    /// オクターブ解析結果情報
    /// </summary>
    public class OctaveSettingChunk
    {
        /// <summary>
        /// チャンクID
        /// </summary>
        public byte[] ChunkID;

        /// <summary>
        /// チャンクサイズ
        /// </summary>
        public uint ChunkSize;

        /// <summary>
        /// データ記録モード
        /// </summary>
        public short DataType;

        /// <summary>
        /// 記録間隔(ms)
        /// </summary>
        public int StoreInterval;

        /// <summary>
        /// 演算間隔(秒)
        /// </summary>
        public int CalculationInterval;

        /// <summary>
        /// ポストトリガー時間
        /// </summary>
        public short PostTime;

        /// <summary>
        /// リアルタイムLP算出用解析結果
        /// -128: Main AP
        /// -127: Sub AP
        /// </summary>
        public short triggerLevelLpBand;

        /// <summary>
        ///  Reserved
        /// </summary>
        public byte[] Reserved;

        /// <summary>
        /// データ記録モード取得
        /// </summary>
        /// <returns>文字列を返す</returns>
        public string DataTypeToString()
        {
            // Starts empty, but every branch of the switch below overwrites it, so the method
            // never returns this initial value.
            string ret = "";
            // Maps the stored recording-mode code to a resource string. The three cases are
            // compared against Constant values, and any other code, including negative ones, falls
            // through to the shared error text.
            switch (DataType)
            {
                case Constant.DATA_TYPE_RECLAC:
                    ret = Properties.Resources.DataType_ReCalc;
                    break;
                case Constant.DATA_TYPE_TSHORT:
                    ret = Properties.Resources.DataType_Tshort;
                    break;
                case Constant.DATA_TYPE_TLONG:
                    ret = Properties.Resources.DataType_Tlong;
                    break;
                default:
                    // An unknown code produces the GetValues.errDefault text instead of an
                    // exception, so the caller always gets a printable string.
                    ret = GetValues.errDefault();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 記録時間取得
        /// </summary>
        /// <returns></returns>
        public string StoreIntervalToString()
        {
            // Stays empty when mode 0 holds the int.MinValue marker, so that case prints a blank
            // cell rather than a number.
            string ret = "";
            // The interval's meaning depends on DataType, compared here against the literals 0 and
            // 1 rather than the Constant values used by DataTypeToString. Mode 0 prints the value
            // in milliseconds, mode 1 hands it to GetValues.getInvalid, and any other mode prints
            // the error default.
            switch (DataType)
            {
                case 0:
                    // int.MinValue is treated as "no value". The empty branch leaves ret as the
                    // empty string instead of printing -2147483648 ms.
                    if (StoreInterval == int.MinValue)
                    {
                        // なにもしない
                    }
                    else
                    {
                        // The raw integer is printed unchanged with a unit suffix; for example,
                        // 100 gives "100 ms". No scaling is applied, unlike
                        // CalculationIntervalToString.
                        ret = (StoreInterval).ToString()+ " ms";
                    }
                    break;
                case 1:
                    // In mode 1 the store interval is not printed directly; its text comes
                    // entirely from GetValues.getInvalid.
                    ret = GetValues.getInvalid(StoreInterval);
                    break;
                default:
                    ret = GetValues.errDefault();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 演算間隔取得
        /// </summary>
        /// <returns></returns>
        public string CalculationIntervalToString()
        {
            string ret = "";
            switch (DataType)
            {
                // The mirror image of StoreIntervalToString: mode 0 routes the value through
                // GetValues.getInvalid, while mode 1 prints it.
                case 0:
                    ret = GetValues.getInvalid(CalculationInterval);
                    break;
                case 1:
                    // Integer division by 1000 drops any remainder, so 1000 gives "1", 2500 gives
                    // "2" and 999 gives "0". No unit suffix is appended, and int.MinValue is not
                    // given special treatment here.
                    ret = (CalculationInterval / 1000).ToString();
                    break;
                default:
                    ret = GetValues.errDefault();
                    break;
            }
            return ret;
        }

        /// <summary>
        ///  リアルタイムLP算出用解析結果
        /// </summary>
        /// <param name="shareChunk"></param>
        /// <returns></returns>
        public string triggerLevelLpBandToString(ShareChunk shareChunk)
        {
            // Also the value returned when the trigger is active on AP but the located channel's
            // octave mode is neither 0 nor 1, because neither table branch then runs.
            string ret = "";
            // The band is decoded only when TriggerMode is non-zero and TriggerSource is 1.
            // Otherwise the raw value goes to GetValues.getInvalid and no channel lookup takes
            // place.
            if (shareChunk.commonShareChunk.TriggerMode != 0
                && shareChunk.commonShareChunk.TriggerSource == 1)
            {   // TriggerModeがOff以外 かつ TriggerSourceがAPの場合


                // TriggerChannelを使用して 
                // shareChunk.commonChannelChunk[i].ChxMeasureEnabled == 1 
                // shareChunk.commonShareChunk.TriggerChannel == shareChunk.commonChannelChunk[i].ChxNumber
                // ↑条件が成立するソートID求める

                int chSortID = 0;
                // Counts the measure-enabled channel records that come before the trigger channel.
                // For example, with records numbered 1 to 4, measure flags 1, 0, 1, 1 and
                // TriggerChannel 4, records 1 and 3 are counted and the loop breaks at record 4
                // with chSortID 2. If no enabled record matches, chSortID ends as the total number
                // of measure-enabled records.
                for (int i = 0; i < shareChunk.commonShareChunk.UnitEquppedChannels; i++)
                {
                    if (shareChunk.commonChannelChunk[i].ChxMeasureEnabled == 1)
                    {
                        // Matches on the channel number stored in each record, not on the loop
                        // index, so the result does not depend on records being stored in number
                        // order.
                        if (shareChunk.commonShareChunk.TriggerChannel == shareChunk.commonChannelChunk[i].ChxNumber)
                        {
							break;
                        }
                        chSortID++;
                    }
                }

                // -128 and -127 are reserved codes that select the overall Main AP or Sub AP
                // value. Every other code is treated as a band index into a frequency table.
                switch (triggerLevelLpBand)
                {
				    case -128:
					    ret = "Main AP";
					    break;
				    case -127:
					    ret = "Sub AP";
					    break;
				    default:

                        double[] bandFreqMax = new double[] { };
                        // The table is chosen from the trigger channel's entry in
                        // octaveChannelSettingChunk, located through chSortID. That array must
                        // have more than chSortID entries, or this lookup throws.
                        if (shareChunk.octaveChannelSettingChunk[chSortID].OctaveMode == 0) // OCT
                        {
                            bandFreqMax = new double[] { 0.5, 1, 2, 4, 8, 16, 31.5, 63, 125, 250, 500, 1000, 2000, 4000, 8000, 16000 };
						    // OCT band codes are offset by 11, so code 0 lands on index 11, the
						    // 1000 entry, and prints "1 kHz". Code -11 gives "0.5 Hz" and code 4
						    // gives "16 kHz". Codes outside -11 to 4 throw
						    // IndexOutOfRangeException. Formatting uses the current culture, not a
						    // supplied one.
						    ret = (bandFreqMax[triggerLevelLpBand + 11] >= 1000) ? (bandFreqMax[triggerLevelLpBand + 11] / 1000).ToString() + " kHz" : bandFreqMax[triggerLevelLpBand + 11].ToString() + " Hz";
                        }
                        else if (shareChunk.octaveChannelSettingChunk[chSortID].OctaveMode == 1) // 1/3OCT
                        {
                            bandFreqMax = new double[] { 0.4, 0.5, 0.63, 0.8, 1, 1.25, 1.6, 2, 2.5, 3.15, 4, 5, 6.3, 8, 10, 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
						    // 1/3OCT codes are offset by 34, which again maps code 0 to the 1000
						    // entry. The 48-entry table accepts codes -34 to 13; for example, 3
						    // gives index 37 and prints "2 kHz", while -30 gives index 4 and
						    // prints "1 Hz".
						    ret = (bandFreqMax[triggerLevelLpBand + 34] >= 1000) ? (bandFreqMax[triggerLevelLpBand + 34] / 1000).ToString() + " kHz" : bandFreqMax[triggerLevelLpBand + 34].ToString() + " Hz";
					    }

					    break;
				}
            }
            else
            {
                // When the trigger is off or its source is not 1, the stored band code is passed
                // on as is rather than being converted to a frequency.
                ret = GetValues.getInvalid(triggerLevelLpBand);
            }

            return ret;
        }
    }

    /// <summary>
    /// オクターブ解析測定条件情報
    /// </summary>
    public class OctaveChannelSettingChunk
    {
        /// <summary>
        /// OCT/1/3OCT
        /// </summary>
        public short OctaveMode;

        /// <summary>
        /// 聴感補正（FFT、オーバーオールは聴感補正なし）
        /// </summary>
        public short BandFreqWeighting;

        /// <summary>
        /// 時間重み付け
        /// </summary>
        public short BandTimeWeighting;

        /// <summary>
        /// Nth-Oct.値
        /// </summary>
        public short LmaxType;

        /// <summary>
        /// 解析バンド数
        /// </summary>
        public ushort BandNumber;

        /// <summary>
        /// 表示バンド開始
        /// </summary>
        public short BandLower;

        /// <summary>
        /// 表示バンド終了
        /// </summary>
        public short BandUpper;

        /// <summary>
        /// 聴感補正（SLMの周波数重み付け補正）
        /// </summary>
        public short SLMFreqWeightingMain;

        /// <summary>
        /// 聴感補正（SLMの周波数重み付け補正）
        /// </summary>
        public short SLMFreqWeightingSub;

        /// <summary>
        /// 時間重み付け（SLMの時間重み付け）
        /// </summary>
        public short SLMTimeWeightingMain;

        /// <summary>
        /// 時間重み付け（SLMの時間重み付け）
        /// </summary>
        public short SLMTimeWeightingSub;

        /// <summary>
        /// Lp/Leq,1s
        /// </summary>
        public short SLMLNmode;

        /// <summary>
        /// Lpk1
        /// </summary>
        public short SLMpercentile1;

        /// <summary>
        /// Lpk2
        /// </summary>
        public short SLMpercentile2;

        /// <summary>
        /// Lpk3
        /// </summary>
        public short SLMpercentile3;

        /// <summary>
        /// Lpk4
        /// </summary>
        public short SLMpercentile4;

        /// <summary>
        /// Lpk5
        /// </summary>
        public short SLMpercentile5;

        /// <summary>
        /// PaddingEven
        /// </summary>
        public byte[] Reserved;

        /// <summary>
        /// OCT/1/3OCT
        /// </summary>
        /// <returns></returns>
        public string OctaveModeToString()
        {
            string ret = "";
            // Only 0 and 1 are recognized. BandLowerToString and BandUpperToString use the same
            // two codes to pick their frequency table.
            switch (OctaveMode)
            {
                case 0:
                    ret = "OCT";
                    break;
                case 1:
                    ret = "1/3OCT";
                    break;
                default:
                    ret = GetValues.errDefault();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Nth-Oct.値
        /// </summary>
        /// <returns></returns>
        public string LmaxTypeToString()
        {
            string ret = "";
            // Four codes are recognized, 0 to 3. Any other value, including a negative one,
            // produces the error default.
            switch (LmaxType)
            {
                case 0:
                    ret = "Band";
                    break;
                case 1:
                    ret = "AP";
                    break;
                case 2:
                    ret = "APS";
                    break;
                case 3:
                    ret = "Power";
                    break;
                default:
                    ret = GetValues.errDefault();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 表示バンド開始
        /// </summary>
        /// <returns></returns>
        public string BandLowerToString(CultureInfo cultureInfo)
        {
            string ret = "";

            // Starts empty, so an OctaveMode other than 0 or 1 skips both lookups and the method
            // returns an empty string (after the delimiter step).
            double[] bandFreq = new Double[] { };
            if (OctaveMode == 0)
            {
                bandFreq = new double[] { 0.5, 1, 2, 4, 8, 16, 31.5, 63, 125, 250, 500, 1000, 2000, 4000, 8000, 16000 };
                // Uses the same OCT table and +11 offset as triggerLevelLpBandToString, so
                // BandLower 0 gives "1 kHz" and -5 gives index 6, "31.5 Hz". Entries of 1000 or
                // more are divided by 1000 and labelled kHz; for example, 2000 becomes "2 kHz".
                // The supplied culture decides the decimal mark.
                ret = (bandFreq[BandLower + 11] >= 1000) ?
                    (bandFreq[BandLower + 11] / 1000).ToString(cultureInfo) + " kHz" :
                    bandFreq[BandLower + 11].ToString(cultureInfo) + " Hz";
            }
            else if (OctaveMode == 1)
            {
                bandFreq = new double[] { 0.4, 0.5, 0.63, 0.8, 1, 1.25, 1.6, 2, 2.5, 3.15, 4, 5, 6.3, 8, 10, 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
                // 1/3OCT uses the 48-entry table with offset 34, so valid BandLower codes run from
                // -34 to 13. For example, 1 gives index 35, 1250 Hz, printed as "1.25 kHz" when
                // the culture writes a dot. Codes outside that range throw
                // IndexOutOfRangeException.
                ret = (bandFreq[BandLower + 34] >= 1000) ? 
                    (bandFreq[BandLower + 34] / 1000).ToString(cultureInfo) + " kHz" : 
                    bandFreq[BandLower + 34].ToString(cultureInfo) + " Hz";
            }

            // 小数点が.区切り以外の場合
            if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
            {
                // When the configured output delimiter is anything other than a dot, every dot in
                // the text becomes a comma; for example, "31.5 Hz" becomes "31,5 Hz". This runs
                // after culture formatting, so it changes nothing if the culture already wrote a
                // comma.
                ret = ret.Replace(".", ",");
            };
            return ret;
        }

        /// <summary>
        /// 表示バンド終了
        /// </summary>
        /// <returns></returns>
        public string BandUpperToString(CultureInfo cultureInfo)
        {
            string ret = "";

            double[] bandFreq = new double[] { };
            // Mirrors BandLowerToString for the upper display band: same tables, same +11 and +34
            // offsets and ranges, and the same empty result for an unknown OctaveMode.
            if (OctaveMode == 0)
            {
                bandFreq = new double[] { 0.5, 1, 2, 4, 8, 16, 31.5, 63, 125, 250, 500, 1000, 2000, 4000, 8000, 16000 };
                // For example, BandUpper 4 in OCT mode gives index 15, the 16000 entry, printed as
                // "16 kHz". BandUpper 5 or more throws.
                ret = (bandFreq[BandUpper + 11] >= 1000) ? 
                    (bandFreq[BandUpper + 11] / 1000).ToString(cultureInfo) + " kHz" : 
                    bandFreq[BandUpper + 11].ToString(cultureInfo) + " Hz";
            }
            else if (OctaveMode == 1)
            {
                bandFreq = new double[] { 0.4, 0.5, 0.63, 0.8, 1, 1.25, 1.6, 2, 2.5, 3.15, 4, 5, 6.3, 8, 10, 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
                // For example, BandUpper 13 in 1/3OCT mode gives index 47, the 20000 entry,
                // printed as "20 kHz". BandUpper 14 or more throws IndexOutOfRangeException.
                ret = (bandFreq[BandUpper + 34] >= 1000) ? 
                    (bandFreq[BandUpper + 34] / 1000).ToString(cultureInfo) + " kHz" : 
                    bandFreq[BandUpper + 34].ToString(cultureInfo) + " Hz";
            }

            // 小数点が.区切り以外の場合
            if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
            {
                // Applies the same dot-to-comma substitution as the lower band, so both band
                // limits come out with the same decimal mark.
                ret = ret.Replace(".", ",");
            };

            return ret;
        }

        /// <summary>
        /// Lp/Leq,1s
        /// </summary>
        /// <returns></returns>
        public string SLMLNmodeToString()
        {
            string ret = "";
            // Only 0 and 1 are recognized, and other codes give the error default. The label for
            // code 1 itself contains a comma and a space.
            switch (SLMLNmode)
            {
                case 0:
                    ret = "Lp";
                    break;
                case 1:
                    ret = "Leq, 1s";
                    break;
                default:
                    ret = GetValues.errDefault();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Reserved
        /// </summary>
        /// <returns></returns>
        public string ReservedToString()
        {
            string ret = "";
            // Each byte becomes one char with the same numeric value. A zero byte becomes a NUL
            // character in the result rather than ending the string, and bytes above 127 map to
            // the matching Latin-1 code points. Reserved must be non-null, because a foreach over
            // a null array throws NullReferenceException.
            foreach (byte Reservedbyte in Reserved)
            {
               char Reservedchar = (char)Reservedbyte;
               ret += Reservedchar;
            }
            return ret;
        }
    }

    /// <summary>
    /// PADDING
    /// </summary>
    public class PaddingChunk
    {
        /// <summary>
        /// チャンクID
        /// </summary>
        public byte[] ChunkID;

        /// <summary>
        /// チャンクサイズ
        /// </summary>
        public uint ChunkSize;

        /// <summary>
        /// データ
        /// </summary>
        public short Data;
    }

    /// <summary>
    /// 帯域解析データチャンク
    /// </summary>
    public class BandAnalysisDataChunk
    {
        /// <summary>
        /// チャンクID
        /// </summary>
        public byte[] ChunkID;

        /// <summary>
        /// チャンクサイズ
        /// </summary>
        public uint ChunkSize;
    }

    /// <summary>
    /// ShortTime帯域解析ブロック
    /// </summary>
    public class TShortTimeData
    {
        /// <summary>
        /// 測定開始日時
        /// </summary>
        public long DateTime;

        /// <summary>
        /// 無効サンプル(1024w分の)
        /// </summary>
        public short InvalidSample;

        // 可変数(チャンネル数分)
        /// <summary>
        /// 各データ CH：書き込みチャンネル数
        /// </summary>
        public BandAnalysisTShortDataPerCh[] bandAnalysisTShortDataPerCh;
    }

    /// <summary>
    /// チャンネル単位 ShortTimeブロックデータ
    /// </summary>
    public class BandAnalysisTShortDataPerCh
    {
        /// <summary>
        /// オーバーオールLp
        /// </summary>
        public short AP_Lp;

        /// <summary>
        /// オーバーオールLeq
        /// </summary>
        public short AP_Leq;

        /// <summary>
        /// オーバーオールLmax
        /// </summary>
        public short AP_Lmax;

        /// <summary>
        /// オーバーオールLmin
        /// </summary>
        public short AP_Lmin;

        /// <summary>
        /// オーバーオールLpeak
        /// </summary>
        public short AP_Lpeak;

        /// <summary>
        /// 任意換算値 Lp
        /// </summary>
        public short POA_Lp;

        /// <summary>
        /// 任意換算値 Leq
        /// </summary>
        public short POA_Leq;

        /// <summary>
        /// 任意換算値 Lmax
        /// </summary>
        public short POA_Lmax;

        /// <summary>
        /// Reserved
        /// </summary>
        public byte[] Reserved;

        /// <summary>
        /// オーバーロード
        /// </summary>
        public short Overload;

        // 可変数(可変数抽出バンド数分)
        /// <summary>
        /// オクターブバンド単位 可変数抽出バンド数
        /// </summary>
        public BandAnalysisTShortDataPerBand[] bandAnalysisTShortDataPerBand;
    }

    /// <summary>
    /// ShortTimeブロックデータバンド単位
    /// </summary>
    public class BandAnalysisTShortDataPerBand
    {
        /// <summary>
        /// バンドLp
        /// </summary>
        public short Band_Lp;

        /// <summary>
        /// バンドLeq
        /// </summary>
        public short Band_Leq;

        /// <summary>
        /// バンドLmax
        /// </summary>
        public short Band_Lmax;
    }

    /// <summary>
    /// LongTime帯域解析ブロック
    /// </summary>
    public class TLongTimeData
    {
        /// <summary>
        /// 測定開始日時
        /// </summary>
        public long StartTime;

        /// <summary>
        /// 測定時間
        /// </summary>
        public long MeasurementTime;

        /// <summary>
        /// 無効サンプル
        /// </summary>
        public short InvalidSample;

        // 可変数(チャンネル数分)
        /// <summary>
        /// 各データ CH：書き込みチャンネル数
        /// </summary>
        public BandAnalysisTLongDataPerCh[] bandAnalysisTLongDataPerCh;
    }

    /// <summary>
    /// チャンネル単位 LongTimeブロックデータ
    /// </summary>
    public class BandAnalysisTLongDataPerCh
    {
        /// <summary>
        /// Leq区間
        /// </summary>
        public short AP_Leq;

        /// <summary>
        /// LE
        /// </summary>
        public short AP_LE;

        /// <summary>
        /// Lmax
        /// </summary>
        public short AP_Lmax;

        /// <summary>
        /// Lmin
        /// </summary>
        public short AP_Lmin;

        /// <summary>
        /// Lpeak
        /// </summary>
        public short AP_Lpeak;

        /// <summary>
        /// L1(L1-L5)
        /// </summary>
        public short AP_LN1;

        /// <summary>
        /// L2(L1-L5)
        /// </summary>
        public short AP_LN2;

        /// <summary>
        /// L3(L1-L5)
        /// </summary>
        public short AP_LN3;

        /// <summary>
        /// L4(L1-L5)
        /// </summary>
        public short AP_LN4;

        /// <summary>
        /// L5(L1-L5)
        /// </summary>
        public short AP_LN5;

        /// <summary>
        /// Leq区間
        /// </summary>
        public short POA_Leq;

        /// <summary>
        /// LE
        /// </summary>
        public short POA_LE;

        /// <summary>
        /// Lmax
        /// </summary>
        public short POA_Lmax;

        /// <summary>
        /// L1(L1-L5)
        /// </summary>
        public short POA_LN1;

        /// <summary>
        /// L2(L1-L5)
        /// </summary>
        public short POA_LN2;

        /// <summary>
        /// L3(L1-L5)
        /// </summary>
        public short POA_LN3;

        /// <summary>
        /// L4(L1-L5)
        /// </summary>
        public short POA_LN4;

        /// <summary>
        /// L5(L1-L5)
        /// </summary>
        public short POA_LN5;

        /// <summary>
        /// Reserved
        /// </summary>
        public byte[] Reserved;

        /// <summary>
        /// オーバーロード
        /// </summary>
        public short Overload;

        // 可変数(可変数抽出バンド数分)
        /// <summary>
        /// オクターブバンド単位 可変数抽出バンド数
        /// </summary>
        public BandAnalysisTLongDataPerBand[] bandAnalysisTLongDataPerBand;
    }

    /// <summary>
    /// LongTimeブロックデータバンド単位
    /// </summary>
    public class BandAnalysisTLongDataPerBand
    {
        /// <summary>
        /// Leq区間
        /// </summary>
        public short Band_Leq;

        /// <summary>
        /// LE
        /// </summary>
        public short Band_LE;

        /// <summary>
        /// Lmax
        /// </summary>
        public short Band_Lmax;

        /// <summary>
        /// L1(L1-L5)
        /// </summary>
        public short Band_LN1;

        /// <summary>
        /// L2(L1-L5)
        /// </summary>
        public short Band_LN2;

        /// <summary>
        /// L3(L1-L5)
        /// </summary>
        public short Band_LN3;

        /// <summary>
        /// L4(L1-L5)
        /// </summary>
        public short Band_LN4;

        /// <summary>
        /// L5(L1-L5)
        /// </summary>
        public short Band_LN5;
    }
}
