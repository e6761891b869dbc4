/*
 * Turns one block of VM measurement samples into a delimited UTF-8 text file, and holds the
 * helpers that this writing relies on. CreateSaveDirectory sets shareChunk.convertSaveFolder, and
 * OutputVmData then builds every path from it, so the folder call has to come first. OutputVmData
 * reads cultureInfo and fileFormatDelimiter, which SetCulture and SetFileFormatDelimiter assign,
 * so those setters must also run before it. The overwrite question, the "don't show again" flag
 * and any fatal I/O answer all travel through the shared Settings.Default object. mCreateFileList
 * records the files written during the life of one instance.
 */
namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    using SA_A1_FileConverter.Converters.Va;
    using SA_A1_FileConverter.Forms;
    using SA_A1_FileConverter.Properties;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    internal partial class WriteFile
    {
        /// <summary>
        /// This is the application-wide settings instance. Every Save() call persists the overwrite
        /// answer and the "don't show again" flag beyond this converter run.
        /// </summary>
        private Settings mSettings = Settings.Default;

        /// <summary>
        /// The delegate built here lets ShowCheckOverWriteMessage re-enter itself on the form's UI
        /// thread when it is called from a worker thread. The file list starts empty for each new
        /// instance.
        /// </summary>
        public WriteFile(Form form, string saveFolderPath)
        {
            this.mSaveFolderPath = saveFolderPath;
            this.mForm = form;
            this.mCreateFileList = new List<string>();
            this.mShowCheckOverWriteMessageDelegate = new ShowCheckOverWriteMessageDelegate(this.ShowCheckOverWriteMessage);
        }

        /// <summary>
        /// Looks for two fixed text fragments in the exception message and picks a message box for
        /// each. Either match shows an error and stores CheckFileExistsResultCancel as the
        /// persisted overwrite answer. Any other message shows nothing and leaves the settings
        /// unchanged.
        /// </summary>
        public void CheckIOExceptionError(IOException ex)
        {
            if (ex.Message.IndexOf("書き込み禁止") >= 0)
            {
                MessageBox.Show(this.mForm, Resources.ErrorMessage_CanNotWriteSaveFolder, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The Cancel answer is stored, so later files are not written.
                this.mSettings.MessageBox_ConvertCheckFileExists_Result = CheckFileExistsResultCancel;
                this.mSettings.Save();
            }
            else if (ex.Message.IndexOf("空き領域がありません") >= 0)
            {
                MessageBox.Show(this.mForm, Resources.ErrorMessage_ConversionMemoryIsNoLongerCod, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.mSettings.MessageBox_ConvertCheckFileExists_Result = CheckFileExistsResultCancel;
                this.mSettings.Save();
            }
        }

        /// <summary>
        /// A null reader is a no-op, and only IOException is swallowed. Clearing the parameter
        /// changes only this method's local copy, so the caller still holds its own reference.
        /// </summary>
        public static void CloseQuietly(StreamReader input)
        {
            try
            {
                if (input != null)
                {
                    input.Close();
                    input.Dispose();
                    input = null;
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The same pattern as the reader overload. Closing a StreamWriter also flushes its buffer
        /// into the underlying stream, and that flush is where a disk error can appear as an
        /// IOException.
        /// </summary>
        public static void CloseQuietly(StreamWriter input)
        {
            try
            {
                if (input != null)
                {
                    input.Close();
                    input.Dispose();
                    input = null;
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Closing a FileStream that was already closed by its writer raises nothing, so calling
        /// this after the writer overload is harmless.
        /// </summary>
        public static void CloseQuietly(FileStream input)
        {
            try
            {
                if (input != null)
                {
                    input.Close();
                    input.Dispose();
                    input = null;
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// With projectName "P1" and save folder "D:\out", the folder becomes "D:\out\P1". With a
        /// null or empty projectName, the save folder itself is used. Only an IOException from
        /// CreateDirectory is turned into error fields and CreateDirectoryError; any other
        /// exception propagates to the caller.
        /// </summary>
        public uint CreateSaveDirectory(ShareChunk shareChunk)
        {
            uint result = ErrorManager.NotError;
            if (string.IsNullOrEmpty(shareChunk.projectName))
            {
                shareChunk.convertSaveFolder = this.mSaveFolderPath;
            }
            else
            {
                shareChunk.convertSaveFolder = this.mSaveFolderPath + @"\" + shareChunk.projectName;
            }
            // An existing folder is reused as it is, and the result stays NotError.
            if (!Directory.Exists(shareChunk.convertSaveFolder))
            {
                try
                {
                    Directory.CreateDirectory(shareChunk.convertSaveFolder);
                }
                catch (IOException exception)
                {
                    shareChunk.errorCord = ErrorManager.IOError;
                    shareChunk.errorWinCord = GetValues.GetHResult(exception);
                    shareChunk.errorMessage = exception.StackTrace;
                    result = ErrorManager.CreateDirectoryError;
                }
            }
            return result;
        }

        /// <summary>
        /// The value -32768 is short.MinValue, and it serves as the "no value" marker for raw short
        /// readings passed to GetRtValue.
        /// </summary>
        private bool IsInvalidValue(short value)
        {
            if (value == -32768)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This is the double counterpart, with double.MinValue as the marker. The test is exact
        /// equality, so only that exact value counts as invalid.
        /// </summary>
        private bool IsInvalidValue(double value)
        {
            if (value == double.MinValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the file name and resolves an existing file through the overwrite dialog answer.
        /// It then configures a VaValueUtil and writes the [File Version], [Setting], [Output
        /// Setting] and [Data] sections in that order. Failures set shareChunk.errorCord instead of
        /// throwing, and the finally block always closes both streams.
        /// </summary>
        public void OutputVmData(ShareChunk shareChunk, VmData vmData)
        {
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                // For a five-part name "A_B_C_D_E", the result is "C_D_E_VA_A". Any other part
                // count uses six parts, so "A_B_C_D_E_F" gives "C_D_E_F_VA_A".
                string[] nameParts = shareChunk.fileName.Split(new char[] { '_' });
                string path = null;
                if (nameParts.Length == 5)
                {
                    path = nameParts[2] + "_" + nameParts[3] + "_" + nameParts[4] + "_VA_" + nameParts[0];
                }
                else
                {
                    path = nameParts[2] + "_" + nameParts[3] + "_" + nameParts[4] + "_" + nameParts[5] + "_VA_" + nameParts[0];
                }
                // Suffixes follow a fixed order of ACC, then VEL, then DISP. With ACC and DISP on,
                // "C_D_E_VA_A" becomes "C_D_E_VA_A_ACC_DISP" before the extension is added.
                if (this.mSettings.VAVMAccOutput)
                {
                    path = path + "_ACC";
                }
                if (this.mSettings.VAVMVelOutput)
                {
                    path = path + "_VEL";
                }
                if (this.mSettings.VAVMDispOutput)
                {
                    path = path + "_DISP";
                }
                path = path + "." + this.mSettings.OutputSetting_OutputFileFormatExtension;
                if (File.Exists(shareChunk.convertSaveFolder + @"\" + path))
                {
                    // A file this instance already created is skipped silently, without asking
                    // again and without rewriting it.
                    if (this.mCreateFileList.IndexOf(path) >= 0)
                    {
                        return;
                    }
                    // When the "don't show again" flag is set, the dialog does nothing and the
                    // previously stored answer decides. That means one earlier Skip or Cancel
                    // keeps skipping every existing file.
                    this.ShowCheckOverWriteMessage(path);
                    if ((this.mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultNo) || (this.mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel))
                    {
                        return;
                    }
                }
                // The name is recorded before writing starts, so it stays in the list even if the
                // write later fails.
                this.mCreateFileList.Add(path);
                VaValueUtil util = new VaValueUtil(AnalysisMode.Vm);
                if (this.mSettings.VAVMOutputForMeasSettings)
                {
                    // Finds the first logical channel with ChxEnabled nonzero. If none is enabled,
                    // index 0 is used. In measurement-settings mode, this channel's RMS/EQ and
                    // units drive the conversions for all channels.
                    int measChIndex = 0;
                    int searchCh = 0;
                    while (true)
                    {
                        if (searchCh >= shareChunk.vaLogicalChSettings.Length)
                        {
                            break;
                        }
                        if (shareChunk.vaLogicalChSettings[searchCh].ChxEnabled != 0)
                        {
                            measChIndex = searchCh;
                            break;
                        }
                        searchCh++;
                    }
                    VaLogicalChSettings settings = shareChunk.vaLogicalChSettings[measChIndex];
                    util.SetRmsEq(RmsEq.ValueOf(settings.ChxAccRmsEq), RmsEq.ValueOf(settings.ChxVelRmsEq), RmsEq.ValueOf(settings.ChxDispRmsEq));
                    util.SetUnit(AccUnit.ValueOf(settings.ChxAccUnit), VelUnit.ValueOf(settings.ChxVelUnit), DispUnit.ValueOf(settings.ChxDispUnit));
                }
                else
                {
                    util.SetRmsEq(RmsEq.ValueOf(this.mSettings.VAVMAccRmsEq), RmsEq.ValueOf(this.mSettings.VAVMVelRmsEq), RmsEq.ValueOf(this.mSettings.VAVMDispRmsEq));
                    util.SetUnit(AccUnit.ValueOf(this.mSettings.VAVMAccUnit), VelUnit.ValueOf(this.mSettings.VAVMVelUnit), DispUnit.ValueOf(this.mSettings.VAVMDispUnit));
                }
                // The arrays are sized by the physical channel count but filled by logical index
                // j. Skipped entries keep their defaults, which are null for the range and 0 for
                // both doubles.
                SoftwareRange[] softwareRanges = new SoftwareRange[shareChunk.vaPhysicalChSettings.Length];
                double[] dbReferences = new double[shareChunk.vaPhysicalChSettings.Length];
                double[] valuePerVolts = new double[shareChunk.vaPhysicalChSettings.Length];
                for (int j = 0; j < dbReferences.Length; j++)
                {
                    // Each logical channel takes the tables of its physical channel (1-based).
                    if (InvalidValue.IsInvalid(shareChunk.vaLogicalChSettings[j].PhysicalChNumber))
                    {
                        continue;
                    }
                    VaPhysicalChSettings physicalSettings = shareChunk.vaPhysicalChSettings[shareChunk.vaLogicalChSettings[j].PhysicalChNumber - 1];
                    softwareRanges[j] = SoftwareRange.ValueOf(physicalSettings.ChxInputRange);
                    dbReferences[j] = physicalSettings.ChxZeroDbReferenceAcc;
                    valuePerVolts[j] = physicalSettings.ChxValuePerVoltAcc;
                }
                util.SetSoftwareRange(softwareRanges);
                util.SetDbReferences(dbReferences);
                util.SetValuePerVolts(valuePerVolts);
                // FileMode.Create truncates an existing file. This happens only after the
                // overwrite answer allowed it, or when no file existed.
                stream = new FileStream(shareChunk.convertSaveFolder + @"\" + path, FileMode.Create, FileAccess.Write);
                // Passing true makes the encoder emit the UTF-8 byte order mark at the start of
                // the file.
                UTF8Encoding utf8 = new UTF8Encoding(true);
                writer = new StreamWriter(stream, utf8);
                writer.WriteLine("[File Version]");
                writer.WriteLine("Version" + this.fileFormatDelimiter + "1");
                writer.WriteLine();
                writer.WriteLine("[Setting]");
                // Only enabled channels produce lines, numbered from 1. Two lines (HPF and LPF)
                // are written for each quantity that is switched on.
                for (int i = 0; i < shareChunk.vaLogicalChSettings.Length; i++)
                {
                    if (shareChunk.vaLogicalChSettings[i].ChxEnabled != 0)
                    {
                        int settingChNo = i + 1;
                        VaLogicalChSettings logicalSettings = shareChunk.vaLogicalChSettings[i];
                        if (this.mSettings.VAVMAccOutput)
                        {
                            writer.WriteLine("Ch" + settingChNo + " ACC HPF" + this.fileFormatDelimiter + logicalSettings.ChxAccHpfCutoffFrequencyToString());
                            writer.WriteLine("Ch" + settingChNo + " ACC LPF" + this.fileFormatDelimiter + logicalSettings.ChxAccLpfCutoffFrequencyToString());
                        }
                        if (this.mSettings.VAVMVelOutput)
                        {
                            writer.WriteLine("Ch" + settingChNo + " VEL HPF" + this.fileFormatDelimiter + logicalSettings.ChxVelHpfCutoffFrequencyToString());
                            writer.WriteLine("Ch" + settingChNo + " VEL LPF" + this.fileFormatDelimiter + logicalSettings.ChxVelLpfCutoffFrequencyToString());
                        }
                        if (this.mSettings.VAVMDispOutput)
                        {
                            writer.WriteLine("Ch" + settingChNo + " DISP HPF" + this.fileFormatDelimiter + logicalSettings.ChxDispHpfCutoffFrequencyToString());
                            writer.WriteLine("Ch" + settingChNo + " DISP LPF" + this.fileFormatDelimiter + logicalSettings.ChxDispLpfCutoffFrequencyToString());
                        }
                    }
                }
                // A blank line separates the filter lines from the threshold lines only when at
                // least one quantity is switched on.
                if ((this.mSettings.VAVMAccOutput || this.mSettings.VAVMVelOutput) || this.mSettings.VAVMDispOutput)
                {
                    writer.WriteLine();
                }
                // thresholdVmIndex counts enabled channels only, because vmLogicalChSettings is
                // packed. With channels at indices 0 and 2 enabled, they read VM settings 0 and 1
                // and are written as Ch1 and Ch3.
                int thresholdCh = 0;
                int thresholdVmIndex = 0;
                while (thresholdCh < shareChunk.vaLogicalChSettings.Length)
                {
                    if (shareChunk.vaLogicalChSettings[thresholdCh].ChxEnabled != 0)
                    {
                        int thresholdChNo = thresholdCh + 1;
                        VmLogicalChSettings thresholdSettings = shareChunk.vmLogicalChSettings[thresholdVmIndex];
                        writer.WriteLine("Ch" + thresholdChNo + " Thershold type" + this.fileFormatDelimiter + ThresholdType.ValueOf(thresholdSettings.ChxThresholdType).Label);
                        // When the threshold type is Off, both threshold keys are still written,
                        // but with empty values.
                        if (ThresholdType.ValueOf(thresholdSettings.ChxThresholdType).Value != ThresholdType.Off.Value)
                        {
                            writer.WriteLine("Ch" + thresholdChNo + " Thershold1" + this.fileFormatDelimiter + thresholdSettings.ChxThresholdValue1.ToString(this.cultureInfo));
                            writer.WriteLine("Ch" + thresholdChNo + " Thershold2" + this.fileFormatDelimiter + thresholdSettings.ChxThresholdValue2.ToString(this.cultureInfo));
                        }
                        else
                        {
                            writer.WriteLine("Ch" + thresholdChNo + " Thershold1" + this.fileFormatDelimiter);
                            writer.WriteLine("Ch" + thresholdChNo + " Thershold2" + this.fileFormatDelimiter);
                        }
                        thresholdVmIndex++;
                    }
                    thresholdCh++;
                }
                writer.WriteLine();
                writer.WriteLine("[Output Setting]");
                writer.WriteLine("ACC" + this.fileFormatDelimiter + (this.mSettings.VAVMAccOutput ? "ON" : "OFF"));
                // This repeats the first-enabled-channel search from above. In measurement mode,
                // the [Output Setting] block reports that channel's RMS/EQ and unit.
                int firstCh = 0;
                int firstSearchCh = 0;
                while (true)
                {
                    if (firstSearchCh >= shareChunk.vaLogicalChSettings.Length)
                    {
                        break;
                    }
                    if (shareChunk.vaLogicalChSettings[firstSearchCh].ChxEnabled != 0)
                    {
                        firstCh = firstSearchCh;
                        break;
                    }
                    firstSearchCh++;
                }
                RmsEq eq = null;
                AccUnit unit = null;
                VelUnit velUnit = null;
                DispUnit dispUnit = null;
                if (this.mSettings.VAVMOutputForMeasSettings)
                {
                    eq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[firstCh].ChxAccRmsEq);
                    unit = AccUnit.ValueOf(shareChunk.vaLogicalChSettings[firstCh].ChxAccUnit);
                }
                else
                {
                    // From the app settings, 0 maps to Rms and any other value maps to Eq_0tP.
                    if (this.mSettings.VAVMAccRmsEq == 0)
                    {
                        eq = RmsEq.Rms;
                    }
                    else
                    {
                        eq = RmsEq.Eq_0tP;
                    }
                    unit = AccUnit.ValueOf(this.mSettings.VAVMAccUnit);
                }
                writer.WriteLine("ACC RMS/EQ Peak" + this.fileFormatDelimiter + eq.Text);
                writer.WriteLine("ACC Unit" + this.fileFormatDelimiter + unit.Text);
                writer.WriteLine();
                writer.WriteLine("VEL" + this.fileFormatDelimiter + (this.mSettings.VAVMVelOutput ? "ON" : "OFF"));
                if (this.mSettings.VAVMOutputForMeasSettings)
                {
                    eq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[firstCh].ChxVelRmsEq);
                    velUnit = VelUnit.ValueOf(shareChunk.vaLogicalChSettings[firstCh].ChxVelUnit);
                }
                else
                {
                    if (this.mSettings.VAVMVelRmsEq == 0)
                    {
                        eq = RmsEq.Rms;
                    }
                    else
                    {
                        eq = RmsEq.Eq_0tP;
                    }
                    velUnit = VelUnit.ValueOf(this.mSettings.VAVMVelUnit);
                }
                writer.WriteLine("VEL RMS/EQ Peak" + this.fileFormatDelimiter + eq.Text);
                writer.WriteLine("VEL Unit" + this.fileFormatDelimiter + velUnit.Text);
                writer.WriteLine();
                writer.WriteLine("DISP" + this.fileFormatDelimiter + (this.mSettings.VAVMDispOutput ? "ON" : "OFF"));
                if (this.mSettings.VAVMOutputForMeasSettings)
                {
                    eq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[firstCh].ChxDispRmsEq);
                    dispUnit = DispUnit.ValueOf(shareChunk.vaLogicalChSettings[firstCh].ChxDispUnit);
                }
                else
                {
                    // DISP takes its RMS/EQ through RmsEq.ValueOf rather than the 0/non-zero
                    // mapping used for ACC and VEL.
                    eq = RmsEq.ValueOf(this.mSettings.VAVMDispRmsEq);
                    dispUnit = DispUnit.ValueOf(this.mSettings.VAVMDispUnit);
                }
                writer.WriteLine("DISP RMS/EQ Peak" + this.fileFormatDelimiter + eq.Text);
                writer.WriteLine("DISP Unit" + this.fileFormatDelimiter + dispUnit.Text);
                writer.WriteLine();
                writer.WriteLine("[Data]");
                // For each enabled channel, columns come in a fixed order: ACC, ACC_Peak and
                // ACC_C_F, then VEL, DISP, Threshold, and finally the OVER flags. The data loop
                // below appends values in the same order. For example, with only ACC on and
                // threshold Off, Ch1 adds "Ch1 ACC, Ch1 ACC_Peak, Ch1 ACC_C_F, Ch1 ACC OVER".
                string header = "Date" + this.fileFormatDelimiter + "Time";
                int headerCh = 0;
                int headerVmIndex = 0;
                while (headerCh < shareChunk.vaLogicalChSettings.Length)
                {
                    if (shareChunk.vaLogicalChSettings[headerCh].ChxEnabled != 0)
                    {
                        int headerChNo = headerCh + 1;
                        VmLogicalChSettings headerSettings = shareChunk.vmLogicalChSettings[headerVmIndex];
                        if (this.mSettings.VAVMAccOutput)
                        {
                            header = header + this.fileFormatDelimiter + "Ch" + headerChNo + " ACC" + this.fileFormatDelimiter + "Ch" + headerChNo + " ACC_Peak" + this.fileFormatDelimiter + "Ch" + headerChNo + " ACC_C_F";
                        }
                        if (this.mSettings.VAVMVelOutput)
                        {
                            header = header + this.fileFormatDelimiter + "Ch" + headerChNo + " VEL";
                        }
                        if (this.mSettings.VAVMDispOutput)
                        {
                            header = header + this.fileFormatDelimiter + "Ch" + headerChNo + " DISP";
                        }
                        // The Threshold column appears in two cases, provided the channel's
                        // threshold type is not Off. In measurement mode, that condition alone is
                        // enough. Otherwise, all six app-setting RMS/EQ and unit values must also
                        // equal the channel's own. The data loop tests the same condition, so
                        // header and rows keep the same column count.
                        if (((this.mSettings.VAVMOutputForMeasSettings && (headerSettings.ChxThresholdType != ThresholdType.Off.Value)) || ((((((((!this.mSettings.VAVMOutputForMeasSettings && (RmsEq.ValueOf(this.mSettings.VAVMAccRmsEq) == RmsEq.ValueOf(shareChunk.vaLogicalChSettings[headerCh].ChxAccRmsEq))) && (RmsEq.ValueOf(this.mSettings.VAVMVelRmsEq) == RmsEq.ValueOf(shareChunk.vaLogicalChSettings[headerCh].ChxVelRmsEq))) && (RmsEq.ValueOf(this.mSettings.VAVMDispRmsEq) == RmsEq.ValueOf(shareChunk.vaLogicalChSettings[headerCh].ChxDispRmsEq))) && (AccUnit.ValueOf(this.mSettings.VAVMAccUnit) == AccUnit.ValueOf(shareChunk.vaLogicalChSettings[headerCh].ChxAccUnit))) && (VelUnit.ValueOf(this.mSettings.VAVMVelUnit) == VelUnit.ValueOf(shareChunk.vaLogicalChSettings[headerCh].ChxVelUnit))) && (DispUnit.ValueOf(this.mSettings.VAVMDispUnit) == DispUnit.ValueOf(shareChunk.vaLogicalChSettings[headerCh].ChxDispUnit))) && (headerSettings.ChxThresholdType != ThresholdType.Off.Value)))))
                        {
                            header = header + this.fileFormatDelimiter + "Ch" + headerChNo + " Threshold";
                        }
                        if (this.mSettings.VAVMAccOutput)
                        {
                            header = header + this.fileFormatDelimiter + "Ch" + headerChNo + " ACC OVER";
                        }
                        if (this.mSettings.VAVMVelOutput)
                        {
                            header = header + this.fileFormatDelimiter + "Ch" + headerChNo + " VEL OVER";
                        }
                        if (this.mSettings.VAVMDispOutput)
                        {
                            header = header + this.fileFormatDelimiter + "Ch" + headerChNo + " DISP OVER";
                        }
                        headerVmIndex++;
                    }
                    headerCh++;
                }
                // The tacho column is added only in mode 2. Each data row checks the same mode, so
                // the row width matches the header.
                if (shareChunk.commonShareChunk.TachoCodecMode == 2)
                {
                    header = header + this.fileFormatDelimiter + "Tacho[r/min]";
                }
                writer.WriteLine(header);
                long startTime = shareChunk.commonShareChunk.StartTime;
                // Sample d is stamped StartTime + 100·d as passed to getDateTime. For example, d =
                // 3 gives StartTime + 300.
                for (int d = 0; d < vmData.VmDataPerSample.Length; d++)
                {
                    VmDataPerSample sample = vmData.VmDataPerSample[d];
                    // chData is indexed the same way, by count of enabled channels (dataVmIndex).
                    // The logical channel index dataCh is what goes to util, because util's
                    // per-channel ranges are set per logical channel through its physical one.
                    VmDataPerSamplePerCh[] chData = vmData.VmDataPerSamplePerCh[d];
                    DateTime time = GetValues.getDateTime(startTime + (100 * d));
                    string dateText = time.ToString(Settings.Default.OutputSetting_OutputFileDate);
                    // The "." in this custom format is a literal, so it is replaced by hand when
                    // the configured decimal delimiter differs. For example, "12:00:05.3" becomes
                    // "12:00:05,3".
                    string timeText = time.ToString("HH:mm:ss.f");
                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                    {
                        timeText = timeText.Replace(".", this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                    }
                    // This format always shows at least one decimal and at most eight. A value of
                    // 2 prints as "2.0", and 0.123456789 prints as "0.12345679".
                    string valueFormat = "0.0#######";
                    string format = dateText + this.fileFormatDelimiter + timeText;
                    // A sample flagged invalid writes no row at all, but d still advances, so the
                    // next valid row keeps its own time.
                    if (sample.InvalidSample == 0)
                    {
                        int dataCh = 0;
                        int dataVmIndex = 0;
                        while (dataCh < shareChunk.vaLogicalChSettings.Length)
                        {
                            if (shareChunk.vaLogicalChSettings[dataCh].ChxEnabled != 0)
                            {
                                string accText;
                                string accPeakText;
                                string accCfText;
                                string velText;
                                string dispText;
                                VmLogicalChSettings dataSettings = shareChunk.vmLogicalChSettings[dataVmIndex];
                                if (this.mSettings.VAVMAccOutput)
                                {
                                    // GetVmAcc receives the logical index dataCh, while the raw
                                    // value comes from the packed slot dataVmIndex.
                                    accText = util.GetVmAcc(dataCh, chData[dataVmIndex].TshortAccRms).ToString(valueFormat, this.cultureInfo);
                                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        accText = accText.Replace(".", this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                                    }
                                    accPeakText = util.GetVmAccPeak(dataCh, chData[dataVmIndex].TshortAccPeak).ToString(valueFormat, this.cultureInfo);
                                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        accPeakText = accPeakText.Replace(".", this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                                    }
                                    // The crest factor is printed directly from the sample,
                                    // without unit conversion through util.
                                    accCfText = chData[dataVmIndex].TshortAccCf.ToString(valueFormat, this.cultureInfo);
                                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        accCfText = accCfText.Replace(".", this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                                    }
                                    format = format + this.fileFormatDelimiter + accText + this.fileFormatDelimiter + accPeakText + this.fileFormatDelimiter + accCfText;
                                }
                                if (this.mSettings.VAVMVelOutput)
                                {
                                    velText = util.GetVmVel(dataCh, chData[dataVmIndex].TshortVelRms).ToString(valueFormat, this.cultureInfo);
                                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        velText = velText.Replace(".", this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                                    }
                                    format = format + this.fileFormatDelimiter + velText;
                                }
                                if (this.mSettings.VAVMDispOutput)
                                {
                                    dispText = util.GetVmDisp(dataCh, chData[dataVmIndex].TshortDispRms).ToString(valueFormat, this.cultureInfo);
                                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        dispText = dispText.Replace(".", this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                                    }
                                    format = format + this.fileFormatDelimiter + dispText;
                                }
                                // This is the same inclusion test as the header's Threshold
                                // column, written with different grouping. It must stay
                                // equivalent, or the rows would shift against the header.
                                if (((this.mSettings.VAVMOutputForMeasSettings && (dataSettings.ChxThresholdType != ThresholdType.Off.Value)) || ((((((!this.mSettings.VAVMOutputForMeasSettings && (RmsEq.ValueOf(this.mSettings.VAVMAccRmsEq) == RmsEq.ValueOf(shareChunk.vaLogicalChSettings[dataCh].ChxAccRmsEq))) && (RmsEq.ValueOf(this.mSettings.VAVMVelRmsEq) == RmsEq.ValueOf(shareChunk.vaLogicalChSettings[dataCh].ChxVelRmsEq))) && (RmsEq.ValueOf(this.mSettings.VAVMDispRmsEq) == RmsEq.ValueOf(shareChunk.vaLogicalChSettings[dataCh].ChxDispRmsEq))) && (AccUnit.ValueOf(this.mSettings.VAVMAccUnit) == AccUnit.ValueOf(shareChunk.vaLogicalChSettings[dataCh].ChxAccUnit))) && (VelUnit.ValueOf(this.mSettings.VAVMVelUnit) == VelUnit.ValueOf(shareChunk.vaLogicalChSettings[dataCh].ChxVelUnit))) && (DispUnit.ValueOf(this.mSettings.VAVMDispUnit) == DispUnit.ValueOf(shareChunk.vaLogicalChSettings[dataCh].ChxDispUnit)))) && (dataSettings.ChxThresholdType != ThresholdType.Off.Value))
                                {
                                    double thresholdValue1 = dataSettings.ChxThresholdValue1;
                                    double thresholdValue2 = dataSettings.ChxThresholdValue2;
                                    // If the type is none of the three listed quantities, the
                                    // target stays at InvalidValue.DOUBLE.
                                    double thresholdTarget = InvalidValue.DOUBLE;
                                    ThresholdType thresholdType = ThresholdType.ValueOf(dataSettings.ChxThresholdType);
                                    if (thresholdType == ThresholdType.Acceleration)
                                    {
                                        thresholdTarget = util.GetVmAcc(dataCh, chData[dataVmIndex].TshortAccRms);
                                    }
                                    else if (thresholdType == ThresholdType.Velocity)
                                    {
                                        thresholdTarget = util.GetVmVel(dataCh, chData[dataVmIndex].TshortVelRms);
                                    }
                                    else if (thresholdType == ThresholdType.Displacement)
                                    {
                                        thresholdTarget = util.GetVmDisp(dataCh, chData[dataVmIndex].TshortDispRms);
                                    }
                                    string thresholdLevel = "-";
                                    // With v1 = 10 and v2 = 20, a target of 15 gives "1", 25 gives
                                    // "2", and 5 gives "-". When v1 exceeds v2, any target at or
                                    // above v2 gives "2".
                                    if ((thresholdTarget >= thresholdValue1) && (thresholdTarget < thresholdValue2))
                                    {
                                        thresholdLevel = "1";
                                    }
                                    else if (thresholdTarget >= thresholdValue2)
                                    {
                                        thresholdLevel = "2";
                                    }
                                    format = format + this.fileFormatDelimiter + thresholdLevel;
                                }
                                if (this.mSettings.VAVMAccOutput)
                                {
                                    // A nonzero overload flag prints "Over", and zero prints "--".
                                    // Each flag column appears only when its quantity is switched
                                    // on.
                                    format = format + this.fileFormatDelimiter + ((chData[dataVmIndex].AccOverload != 0) ? "Over" : "--");
                                }
                                if (this.mSettings.VAVMVelOutput)
                                {
                                    format = format + this.fileFormatDelimiter + ((chData[dataVmIndex].VelOverload != 0) ? "Over" : "--");
                                }
                                if (this.mSettings.VAVMDispOutput)
                                {
                                    format = format + this.fileFormatDelimiter + ((chData[dataVmIndex].DispOverload != 0) ? "Over" : "--");
                                }
                                dataVmIndex++;
                            }
                            dataCh++;
                        }
                        if (shareChunk.commonShareChunk.TachoCodecMode == 2)
                        {
                            // Either invalid marker, 24-bit or 32-bit, prints "---" instead of the
                            // raw rotation value.
                            if ((sample.RotationData == InvalidValue.INT24) || (sample.RotationData == InvalidValue.INT32))
                            {
                                format = format + this.fileFormatDelimiter + "---";
                            }
                            else
                            {
                                format = format + this.fileFormatDelimiter + sample.RotationData;
                            }
                        }
                        writer.WriteLine(format);
                    }
                }
                writer.Flush();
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
            catch (IOException exception)
            {
                // The message box may be shown here, and a Cancel answer may be persisted, before
                // the error code is recorded.
                this.CheckIOExceptionError(exception);
                shareChunk.errorCord = ErrorManager.IOError;
            }
            catch (IsolatedStorageException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
            catch (InvalidCastException)
            {
                shareChunk.errorCord = ErrorManager.IOError;
            }
            finally
            {
                // The writer is closed first so that its buffered text reaches the stream before
                // the stream itself is closed.
                CloseQuietly(writer);
                CloseQuietly(stream);
            }
        }

        /// <summary>
        /// Zero means no overload and prints "----". Any other value prints "Over".
        /// </summary>
        private string GetRtOverloadValue(short value)
        {
            if (value == 0)
            {
                return "----";
            }
            return "Over";
        }

        /// <summary>
        /// A raw reading in tenths is scaled by 10. For example, 123 prints "12.3" and -5 prints
        /// "-0.5". The marker -32768 prints invalidText instead of a number.
        /// </summary>
        private string GetRtValue(short value)
        {
            if (this.IsInvalidValue(value))
            {
                return this.invalidText;
            }
            return (value / 10.0).ToString("#####0.0", this.cultureInfo);
        }

        /// <summary>
        /// Any decimal delimiter other than "." selects the French culture, which formats decimals
        /// with a comma.
        /// </summary>
        private void SetCulture()
        {
            if (this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
            {
                this.cultureInfo = CultureInfo.GetCultureInfo("en");
            }
            else
            {
                this.cultureInfo = CultureInfo.GetCultureInfo("fr");
            }
        }

        private void SetFileFormatDelimiter()
        {
            // The setting text "TAB" stands for a tab character. Any other text, such as ",", is
            // used literally as the column separator.
            if (this.mSettings.OutputSetting_OutputFileFormatDelimiter.Equals("TAB"))
            {
                this.fileFormatDelimiter = "\t";
            }
            else
            {
                this.fileFormatDelimiter = this.mSettings.OutputSetting_OutputFileFormatDelimiter;
            }
        }

        private void SetInvalidText()
        {
            // The placeholder follows the decimal delimiter, giving "--.-" for "." and "--,-" for
            // ",".
            this.invalidText = "--" + this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter + "-";
        }

        public void ShowCheckOverWriteMessage(string fileName)
        {
            // Control.Invoke blocks until the UI thread has run this method. That is why the
            // caller can read the stored answer as soon as the call returns.
            if (this.mForm.InvokeRequired)
            {
                this.mForm.Invoke(this.mShowCheckOverWriteMessageDelegate, new object[] { fileName });
            }
            else if (!this.mSettings.MessageBox_ConvertCheckFileExists_NotDisply)
            {
                using (FormMessageBox box = new FormMessageBox())
                {
                    box.Title = Resources.MessageBoxTitle_ConvertFileOverWrite;
                    box.Message = Resources.Text_FileName + " " + fileName + Resources.MessageBoxText_ConvertFileOverWrite;
                    box.CheckBoxMessage = Resources.MessageBoxCheckBoxText_ConvertFileOverWrite;
                    box.Buttons = SA_A1_FileConverter.Forms.FormMessageBox.MessageBoxButtons.Yes_Skip_Cancel;
                    box.Icon = MessageBoxIcon.Asterisk;
                    box.CheckBoxChecked = false;
                    box.StartPosition = FormStartPosition.CenterParent;
                    box.ShowDialog(this.mForm);
                    // The checkbox state is stored whatever button was pressed, so ticking it
                    // together with Cancel keeps cancelling silently on later files.
                    this.mSettings.MessageBox_ConvertCheckFileExists_NotDisply = box.CheckBoxChecked;
                    // Yes stores 1, the Ignore result (Skip) stores No, Cancel stores Cancel, and
                    // any other result stores 0.
                    if (box.DialogResult == DialogResult.Yes)
                    {
                        this.mSettings.MessageBox_ConvertCheckFileExists_Result = 1;
                    }
                    else if (box.DialogResult == DialogResult.Ignore)
                    {
                        this.mSettings.MessageBox_ConvertCheckFileExists_Result = CheckFileExistsResultNo;
                    }
                    else if (box.DialogResult == DialogResult.Cancel)
                    {
                        this.mSettings.MessageBox_ConvertCheckFileExists_Result = CheckFileExistsResultCancel;
                    }
                    else
                    {
                        this.mSettings.MessageBox_ConvertCheckFileExists_Result = 0;
                    }
                    this.mSettings.Save();
                }
            }
        }
    }
}
