/*
 * Writes one Va FFT analysis result as a text file. Output first builds the file name from the
 * source name, the analysis type, the RMS/EQ label and an optional dB suffix. If that file already
 * exists it asks about overwriting and stores the answer in mSettings. It then writes a sectioned
 * key=value header through OutputVaFtSetting and hands the spectrum to OutputVaFtData. Header
 * formatting depends on cultureInfo and the configured decimal delimiter. Write failures are
 * recorded in shareChunk.errorCord instead of being thrown, so the caller must check that field.
 */
using System;
using System.IO;
using System.Windows.Forms;

using SA_A1_FileConverter.Properties;
using SA_A1_FileConverter.Converters.Va;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    partial class WriteFile
    {
        /// <summary>
        /// Overwrite-dialog answers, compared against
        /// mSettings.MessageBox_ConvertCheckFileExists_Result. No keeps the existing file. Cancel
        /// stops the whole output.
        /// </summary>
        private const int CheckFileExistsResultNo = 2;
        private const int CheckFileExistsResultCancel = 3;

        #region ●Output
        /// <summary>
        /// Runs the formatting setup calls before any text is produced. It then decides whether to
        /// write the header and calls OutputVaFtData unless a Cancel answer is seen. A failed
        /// header write sets errorCord but still reaches the data output.
        /// </summary>
        public void Output(ShareChunk shareChunk,VaFtData vaFtData)
        {
            SetCulture();
            SetInvalidText();
            SetFileFormatDelimiter();
            string fileName, fileNameOld = shareChunk.fileName;
            // The source name must have at least seven underscore-separated parts, otherwise the
            // index on the next line throws. Parts after the seventh are dropped from the new
            // name.
            string[] fileSplitName = fileNameOld.Split('_');
            // Moves parts 4-6 to the front. For example, "a_b_c_d_e_f_g" becomes "e_f_g_a_b_c_d".
            fileName = fileSplitName[4] + "_" + fileSplitName[5] + "_" + fileSplitName[6] + "_" + fileSplitName[0] + "_" + fileSplitName[1] + "_" + fileSplitName[2] + "_" + fileSplitName[3];
            AnalysisType at = AnalysisType.ValueOf(shareChunk.vaFttSettings.AnalysisType);
            // The analysis type label comes next in the name, before the RMS/EQ text and any
            // "_dB".
            fileName += "_" + at.Label;
            // Picks the RMS/EQ setting matching the analysis type from the source channel.
            // SourceChannel is used directly as a zero-based index into vaLogicalChSettings.
            RmsEq rms;
            if (at == AnalysisType.Acceleration)
            {
                rms = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[shareChunk.vaFttSettings.SourceChannel].ChxAccRmsEq);
            }
            else if (at == AnalysisType.Velocity)
            {
                rms = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[shareChunk.vaFttSettings.SourceChannel].ChxVelRmsEq);
            }
            else if (at == AnalysisType.Displacement)
            {
                rms = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[shareChunk.vaFttSettings.SourceChannel].ChxDispRmsEq);
            }
            else if (at == AnalysisType.AccelerationEnvelope)
            {
                rms = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[shareChunk.vaFttSettings.SourceChannel].ChxAccRmsEq);
            }
            else
            {
                // Any other analysis type aborts the output with an exception before a directory
                // or file is touched.
                throw new Exception("Invalid AnalysisType " + at.Text);
            }
            fileName += "_" + rms.Text;
            // The "_dB" suffix lets dB and linear results from the same source sit side by side
            // without overwriting each other.
            if (mSettings.VAFTUnitDb)
            {
                fileName += "_dB";
            }
            fileName += ".txt";

            // The save folder is created before the existence check, so the check below always
            // looks inside a real folder.
            CreateSaveDirectory(shareChunk);

            if (File.Exists(shareChunk.convertSaveFolder + @"\" + fileName))
            {
                // The prompt stores the user's answer in mSettings instead of returning it. The
                // checks below read that stored value.
                ShowCheckOverWriteMessage(fileName);
                if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                {
                    // Cancel returns before anything is opened, so neither the header nor the data
                    // is written.
                    return;
                }
            }

            // The header is written when the file is new or the answer was not No. After a No the
            // existing file keeps its contents, but OutputVaFtData below still runs.
            if (!File.Exists(shareChunk.convertSaveFolder + @"\" + fileName) ||
                mSettings.MessageBox_ConvertCheckFileExists_Result != CheckFileExistsResultNo)
            {
                FileStream fwriter = null;
                StreamWriter sw = null;
                try
                {
                    // FileMode.Create truncates an existing file, so an overwrite starts from an
                    // empty file.
                    fwriter = new FileStream(shareChunk.convertSaveFolder + @"\" + fileName, FileMode.Create, FileAccess.Write);
                    sw = new StreamWriter(fwriter);
                    OutputVaFtSetting(sw, shareChunk);
                    sw.Flush();
                }
                catch (UnauthorizedAccessException)
                {
                    // Errors are stored as codes on shareChunk rather than rethrown, so processing
                    // continues to the data step.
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
                catch (IOException e)
                {
                    // CheckIOExceptionError sees the exception before the generic IOError code is
                    // stored.
                    CheckIOExceptionError(e);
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
                finally
                {
                    // The writer is closed before its underlying stream, and both are closed
                    // whether or not writing failed.
                    CloseQuietly(sw);
                    CloseQuietly(fwriter);
                }

                // The stored answer is read again after the header step. If it holds Cancel at
                // this point, the data part is skipped.
                if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                {
                    return;
                }
            }

            // Reached whenever no Cancel was seen: after a normal header write, after a failed
            // one, or when an existing file was kept with No.
            OutputVaFtData(shareChunk, vaFtData);
        }
        #endregion

        #region ●《ヘッダー部書き込み》
        #region ▼OutputVaFtSetting(解析結果の設定情報を出力する)
        /// <summary>
        /// Writes the header sections in a fixed order: common, unit, trigger, measure, the
        /// optional tacho section, one section per logical channel, FFT settings and finally the
        /// source channel's FFT settings. Each section ends with an empty line.
        /// </summary>
        public void OutputVaFtSetting(StreamWriter sw, ShareChunk shareChunk)
        {
            sw.WriteLine("[Common Settings]");
            {
                sw.WriteLine("Product Type=" + GetValues.getChar(shareChunk.commonShareChunk.ProductType).Trim());
                sw.WriteLine("Store Type=" + StoreType.ValueOf(shareChunk.commonShareChunk.DataType).Text);
                // Tenths of a second are kept. When the configured decimal delimiter is not ".",
                // the dot before the tenths is replaced on the next lines.
                string startTime = GetValues.getDateTime(shareChunk.commonShareChunk.StartTime).ToString("yyyy-MM-dd_HH:mm:ss.f");
                if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    startTime = startTime.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
                sw.WriteLine("Start Time=" + startTime);
                // Whole days come from milliseconds divided by 86,400,000. For example, 90,061,500
                // ms gives 1, written as "01" in front of the "day_HH:mm:ss.f" text from
                // getDateTime. The division runs before the long.MinValue check, but its result is
                // only used when the time is present.
                short rTimeDay = (short)(shareChunk.commonShareChunk.ActualRecordTime / 24 / 3600 / 1000);
                if (shareChunk.commonShareChunk.ActualRecordTime != long.MinValue)
                {
                    // In the format, \d and \y are escaped and "a" is not a date specifier, so the
                    // literal "day" comes before the time of day.
                    string rTime = GetValues.getDateTime(shareChunk.commonShareChunk.ActualRecordTime).ToString("\\da\\y_HH:mm:ss.f");
                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                    {
                        rTime = rTime.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                    }
                    sw.WriteLine("Actual Record Time=" + rTimeDay.ToString("00") + rTime);
                }
                else
                {
                    // long.MinValue marks a missing record time, which is written as an empty
                    // value.
                    sw.WriteLine("Actual Record Time=");
                }
                sw.WriteLine("Unit Equipped Logical Channels=" + shareChunk.commonShareChunk.UnitEquppedChannels);
                sw.WriteLine("Total Enabled Channels=" + shareChunk.commonShareChunk.TotalEnabledChannels);
                sw.WriteLine("");
            }

            sw.WriteLine("[Unit Settings]");
            {
                sw.WriteLine("Unit ID=" + shareChunk.commonShareChunk.UnitID.ToString("00"));
                sw.WriteLine("Unit Name=" + GetValues.getChar(shareChunk.commonShareChunk.UnitName).Trim());
                sw.WriteLine("Unit Type=" + GetValues.getChar(shareChunk.commonShareChunk.UnitType).Trim());
                sw.WriteLine("Unit Serial Number=" + GetValues.getChar(shareChunk.commonShareChunk.UnitSerialNumber).Trim());
                sw.WriteLine("Unit CPU Version=" + GetValues.getVersion(shareChunk.commonShareChunk.UnitCPUver));
                sw.WriteLine("Unit DSP Version=" + GetValues.getVersion(shareChunk.commonShareChunk.UnitDSPver));
                sw.WriteLine("Unit CPLD Version=" + GetValues.getVersion(shareChunk.commonShareChunk.UnitCPLDver));
                sw.WriteLine("Unit SubMicon Version=" + GetValues.getVersion(shareChunk.commonShareChunk.UnitSubMiconVer));
                sw.WriteLine("");
            }

            // The wave trigger level is only filled in when a trigger mode is set and the source
            // is 0x0010. Otherwise the key is written with an empty value.
            String triggerLevelWave = "";
            if (shareChunk.commonShareChunk.TriggerMode != 0
                && shareChunk.commonShareChunk.TriggerSource == 0x0010)
            {
                // The raw level is divided by 1000. The "%" in the formats below multiplies by 100
                // again, so a raw 500 becomes 0.5 and then "+50.0 %".
                double triggerLevelWaveValue = GetVaFftTriggerLevelWaveValue(shareChunk) / 1000.0;
                if (triggerLevelWaveValue < 0)
                {
                    // Negative values carry their own minus sign, for example raw -500 gives
                    // "-50.0 %". Zero prints "00.0 %" with no sign, and only positive values get
                    // the explicit "+".
                    triggerLevelWave = triggerLevelWaveValue.ToString("00.0 %", cultureInfo);
                }
                else if (triggerLevelWaveValue == 0)
                {
                    triggerLevelWave = triggerLevelWaveValue.ToString("00.0 %", cultureInfo);
                }
                else
                {
                    triggerLevelWave = triggerLevelWaveValue.ToString("+00.0 %", cultureInfo);
                }
                if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    triggerLevelWave = triggerLevelWave.Replace(".", Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
            }
            sw.WriteLine("[Trigger Settings]");
            {
                sw.WriteLine("Trigger Mode=" + shareChunk.commonShareChunk.triggerModeToString());
                sw.WriteLine("Trigger Source=" + shareChunk.commonShareChunk.triggerSourceToString());
                sw.WriteLine("Trigger Channel=" + shareChunk.commonShareChunk.triggerChannelToString());
                sw.WriteLine("Trigger Level Wave=" + triggerLevelWave);
                sw.WriteLine("Trigger Level Lp=" + shareChunk.commonShareChunk.triggerLevelLpToString());
                sw.WriteLine("Trigger Level Tacho=" + shareChunk.commonShareChunk.triggerLevelTachoToString());
                sw.WriteLine("Trigger Slope=" + shareChunk.commonShareChunk.triggerSlopeToString());
                // An empty getInvalid result means the field holds its invalid marker, so the key
                // is written without a value. The same rule applies to the stop time and the
                // interval.
                if (string.IsNullOrEmpty(GetValues.getInvalid(shareChunk.commonShareChunk.TriggerStartDateTime)))
                {
                    sw.WriteLine("Trigger Start DateTime=");
                }
                else
                {
                    sw.WriteLine("Trigger Start DateTime=" + GetValues.getDateTime(shareChunk.commonShareChunk.TriggerStartDateTime).ToString("yyyy-MM-dd_HH:mm:ss"));
                }
                if (string.IsNullOrEmpty(GetValues.getInvalid(shareChunk.commonShareChunk.TriggerStopDateTime)))
                {
                    sw.WriteLine("Trigger Stop DateTime=");
                }
                else
                {
                    sw.WriteLine("Trigger Stop DateTime=" + GetValues.getDateTime(shareChunk.commonShareChunk.TriggerStopDateTime).ToString("yyyy-MM-dd_HH:mm:ss"));
                }
                if (string.IsNullOrEmpty(GetValues.getInvalid(shareChunk.commonShareChunk.TriggerInterval)))
                {
                    sw.WriteLine("Trigger Interval=");
                }
                else
                {
                    sw.WriteLine("Trigger Interval=" + shareChunk.commonShareChunk.triggerIntervalToString());
                }
                // Source 0x0400 adds the vibration trigger type and value. TriggerChannel and
                // PhysicalChNumber are one-based, hence the minus 1 when indexing.
                if (shareChunk.commonShareChunk.TriggerSource == 0x0400)
                {
                    sw.WriteLine("Trigger Vibration Type=" + VmTriggerTarget.ValueOf(shareChunk.commonShareChunk.TriggerVibrationType).Text);
                    string vibType = "";
                    double sensorSens = 0.0;
                    VaLogicalChSettings chxRcrd = shareChunk.vaLogicalChSettings[shareChunk.commonShareChunk.TriggerChannel - 1];
                    int chxPhysicalCh = chxRcrd.PhysicalChNumber - 1;
                    SoftwareRange sr = SoftwareRange.ValueOf(shareChunk.vaPhysicalChSettings[chxPhysicalCh].ChxInputRange);
                    AccUnit accUnit = AccUnit.ValueOf(chxRcrd.ChxAccUnit);
                    RmsEq accRmsEq = RmsEq.ValueOf(chxRcrd.ChxAccRmsEq);
                    double accValuePerBit = shareChunk.vaPhysicalChSettings[chxPhysicalCh].GetCorrectedValuePerBitAcc(sr, accUnit);
                    VelUnit velUnit = VelUnit.ValueOf(chxRcrd.ChxVelUnit);
                    RmsEq velRmsEq = RmsEq.ValueOf(chxRcrd.ChxVelRmsEq);
                    double velValuePerBit = shareChunk.vaPhysicalChSettings[chxPhysicalCh].GetCorrectedValuePerBitVel(sr, velUnit);
                    DispUnit dispUnit = DispUnit.ValueOf(chxRcrd.ChxDispUnit);
                    RmsEq dispRmsEq = RmsEq.ValueOf(chxRcrd.ChxDispRmsEq);
                    double dispValuePerBit = shareChunk.vaPhysicalChSettings[chxPhysicalCh].GetCorrectedValuePerBitDisp(sr, dispUnit);
                    // Cases 0, 3 and 4 use the acceleration unit and scale, 1 uses velocity and 2
                    // uses displacement. Any other type leaves the unit empty and the scale 0, so
                    // the value prints as "0.0".
                    switch (VmTriggerTarget.ValueOf(shareChunk.commonShareChunk.TriggerVibrationType).Value)
                    {
                        case 0: vibType = accUnit.Text; sensorSens = accValuePerBit; break;
                        case 1: vibType = velUnit.Text; sensorSens = velValuePerBit; break;
                        case 2: vibType = dispUnit.Text; sensorSens = dispValuePerBit; break;
                        case 3: vibType = accUnit.Text; sensorSens = accValuePerBit; break;
                        case 4: vibType = accUnit.Text; sensorSens = accValuePerBit; break;
                    }
                    // The stored raw value times the per-bit scale of the chosen quantity gives
                    // the physical trigger value, printed with one decimal and the unit.
                    sw.WriteLine("Trigger Vibration Value=" + (shareChunk.commonShareChunk.TriggerVibrationValue * sensorSens).ToString("0.0", cultureInfo) + " " + vibType);
                }
                else
                {
                    sw.WriteLine("Trigger Vibration Type=");
                    sw.WriteLine("Trigger Vibration Value=");
                }
                sw.WriteLine("");
            }

            sw.WriteLine("[Measure Settings]");
            {
                sw.WriteLine("Measure Frequency Range=" + shareChunk.commonShareChunk.measreFreqRangeToString());
                sw.WriteLine("Measure Frequency Ratio=" + shareChunk.commonShareChunk.measureFreqRatioToString());
                sw.WriteLine("Tacho Codec Mode=" + shareChunk.commonShareChunk.TachoCodecModeToString());
                sw.WriteLine("");
            }

            // The tacho section is written only when the codec mode is 2.
            if (shareChunk.commonShareChunk.TachoCodecMode == 2)
            {
                // The raw 0-255 threshold is scaled to volts with a 13.709 V full scale. For
                // example, 255 gives "13.7 V" and 128 gives about 6.88, printed "6.9 V".
                double threshold = shareChunk.tachoSettings.Threshold / (double)0xFF * 13.709;
                sw.WriteLine("[Tacho Settings]");
                sw.WriteLine("Pulse Per Rotation=" + shareChunk.tachoSettings.PulsePerRotation);
                sw.WriteLine("Threshold=" + threshold.ToString("0.0", cultureInfo) + " V");
                String range = TachoRange.ValueOf(shareChunk.tachoSettings.Range).Text;
                if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    // The range label's dot is swapped for the configured decimal delimiter, like
                    // the numbers above.
                    range = range.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
                sw.WriteLine("Range=" + range);
                sw.WriteLine("");
            }

            // Every logical channel gets a section with a one-based number, enabled or not.
            for (int i = 0; i < shareChunk.vaLogicalChSettings.Length; i++)
            {
                int chNo = i + 1;
                bool enabled = (shareChunk.vaLogicalChSettings[i].ChxEnabled != 0);
                // The physical channel index is zero-based and only used in the enabled branch.
                int pCh = shareChunk.vaLogicalChSettings[i].PhysicalChNumber - 1;

                sw.WriteLine("[Va Logical Channel " + chNo + " Settings]");
                sw.WriteLine("Ch" + chNo + " Name=" + (enabled ? GetValues.getString(shareChunk.commonChannelChunk[i].ChxName).Trim() : ""));
                sw.WriteLine("Ch" + chNo + " Number=" + chNo);
                sw.WriteLine("Ch" + chNo + " Enabled=" + (enabled ? "TRUE" : "FALSE"));
                if (enabled)
                {
                    // Software Range
                    SoftwareRange range = SoftwareRange.ValueOf(shareChunk.vaPhysicalChSettings[pCh].ChxInputRange);
                    // Acceleration
                    AccUnit accUnit = AccUnit.ValueOf(shareChunk.vaLogicalChSettings[i].ChxAccUnit);
                    RmsEq accRmsEq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[i].ChxAccRmsEq);

                    double accValuePerBit = shareChunk.vaPhysicalChSettings[pCh].GetCorrectedValuePerBitAcc(range, accUnit);
                    // Value per volt is value per bit divided by volts per bit, i.e. physical
                    // units per volt at this software range.
                    double accValuePerVolt = accValuePerBit / shareChunk.vaPhysicalChSettings[pCh].GetCorrectedVoltPerBitAcc(range);
                    double accZeroDbReference = shareChunk.vaPhysicalChSettings[pCh].GetCorrectedZeroDbReferenceAcc(accUnit);
                    // Velocity
                    VelUnit velUnit = VelUnit.ValueOf(shareChunk.vaLogicalChSettings[i].ChxVelUnit);
                    RmsEq velRmsEq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[i].ChxVelRmsEq);
                    double velValuePerBit = shareChunk.vaPhysicalChSettings[pCh].GetCorrectedValuePerBitVel(range, velUnit);
                    double velValuePerVolt = velValuePerBit / shareChunk.vaPhysicalChSettings[pCh].GetCorrectedVoltPerBitVel(range);
                    double velZeroDbReference = shareChunk.vaPhysicalChSettings[pCh].GetCorrectedZeroDbReferenceVel(velUnit);
                    // Displacement
                    DispUnit dispUnit = DispUnit.ValueOf(shareChunk.vaLogicalChSettings[i].ChxDispUnit);
                    RmsEq dispRmsEq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[i].ChxDispRmsEq);
                    double dispValuePerBit = shareChunk.vaPhysicalChSettings[pCh].GetCorrectedValuePerBitDisp(range, dispUnit);
                    double dispValuePerVolt = dispValuePerBit / shareChunk.vaPhysicalChSettings[pCh].GetCorrectedVoltPerBitDisp(range);
                    double dispZeroDbReference = shareChunk.vaPhysicalChSettings[pCh].GetCorrectedZeroDbReferenceDisp(dispUnit);

                    shareChunk.commonChannelChunk[i].ChxMeasurementUnitToString().Trim();
                    string Measure_rangeX = range.Text;

                    sw.WriteLine("Ch" + chNo + " Measure Enabled=" + (shareChunk.commonChannelChunk[i].ChxMeasureEnabled == 1 ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + chNo + " Physical Ch Number=" + (shareChunk.vaLogicalChSettings[i].PhysicalChNumber));
                    sw.WriteLine("Ch" + chNo + " Sensor Type=" + shareChunk.commonChannelChunk[i].ChxSensorTypeToString());

                    sw.WriteLine("Ch" + chNo + " Input Range=" + shareChunk.commonChannelChunk[i].ChxInputRangeToString());
                    sw.WriteLine("Ch" + chNo + " Input Range(Software Range)=" + Measure_rangeX);
                    sw.WriteLine("Ch" + chNo + " Coupling=" + shareChunk.commonChannelChunk[i].ChxCouplingToString());
                    sw.WriteLine("Ch" + chNo + " CCLD=" + (GetValues.getBool(shareChunk.commonChannelChunk[i].ChxCCLD) ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + chNo + " Inversion=" + (GetValues.getBool(shareChunk.commonChannelChunk[i].ChxInversion) ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + chNo + " ACC HPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[i].ChxAccHpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + chNo + " ACC LPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[i].ChxAccLpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + chNo + " VEL HPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[i].ChxVelHpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + chNo + " VEL LPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[i].ChxVelLpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + chNo + " DISP HPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[i].ChxDispHpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + chNo + " DISP LPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[i].ChxDispLpfCutoffFrequencyToString());

                    sw.WriteLine("Ch" + chNo + " ACC Unit=" + accUnit.Text);
                    sw.WriteLine("Ch" + chNo + " ACC RMS/EQ=" + accRmsEq.Text);
                    // Scale values use nine significant digits in exponent form. For example,
                    // 0.00123 prints as "1.23000000E-3".
                    sw.WriteLine("Ch" + chNo + " ACC ValuePerBit=" + accValuePerBit.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " ACC ValuePerVolt=" + accValuePerVolt.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " ACC Zero dB Reference=" + accZeroDbReference.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " VEL Unit=" + velUnit.Text);
                    sw.WriteLine("Ch" + chNo + " VEL RMS/EQ=" + velRmsEq.Text);
                    sw.WriteLine("Ch" + chNo + " VEL ValuePerBit=" + velValuePerBit.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " VEL ValuePerVolt=" + velValuePerVolt.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " VEL Zero dB Reference=" + velZeroDbReference.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " DISP Unit=" + dispUnit.Text);
                    sw.WriteLine("Ch" + chNo + " DISP RMS/EQ=" + dispRmsEq.Text);
                    sw.WriteLine("Ch" + chNo + " DISP ValuePerBit=" + dispValuePerBit.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " DISP ValuePerVolt=" + dispValuePerVolt.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + chNo + " DISP Zero dB Reference=" + dispZeroDbReference.ToString("0.00000000E0", cultureInfo));

                    sw.WriteLine("Ch" + chNo + " ACC Overload=" + (shareChunk.vaLogicalChSettings[i].ChxAccOverload == 1 ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + chNo + " VEL Overload=" + (shareChunk.vaLogicalChSettings[i].ChxVelOverload == 1 ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + chNo + " DISP Overload=" + (shareChunk.vaLogicalChSettings[i].ChxDispOverload == 1 ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + chNo + " ACC env Overload=" + (shareChunk.vaLogicalChSettings[i].ChxAccEnvOverload == 1 ? "TRUE" : "FALSE"));
                }
                else
                {
                    // Disabled channels get the same keys with empty values, so every channel
                    // section has an identical key list.
                    sw.WriteLine("Ch" + chNo + " Measure Enabled=");
                    sw.WriteLine("Ch" + chNo + " Physical Ch Number=");
                    sw.WriteLine("Ch" + chNo + " Sensor Type=");
                    sw.WriteLine("Ch" + chNo + " Input Range=");
                    sw.WriteLine("Ch" + chNo + " Input Range(Software Range)=");
                    sw.WriteLine("Ch" + chNo + " Coupling=");
                    sw.WriteLine("Ch" + chNo + " CCLD=");
                    sw.WriteLine("Ch" + chNo + " Inversion=");
                    sw.WriteLine("Ch" + chNo + " ACC HPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + chNo + " ACC LPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + chNo + " VEL HPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + chNo + " VEL LPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + chNo + " DISP HPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + chNo + " DISP LPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + chNo + " ACC Unit=");
                    sw.WriteLine("Ch" + chNo + " ACC RMS/EQ=");
                    sw.WriteLine("Ch" + chNo + " ACC ValuePerBit=");
                    sw.WriteLine("Ch" + chNo + " ACC ValuePerVolt=");
                    sw.WriteLine("Ch" + chNo + " ACC Zero dB Reference=");
                    sw.WriteLine("Ch" + chNo + " VEL Unit=");
                    sw.WriteLine("Ch" + chNo + " VEL RMS/EQ=");
                    sw.WriteLine("Ch" + chNo + " VEL ValuePerBit=");
                    sw.WriteLine("Ch" + chNo + " VEL ValuePerVolt=");
                    sw.WriteLine("Ch" + chNo + " VEL Zero dB Reference=");
                    sw.WriteLine("Ch" + chNo + " DISP Unit=");
                    sw.WriteLine("Ch" + chNo + " DISP RMS/EQ=");
                    sw.WriteLine("Ch" + chNo + " DISP ValuePerBit=");
                    sw.WriteLine("Ch" + chNo + " DISP ValuePerVolt=");
                    sw.WriteLine("Ch" + chNo + " DISP Zero dB Reference=");
                    sw.WriteLine("Ch" + chNo + " ACC Overload=");
                    sw.WriteLine("Ch" + chNo + " VEL Overload=");
                    sw.WriteLine("Ch" + chNo + " DISP Overload=");
                    sw.WriteLine("Ch" + chNo + " ACC env Overload=");
                }
                sw.WriteLine("");
            }

            sw.WriteLine("[Va FFT Analysis Settings]");
            {
                sw.WriteLine("Analysis Points=" + shareChunk.vaFttSettings.AnalysisPoints);
                sw.WriteLine("Average Method=" + AverageMethod.ValueOf(shareChunk.vaFttSettings.AverageMethod).Text);
                sw.WriteLine("Average Count=" + shareChunk.vaFttSettings.AverageCount);
                sw.WriteLine("Current Average Count=" + shareChunk.vaFttSettings.CurrentAverageCount);
                // Overlap is stored in tenths of a percent: 500 prints "50.0 %". An invalid marker
                // gives an empty value.
                if (InvalidValue.IsInvalid(shareChunk.vaFttSettings.Overlap))
                {
                    sw.WriteLine("Overlap=");
                }
                else
                {
                    sw.WriteLine("Overlap=" + (shareChunk.vaFttSettings.Overlap / 10.0).ToString("0.0", cultureInfo) + " %");
                }
                short triggerPosition = shareChunk.vaFttSettings.TriggerPosition;
                // Positive positions get an explicit "+". Zero and negative values print as they
                // are, with their own minus sign.
                if (triggerPosition > 0)
                {
                    sw.WriteLine("Trigger Position=+" + triggerPosition);
                }
                else if (triggerPosition <= 0)
                {
                    sw.WriteLine("Trigger Position=" + triggerPosition);
                }
                sw.WriteLine("Exponential Average Coefficient=" + shareChunk.vaFttSettings.ExponentialAverageCoefficient);
                sw.WriteLine("");
            }

            // 1ライン当たりの周波数[Hz]を求める
            double freqResolution = shareChunk.commonShareChunk.measreFreqRangeToValue() * shareChunk.commonShareChunk.measureFreqRatioToValue() / shareChunk.vaFttSettings.AnalysisPoints;

            // SourceChannel is zero-based here too, while the section title uses the channel's
            // stored ChxNumber.
            int srcCh = shareChunk.vaFttSettings.SourceChannel;

            // The source channel's FFT section is written only when its enabled flag equals
            // exactly 1.
            if (shareChunk.vaLogicalChSettings[srcCh].ChxEnabled == 1)
            {
                sw.WriteLine("[Va FFT Logical Channel " + shareChunk.commonChannelChunk[srcCh].ChxNumber + " Settings]");
                sw.WriteLine("Ch" + shareChunk.commonChannelChunk[srcCh].ChxNumber + " Analysis Type=" + AnalysisType.ValueOf(shareChunk.vaFttSettings.AnalysisType).Text);
                sw.WriteLine("Ch" + shareChunk.commonChannelChunk[srcCh].ChxNumber + " Window Function=" + WindowFunction.ValueOf(shareChunk.vaFttSettings.WindowFunction).Text);
                if (InvalidValue.IsInvalid(shareChunk.vaFttSettings.POALowerFrequency))
                {
                    sw.WriteLine("Ch" + shareChunk.commonChannelChunk[srcCh].ChxNumber + " POA Lower Frequency=");
                }
                else
                {
                    sw.WriteLine("Ch" + shareChunk.commonChannelChunk[srcCh].ChxNumber + " POA Lower Frequency=" + ((double)shareChunk.vaFttSettings.POALowerFrequency * freqResolution).ToString("0.0#######", cultureInfo) + " Hz");
                }
                if (InvalidValue.IsInvalid(shareChunk.vaFttSettings.POAUpperFrequency))
                {
                    sw.WriteLine("Ch" + shareChunk.commonChannelChunk[srcCh].ChxNumber + " POA Upper Frequency=");
                }
                else
                {
                    sw.WriteLine("Ch" + shareChunk.commonChannelChunk[srcCh].ChxNumber + " POA Upper Frequency=" + ((double)shareChunk.vaFttSettings.POAUpperFrequency * freqResolution).ToString("0.0#######", cultureInfo) + " Hz");
                }
                sw.WriteLine("");
            }
        }
        #endregion

        #endregion

    }
}
