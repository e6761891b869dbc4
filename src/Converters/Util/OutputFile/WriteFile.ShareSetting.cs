/*
 * Writes a measurement file's shared settings as INI-style text: the common, unit, trigger and
 * measure sections, then one section per entry in commonChannelChunk, each followed by a blank
 * line. Values come from shareChunk, formatted by getChar, getVersion, getDateTime, GetExponent
 * and the chunk's own ToString helpers, and times with tenths of a second use the configured
 * decimal delimiter. The listed I/O, cast and index exceptions are caught and recorded on
 * shareChunk.errorCord rather than rethrown, so callers must check that field after the call.
 */
using SA_A1_FileConverter.Properties;

using System;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Windows.Forms;

using static SA_A1_FileConverter.Converters.Util.GetValues;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    /// <summary>ファイル書き込みクラス</summary>
    internal partial class WriteFile
    {
        /// <summary>
        /// Holds 2 to the 23rd power, 8388608, computed once when the class is first used.
        /// </summary>
        private static double POW_2_23 = Math.Pow(2, 23);
        /// <summary>
        /// 共有設定チャンク処理を行う。
        /// </summary>
        /// <param name="sw">ストリーム</param>
        /// <param name="shareChunk">RTファイル情報</param>

        public void OutputShareSetting(StreamWriter sw, ShareChunk shareChunk)
        {
            // Any exception thrown here skips the remaining lines and the final Flush, so the
            // writer may hold only part of the sections.
            try
            {
                // 共有設定情報出力
                sw.WriteLine("[Common Settings]");

                // プロダクトタイプ
                sw.WriteLine("Product Type=" + getChar(shareChunk.commonShareChunk.ProductType).Trim());

                // TimerModeがRepeatの場合は出力しない 
                if (!shareChunk.commonShareChunk.triggerModeToString().Equals("Repeat"))
                {
                    // The "f" specifier gives one fractional digit, so the formatted text contains
                    // exactly one dot, the one before the tenths.
                    string stime = getDateTime(shareChunk.commonShareChunk.StartTime).ToString("yyyy-MM-dd_HH:mm:ss.f");
                    if (!(Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals(".")))
                    {
                        // With "," configured, "12:30:45.6" becomes "12:30:45,6"; the dashes and
                        // colons are left as they are.
                        stime = stime.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                    }

                    sw.WriteLine("Start Time=" + stime);
                    
                    // Actual Record Timeを日_時:分:秒表記で出力
                    short day = (short)(shareChunk.commonShareChunk.ActualRecordTime / 1000 / 60 / 60 / 24);  // MAX DAY

                    // Actual Record Timeが規定内
                    if (shareChunk.commonShareChunk.ActualRecordTime != long.MinValue)
                    {
                        // The escaped d, a and y are literal text, so only HH:mm:ss.f comes from
                        // the returned value, and the whole days are supplied separately by day.
                        string record = getDateTime(shareChunk.commonShareChunk.ActualRecordTime).ToString("\\da\\y_HH:mm:ss.f");
                        if (!(Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals(".")))
                        {
                            record = record.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                        }
                        // For 90,061,500 ms, integer division gives 90061 s, then 1501 min, then
                        // 25 h, then 1 day, so the prefix is "01" followed by "day_".
                        sw.WriteLine("Actual Record Time=" + day.ToString("00") + record);
                    }
                    else
                    {
                        sw.WriteLine("Actual Record Time=");
                    }
                    
                }
                else
                {
                    // In Repeat mode both keys are still written, with empty values, so the
                    // section keeps the same set of keys.
                    sw.WriteLine("Start Time=");
                    sw.WriteLine("Actual Record Time=");
                }

                // The equipped count comes from UnitEquppedChannels and the enabled count from
                // TotalEnabledChannels, so the two values are read and written independently.
                sw.WriteLine("Unit Equipped Channels=" + shareChunk.commonShareChunk.UnitEquppedChannels);
                //Total Enabled Channelsは可変項目のため、
                //UnitEquppedChannelsとは使用パラメータを分離する
                sw.WriteLine("Total Enabled Channels=" + shareChunk.commonShareChunk.TotalEnabledChannels);

                // An empty line ends each section before the next header.
                sw.WriteLine("");

                // ユニット情報
                sw.WriteLine("[Unit Settings]");
                // ユニット情報セット
                sw.WriteLine("Unit ID=" + shareChunk.commonShareChunk.UnitID.ToString("00"));
                // Trim removes leading and trailing whitespace from the text getChar returns.
                sw.WriteLine("Unit Name=" + getChar(shareChunk.commonShareChunk.UnitName).Trim());
                sw.WriteLine("Unit Type=" + getChar(shareChunk.commonShareChunk.UnitType).Trim());
                sw.WriteLine("Unit Serial Number=" + getChar(shareChunk.commonShareChunk.UnitSerialNumber).Trim());
                sw.WriteLine("Unit CPU Version=" + getVersion(shareChunk.commonShareChunk.UnitCPUver));
                sw.WriteLine("Unit DSP Version=" + getVersion(shareChunk.commonShareChunk.UnitDSPver));
                sw.WriteLine("Unit CPLD Version=" + getVersion(shareChunk.commonShareChunk.UnitCPLDver));
				sw.WriteLine("Unit SubMicon Version=" + getVersion(shareChunk.commonShareChunk.UnitSubMiconVer));

                sw.WriteLine("");

                // トリガ初期の指定
                short triggerChannel = 0;
                double compensation = 0;
                // A channel lookup happens only when TriggerMode is nonzero and TriggerSource is
                // 16; otherwise zero for both values goes to triggerLevelWaveToString.
                if (shareChunk.commonShareChunk.TriggerMode != 0 && shareChunk.commonShareChunk.TriggerSource == 16)
                {
                    // TriggerChannel is 1-based, so channel 1 reads commonChannelChunk[0]; a value
                    // outside the array throws IndexOutOfRangeException, handled at the end.
                    short idx = (short)((shareChunk.commonShareChunk.TriggerChannel) - 1);
                    triggerChannel = shareChunk.commonChannelChunk[idx].ChxInputRange;
                    // For ValuePerBit 0.001 and ValuePerVolt 0.5 this gives 0.002; a ValuePerVolt
                    // of zero yields infinity or NaN instead of an exception, because the operands
                    // are double.
                    compensation = ((shareChunk.commonChannelChunk[idx].ChxValuePerBit) / (shareChunk.commonChannelChunk[idx].ChxValuePerVolt));
                }

                // トリガ情報
                sw.WriteLine("[Trigger Settings]");
                sw.WriteLine("Trigger Mode=" + shareChunk.commonShareChunk.triggerModeToString());
                sw.WriteLine("Trigger Source=" + shareChunk.commonShareChunk.triggerSourceToString());
                sw.WriteLine("Trigger Channel=" + shareChunk.commonShareChunk.triggerChannelToString());
                // ChxInputRange、ChxValuePerBit、ChxValuePerVoltはレンジバーデータ戻しのために変換係数を利用
                sw.WriteLine("Trigger Level Wave=" + shareChunk.commonShareChunk.triggerLevelWaveToString(triggerChannel, compensation, cultureInfo));
                sw.WriteLine("Trigger Level Lp=" + shareChunk.commonShareChunk.triggerLevelLpToString());
                sw.WriteLine("Trigger Level Tacho=" + shareChunk.commonShareChunk.triggerLevelTachoToString());
                sw.WriteLine("Trigger Slope=" + shareChunk.commonShareChunk.triggerSlopeToString());
                // When getInvalid returns null or empty for a field, its key is written with no
                // value; valid dates are shown to whole seconds, so no delimiter swap is needed.
                if (string.IsNullOrEmpty(getInvalid(shareChunk.commonShareChunk.TriggerStartDateTime)))
                {
                    sw.WriteLine("Trigger Start DateTime=");
                }
                else
                {
                    sw.WriteLine("Trigger Start DateTime=" + getDateTime(shareChunk.commonShareChunk.TriggerStartDateTime).ToString("yyyy-MM-dd_HH:mm:ss"));
                }

                if (string.IsNullOrEmpty(getInvalid(shareChunk.commonShareChunk.TriggerStopDateTime)))
                {
                    sw.WriteLine("Trigger Stop DateTime=");
                }
                else
                {
                    sw.WriteLine("Trigger Stop DateTime=" + getDateTime(shareChunk.commonShareChunk.TriggerStopDateTime).ToString("yyyy-MM-dd_HH:mm:ss"));
                }
                // Unlike the two date fields, the interval text comes from triggerIntervalToString
                // rather than getDateTime.
                if (string.IsNullOrEmpty(getInvalid(shareChunk.commonShareChunk.TriggerInterval)))
                {
                    sw.WriteLine("Trigger Interval=");
                }
                else
                {
                    sw.WriteLine("Trigger Interval=" + shareChunk.commonShareChunk.triggerIntervalToString());
                }
                sw.WriteLine("");

                // 計測情報
                sw.WriteLine("[Measure Settings]");
                sw.WriteLine("Measure Frequency Range=" + shareChunk.commonShareChunk.measreFreqRangeToString());
                sw.WriteLine("Measure Frequency Ratio=" + shareChunk.commonShareChunk.measureFreqRatioToString());
                sw.WriteLine("Tacho Codec Mode=" + shareChunk.commonShareChunk.TachoCodecModeToString());
                sw.WriteLine("");

                // チャンネル
                for (int i = 0; i < shareChunk.commonChannelChunk.Length; i++)
                {
                    // Headers and key prefixes use the stored ChxNumber, not the loop index:
                    // ChxNumber 3 gives "[Channel 3 Settings]" and keys such as "Ch3 Name=".
                    int ChannelNumber = shareChunk.commonChannelChunk[i].ChxNumber;
                    sw.WriteLine(string.Concat("[Channel ", ChannelNumber, " Settings]")); // チャンネル
                    // チャンネル名
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Name=", getChar(shareChunk.commonChannelChunk[i].ChxName).Trim()));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Number=", shareChunk.commonChannelChunk[i].ChxNumber));
                    // getBool results are written as uppercase TRUE or FALSE, the same form used
                    // for every flag in the channel section.
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Enabled=", getBool(shareChunk.commonChannelChunk[i].ChxEnabled) ? "TRUE" : "FALSE"));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Measure Enabled=", getBool(shareChunk.commonChannelChunk[i].ChxMeasureEnabled) ? "TRUE" : "FALSE"));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Sensor Type=", shareChunk.commonChannelChunk[i].ChxSensorTypeToString()));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Input Range=", shareChunk.commonChannelChunk[i].ChxInputRangeToString()));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Coupling=", shareChunk.commonChannelChunk[i].ChxCouplingToString()));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " CCLD=", getBool(shareChunk.commonChannelChunk[i].ChxCCLD) ? "TRUE" : "FALSE"));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Inversion=", getBool(shareChunk.commonChannelChunk[i].ChxInversion) ? "TRUE" : "FALSE"));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " HPF Cutoff Frequency=", shareChunk.commonChannelChunk[i].ChxHPFcutoffFreqToString()));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " LPF Cutoff Frequency=", shareChunk.commonChannelChunk[i].ChxLPFcutoffFreqToString()));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Measurement Unit=", getChar(shareChunk.commonChannelChunk[i].ChxMeasurementUnit).Trim()));

                    // The three scaling values and the 0 dB reference all go through GetExponent
                    // for their text form.
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " ValuePerBit=", GetExponent(shareChunk.commonChannelChunk[i].ChxValuePerBit)));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " ValuePerVolt=", GetExponent(shareChunk.commonChannelChunk[i].ChxValuePerVolt)));
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " OffsetValue=", GetExponent(shareChunk.commonChannelChunk[i].ChxOffsetValue)));
                    // Zero dB Reference Level
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Zero dB Reference (EU)=", GetExponent(shareChunk.commonChannelChunk[i].ChxdBReference)));
                    // Overload→Normal/Overで出力
                    sw.WriteLine(string.Concat("Ch", ChannelNumber, " Overload=", shareChunk.commonChannelChunk[i].ChxOverloadToString()));
                    sw.WriteLine("");
                    // チャンネル＾出力end
                }
                // Flush runs inside the try, so a write failure raised while flushing is mapped to
                // an error code like any other.
                sw.Flush();
            }
            // ポートに対するアクセスが、オペレーティング システムによって拒否された場合にスローされる例外
            catch (UnauthorizedAccessException)
            {
                // Access errors set FileAccessError and FileNotFoundException sets FileNotFound,
                // while the other handled I/O, cast and storage failures set IOError; exceptions
                // not listed here propagate to the caller.
                shareChunk.errorCord = ErrorManager.FileAccessError;
            }
            // 存在しないドライブまたは共有にアクセスしようとした場合にスローされる例外
            catch (DriveNotFoundException)
            {
                shareChunk.errorCord = ErrorManager.FileAccessError;
            }
            // 存在しないファイルにアクセスしようとしたときに発生する例外
            catch (FileNotFoundException)
            {
                // FileNotFoundException and DriveNotFoundException derive from IOException, so
                // their handlers must come before the IOException handler or they could never be
                // reached.
                shareChunk.errorCord = ErrorManager.FileNotFound;
            }
            // I/O エラーが発生した場合にスローされる例外
            catch (IOException e)
            {
                // CheckIOExceptionError is called with the exception before the code is set, so it
                // handles the details the other branches do not record.
                CheckIOExceptionError(e);
                shareChunk.errorCord = ErrorManager.IOError;
            }
            // IsolatedStorageFile が渡され、現在開いているストアでサポートされていないファイル操作を実行しようとすると、このエラーが発生
            catch (IsolatedStorageException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
            // 無効なキャスト、またはインターフェースに非互換の引数が提示された場合にスローされる例外
            catch (InvalidCastException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
            // インデックスが配列の境界外にある場合にスローされる例外
            catch (IndexOutOfRangeException e)
            {
                // Only the index branch also stores the HResult and stack trace, which are what a
                // bad TriggerChannel or channel array would produce.
                shareChunk.errorCord = ErrorManager.IOError;
                shareChunk.errorWinCord = GetValues.GetHResult(e);
                shareChunk.errorMessage = e.StackTrace;
            }
        }
        /// <summary>ファイル出力配下チェック用のデリゲート</summary>
        private delegate void ShowCheckOverWriteMessageDelegate(string fileName);

    }

}
