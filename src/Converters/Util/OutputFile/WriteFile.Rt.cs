/*
 * Converts one recorded file into a delimited text file in the save folder, by one of two paths
 * chosen by whether the source file name matches a pattern. The matching path reads the source
 * text, rewrites two raw tick-count fields as formatted times, adjusts delimiters and writes it
 * out. The other path builds a reordered file name, writes shared and band-analysis settings
 * through OutputShareSetting and OutputRtSetting, then hands off to OutputRtData. Both paths
 * create the save folder first and prompt before overwriting an existing file. Failures are
 * recorded in shareChunk's error fields instead of being thrown.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using SA_A1_FileConverter.Converters.Rt;
using SA_A1_FileConverter.Properties;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    partial class WriteFile
    {
        /// <summary>
        /// Produces the output for one source file; callers learn of failure only through
        /// shareChunk.errorCord and related fields, since the caught exceptions are not rethrown.
        /// </summary>
        public void Output(ShareChunk shareChunk, DataChunk dataChunk)
        {
            //出力ファイル名
            string csvFileName = "";
            //FileStreamクラスのオブジェクト
            FileStream fs = null;
            //StreamWriterクラスのオブジェクト
            StreamWriter sw = null;

            // These setup calls run before fileFormatDelimiter and the settings-based formatting
            // below are read, so they must stay ahead of both branches.
            SetCulture();
            SetInvalidText();
            SetFileFormatDelimiter();

            // Only the file name part is tested against the pattern, so the folder does not affect
            // which path is taken.
            if (Regex.IsMatch(Path.GetFileName(shareChunk.filePath), Constant.REGULAR_PATTERN_RECALC))
            {
                // A missing source returns before any folder is created or any prompt is shown.
                if (!File.Exists(shareChunk.filePath))
                {
                    shareChunk.errorCord = ErrorManager.FileNotFound;
                    return;
                }
                //csvファイル名の設定   
                csvFileName = shareChunk.fileName + "." + mSettings.OutputSetting_OutputFileFormatExtension;

                StreamReader sr = null;
                try
                {
                    // The folder is created inside the try, so its access and IO failures land in
                    // the same error mapping as the write.
                    CreateSaveDirectory(shareChunk);

                    //同じファイル名が存在するかどうか
                    if (File.Exists(shareChunk.convertSaveFolder + "\\" + csvFileName))
                    {
                        // The prompt stores the user's answer in mSettings; Cancel returns here,
                        // and the finally block still runs, closing the still-null streams.
                        ShowCheckOverWriteMessage(csvFileName);
                        if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                        {
                            return;
                        }
                    }

                    //ここでファイルチェック
                    if (!File.Exists(shareChunk.convertSaveFolder + "\\" + csvFileName) || mSettings.MessageBox_ConvertCheckFileExists_Result != CheckFileExistsResultNo)
                    {
                        //本体のファイルを読むためのストリーム
                        sr = new StreamReader(shareChunk.filePath, System.Text.Encoding.GetEncoding("UTF-8"));
                        // The whole file is held in memory, because the edits below work on the
                        // full text as one string.
                        string readData = sr.ReadToEnd();

                        //時刻 日本時刻を取得
                        int cnt = readData.IndexOf(",");
                        // The second field of the log holds a raw tick count; the text between the
                        // first and second comma is replaced by a formatted local time. If either
                        // comma is missing, IndexOf returns -1 and Substring or Parse throws, and
                        // the log is reported as broken.
                        int cnt2 = readData.IndexOf(",", cnt + 1);
                        //最初の時刻
                        string Time = GetValues.getDateTime(Int64.Parse(readData.Substring(cnt + 1, cnt2 - cnt - 1))).ToString(Properties.Settings.Default.OutputSetting_OutputFileDate + " HH:mm:ss.f");
                        //データを追加する
                        readData = readData.Substring(0, cnt + 1) + Time + readData.Substring(cnt2);

                        //最後の時刻
                        cnt = readData.IndexOf(",");
                        // The commas are counted again from the start because the first
                        // replacement changed the text's length. For "X,100,Y,200,Z" the first
                        // pass rewrote 100, and this pass lands on the third comma so that 200 is
                        // the field replaced.
                        cnt = readData.IndexOf(",", cnt + 1);
                        cnt = readData.IndexOf(",", cnt + 1);
                        cnt2 = readData.IndexOf(",", cnt + 1);
                        string Time2 = GetValues.getDateTime(Int64.Parse(readData.Substring(cnt + 1, cnt2 - cnt - 1))).ToString(Properties.Settings.Default.OutputSetting_OutputFileDate + " HH:mm:ss.f");
                        //データを追加する
                        readData = readData.Substring(0, cnt + 1) + Time2 + readData.Substring(cnt2);

                        // Every comma is swapped for the configured delimiter, including any comma
                        // that came from the inserted time strings, so this step must stay after
                        // both time replacements.
                        if (!fileFormatDelimiter.Equals(","))
                        {
                            readData = readData.Replace(",", fileFormatDelimiter);
                        }

                        //小数桁区切り文字が"."以外の場合
                        if (!mSettings.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                        {
                            // Only a dot between two digits becomes a comma, e.g. "12.5" becomes
                            // "12,5", while dots elsewhere are kept; a comma is used whatever
                            // decimal delimiter is configured.
                            readData = Regex.Replace(readData, "(?<D1>[0-9])\\.(?<D2>[0-9])", "${D1},${D2}");
                            // The text "--.-" is not matched by the digit rule above, so it gets
                            // its own rule and becomes "--,-".
                            readData = Regex.Replace(readData, "(?<D1>--)\\.(?<D2>-)", "${D1},${D2}");
                        }

                        //出力するストリーム
                        fs = new FileStream(shareChunk.convertSaveFolder + "\\" + csvFileName, FileMode.Create, FileAccess.Write);
                        // FileMode.Create truncates an existing file, and UTF8Encoding(true)
                        // writes a byte order mark at the start.
                        sw = new StreamWriter(fs, new System.Text.UTF8Encoding(true));
                        //書き込み
                        sw.Write(readData);
                        // The flush makes the text reach the stream while the writer is still
                        // open, before the finally block closes it.
                        sw.Flush();

                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Access errors, whether from creating the folder, reading the source or
                    // opening the target, are all reported as FileAccessError.
                    shareChunk.errorCord = ErrorManager.FileAccessError;
                }
                catch (DriveNotFoundException)
                {
                    shareChunk.errorCord = ErrorManager.FileAccessError;
                }
                catch (FileNotFoundException)
                {
                    shareChunk.errorCord = ErrorManager.FileNotFound;
                }
                catch (IOException ioe)
                {
                    // DriveNotFoundException and FileNotFoundException derive from IOException, so
                    // they are caught above and only other IO failures reach here. These also
                    // record the HResult and stack trace.
                    CheckIOExceptionError(ioe);
                    shareChunk.errorCord = ErrorManager.IOError;
                    shareChunk.errorWinCord = GetValues.GetHResult(ioe);
                    shareChunk.errorMessage = ioe.StackTrace;
                }
                catch (System.IO.IsolatedStorage.IsolatedStorageException)
                {
                    shareChunk.errorCord = ErrorManager.IOError;
                }
                catch (InvalidCastException)
                {
                    shareChunk.errorCord = ErrorManager.IOError;
                }
                catch (ArgumentException)
                {
                    // A missing comma gives a negative Substring length, whose
                    // ArgumentOutOfRangeException derives from ArgumentException and is reported
                    // as a format error.
                    shareChunk.errorCord = ErrorManager.FileFormatError;
                }
                catch (FormatException)
                {
                    // Int64.Parse throws this when the field between the commas is not a number.
                    shareChunk.errorCord = ErrorManager.FileFormatError;
                }
                catch (OverflowException)
                {
                    // Int64.Parse throws this when the number does not fit in a 64-bit integer.
                    shareChunk.errorCord = ErrorManager.FileFormatError;
                }
                finally
                {
                    // All three are passed even when they were never opened and are still null,
                    // e.g. after an early Cancel or a failure before the streams were created.
                    CloseQuietly(sr);
                    CloseQuietly(sw);
                    CloseQuietly(fs);
                }
            }
            else
            {
                //CSVファイル名の生成
                string[] exfileName = shareChunk.fileName.Split('_');

                //CSVファイル名の設定
                csvFileName = exfileName[2] + "_" + exfileName[3] + "_" + exfileName[4] + "_" + exfileName[5] + "_" + exfileName[0] + "_" + exfileName[1];

                // The name above moves the first two underscore parts to the end: "a_b_c_d_e_f"
                // gives "c_d_e_f_a_b.txt". With fewer than six parts the indexing throws outside
                // any try. The extension here is always .txt, not the configured one.
                csvFileName += ".txt";

                // Unlike the other branch, folder creation here is outside any try, so its
                // exceptions reach the caller.
                CreateSaveDirectory(shareChunk);

                //同じファイル名が存在するかどうか
                if (File.Exists(shareChunk.convertSaveFolder + "\\" + csvFileName))
                {
                    ShowCheckOverWriteMessage(csvFileName);
                    if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                    {
                        return;
                    }
                }

                // Writing is skipped only when the target exists and the answer was No. In that
                // case OutputRtData below still runs.
                if (!File.Exists(shareChunk.convertSaveFolder + "\\" + csvFileName) || mSettings.MessageBox_ConvertCheckFileExists_Result != CheckFileExistsResultNo)
                {
                    try
                    {
                        //csv出力先の設定
                        fs = new FileStream(shareChunk.convertSaveFolder + "\\" + csvFileName, FileMode.Create, FileAccess.Write);
                        // The byte order mark and truncation behave as in the other branch; both
                        // settings writers share this one writer.
                        sw = new StreamWriter(fs, new System.Text.UTF8Encoding(true));

                        //共有設定書き込み
                        OutputShareSetting(sw, shareChunk);
                        //Rtに特化した書き込み
                        OutputRtSetting(sw, shareChunk, dataChunk);
                        // The writer is flushed before the finally closes it.
                        sw.Flush();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        shareChunk.errorCord = ErrorManager.FileAccessError;
                    }
                    catch (DriveNotFoundException)
                    {
                        shareChunk.errorCord = ErrorManager.FileAccessError;
                    }
                    catch (FileNotFoundException)
                    {
                        shareChunk.errorCord = ErrorManager.FileNotFound;
                    }
                    catch (IOException ioe)
                    {
                        // IO failures from either settings writer that escape their own handlers
                        // are recorded here with their HResult and stack trace.
                        CheckIOExceptionError(ioe);
                        shareChunk.errorCord = ErrorManager.IOError;
                        shareChunk.errorWinCord = GetValues.GetHResult(ioe);
                        shareChunk.errorMessage = ioe.StackTrace;
                    }
                    catch (System.IO.IsolatedStorage.IsolatedStorageException)
                    {
                        shareChunk.errorCord = ErrorManager.IOError;
                    }
                    catch (InvalidCastException)
                    {
                        shareChunk.errorCord = ErrorManager.IOError;
                    }
                    finally
                    {
                        // The writer is closed before its underlying stream.
                        CloseQuietly(sw);
                        CloseQuietly(fs);
                    }
                    // When the target did not exist, no prompt ran in this call, so this reads the
                    // answer already stored in mSettings; a Cancel there skips OutputRtData.
                    if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                    {
                        return;
                    }
                }

                // This runs even if an error code was set while writing the settings above.
                OutputRtData(shareChunk, dataChunk);
            }
        }

        /// <summary>
        /// Appends the band-analysis section and one section per enabled channel to a writer that
        /// is already open; its own handlers record errors in shareChunk instead of throwing.
        /// </summary>
        public void OutputRtSetting(StreamWriter sw, ShareChunk shareChunk, DataChunk dataChunk)
        {
            try
            {
                //Rt個別設定書き込み
                sw.WriteLine("[Band Analysis Settings]");
                // The data type decides which interval line gets a value; the other line is
                // written empty, and any other type writes neither line.
                if (shareChunk.octaveSettingChunk.DataType == Constant.DATA_TYPE_TSHORT)
                {
                    sw.WriteLine("Store Interval=" + shareChunk.octaveSettingChunk.StoreIntervalToString());
                    sw.WriteLine("Calculation Interval=");
                }
                else if (shareChunk.octaveSettingChunk.DataType == Constant.DATA_TYPE_TLONG)
                {
                    sw.WriteLine("Store Interval=");
                    // The interval is divided by 1000 before " s" is appended, e.g. 60000 gives
                    // "60 s".
                    sw.WriteLine("Calculation Interval=" + shareChunk.octaveSettingChunk.CalculationInterval / 1000 + " s");

                }
                sw.WriteLine("Post Time=" + shareChunk.octaveSettingChunk.PostTime + " s");
                sw.WriteLine("Trigger Level Lp Band=" + shareChunk.octaveSettingChunk.triggerLevelLpBandToString(shareChunk));
                sw.WriteLine("");

                // octaveChannelSettingChunk is read by its own counter, which advances only for
                // enabled channels. If channel slot 0 is disabled and slot 1 is enabled, slot 1
                // reads entry 0.
                int channelReadPosition = 0;
                // The loop runs over every equipped channel slot, and commonChannelChunk is
                // indexed by slot.
                for (int i = 0; i < (int)shareChunk.commonShareChunk.UnitEquppedChannels; i++)
                {
                    int ch = shareChunk.commonChannelChunk[i].ChxNumber;
                    // Only the exact value 0x01 counts as enabled; channels with other values get
                    // no section and do not advance the counter.
                    if (shareChunk.commonChannelChunk[i].ChxMeasureEnabled == 0x01)
                    {
                        sw.WriteLine("[Channel " + ch + " Band Analysis Settings]");
                        sw.WriteLine("Ch" + ch + " Octave Mode=" + shareChunk.octaveChannelSettingChunk[channelReadPosition].OctaveModeToString());
                        sw.WriteLine("Ch" + ch + " Band Frequency Weighting=" + GetValues.getFreqWeighting(shareChunk.octaveChannelSettingChunk[channelReadPosition].BandFreqWeighting));
                        sw.WriteLine("Ch" + ch + " Band Time Weighting=" + GetValues.getTimeWeighting(shareChunk.octaveChannelSettingChunk[channelReadPosition].BandTimeWeighting));
                        sw.WriteLine("Ch" + ch + " Lmax Type=" + shareChunk.octaveChannelSettingChunk[channelReadPosition].LmaxTypeToString());
                        sw.WriteLine("Ch" + ch + " Band Number=" + shareChunk.octaveChannelSettingChunk[channelReadPosition].BandNumber);
                        sw.WriteLine("Ch" + ch + " Band Lower=" + shareChunk.octaveChannelSettingChunk[channelReadPosition].BandLowerToString(cultureInfo));
                        sw.WriteLine("Ch" + ch + " Band Upper=" + shareChunk.octaveChannelSettingChunk[channelReadPosition].BandUpperToString(cultureInfo));
                        sw.WriteLine("Ch" + ch + " SLM Frequency Weighting Main=" + GetValues.getFreqWeighting(shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMFreqWeightingMain));
                        sw.WriteLine("Ch" + ch + " SLM Time Weighting Main=" + GetValues.getTimeWeighting(shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMTimeWeightingMain));
                        sw.WriteLine("Ch" + ch + " SLM LnMode=" + shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMLNmodeToString());

                        // Percentiles are stored in tenths, so 905 becomes 90.5 before formatting
                        // and " %" is appended.
                        string stpNo1 = GetValues.GetDoubleData((shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMpercentile1 / 10.0)) + " %";
                        string stpNo2 = GetValues.GetDoubleData((shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMpercentile2 / 10.0)) + " %";
                        string stpNo3 = GetValues.GetDoubleData((shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMpercentile3 / 10.0)) + " %";
                        string stpNo4 = GetValues.GetDoubleData((shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMpercentile4 / 10.0)) + " %";
                        string stpNo5 = GetValues.GetDoubleData((shareChunk.octaveChannelSettingChunk[channelReadPosition].SLMpercentile5 / 10.0)) + " %";


                        //小数桁区切り文字が"."以外の場合
                        if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                        {
                            // This check reads Properties.Settings.Default rather than mSettings,
                            // and it replaces every dot in the formatted text with a comma.
                            stpNo1 = stpNo1.Replace(".", ",");
                            stpNo2 = stpNo2.Replace(".", ",");
                            stpNo3 = stpNo3.Replace(".", ",");
                            stpNo4 = stpNo4.Replace(".", ",");
                            stpNo5 = stpNo5.Replace(".", ",");
                        }

                        sw.WriteLine("Ch" + ch + " SLM Percentile1=" + stpNo1);
                        sw.WriteLine("Ch" + ch + " SLM Percentile2=" + stpNo2);
                        sw.WriteLine("Ch" + ch + " SLM Percentile3=" + stpNo3);
                        sw.WriteLine("Ch" + ch + " SLM Percentile4=" + stpNo4);
                        sw.WriteLine("Ch" + ch + " SLM Percentile5=" + stpNo5);
                        sw.WriteLine("");

                        channelReadPosition++;
                    }
                }
                // An extra blank line closes the block after the last channel section.
                sw.WriteLine("");
                sw.Flush();
            }
            catch (UnauthorizedAccessException)
            {
                shareChunk.errorCord = ErrorManager.FileAccessError;
            }
            catch (DriveNotFoundException)
            {
                shareChunk.errorCord = ErrorManager.FileAccessError;
            }
            catch (FileNotFoundException)
            {
                shareChunk.errorCord = ErrorManager.FileNotFound;
            }
            catch (IOException ioe)
            {
                // Unlike the handlers in Output, this one records no HResult or stack trace.
                CheckIOExceptionError(ioe);
                shareChunk.errorCord = ErrorManager.IOError;
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
            catch (InvalidCastException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
            catch (IndexOutOfRangeException oore)
            {
                // This is raised when the channel arrays hold fewer entries than the equipped
                // count, or fewer settings entries than enabled channels. The HResult and stack
                // trace are kept.
                shareChunk.errorCord = ErrorManager.IOError;
                shareChunk.errorWinCord = GetValues.GetHResult(oore);
                shareChunk.errorMessage = oore.StackTrace;
            }
        }

    }
}
