/*
 * Writes vibration analysis results to delimited text files. OutputVaFtData builds a file name
 * from the source name, picks the unit and RMS-equivalent label from the per-channel measurement
 * settings or from the converter's own settings, and skips or prompts when the file already
 * exists. It then loads per-channel ranges, dB references and value-per-volt factors into a
 * VaValueUtil and writes the setting sections, OA/POA values and one row per frequency line, using
 * convertOaPoaValueVaFt and convertPowerSpectrumVaFt to scale raw values. Output names the VM
 * file, prompts on overwrite and then calls OutputVmSetting and OutputVmData. The listed I/O
 * exceptions are not rethrown but stored in shareChunk.errorCord.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Text;
using System.Windows.Forms;
using SA_A1_FileConverter.Converters.Va;
using SA_A1_FileConverter.Properties;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    /// <summary>
    /// Output file writing class
    /// </summary>
    internal partial class WriteFile
    {
        /// <summary>
        /// Formatting relies on fileFormatDelimiter, cultureInfo and invalidText already being set,
        /// because this method, unlike Output, does not call SetCulture, SetInvalidText or
        /// SetFileFormatDelimiter itself.
        /// </summary>
        public void OutputVaFtData(ShareChunk shareChunk, VaFtData vaFtData)
        {
            FileStream fileStream = null;
            StreamWriter streamWriter = null;

            try
            {
                // The source name needs at least seven underscore-separated parts, otherwise an
                // IndexOutOfRangeException is thrown, and no catch clause below handles it. For
                // example "a_b_c_d_e_f_g" becomes "e_f_g_a_b_c_d".
                string[] strAry = shareChunk.fileName.Split(new[] { '_' });
                // File name swap
                string fileName = strAry[4] + "_" + strAry[5] + "_" + strAry[6] + "_" + strAry[0] + "_" + strAry[1] + "_" + strAry[2] + "_" + strAry[3];

                AnalysisType analysisType = AnalysisType.ValueOf(shareChunk.vaFttSettings.AnalysisType);

                fileName = fileName + "_" + analysisType.Label;

                RmsEq rmsEq;
                String unit = "";

                // The source channel is used as an index into vaLogicalChSettings exactly as
                // stored, without the minus one that is applied to TriggerChannel further down.
                int sourceChannel = shareChunk.vaFttSettings.SourceChannel;
                // Each branch builds the column unit as "unit(rms label)" from the channel's
                // settings when VAFTOutputForMeasSettings is set, and from the converter's own
                // settings otherwise. The same choice is made again below when VaValueUtil is
                // configured.
                if (analysisType == AnalysisType.Acceleration)
                {
                    if (mSettings.VAFTOutputForMeasSettings)
                    {
                        rmsEq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxAccRmsEq);
                        unit = AccUnit.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxAccUnit).Text + "(" + rmsEq.Text + ")";
                    }
                    else
                    {
                        rmsEq = RmsEq.ValueOf(mSettings.VAFTAccRmsEq);
                        unit = AccUnit.ValueOf(mSettings.VAFTAccUnit).Text + "(" + rmsEq.Text + ")";
                    }
                }
                else if (analysisType == AnalysisType.Velocity)
                {
                    if (mSettings.VAFTOutputForMeasSettings)
                    {
                        rmsEq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxVelRmsEq);
                        unit = VelUnit.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxVelUnit).Text + "(" + rmsEq.Text + ")";
                    }
                    else
                    {
                        rmsEq = RmsEq.ValueOf(mSettings.VAFTVelRmsEq);
                        unit = VelUnit.ValueOf(mSettings.VAFTVelUnit).Text + "(" + rmsEq.Text + ")";
                    }
                }
                else if (analysisType == AnalysisType.Displacement)
                {
                    if (mSettings.VAFTOutputForMeasSettings)
                    {
                        rmsEq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxDispRmsEq);
                        unit = DispUnit.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxDispUnit).Text + "(" + rmsEq.Text + ")";
                    }
                    else
                    {
                        rmsEq = RmsEq.ValueOf(mSettings.VAFTDispRmsEq);
                        unit = DispUnit.ValueOf(mSettings.VAFTDispUnit).Text + "(" + rmsEq.Text + ")";
                    }
                }
                else if (analysisType == AnalysisType.AccelerationEnvelope)
                {
                    if (mSettings.VAFTOutputForMeasSettings)
                    {
                        rmsEq = RmsEq.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxAccRmsEq);
                        unit = AccUnit.ValueOf(shareChunk.vaLogicalChSettings[sourceChannel].ChxAccUnit).Text + "(" + rmsEq.Text + ")";
                    }
                    else
                    {
                        rmsEq = RmsEq.ValueOf(mSettings.VAFTAccRmsEq);
                        unit = "";
                    }
                }
                else
                {
                    // This is a plain Exception, which none of the catch clauses handle, so it
                    // reaches the caller. No file has been opened at this point.
                    throw new System.Exception("Invalid AnalysisType " + analysisType.Text);
                }
                // rmsEq is assigned on every path that does not throw, and its Text is appended to
                // the name and its Coefficient is used for scaling below.
                fileName = fileName + "_" + rmsEq.Text;

                if (mSettings.VAFTUnitDb)
                {
                    fileName = fileName + "_" + "dB";
                }
                
                fileName = fileName + "." + mSettings.OutputSetting_OutputFileFormatExtension;

                // Overwrite check
                if (File.Exists(shareChunk.convertSaveFolder + "\\" + fileName))
                {
                    // A name already recorded during this run returns silently, without a prompt
                    // and without rewriting the file, so only the first chunk that maps to a name
                    // writes it.
                    if (mCreateFileList.IndexOf(fileName) >= 0)
                    {
                        return;
                    }

                    // The user's choice is read back from
                    // mSettings.MessageBox_ConvertCheckFileExists_Result. No and Cancel both leave
                    // the existing file untouched, and the finally block still runs on this
                    // return.
                    ShowCheckOverWriteMessage(fileName);

                    // Overwrite selection
                    if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultNo || mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                    {
                        return;
                    }
                }
                
                // The name is recorded before the file is written, so a later call that maps to
                // the same name is skipped even if this write fails.
                mCreateFileList.Add(fileName);

                // The acceleration, velocity and displacement factors are all set, because the
                // switch below picks among them by analysis type.
                VaValueUtil vaValueUtil = new VaValueUtil(AnalysisMode.Fft);

                if (mSettings.VAFTOutputForMeasSettings)
                {
                    VaLogicalChSettings msettings = shareChunk.vaLogicalChSettings[shareChunk.vaFttSettings.SourceChannel];

                    vaValueUtil.SetRmsEq(RmsEq.ValueOf(msettings.ChxAccRmsEq),
                                         RmsEq.ValueOf(msettings.ChxVelRmsEq),
                                         RmsEq.ValueOf(msettings.ChxDispRmsEq));

                    vaValueUtil.SetUnit(AccUnit.ValueOf(msettings.ChxAccUnit),
                                        VelUnit.ValueOf(msettings.ChxVelUnit),
                                        DispUnit.ValueOf(msettings.ChxDispUnit));
                }
                else
                {
                    vaValueUtil.SetRmsEq(RmsEq.ValueOf(mSettings.VAFTAccRmsEq),
                                         RmsEq.ValueOf(mSettings.VAFTVelRmsEq),
                                         RmsEq.ValueOf(mSettings.VAFTDispRmsEq));

                    vaValueUtil.SetUnit(AccUnit.ValueOf(mSettings.VAFTAccUnit),
                                        VelUnit.ValueOf(mSettings.VAFTVelUnit),
                                        DispUnit.ValueOf(mSettings.VAFTDispUnit));
                }

                // The arrays are sized by the physical channel count but indexed by logical
                // channel, so vaLogicalChSettings needs at least that many entries. Slots whose
                // physical number is invalid stay null or 0.
                SoftwareRange[] softwareRanges = new SoftwareRange[shareChunk.vaPhysicalChSettings.Length];
                double[] zeroDbReferenceAccs = new double[shareChunk.vaPhysicalChSettings.Length];
                double[] valuePerVoltAccs = new double[shareChunk.vaPhysicalChSettings.Length];
                for (int i = 0; i < zeroDbReferenceAccs.Length; i++)
                {
                    if (!InvalidValue.IsInvalid(shareChunk.vaLogicalChSettings[i].PhysicalChNumber))
                    {
                        // PhysicalChNumber is 1-based: a stored 3 selects vaPhysicalChSettings[2].
                        short physicalChNumber = (short)(shareChunk.vaLogicalChSettings[i].PhysicalChNumber - 1);
                        VaPhysicalChSettings physicalChSettings = shareChunk.vaPhysicalChSettings[(int)physicalChNumber];

                        softwareRanges[i] = SoftwareRange.ValueOf(physicalChSettings.ChxInputRange);
                        zeroDbReferenceAccs[i] = physicalChSettings.ChxZeroDbReferenceAcc;
                        valuePerVoltAccs[i] = physicalChSettings.ChxValuePerVoltAcc;
                    }
                }
                vaValueUtil.SetSoftwareRange(softwareRanges);
                vaValueUtil.SetDbReferences(zeroDbReferenceAccs);
                vaValueUtil.SetValuePerVolts(valuePerVoltAccs);

                // The result is truncated toward zero. With 1024 analysis points, 1024 / 2.56 + 1
                // = 401 lines are written, indices 0 through 400.
                int freqLineCount = (int)(shareChunk.vaFttSettings.AnalysisPoints / 2.56 + 1.0);

                // df is the frequency step between lines. Row i is labelled df * i, and the POA
                // bounds below are multiplied by df to compare them with the measurement range.
                double df = shareChunk.commonShareChunk.measreFreqRangeToValue() * shareChunk.commonShareChunk.measureFreqRatioToValue() / shareChunk.vaFttSettings.AnalysisPoints;

                string format = "";
                // Output data format - digit after decimal point or exponent expression
                if (mSettings.VAFTUnitDb)
                {
                    // dB values keep one or two decimals, so -12.3456 prints as "-12.35".
                    format = "0.0#";	// Digit after decimal point
                }
                else
                {
                    // Linear values use scientific notation, so 0.00123 prints as "1.23E-03".
                    format = "0.0######E00";	// Exponent expression
                }

                // FileMode.Create truncates an existing file. A missing save folder raises
                // DirectoryNotFoundException, which the IOException clause below catches.
                fileStream = new FileStream(shareChunk.convertSaveFolder + "\\" + fileName, FileMode.Create, FileAccess.Write);

                // Utf
                streamWriter = new StreamWriter(fileStream, new UTF8Encoding(true));

                // [Common Settings]
                streamWriter.WriteLine("[Common Settings]");
                // The configured date pattern is followed by time with tenths of a second, so
                // every "." in the result, including any inside the date pattern, is swapped for
                // the decimal delimiter below.
                string date = GetValues.getDateTime(shareChunk.commonShareChunk.StartTime).ToString(Settings.Default.OutputSetting_OutputFileDate + " HH:mm:ss.f");
                if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    date = date.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
                streamWriter.WriteLine("Start Time" + fileFormatDelimiter + date);
                streamWriter.WriteLine("");

                // [Output Setting]
                streamWriter.WriteLine("[Output Setting]");
                streamWriter.WriteLine("Vibration Magnitude" + fileFormatDelimiter + AnalysisType.ValueOf(shareChunk.vaFttSettings.AnalysisType).Text);
                streamWriter.WriteLine("");

                // Tacho data
                if (shareChunk.commonShareChunk.TachoCodecMode == 2)
                {
                    streamWriter.WriteLine("[Tacho Data]");
                    streamWriter.WriteLine("Tacho" + fileFormatDelimiter + "r/min");

                    // Either sentinel for a missing tacho reading prints "---" instead of the
                    // number.
                    if (vaFtData.FftDataRe.TachoInfo == InvalidValue.INT24 || vaFtData.FftDataRe.TachoInfo == InvalidValue.INT32)
                    {
                        streamWriter.WriteLine(fileFormatDelimiter + "---");
                    }
                    else
                    {
                        streamWriter.WriteLine(fileFormatDelimiter + vaFtData.FftDataRe.TachoInfo);
                    }

                    streamWriter.WriteLine("");
                }

                // [Data]
                streamWriter.WriteLine("[Data]");
                streamWriter.WriteLine("Over" + fileFormatDelimiter + vaFtData.FftDataRe.OverloadToString());
                streamWriter.WriteLine("");

                // 2^23 = 8388608 is passed as bitCoef to both converters, where it multiplies the
                // value-per-bit factor before squaring.
                double df2 = Math.Pow(2.0, 23.0);

                double ft1val;
                double dRef;
                // The numeric Value picks the scaling. Cases 0 and 3 share the acceleration
                // value-per-bit and dB reference, and any other value throws an exception that is
                // not caught here.
                switch (AnalysisType.ValueOf(shareChunk.vaFttSettings.AnalysisType).Value)
                {
                    case 0:
                    case 3:
                        ft1val = vaValueUtil.GetFtAccValuePerBit(sourceChannel);
                        dRef = vaValueUtil.GetAccDbReference(sourceChannel);
                        break;
                    case 1:
                        ft1val = vaValueUtil.GetFtVelValuePerBit(sourceChannel);
                        dRef = vaValueUtil.GetVelDbReference(sourceChannel);
                        break;
                    case 2:
                        ft1val = vaValueUtil.GetFtDispValuePerBit(sourceChannel);
                        dRef = vaValueUtil.GetDispDbReference(sourceChannel);
                        break;

                    default:
                        throw new System.Exception("Invalid AnalysisType " + shareChunk.vaFttSettings.AnalysisType);
                }

                // OA, POA
                double oaVal = InvalidValue.DOUBLE;
                // POA is computed first, and the checks below decide whether it is reported as OA,
                // as POA or as neither.
                double poaVal = convertOaPoaValueVaFt(vaFtData.FftDataRe.LinePOA, df2, ft1val, dRef, rmsEq.Coefficient);

                if (Double.Equals(shareChunk.vaFttSettings.POALowerFrequency * df, df) &&
                     Double.Equals(shareChunk.vaFttSettings.POAUpperFrequency * df, shareChunk.commonShareChunk.measreFreqRangeToValue()))
                {
                    oaVal = poaVal;
                    poaVal = InvalidValue.DOUBLE;
                }

                // When both bounds hold the INT16 sentinel, both values are invalid. This check
                // runs after the one above and overrides it.
                if (Double.Equals(shareChunk.vaFttSettings.POALowerFrequency, InvalidValue.INT16) &&
                     Double.Equals(shareChunk.vaFttSettings.POAUpperFrequency, InvalidValue.INT16))
                {
                    oaVal = InvalidValue.DOUBLE;
                    poaVal = InvalidValue.DOUBLE;
                }

                streamWriter.WriteLine("OA" + fileFormatDelimiter + unit);

                // Invalid values print invalidText. Valid ones are formatted with cultureInfo, and
                // then every "." is replaced when a different decimal delimiter is configured.
                String oaValue = fileFormatDelimiter + (IsInvalidValue(oaVal) ? invalidText : oaVal.ToString(format, cultureInfo));
                if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    oaValue = oaValue.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
                streamWriter.WriteLine(oaValue);

                streamWriter.WriteLine("POA" + fileFormatDelimiter + unit);

                String poaValue = fileFormatDelimiter + (IsInvalidValue(poaVal) ? invalidText : poaVal.ToString(format, cultureInfo));
                if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    poaValue = poaValue.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
                streamWriter.WriteLine(poaValue);

                streamWriter.WriteLine("Line Data");
                streamWriter.WriteLine("Frequency(Hz)" + fileFormatDelimiter + unit);

                WindowFunction window = WindowFunction.ValueOf(shareChunk.vaFttSettings.WindowFunction);
                // FftFrameReData needs at least freqLineCount entries.
                for (int i = 0; i < freqLineCount; i++)
                {
                    // Window S1 and S2 enter the power spectrum scaling only. OA and POA above are
                    // converted without a window correction.
                    double psVal = convertPowerSpectrumVaFt(vaFtData.FftDataRe.FftFrameReData[i], df2, ft1val, dRef, window.S1, window.S2, rmsEq.Coefficient);

                    string freq = "0.0#######"; // Frequency (Hz)
                    String frqValue = (df * i).ToString(freq, cultureInfo) + fileFormatDelimiter + (IsInvalidValue(psVal) ? invalidText : psVal.ToString(format, cultureInfo));
                    if (!Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                    {
                        frqValue = frqValue.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                    }

                    if (!mSettings.VAFT0HzEnabled)
                    {
                        // No 0Hz
                        if (i != 0)
                        {
                            streamWriter.WriteLine(frqValue);
                        }
                    }
                    else
                    {
                        streamWriter.WriteLine(frqValue);
                    }
                }
                // The listed exceptions below only set errorCord and the method returns normally,
                // so callers must check shareChunk.errorCord to detect a failed write.
                streamWriter.Flush();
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
            catch (System.IO.IOException e)
            {
                CheckIOExceptionError(e);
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
                // The writer is closed before its underlying stream.
                CloseQuietly(streamWriter);
                CloseQuietly(fileStream);
            }

            if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
            {
                return;
            }
        }

        /// <summary>
        /// Value calculation with limit value.
        /// </summary>
        public double convertOaPoaValueVaFt(double value, double bitCoef, double xPerBit, double dbReference, double rmsEqCoefficient)
        {
            // An invalid raw value stays invalid and prints as invalidText, rather than turning
            // into the floor value used below.
            if (InvalidValue.IsInvalid(value))
            {
                return InvalidValue.DOUBLE;
            }

            double calBase;
            // In dB mode the dB reference is divided out before squaring, so the logarithm gives a
            // level relative to that reference.
            if (mSettings.VAFTUnitDb)
            {
                // dB
                calBase = Math.Pow(xPerBit * bitCoef / dbReference, 2.0);
            }
            else
            {
                // m/s2
                calBase = Math.Pow(xPerBit * bitCoef, 2.0);
            }

            double ret;
            if (mSettings.VAFTUnitDb)
            {
                // dB
                ret = 20.0 * Math.Log10(Math.Sqrt(value * calBase) * rmsEqCoefficient);
            }
            else
            {
                // m/s2
                ret = Math.Sqrt(value * calBase) * rmsEqCoefficient;
            }

            // A zero raw value gives -Infinity and a negative one gives NaN. Either is replaced by
            // 20·log10(sqrt(2^-47)·coefficient), about -141.5 dB when the coefficient is 1, and
            // the same expression is returned whether or not dB output is on.
            if (Double.IsNaN(ret) || Double.IsInfinity(ret))
            {
                return 20.0 * Math.Log10(Math.Sqrt(1.0 / Math.Pow(2.0, 47.0)) * rmsEqCoefficient);
            }
            return ret;
        }

        public double convertPowerSpectrumVaFt(double value, double bitCoef, double valuePerBit, double dbReference, double windowS1, double windowS2, double rmsEqCoefficient)
        {
            // Returning the value unchanged lets the caller's IsInvalidValue test print
            // invalidText for it.
            if (IsInvalidValue(value))
            {
                return value;
            }

            double calBase;
            // The squared scale is divided by S1 squared and multiplied by S2 of the chosen window
            // function.
            if (mSettings.VAFTUnitDb)
            {
                // dB
                calBase = Math.Pow(1.0 * valuePerBit * bitCoef / dbReference, 2.0) / Math.Pow(windowS1, 2.0) * windowS2;
            }
            else
            {
                // m/s2
                calBase = Math.Pow(valuePerBit * bitCoef, 2.0) / Math.Pow(windowS1, 2.0) * windowS2;
            }


            var ret = 0.0;
            if (mSettings.VAFTUnitDb)
            {
                // dB
                double powerSpectrumLimit = 20.0 * Math.Log10(Math.Sqrt(1.0 / Math.Pow(2.0, 47.0)) * rmsEqCoefficient);

                // This test uses InvalidValue.IsInvalid, not IsInvalidValue as above, and in dB
                // mode maps such values to the floor level rather than to invalidText.
                if (InvalidValue.IsInvalid(value))
                {
                    return powerSpectrumLimit;
                }

                // Zero or negative inputs make this -Infinity or NaN, which the check below
                // replaces with the floor. The linear branch has no such replacement.
                ret = 20.0 * Math.Log10(Math.Sqrt(value * calBase) * rmsEqCoefficient);
                if (Double.IsInfinity(ret) || Double.IsNaN(ret))
                {
                    return powerSpectrumLimit;
                }
            }
            else
            {
                // m/s2
                ret = Math.Sqrt(value * calBase) * rmsEqCoefficient;
            }

            return ret;
        }

        /// <summary>
        /// TriggerChannel is 1-based and leads through the logical channel to its 1-based physical
        /// number. TriggerChannel 1 whose PhysicalChNumber is 2 reads vaPhysicalChSettings[1].
        /// </summary>
        private SoftwareRange GetVaFftSoftwareRange(ShareChunk shareChunk)
        {
            int triggerChannel = shareChunk.vaLogicalChSettings[shareChunk.commonShareChunk.TriggerChannel - 1].PhysicalChNumber - 1;
            return SoftwareRange.ValueOf(shareChunk.vaPhysicalChSettings[triggerChannel].ChxInputRange);
        }

        /// <summary>
        /// Scales the raw trigger level into thousandths of the channel's range limit for the
        /// configured analysis type, rounded to four decimals.
        /// </summary>
        private double GetVaFftTriggerLevelWaveValue(ShareChunk shareChunk)
        {
            double triggerLevelWave = shareChunk.commonShareChunk.TriggerLevelWave;
            VaLogicalChSettings chx = shareChunk.vaLogicalChSettings[shareChunk.commonShareChunk.TriggerChannel - 1];

            double valuePerBit;
            double limitV;

            int physicalChNumber = chx.PhysicalChNumber - 1;
            SoftwareRange swRank = SoftwareRange.ValueOf(shareChunk.vaPhysicalChSettings[physicalChNumber].ChxInputRange);
            AccUnit accUnit = AccUnit.ValueOf(chx.ChxAccUnit);
            RmsEq accRmsEq = RmsEq.ValueOf(chx.ChxAccRmsEq);
            VelUnit velUnit = VelUnit.ValueOf(chx.ChxVelUnit);
            RmsEq velRmsEq = RmsEq.ValueOf(chx.ChxVelRmsEq);
            DispUnit dispUnit = DispUnit.ValueOf(chx.ChxDispUnit);
            RmsEq dispRmsEq = RmsEq.ValueOf(chx.ChxDispRmsEq);

            double valuePerBitAcc = shareChunk.vaPhysicalChSettings[physicalChNumber].GetCorrectedValuePerBitAcc(swRank, accUnit);
            double valuePerVoltAcc = shareChunk.vaPhysicalChSettings[physicalChNumber].GetCorrectedVoltPerBitAcc(swRank);
            // The sensitivity coefficient comes from the ratio of the acceleration value per bit
            // to the volt per bit and scales every range limit below.
            double sensitivityCoef = SoftwareRange.GetSecitivityCoefficient(valuePerBitAcc / valuePerVoltAcc);

            AnalysisType analysisType = AnalysisType.ValueOf(shareChunk.vaFttSettings.AnalysisType);
            if (analysisType == AnalysisType.Acceleration)
            {
                valuePerBit = shareChunk.vaPhysicalChSettings[physicalChNumber].GetCorrectedValuePerBitAcc(swRank, accUnit);
                limitV = swRank.GetAccRangeLimitValue(accUnit, accRmsEq) * sensitivityCoef;
            }
            else if (analysisType == AnalysisType.Velocity)
            {
                valuePerBit = shareChunk.vaPhysicalChSettings[physicalChNumber].GetCorrectedValuePerBitVel(swRank, velUnit);
                limitV = swRank.GetVelRangeLimitValue(velUnit, velRmsEq) * sensitivityCoef;
            }
            else if (analysisType == AnalysisType.Displacement)
            {
                valuePerBit = shareChunk.vaPhysicalChSettings[physicalChNumber].GetCorrectedValuePerBitDisp(swRank, dispUnit);
                limitV = swRank.GetDispRangeLimitValue(dispUnit, dispRmsEq) * sensitivityCoef;
            }
            else if (analysisType == AnalysisType.AccelerationEnvelope)
            {
                valuePerBit = shareChunk.vaPhysicalChSettings[physicalChNumber].GetCorrectedValuePerBitAcc(swRank, accUnit);
                limitV = swRank.GetAccRangeLimitValue(accUnit, accRmsEq) * sensitivityCoef;
            }
            else
            {
                throw new System.Exception("Invalid AnalysisType " + analysisType.Text);
            }

            // The limit is multiplied by sqrt(2), about 1.414, before dividing.
            limitV *= Math.Sqrt(2.0);
            int shiftBit = 24;
            // 2^(32-24) = 256. With triggerLevelWave 25600, valuePerBit 0.001 and limitV 10:
            // 25600·0.001/256·1000/10 = 10.
            return Math.Round(triggerLevelWave * valuePerBit / Math.Pow(2.0, 32 - shiftBit) * 1000.0 / limitV, 4);
        }

        /// <summary>
        /// Output
        /// </summary>
        public void Output(ShareChunk shareChunk, VmData vmData)
        {
            SetCulture();
            SetInvalidText();
            SetFileFormatDelimiter();

            string[] strAry = shareChunk.fileName.Split(new[] { '_' });

            // File name swap
            string fileName;

            // A five-part name "a_b_c_d_e" becomes "c_d_e_VA_a". Any other count uses six parts,
            // so a name with fewer than five parts throws an IndexOutOfRangeException.
            if (strAry.Length == 5)
            {
                fileName = strAry[2] + "_" + strAry[3] + "_" + strAry[4] + "_VA" + "_" + strAry[0];
            }
            else
            {
                fileName = strAry[2] + "_" + strAry[3] + "_" + strAry[4] + "_" + strAry[5] + "_VA" + "_" + strAry[0];
            }

            // The suffixes accumulate, so enabling acceleration and velocity output gives
            // "_ACC_VEL".
            if (mSettings.VAVMAccOutput)
            {
                fileName = fileName + "_ACC";
            }
            if (mSettings.VAVMVelOutput)
            {
                fileName = fileName + "_VEL";
            }
            if (mSettings.VAVMDispOutput)
            {
                fileName = fileName + "_DISP";
            }

            fileName = fileName + ".txt";

            // The folder is created before the existence check, so a missing folder is never
            // reported as missing here.
            CreateSaveDirectory(shareChunk);

            // Overwrite check
            if (File.Exists(shareChunk.convertSaveFolder + "\\" + fileName))
            {
                ShowCheckOverWriteMessage(fileName);

                // Overwrite selection
                if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                {
                    return;
                }
            }

            // The settings file is written when it did not exist or the answer was not No. When
            // the answer was No, only this section is skipped and OutputVmData below still runs.
            if (!File.Exists(shareChunk.convertSaveFolder + "\\" + fileName) || mSettings.MessageBox_ConvertCheckFileExists_Result != CheckFileExistsResultNo)
            {
                FileStream fileStream = null;
                StreamWriter streamWriter = null;

                try
                {
                    // FileMode.Create truncates an existing file. The StreamWriter here uses the
                    // default encoding, UTF-8 without a byte order mark, unlike the FFT output
                    // above.
                    fileStream = new FileStream(shareChunk.convertSaveFolder + "\\" + fileName, FileMode.Create, FileAccess.Write);
                    streamWriter = new StreamWriter(fileStream);

                    /** [Vibration Magnitude] */
                    OutputVmSetting(streamWriter, shareChunk);
                    streamWriter.Flush();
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
                catch (System.IO.IOException e)
                {
                    CheckIOExceptionError(e);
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
                    CloseQuietly(streamWriter);
                    CloseQuietly(fileStream);
                }

                // Cancel selection
                if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                {
                    return;
                }
            }

            // This call is reached even when the settings write failed and errorCord was set.
            OutputVmData(shareChunk, vmData);
        }
    }
}
