/*
 * Writes FFT analysis results to text files and converts raw spectrum values into the unit, scale
 * and spectrum form chosen in the FT settings. Output builds a target name from the
 * underscore-separated source name plus the current settings. It asks about overwriting when that
 * file exists, writes a settings header into a freshly created file through OutputShareSetting and
 * OutputFftSetting, then hands on to OutputFftData. In debug mode it repeats this for 20 fixed
 * setting combinations, saving each to mSettings and writing the user's own values back
 * afterwards. The three convert methods read those same mSettings flags together with the
 * ShareChunk channel data, so their results follow whatever combination is stored when they are
 * called. The caught I/O failures are not rethrown; they are recorded in shareChunk.errorCord.
 */
using System;
using System.IO;
using SA_A1_FileConverter.Properties;
using System.Windows.Forms;
using System.Collections.Generic;
using SA_A1_FileConverter.Converters.Ft;
using System.Globalization;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    partial class WriteFile
    {
        //------------------------------------------------------------------------------
        private CultureInfo cultureInfo;
        /** 変換不可能値、未設定値を示す文字列 */
        private String invalidText;
        /** ファイルフォーマット区切り文字 */
        private String fileFormatDelimiter;
        /** 親フォーム */
        private Form mForm;
        /** 作成したファイルのリスト */
        public List<String> mCreateFileList;
        /** 保存フォルダパス */
        public String mSaveFolderPath;
        /** 上書き確認メッセージの処理を実行するデリゲートクラス */
        private ShowCheckOverWriteMessageDelegate mShowCheckOverWriteMessageDelegate;
        //------------------------------------------------------------------------------

        //------------------------------------------------------------------------------
        /// <summary>
        ///  ファイルの出力
        /// </summary>
        /// <param name="shareChunk">シェアファイルのデータが格納されているクラス</param>
        /// <param name="fftData">FFTデータ</param>
        public void Output(ShareChunk shareChunk, FftDataChunk fftData)
        {
            // カルチャ情報の初期化
            SetCulture();

            // 未設定値を示す文字列の初期化
            SetInvalidText();

            // ファイルフォーマットの区切り文字の初期化
            SetFileFormatDelimiter();

            // デバッグ時は全設定の組み合わせでファイルを出力
            if (mSettings.FTDebug)
            {

                // Keeps the user's five FT settings in locals, because every pass of the debug
                // loop overwrites them in mSettings; they are written back and saved once the loop
                // ends.
                var unit = mSettings.FTSetting_Unit;
                var dB = mSettings.FTSetting_dB;
                var PSD = mSettings.FTSetting_PSD;
                var amplitudeType = mSettings.FTSetting_AmplitudeType;
                var dimension = mSettings.FTSetting_Dimension;

                // Each of the 20 passes selects one combination. Cases 0-9 use Unit 0 and cases
                // 10-19 use Unit 1, each block split into dB off and dB on. Within every group of
                // five the forms are Amplitude Peak, Amplitude RMS, Power Peak, Power RMS, and
                // Power RMS with PSD. PSD is never set without Power and RMS, so every pass
                // produces a different file name.
                for (int k = 0; k < 20; k++)
                {
                    switch (k)
                    {
                        // Unit 0, dB off, AmplitudeType 1, Dimension 0: this pass's file name ends
                        // in _Amplitude_Peak_V.txt.
                        case 0:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        case 1:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 2:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        case 3:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        // The dB-off Volts case with PSD on; it pairs PSD with Power
                        // (AmplitudeType 0) and RMS (Dimension 1), the one form in which
                        // convertPowerSpectrum divides by wfe.
                        case 4:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = true;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 5:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        case 6:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 7:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        case 8:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 9:
                            mSettings.FTSetting_Unit = 0;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = true;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        // From here Unit is 1 (EU). Within each group Dimension comes as 1 then 0,
                        // the reverse of the Volts block, but the same five forms are covered.
                        case 10:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 11:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        case 12:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 13:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        case 14:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = false;
                            mSettings.FTSetting_PSD = true;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 15:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 16:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 1;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        case 17:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                        case 18:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = false;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 0;
                            break;
                        // Last combination: EU, dB, Power RMS with PSD, giving a name ending in
                        // _Power_RMS_EU_dB_PSD.txt.
                        case 19:
                            mSettings.FTSetting_Unit = 1;
                            mSettings.FTSetting_dB = true;
                            mSettings.FTSetting_PSD = true;
                            mSettings.FTSetting_AmplitudeType = 0;
                            mSettings.FTSetting_Dimension = 1;
                            break;
                    }

                    // Persists the combination chosen for this pass. The file name below and the
                    // convert methods read these mSettings values, so each pass's output reflects
                    // them.
                    mSettings.Save();

                    // ファイル名の生成
                    var splitFileName = shareChunk.fileName.Split('_');
                    // Needs at least seven underscore-separated parts; with fewer, the indexing
                    // throws an IndexOutOfRangeException that none of the catches here handle.
                    // Parts 3 to 6 move in front of parts 0 to 2, so a_b_c_d_e_f_g becomes
                    // d_e_f_g_a_b_c, and any part after the seventh is dropped.
                    var fileName = splitFileName[3] + "_" + splitFileName[4] + "_" + splitFileName[5] + "_" + splitFileName[6] + "_" + splitFileName[0] + "_" + splitFileName[1] + "_" + splitFileName[2];
                    // Suffixes record the settings: AmplitudeType 0 gives Power and any other
                    // value Amplitude; Dimension 0 gives Peak and anything else RMS; Unit 0 gives
                    // V and anything else EU. Case 4 of the loop, for instance, yields a name
                    // ending in _Power_RMS_V_PSD.txt.
                    fileName += "_" + ((mSettings.FTSetting_AmplitudeType == 0) ? "Power" : "Amplitude");
                    fileName += "_" + ((mSettings.FTSetting_Dimension == 0) ? "Peak" : "RMS");
                    fileName += "_" + ((mSettings.FTSetting_Unit == 0) ? "V" : "EU");
                    fileName += (mSettings.FTSetting_dB) ? "_dB" : "";
                    fileName += (mSettings.FTSetting_PSD) ? "_PSD" : "";
                    fileName += ".txt";

                    // 保存先ディレクトリ作成
                    CreateSaveDirectory(shareChunk);

                    // 同じファイル名のファイルが存在するか確認
                    if (File.Exists(shareChunk.convertSaveFolder + "\\" + fileName))
                    {
                        // The prompt stores the user's answer in
                        // mSettings.MessageBox_ConvertCheckFileExists_Result, and the checks below
                        // read that field. The header is written when the file does not exist yet
                        // or when the stored answer is anything but No. An existing file answered
                        // with No keeps its header, yet OutputFftData still runs for that pass.
                        ShowCheckOverWriteMessage(fileName);   // 上書き確認Viewで上書きをするか確認
                        // 確認View上でNo To Allを選択した場合は直ちに変換処理のループを終了させます
                        if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                        {
                            // No To All ends the whole debug loop here, before any file of this
                            // pass is written; the user's settings are still restored below.
                            break;
                        }
                    }

                    // Yes To Allで既存ファイルがある場合はセッティングデータの出力を飛ばす
                    if (!File.Exists(shareChunk.convertSaveFolder + "\\" + fileName) ||
                        mSettings.MessageBox_ConvertCheckFileExists_Result != CheckFileExistsResultNo)
                    {
                        // 出力先のファイルを開く
                        FileStream fileStream = null;
                        // Both references start out null so the finally block can close whichever
                        // of the two was actually opened when a constructor throws.
                        StreamWriter sw = null;
                        // FileMode.Create truncates an existing file, so an approved overwrite
                        // starts empty. The two header sections are written in a fixed order,
                        // share settings first, before OutputFftData is called.
                        try
                        {
                            // 出力先ファイルパスからファイルストリームを作成
                            fileStream = new FileStream(shareChunk.convertSaveFolder + "\\" + fileName, FileMode.Create, FileAccess.Write);

                            // ファイルストリームから出力用ストリームを作成
                            sw = new StreamWriter(fileStream);

                            // シェアファイルのセッティングデータ
                            OutputShareSetting(sw, shareChunk);

                            // FFT分析セッティングデータ
                            OutputFftSetting(sw, shareChunk);

                            // Forces the buffered header text into the file stream before the
                            // finally block closes the writer and the stream.
                            sw.Flush();
                        }
                        // エラーハンドリング
                        // 該当ファイルが見つからない
                        catch (FileNotFoundException)
                        {
                            // FileNotFoundException, DriveNotFoundException and
                            // IsolatedStorageException all derive from IOException, so their
                            // catches must stay above the IOException one; C# rejects a catch for
                            // a derived type placed after its base. Each failure is only recorded
                            // in errorCord, and execution continues after the try.
                            shareChunk.errorCord = ErrorManager.FileNotFound;
                        }
                        // ドライブが見つからない
                        catch (DriveNotFoundException)
                        {
                            shareChunk.errorCord = ErrorManager.FileAccessError;
                        }
                        // セキュリティ違反
                        catch (UnauthorizedAccessException)
                        {
                            shareChunk.errorCord = ErrorManager.FileAccessError;
                        }
                        // 分離ストレージ クォータの一部としてストレージの内部ドライブへの書き込み ファイルを試みたときにスローされる例外です。
                        catch (System.IO.IsolatedStorage.IsolatedStorageException)
                        {
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        // I/Oストリームの実行時エラー
                        catch (IOException ex)
                        {
                            // Only the generic IOException path hands the exception to
                            // CheckIOExceptionError before the IOError code is stored.
                            CheckIOExceptionError(ex);
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        // 型変換エラー
                        catch (InvalidCastException)
                        {
                            // InvalidCastException is unrelated to IOException, so its position
                            // among the catches does not matter; it is also mapped to IOError.
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        // 終了
                        finally
                        {
                            // The writer is closed before its stream so its buffered text reaches
                            // the stream first. The stream gets its own call because it can exist
                            // on its own when the StreamWriter constructor fails.
                            CloseQuietly(sw);
                            CloseQuietly(fileStream);
                        }

                        // If Cancel is stored at this point, the debug loop ends without calling
                        // OutputFftData for this pass; the user's settings are still restored
                        // after the loop.
                        if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                        {
                            break;
                        }
                    }

                    // Runs on every pass that was not cancelled. That includes a pass where an
                    // existing file was kept because the answer was No, and a pass whose header
                    // write failed and set errorCord.
                    OutputFftData(shareChunk, fftData);
                }

                // Restores and persists the values saved before the loop, so debug output leaves
                // the user's FT settings as they were, also after a Cancel break.
                mSettings.FTSetting_Unit = unit;
                mSettings.FTSetting_dB = dB;
                mSettings.FTSetting_PSD = PSD;
                mSettings.FTSetting_AmplitudeType = amplitudeType;
                mSettings.FTSetting_Dimension = dimension;
                mSettings.Save();

                // Debug mode returns here and never falls through to the single-file path below.
                return;
            }

            // ファイル名の生成
            var outSplitFileName = shareChunk.fileName.Split('_');
            // Same name scheme as the debug loop, but built from the settings as stored. Power,
            // RMS and Volts with dB on give a name ending in _Power_RMS_V_dB.txt; a source name
            // with fewer than seven parts throws here as well.
            var outFileName = outSplitFileName[3] + "_" + outSplitFileName[4] + "_" + outSplitFileName[5] + "_" + outSplitFileName[6] + "_" + outSplitFileName[0] + "_" + outSplitFileName[1] + "_" + outSplitFileName[2];
            outFileName += "_" + ((mSettings.FTSetting_AmplitudeType == 0) ? "Power" : "Amplitude");
            outFileName += "_" + ((mSettings.FTSetting_Dimension == 0) ? "Peak" : "RMS");
            outFileName += "_" + ((mSettings.FTSetting_Unit == 0) ? "V" : "EU");
            outFileName += (mSettings.FTSetting_dB) ? "_dB" : "";
            outFileName += (mSettings.FTSetting_PSD) ? "_PSD" : "";
            outFileName += ".txt";

            // 保存先ディレクトリ作成
            CreateSaveDirectory(shareChunk);

            // 同じファイル名のファイルが存在するか確認
            if (File.Exists(shareChunk.convertSaveFolder + "\\" + outFileName))
            {
                // A Cancel answer returns before any file or data is written. A No on an existing
                // file skips the header but, as the condition below shows, not OutputFftData.
                ShowCheckOverWriteMessage(outFileName);   // 上書き確認Viewで上書きをするか確認
                // 確認View上でNo To Allを選択した場合は直ちに変換処理のループを終了させます
                if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                {
                    return;
                }
            }
            // Yes To Allで既存ファイルがある場合はセッティングデータの出力を飛ばす
            if (!File.Exists(shareChunk.convertSaveFolder + "\\" + outFileName) ||
                mSettings.MessageBox_ConvertCheckFileExists_Result != CheckFileExistsResultNo)
            {
                // 出力先のファイルを開く
                FileStream outfileStream = null;
                // Null until constructed, so the finally block handles a failure in either
                // constructor.
                StreamWriter outsw = null;
                // FileMode.Create empties an existing file before the share and FFT settings
                // headers are written to it.
                try
                {
                    // 出力先ファイルパスからファイルストリームを作成
                    outfileStream = new FileStream(shareChunk.convertSaveFolder + "\\" + outFileName, FileMode.Create, FileAccess.Write);

                    // ファイルストリームから出力用ストリームを作成
                    outsw = new StreamWriter(outfileStream);

                    // シェアファイルのセッティングデータ
                    OutputShareSetting(outsw, shareChunk);

                    // FFT分析セッティングデータ
                    OutputFftSetting(outsw, shareChunk);

                    // Forces buffered header text into the stream before both are closed in
                    // finally.
                    outsw.Flush();
                }
                // エラーハンドリング
                // 該当ファイルが見つからない
                catch (FileNotFoundException)
                {
                    // The IOException-derived catches have to precede the IOException catch; each
                    // one only stores an error code in errorCord.
                    shareChunk.errorCord = ErrorManager.FileNotFound;
                }
                // ドライブが見つからない
                catch (DriveNotFoundException)
                {
                    shareChunk.errorCord = ErrorManager.FileAccessError;
                }
                // セキュリティ違反
                catch (UnauthorizedAccessException)
                {
                    shareChunk.errorCord = ErrorManager.FileAccessError;
                }
                // 分離ストレージ クォータの一部としてストレージの内部ドライブへの書き込み ファイルを試みたときにスローされる例外です。
                catch (System.IO.IsolatedStorage.IsolatedStorageException)
                {
                    shareChunk.errorCord = ErrorManager.IOError;
                }
                // I/Oストリームの実行時エラー
                catch (IOException ex)
                {
                    // The generic IOException is also passed to CheckIOExceptionError before
                    // IOError is recorded.
                    CheckIOExceptionError(ex);
                    shareChunk.errorCord = ErrorManager.IOError;
                }
                // 型変換エラー
                catch (InvalidCastException)
                {
                    shareChunk.errorCord = ErrorManager.IOError;
                }
                // 終了
                finally
                {
                    // Writer first so its buffer reaches the stream; then the stream, which may be
                    // open on its own if the writer was never created.
                    CloseQuietly(outsw);
                    CloseQuietly(outfileStream);
                }

                // Same late Cancel check as in the debug loop: returning here skips OutputFftData.
                if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                {
                    return;
                }
            }

            // Reached after a successful header write, after a write failure recorded in
            // errorCord, or when an existing file was kept with No.
            OutputFftData(shareChunk, fftData);
        }

        //------------------------------------------------------------------------------

        //------------------------------------------------------------------------------
        /// <summary>
        ///  FFT分析セッティングデータを出力します。
        /// </summary>
        /// <param name="sw">出力先ファイルの出力用ストリーム</param>
        /// <param name="shareChunk">シェアファイルのデータが格納されているクラス</param>
        public void OutputFftSetting(StreamWriter sw, ShareChunk shareChunk)
        {
            // Catches its own I/O failures and records them in errorCord, so the caller's catch
            // blocks never see them and the caller goes on to flush and call OutputFftData. A
            // failure midway leaves a partly written header.
            try
            {
                // The frequency range value times the ratio value gives the measured span, and
                // dividing by the analysis point count gives the step per point; a product of
                // 20480 over 2048 points gives 10. This step and the cultureInfo field are what
                // the POA frequency formatters receive.
                var measureFrequencyRange = shareChunk.commonShareChunk.measreFreqRangeToValue() * shareChunk.commonShareChunk.measureFreqRatioToValue();
                var freqRes = measureFrequencyRange / shareChunk.fftSettingsChunk.AnalysisPoint;

                // FFT分析セッティングデータ
                sw.WriteLine("[FFT Analysis Settings]");
                sw.WriteLine("Analysis Points=" + shareChunk.fftSettingsChunk.AnalysisPoint);
                sw.WriteLine("Average Method=" + shareChunk.fftSettingsChunk.AverageMethodToString());
                sw.WriteLine("Average Count=" + shareChunk.fftSettingsChunk.AverageCount);
                sw.WriteLine("Current Average Count=" + shareChunk.fftSettingsChunk.CurrentAverageCount);
                sw.WriteLine("Overlap=" + shareChunk.fftSettingsChunk.OverlapToPercentString());
                sw.WriteLine("Trigger Position=" + shareChunk.fftSettingsChunk.TriggerPositionToString());
                sw.WriteLine("POA Lower Frequency=" + shareChunk.fftSettingsChunk.PoaLowerFrequencyToString(freqRes, cultureInfo));
                sw.WriteLine("POA Upper Frequency=" + shareChunk.fftSettingsChunk.PoaUpperFrequencyToString(freqRes, cultureInfo));
                sw.WriteLine("Force Window Function Start Point=" + shareChunk.fftSettingsChunk.ForceWindowFunctionStartPoint);
                sw.WriteLine("Force Window Function End Point=" + shareChunk.fftSettingsChunk.ForceWindowFunctionEndPoint);
                sw.WriteLine("Exponential Window Function Coefficient=" + GetValues.GetExponent(shareChunk.fftSettingsChunk.ExponentialWindowFunctionParameter));
                sw.WriteLine("");
                // SeriesType 0 writes one channel section, for the source channel only. Any other
                // value writes both channel sections and then a Channel Pair section headed by the
                // SeriesType number.
                if (shareChunk.fftSettingsChunk.SeriesType == 0)
                {
                    // Channel indexes are held from 0 and written from 1, so SourceChannel 0
                    // appears as Channel 1.
                    sw.WriteLine("[Channel " + (shareChunk.fftSettingsChunk.SourceChannel + 1) + " FFT Analysis Settings]");
                    sw.WriteLine("Frequency Weighting=" + shareChunk.fftSettingsChunk.SourceChannelFrequencyWeightingToString());
                    sw.WriteLine("Window Function=" + shareChunk.fftSettingsChunk.SourceChannelWindowFunctionToString());
                    sw.WriteLine("Differential/Integral=" + shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegralToString());
                }
                else
                {
                    // The two channel sections are written lowest channel first, whatever role
                    // that channel has. SourceChannel 2 with ResponseChannel 0 writes Channel 1
                    // (the response) and then Channel 3 (the source). Equal indexes take the else
                    // branch, response first.
                    if (shareChunk.fftSettingsChunk.SourceChannel < shareChunk.fftSettingsChunk.ResponseChannel)
                    {
                        sw.WriteLine("[Channel " + (shareChunk.fftSettingsChunk.SourceChannel + 1) + " FFT Analysis Settings]");
                        sw.WriteLine("Frequency Weighting=" + shareChunk.fftSettingsChunk.SourceChannelFrequencyWeightingToString());
                        sw.WriteLine("Window Function=" + shareChunk.fftSettingsChunk.SourceChannelWindowFunctionToString());
                        sw.WriteLine("Differential/Integral=" + shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegralToString());

                        sw.WriteLine("[Channel " + (shareChunk.fftSettingsChunk.ResponseChannel + 1) + " FFT Analysis Settings]");
                        sw.WriteLine("Frequency Weighting=" + shareChunk.fftSettingsChunk.ResponseChannelFrequencyWeightingToString());
                        sw.WriteLine("Window Function=" + shareChunk.fftSettingsChunk.ResponseChannelWindowFunctionToString());
                        sw.WriteLine("Differential/Integral=" + shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegralToString());
                    }
                    else
                    {
                        sw.WriteLine("[Channel " + (shareChunk.fftSettingsChunk.ResponseChannel + 1) + " FFT Analysis Settings]");
                        sw.WriteLine("Frequency Weighting=" + shareChunk.fftSettingsChunk.ResponseChannelFrequencyWeightingToString());
                        sw.WriteLine("Window Function=" + shareChunk.fftSettingsChunk.ResponseChannelWindowFunctionToString());
                        sw.WriteLine("Differential/Integral=" + shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegralToString());

                        sw.WriteLine("[Channel " + (shareChunk.fftSettingsChunk.SourceChannel + 1) + " FFT Analysis Settings]");
                        sw.WriteLine("Frequency Weighting=" + shareChunk.fftSettingsChunk.SourceChannelFrequencyWeightingToString());
                        sw.WriteLine("Window Function=" + shareChunk.fftSettingsChunk.SourceChannelWindowFunctionToString());
                        sw.WriteLine("Differential/Integral=" + shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegralToString());
                    }
                    // A blank line separates the channel sections from the pair section, which
                    // lists both channels again in 1-based form.
                    sw.WriteLine("");
                    sw.WriteLine("[Channel Pair " + shareChunk.fftSettingsChunk.SeriesType + " FFT Analysis Settings]");
                    sw.WriteLine("Source Channel=" + (shareChunk.fftSettingsChunk.SourceChannel + 1));
                    sw.WriteLine("Response Channel=" + (shareChunk.fftSettingsChunk.ResponseChannel + 1));
                }
                // Flushes the FFT settings while still inside the try, so a write failure during
                // the flush is caught and recorded here.
                sw.Flush();
            }
            // エラーハンドリング
            // セキュリティ違反
            catch (UnauthorizedAccessException)
            {
                // UnauthorizedAccessException does not derive from IOException, so its place at
                // the top is free; the FileNotFoundException, DriveNotFoundException and
                // IsolatedStorageException catches still have to come before IOException.
                shareChunk.errorCord = ErrorManager.FileAccessError;
            }
            // ドライブが見つからない
            catch (DriveNotFoundException)
            {
                shareChunk.errorCord = ErrorManager.FileAccessError;
            }
            // 該当ファイルが見つからない
            catch (FileNotFoundException)
            {
                shareChunk.errorCord = ErrorManager.FileNotFound;
            }
            // I/Oストリームの実行時エラー
            catch (IOException ex)
            {
                // As in Output, only the generic IOException is handed to CheckIOExceptionError
                // before IOError is stored.
                CheckIOExceptionError(ex);
                shareChunk.errorCord = ErrorManager.IOError;
            }
            // 分離ストレージ クォータの一部としてストレージの内部ドライブへの書き込み ファイルを試みたときにスローされる例外です。
            catch (System.IO.IsolatedStorage.IsolatedStorageException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
            // 型変換エラー
            catch (InvalidCastException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
        }
        //------------------------------------------------------------------------------

        //------------------------------------------------------------------------------
        /// <summary>
        /// 値をdBで測定した場合で、Powerの値に変換
        /// </summary>
        public double convertPoaValue(ref ShareChunk shareChunk, double value)
        {
            // 処理不可値の場合はそのまま返す
            if (IsInvalidValue(value))
            {
                // Values rejected by IsInvalidValue pass through unscaled, before any channel data
                // is read.
                return value;
            }

            // ソースチャンネル
            var sourceChannel = shareChunk.fftSettingsChunk.SourceChannel;

            // 1ＢＩＴあたりの値
            var ChxDataValue = shareChunk.commonChannelChunk[sourceChannel].ChxValuePerBit /
                               shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt;

            // デフォルト値
            double convertValue = 0;

            // Voltの場合
            if (mSettings.FTSetting_Unit == 0 /* Volts */)
            {
                // 値 * PoaValue * {Ch単位あたりのデータ値 * 2^23}^2 で算出
                convertValue = value * Math.Pow(ChxDataValue * POW_2_23, 2);

                // Power Spectrumの場合
                if (mSettings.FTSetting_AmplitudeType == 0 /* Power Spectrum */)
                {
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0 /* Peak */)
                    {
                        // At this point the raw value has been multiplied by the square of
                        // ChxDataValue (ValuePerBit divided by ValuePerVolt) times POW_2_23. Power
                        // Peak then doubles it: a scaled 0.5 becomes 1.0, and with dB on
                        // 10·log10(1.0) gives 0.
                        convertValue *= 2;
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            convertValue = 10 * Math.Log10(convertValue);
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1 && mSettings.FTSetting_dB)  // スケール変換
                    {
                        // Power RMS keeps the scaled value and converts it only when dB is on; a
                        // scaled 0.5 gives 10·log10(0.5) ≈ -3.01. Without dB it is returned
                        // unchanged.
                        convertValue = 10 * Math.Log10(convertValue);
                    }
                }
                // Amplitude Spectrumの場合
                else if (mSettings.FTSetting_AmplitudeType == 1)
                {
                    // Amplitude is the square root of the power-scaled value, which is why the dB
                    // branches below use 20·log10. For a scaled 0.5: sqrt gives ≈ 0.7071, Peak
                    // multiplies by √2 to 1.0, and 20·log10(1.0) is 0, matching the Power Peak
                    // result.
                    convertValue = Math.Sqrt(convertValue);
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0 /* Peak */)
                    {
                        convertValue *= Math.Sqrt(2);
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            convertValue = 20 * Math.Log10(convertValue);
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1 && mSettings.FTSetting_dB)  // スケール変換
                    {
                        // Amplitude RMS skips the √2. sqrt(0.5) ≈ 0.7071 gives 20·log10 ≈ -3.01
                        // dB, the same figure as Power RMS.
                        convertValue = 20 * Math.Log10(convertValue);
                    }
                }
            }
            // Engineering Unitの場合
            else if (mSettings.FTSetting_Unit == 1)
            {
                // 値 * PoaValue * {Ch単位あたりのデータ値 * 2^23 * Ch/Volt}^2 で算出
                convertValue = value * Math.Pow(ChxDataValue * POW_2_23 * shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt, 2);

                // Power Spectrumの場合
                if (mSettings.FTSetting_AmplitudeType == 0)
                {
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0)
                    {
                        // In EU, ValuePerVolt is multiplied inside the square, cancelling the
                        // division inside ChxDataValue, so the scale works out to (ValuePerBit ·
                        // POW_2_23)² per raw unit. Power Peak doubles it as in Volts.
                        convertValue *= 2;
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            // EU dB is relative to the channel's ChxdBReference: power divides by
                            // its square, amplitude by the reference itself. With reference 2 and
                            // a doubled value 8, 10·log10(8/4) ≈ 3.01.
                            convertValue = 10 * Math.Log10(convertValue / Math.Pow(shareChunk.commonChannelChunk[sourceChannel].ChxdBReference, 2));
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1 && mSettings.FTSetting_dB)  // スケール変換
                    {
                        // Power RMS in EU changes the value only with dB on, again relative to the
                        // squared reference.
                        convertValue = 10 * Math.Log10(convertValue / Math.Pow(shareChunk.commonChannelChunk[sourceChannel].ChxdBReference, 2));
                    }
                }
                // Amplitude Spectrumの場合
                else if (mSettings.FTSetting_AmplitudeType == 1)
                {
                    // Same square root as in Volts; the amplitude result is then compared with the
                    // unsquared reference.
                    convertValue = Math.Sqrt(convertValue);
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0)
                    {
                        convertValue *= Math.Sqrt(2);
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            // With reference 2 and an amplitude of 2 after the √2 step,
                            // 20·log10(2/2) gives 0.
                            convertValue = 20 * Math.Log10(convertValue / shareChunk.commonChannelChunk[sourceChannel].ChxdBReference);
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1 && mSettings.FTSetting_dB)  // スケール変換
                    {
                        // Amplitude RMS in EU is left as the square root unless dB is on.
                        convertValue = 20 * Math.Log10(convertValue / shareChunk.commonChannelChunk[sourceChannel].ChxdBReference);
                    }
                }
            }

            // 計算結果非数の場合はdB変換トリガが有効だと-∞(Double最小値)を返す
            if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
            {
                // Replaces log10 of zero (−∞), of a negative value (NaN), and any infinite product
                // from scaling with Double.MinValue. The check also applies without dB. A Unit
                // other than 0 or 1 reaches here with 0.
                convertValue = Double.MinValue;
            }

            // No frequency or PSD handling here: the Peak doubling applies to every value,
            // including the one at 0 Hz.
            return convertValue;
        }
        //------------------------------------------------------------------------------

        //------------------------------------------------------------------------------
        /// <summary>
        /// 値をdBで測定した場合で、Power Spectrumの値に変換
        /// </summary>
        public double convertPowerSpectrum(ref ShareChunk shareChunk, double value, double frequency)
        {
            // 処理不可値の場合はそのまま返す
            if (IsInvalidValue(value))
            {
                // Invalid values are returned untouched, before any window or scale factor is
                // read.
                return value;
            }

            // ソースチャンネル
            var sourceChannel = shareChunk.fftSettingsChunk.SourceChannel;

            // 1ＢＩＴあたりの値
            var ChxDataValue = shareChunk.commonChannelChunk[sourceChannel].ChxValuePerBit /
                               shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt;

            // デフォルト値
            double convertValue = 0;

            // PSD用
            double freqRes = 0;
            // wfe and re stay 0 when the window code is outside 0-5, which makes every converted
            // value 0 before dB or PSD handling.
            double wfe = 0;
            double re = 0;
            // hzperpoint is the span (range value times ratio value) divided by the analysis point
            // count, the same step OutputFftSetting computes; 20480 over 2048 gives 10.
            double analysisPoint = shareChunk.fftSettingsChunk.AnalysisPoint;
            double hzperpoint = shareChunk.commonShareChunk.measreFreqRangeToValue() * shareChunk.commonShareChunk.measureFreqRatioToValue() / analysisPoint;

            // Select a window function
            switch (shareChunk.fftSettingsChunk.SourceChannelWindowFunction)
            {
                // For every listed window, freqRes and re come out numerically equal. Hanning
                // gives 0.375 / 0.5² = 1.5, Hamming gives 0.3974 / 0.54² ≈ 1.3628, and Flat Top
                // gives 0.2013747 / 0.2509786² ≈ 3.1969.
                case 0: /* Uniform */
                    freqRes = 1.0;
                    re = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 1: /* Hanning */
                    freqRes = 1.5;
                    re = (0.375 / Math.Pow(0.5, 2.0));
                    break;
                case 2: /* Flat Top */
                    freqRes = 3.196928;
                    re = (0.2013747 / Math.Pow(0.2509786, 2.0));
                    break;
                // Exponential and Force use the same factors as Uniform, so re is 1 and they leave
                // the scaled value unchanged.
                case 3: /* Exponential */
                    freqRes = 1.0;
                    re = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 4: /* Force */
                    freqRes = 1.0;
                    re = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 5: /* Hamming */
                    freqRes = 1.3628;
                    re = (0.3974 / Math.Pow(0.54, 2.0));
                    break;

            }
            // wfe is the window's freqRes times the step per point; Hanning at 10 per point gives
            // 15, the divisor PSD uses below.
            wfe = freqRes * hzperpoint;

            // Voltの場合
            if (mSettings.FTSetting_Unit == 0 /* Volts */)
            {
                // 値 * PoaValue * {Ch単位あたりのデータ値 * 2^23}^2 で算出
                convertValue = value * Math.Pow(ChxDataValue * POW_2_23, 2);
                // The window factor is applied after scaling, so under Hanning a scaled 2.0
                // becomes 3.0.
                convertValue = convertValue * re;

                // Power Spectrumの場合
                if (mSettings.FTSetting_AmplitudeType == 0 /* Power Spectrum */)
                {
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0 /* Peak */)
                    {
                        // Doubling is skipped for the point at frequency 0, so the 0 Hz value
                        // stays as scaled while every other Peak value is doubled.
                        if (frequency != 0.0)
                        {
                            convertValue *= 2;
                        }
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            // Here the non-finite check sits inside each dB branch, so without dB
                            // a non-finite result is returned as it is.
                            convertValue = 10 * Math.Log10(convertValue);
                            // dB変換
                            if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                            {
                                convertValue = Double.MinValue;
                            }
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1)
                    {
                        // PSDの場合
                        if (mSettings.FTSetting_PSD)
                        {
                            // PSD takes effect only for Power RMS: a windowed value of 3.0 with
                            // wfe 15 becomes 0.2, and dB then gives 10·log10(0.2) ≈ -6.99.
                            convertValue = convertValue / wfe;
                        }
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            convertValue = 10 * Math.Log10(convertValue);
                            // dB変換
                            if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                            {
                                convertValue = Double.MinValue;
                            }
                        }
                    }
                }
                // Amplitude Spectrumの場合
                else if (mSettings.FTSetting_AmplitudeType == 1 /* Amplitude Spectrum */)
                {
                    // Amplitude takes the square root after the window factor, so the window
                    // correction enters as its square root; the PSD flag is not consulted in this
                    // branch.
                    convertValue = Math.Sqrt(convertValue);
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0 /* Peak */)
                    {
                        if (frequency != 0.0)
                        {
                            // The √2 step mirrors the power doubling and is likewise skipped at 0
                            // Hz; sqrt(0.5) times √2 gives 1.0.
                            convertValue = convertValue * Math.Sqrt(2);
                        }
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            convertValue = 20 * Math.Log10(convertValue);
                            // dB変換
                            if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                            {
                                convertValue = Double.MinValue;
                            }
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1 /* RMS */ && mSettings.FTSetting_dB)  // スケール変換
                    {
                        // Amplitude RMS changes only with dB on; an amplitude of 10 gives
                        // 20·log10(10) = 20.
                        convertValue = 20 * Math.Log10(convertValue);
                        // dB変換
                        if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                        {
                            convertValue = Double.MinValue;
                        }
                    }
                }
            }
            // Engineering Unitの場合
            else if (mSettings.FTSetting_Unit == 1 /* Engineering Unit */)
            {
                // 値 * PoaValue * {Ch単位あたりのデータ値 * 2^23 * Ch/Volt}^2 で算出
                convertValue = value * Math.Pow(ChxDataValue * POW_2_23 * shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt, 2);
                // EU scaling as in convertPoaValue, (ValuePerBit · POW_2_23)² per raw unit,
                // followed by the same window factor re as in Volts.
                convertValue = convertValue * re;

                // Power Spectrumの場合
                if (mSettings.FTSetting_AmplitudeType == 0 /* Power Spectrum */ )
                {
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0 /*Peak*/)
                    {
                        if (frequency != 0.0)
                        {
                            convertValue *= 2;
                        }
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            // Power dB in EU is relative to the squared ChxdBReference, as in
                            // convertPoaValue; the 0 Hz point is not doubled first.
                            convertValue = 10 * Math.Log10(convertValue / Math.Pow(shareChunk.commonChannelChunk[sourceChannel].ChxdBReference, 2));
                            // dB変換
                            if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                            {
                                convertValue = Double.MinValue;
                            }
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1 /* RMS */)
                    {
                        // PSDの場合
                        if (mSettings.FTSetting_PSD)
                        {
                            // PSD divides by the same wfe as in Volts and, as there, is applied
                            // only to Power RMS, before the dB step.
                            convertValue = convertValue / wfe;
                        }
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            convertValue = 10 * Math.Log10(convertValue / Math.Pow(shareChunk.commonChannelChunk[sourceChannel].ChxdBReference, 2));
                            // dB変換
                            if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                            {
                                convertValue = Double.MinValue;
                            }
                        }
                    }
                }
                // Amplitude Spectrumの場合
                else if (mSettings.FTSetting_AmplitudeType == 1 /* Amplitude Spectrum */ )
                {
                    convertValue = Math.Sqrt(convertValue);
                    // Peakの場合
                    if (mSettings.FTSetting_Dimension == 0 /*Peak*/)
                    {
                        if (frequency != 0.0)
                        {
                            convertValue = convertValue * Math.Sqrt(2);
                        }
                        if (mSettings.FTSetting_dB)  // スケール変換
                        {
                            // Amplitude dB in EU divides by the reference itself, since the value
                            // is already a square root.
                            convertValue = 20 * Math.Log10(convertValue / shareChunk.commonChannelChunk[sourceChannel].ChxdBReference);
                            // dB変換
                            if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                            {
                                convertValue = Double.MinValue;
                            }
                        }
                    }
                    else if (mSettings.FTSetting_Dimension == 1 /* RMS */ && mSettings.FTSetting_dB)  // スケール変換
                    {
                        convertValue = 20 * Math.Log10(convertValue / shareChunk.commonChannelChunk[sourceChannel].ChxdBReference);
                        // dB変換
                        if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                        {
                            convertValue = Double.MinValue;
                        }
                    }
                }
            }

            // A Unit outside 0 and 1 returns 0. An AmplitudeType outside 0 and 1 returns the
            // scaled and windowed value with no further change.
            return convertValue;
        }
        //------------------------------------------------------------------------------

        //------------------------------------------------------------------------------
        /// <summary>
        /// 値をdBで測定した場合で、Cross Spectrumの値に変換
        /// </summary>
        public double convertCrossSpectrum(ref ShareChunk shareChunk, double value, double frequency)
        {
            // 処理不可値の場合はそのまま返す
            if (IsInvalidValue(value))
            {
                // Invalid values are returned untouched, before either channel's data is read.
                return value;
            }

            // ソースチャンネル
            var sourceChannel = shareChunk.fftSettingsChunk.SourceChannel;

            // レスポンスチャンネル
            var responseChannel = shareChunk.fftSettingsChunk.ResponseChannel;

            // 1ＢＩＴあたりの値
            var chxDataValue_0 = shareChunk.commonChannelChunk[sourceChannel].ChxValuePerBit / shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt;

            // Each channel gets its own per-bit factor, so source and response channels with
            // different settings scale the product independently.
            var chxDataValue_1 = shareChunk.commonChannelChunk[responseChannel].ChxValuePerBit / shareChunk.commonChannelChunk[responseChannel].ChxValuePerVolt;

            // デフォルト値
            double convertValue = 0;

            // クロススペクトル用
            double re_0 = 0;
            // re_0 and re_1 are taken from the source and response window codes separately. A code
            // outside 0-5 leaves its factor at 0, which zeroes the product and the result.
            double re_1 = 0;

            // 窓関数
            switch (shareChunk.fftSettingsChunk.SourceChannelWindowFunction)
            {
                case 0: /* Uniform */
                    re_0 = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 1: /* Hanning */
                    re_0 = (0.375 / Math.Pow(0.5, 2.0));
                    break;
                case 2: /* Flat Top */
                    re_0 = (0.2013747 / Math.Pow(0.2509786, 2.0));
                    break;
                case 3: /* Exponential */
                    re_0 = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 4: /* Force */
                    re_0 = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 5: /* Hamming */
                    re_0 = (0.3974 / Math.Pow(0.54, 2.0));
                    break;

            }
            // Same table as for the source channel, applied to the response channel's window code.
            switch (shareChunk.fftSettingsChunk.ResponseChannelWindowFunction)
            {
                case 0: /* Uniform */
                    re_1 = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 1: /* Hanning */
                    re_1 = (0.375 / Math.Pow(0.5, 2.0));
                    break;
                case 2: /* Flat Top */
                    re_1 = (0.2013747 / Math.Pow(0.2509786, 2.0));
                    break;
                case 3: /* Exponential */
                    re_1 = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 4: /* Force */
                    re_1 = (1.0 / Math.Pow(1.0, 2.0));
                    break;
                case 5: /* Hamming */
                    re_1 = (0.3974 / Math.Pow(0.54, 2.0));
                    break;
            }

            // Voltの場合
            if (mSettings.FTSetting_Unit == 0 /* Volts */)
            {
                // 値 * PoaValue * {Ch単位あたりのデータ値 * 2^23}^2 で算出
                convertValue = value * (chxDataValue_0 * POW_2_23) * (chxDataValue_1 * POW_2_23);
                // The two window factors combine as the square root of their product: both Hanning
                // gives sqrt(1.5 · 1.5) = 1.5, while Hanning with Uniform gives sqrt(1.5) ≈
                // 1.2247.
                convertValue *= Math.Sqrt(re_0 * re_1);

                // Peakの場合
                if (mSettings.FTSetting_Dimension == 0 /* Peak */)
                {
                    // The cross spectrum has no AmplitudeType or PSD branch; only Peak doubling
                    // away from 0 Hz and the dB step apply, and dB always uses 10·log10.
                    if (frequency != 0.0)
                    {
                        convertValue *= 2;
                    }
                    if (mSettings.FTSetting_dB)  // スケール変換
                    {
                        convertValue = 10 * Math.Log10(convertValue);
                        // dB変換
                        if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                        {
                            convertValue = Double.MinValue;
                        }
                    }
                }
                else if (mSettings.FTSetting_Dimension == 1 /* RMS */ && mSettings.FTSetting_dB)  // スケール変換
                {
                    // RMS changes the value only with dB on; a windowed product of 100 gives 20.
                    convertValue = 10 * Math.Log10(convertValue);
                    // dB変換
                    if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                    {
                        convertValue = Double.MinValue;
                    }
                }
            }
            // Engineering Unitの場合
            else if (mSettings.FTSetting_Unit == 1 /* Engineering Unit */)
            {
                // 値 * PoaValue * {Ch単位あたりのデータ値 * 2^23 * Ch/Volt}^2 で算出
                convertValue = value
                              * (chxDataValue_0 * POW_2_23 * shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt)
                              * (chxDataValue_1 * POW_2_23 * shareChunk.commonChannelChunk[responseChannel].ChxValuePerVolt);

                // Each channel factor includes its own ValuePerVolt, so each reduces to that
                // channel's ValuePerBit times POW_2_23; the window factor is applied as in Volts.
                convertValue *= Math.Sqrt(re_0 * re_1);

                // Peakの場合
                if (mSettings.FTSetting_Dimension == 0 /*Peak*/)
                {
                    if (frequency != 0.0)
                    {
                        convertValue *= 2;
                    }
                    if (mSettings.FTSetting_dB)  // スケール変換
                    {
                        // The dB reference is the product of both channels' ChxdBReference values,
                        // in place of the square used for a single channel. References 2 and 5
                        // with a value of 1000 give 10·log10(100) = 20.
                        convertValue = 10 * Math.Log10(convertValue / (shareChunk.commonChannelChunk[sourceChannel].ChxdBReference * shareChunk.commonChannelChunk[responseChannel].ChxdBReference));
                        // dB変換
                        if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                        {
                            convertValue = Double.MinValue;
                        }
                    }
                }
                else if (mSettings.FTSetting_Dimension == 1 /* RMS */ && mSettings.FTSetting_dB)  // スケール変換
                {
                    convertValue = 10 * Math.Log10(convertValue / (shareChunk.commonChannelChunk[sourceChannel].ChxdBReference * shareChunk.commonChannelChunk[responseChannel].ChxdBReference));
                    // dB変換
                    if (double.IsInfinity(convertValue) || double.IsNaN(convertValue))
                    {
                        convertValue = Double.MinValue;
                    }
                }
            }

            // Results without dB are returned without the Double.MinValue substitution, and a Unit
            // outside 0 and 1 returns 0.
            return convertValue;
        }
    }
    //------------------------------------------------------------------------------
}
