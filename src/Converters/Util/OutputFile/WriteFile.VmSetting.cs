/*
 * Writes a text report of a recorder's settings to a caller-supplied StreamWriter as bracketed
 * sections of "Key=Value" lines, each section ended by a blank line. The order is Common, Unit,
 * Trigger and Measure Settings, an optional Tacho section, one Va section for every logical
 * channel, then VM Settings and one Vm section per enabled channel. Values come from the
 * ShareChunk passed in, read as common, VA and VM sub-structures. Formatting relies on the class
 * members mSettings (decimal delimiter) and cultureInfo (number formatting). Where a value does
 * not apply, the key is still written with an empty value.
 */
namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    internal partial class WriteFile
    {
        #region Output VM Setting

        /// <summary>
        /// Writes every section in one pass and flushes at the end, but leaves the writer open for
        /// the caller. Channel lookups index the channel arrays directly, so the trigger channel
        /// and each physical channel number must be in range. An unrecognised vibration trigger
        /// target throws, and any lines already written stay in the writer.
        /// </summary>
        public void OutputVmSetting(System.IO.StreamWriter sw, ShareChunk shareChunk)
        {

            // Common Settings
            sw.WriteLine("[Common Settings]"); ;
            // Trim removes surrounding whitespace from the text that getChar returns, so the value
            // sits right after "=".
            sw.WriteLine(
                "Product Type=" +
                GetValues.getChar(shareChunk.commonShareChunk.ProductType).Trim()
                );
            // StoreType maps the raw DataType code to its display text.
            sw.WriteLine(
                "Store Type=" +
                Converters.Va.StoreType.ValueOf(shareChunk.commonShareChunk.DataType).Text
                );
            // In Repeat trigger mode both Start Time and Actual Record Time are written as empty
            // keys in the else branch, so the key layout matches the other modes.
            if (!shareChunk.commonShareChunk.triggerModeToString().Equals("Repeat"))
            {
                // The format gives one fractional-second digit, e.g. "2024-01-05_13:07:42.3", with
                // an underscore between date and time.
                string value = GetValues.getDateTime(shareChunk.commonShareChunk.StartTime)
                    .ToString("yyyy-MM-dd_HH:mm:ss.f");
                // ドットの場合は置き換え不要
                if (!SA_A1_FileConverter.Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    // Only the "." of the fractional second is replaced, so a configured "," turns
                    // "…:42.3" into "…:42,3". The check for "." reads the application's default
                    // settings, while the replacement text is taken from mSettings.
                    value = value.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
                sw.WriteLine(
                    "Start Time=" + value
				    );

                // The day count is the millisecond value divided by 86,400,000 (one day) with
                // integer division. For example, 90,000,000 ms gives 1 day, printed "01". The
                // division runs before the sentinel check below, so its result is only used when
                // the value is valid.
                short nPart_ActualRecordTime_Day = (short)(shareChunk.commonShareChunk.ActualRecordTime / 86400000L);
                // long.MinValue is treated as "no record time", and only the key is written.
                if (shareChunk.commonShareChunk.ActualRecordTime != long.MinValue)
                {
                    // The format string escapes "d" and "y", so it yields the literal "day_"
                    // followed by the time of day. Prefixed with the two-digit day count, this
                    // gives e.g. "01day_HH:mm:ss.f".
                    string value2 = GetValues.getDateTime(shareChunk.commonShareChunk.ActualRecordTime)
                        .ToString(@"\da\y_HH:mm:ss.f");
                    // ドットの場合は置き換え不要
                    if (!SA_A1_FileConverter.Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                    {
                        value2 = value2.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                    }
                    // The day count is padded to two digits with "00", so 3 days prints "03".
                    // Larger counts print in full.
                    sw.WriteLine(
                        "Actual Record Time=" + nPart_ActualRecordTime_Day.ToString("00") + value2
                        );
                }
                else
                {
                    sw.WriteLine(
                        "Actual Record Time="
                        );
                }
            }
            else
            {
                sw.WriteLine(
                    "Start Time="
                    ); ;
                sw.WriteLine(
                    "Actual Record Time="
                    );
            }
            // The channel counts are written as stored, with no lookup or formatting.
            sw.WriteLine(
                "Unit Equipped Logical Channels=" +
                shareChunk.commonShareChunk.UnitEquppedChannels
                );
            sw.WriteLine(
                "Total Enabled Channels=" +
                shareChunk.commonShareChunk.TotalEnabledChannels
                );
            sw.WriteLine("");

            // Unit Settings
            sw.WriteLine("[Unit Settings]");
            // "00" pads the unit ID to two digits, so 7 becomes "07".
            sw.WriteLine(
                "Unit ID=" +
                shareChunk.commonShareChunk.UnitID.ToString("00")
                );
            sw.WriteLine(
                "Unit Name=" +
                GetValues.getChar(shareChunk.commonShareChunk.UnitName).Trim()
                );
            sw.WriteLine(
                "Unit Type=" +
                GetValues.getChar(shareChunk.commonShareChunk.UnitType).Trim()
                );
            sw.WriteLine(
                "Unit Serial Number=" +
                GetValues.getChar(shareChunk.commonShareChunk.UnitSerialNumber).Trim()
                );
            // All four firmware versions go through getVersion, so their text format is decided
            // there.
            sw.WriteLine(
                "Unit CPU Version=" +
                GetValues.getVersion(shareChunk.commonShareChunk.UnitCPUver)
                );
            sw.WriteLine(
                "Unit DSP Version=" +
                GetValues.getVersion(shareChunk.commonShareChunk.UnitDSPver)
                );
            sw.WriteLine(
                "Unit CPLD Version=" +
                GetValues.getVersion(shareChunk.commonShareChunk.UnitCPLDver)
                );
            sw.WriteLine(
                "Unit SubMicon Version=" +
                GetValues.getVersion(shareChunk.commonShareChunk.UnitSubMiconVer)
                );
            sw.WriteLine("");

            // These stay 0 unless the trigger uses an input channel. In that case they are passed
            // to the level formatter as they are.
            short nTriggerLogicalChannel = 0;
            short nTriggerPhysicalChannel = 0;
            double TriggerLevelVoltsPerUnit = 0;
            // The level scale is only worked out when TriggerMode is non-zero and TriggerSource is
            // 16. Any other combination leaves the zero defaults above.
            if (shareChunk.commonShareChunk.TriggerMode != 0)
            {
                if (shareChunk.commonShareChunk.TriggerSource == 16)
                {
                    // TriggerChannel is 1-based, so channel 1 maps to index 0 of
                    // commonChannelChunk.
                    nTriggerLogicalChannel = (short)(shareChunk.commonShareChunk.TriggerChannel - 1);
                    nTriggerPhysicalChannel = (short)shareChunk.commonChannelChunk[nTriggerLogicalChannel].ChxInputRange;
                    // The per-unit scale is that channel's ValuePerBit divided by its
                    // ValuePerVolt. For example, 2e-6 / 1e-6 gives 2.0.
                    TriggerLevelVoltsPerUnit = shareChunk.commonChannelChunk[nTriggerLogicalChannel].ChxValuePerBit /
                        shareChunk.commonChannelChunk[nTriggerLogicalChannel].ChxValuePerVolt;
                }
            }
            // Trigger Settings
            sw.WriteLine("[Trigger Settings]");
            sw.WriteLine(
                "Trigger Mode=" +
                shareChunk.commonShareChunk.triggerModeToString()
                );
            sw.WriteLine(
                "Trigger Source=" +
                shareChunk.commonShareChunk.triggerSourceToString()
                );
            sw.WriteLine(
                "Trigger Channel=" +
                shareChunk.commonShareChunk.triggerChannelToString()
                );
            // The trigger level text needs the channel value and scale computed above and the
            // shared cultureInfo, so that part must run before this line.
            sw.WriteLine(
                "Trigger Level Wave=" +
                shareChunk.commonShareChunk.triggerLevelWaveToString(
                nTriggerPhysicalChannel, TriggerLevelVoltsPerUnit, cultureInfo)
                );
            sw.WriteLine(
                "Trigger Level Lp=" +
                shareChunk.commonShareChunk.triggerLevelLpToString()
                );
            sw.WriteLine(
                "Trigger Level Tacho=" +
                shareChunk.commonShareChunk.triggerLevelTachoToString()
                );
            sw.WriteLine(
                "Trigger Slope=" +
                shareChunk.commonShareChunk.triggerSlopeToString()
                );
            // An empty or null result from getInvalid marks the stored start time as not set, and
            // only the key is written.
            if (string.IsNullOrEmpty(GetValues.getInvalid(shareChunk.commonShareChunk.TriggerStartDateTime)))
            {
                sw.WriteLine("Trigger Start DateTime=");
            }
            else
            {
                // Unlike Start Time, the trigger start and stop times are written to whole
                // seconds, with no fraction and no delimiter replacement.
                sw.WriteLine("Trigger Start DateTime="
                    + GetValues.getDateTime(shareChunk.commonShareChunk.TriggerStartDateTime)
                    .ToString("yyyy-MM-dd_HH:mm:ss")
                    );
            }
            if (string.IsNullOrEmpty(GetValues.getInvalid(shareChunk.commonShareChunk.TriggerStopDateTime)))
            {
                sw.WriteLine("Trigger Stop DateTime=");
            }
            else
            {
                sw.WriteLine("Trigger Stop DateTime=" +
                 GetValues.getDateTime(shareChunk.commonShareChunk.TriggerStopDateTime)
                     .ToString("yyyy-MM-dd_HH:mm:ss")
                 );
            }

            // The same not-set check as the trigger date-times decides whether the interval is
            // written.
            if (string.IsNullOrEmpty(GetValues.getInvalid(shareChunk.commonShareChunk.TriggerInterval)))
            {
                sw.WriteLine(
                    "Trigger Interval="
                    );
            }
            else
            {
                sw.WriteLine("Trigger Interval=" +
                shareChunk.commonShareChunk.triggerIntervalToString()
                );
            }
            // Vibration type and value only apply when TriggerSource is 1024. For every other
            // source both keys are written empty in the else branch.
            if (shareChunk.commonShareChunk.TriggerSource == 1024)
            {
                sw.WriteLine(
                    "Trigger Vibration Type=" +
                    Converters.Va.VmTriggerTarget.ValueOf(shareChunk.commonShareChunk.TriggerVibrationType).Text
                    );
                // unit and unitVpb are filled by the switch below from the unit chosen for the
                // trigger target.
                string unit = "";
                double unitVpb = 0;

                // TriggerChannel is 1-based here too and indexes the VA logical channel array. The
                // VA entry then names the physical channel that holds the range and calibration
                // data.
                Converters.Va.VaLogicalChSettings logicalChSettings = shareChunk.vaLogicalChSettings[shareChunk.commonShareChunk.TriggerChannel - 1];

                // PhysicalChNumber is 1-based, so physical channel 1 is index 0 of
                // vaPhysicalChSettings.
                int physicalCh = logicalChSettings.PhysicalChNumber - 1;
                // The software range is decoded from the physical channel's ChxInputRange. Every
                // corrected value-per-bit call below takes it together with the unit.
                Converters.Va.SoftwareRange softwareRange = Converters.Va.SoftwareRange.ValueOf(shareChunk.vaPhysicalChSettings[physicalCh].ChxInputRange);

                Converters.Va.AccUnit accUnit = Converters.Va.AccUnit.ValueOf(logicalChSettings.ChxAccUnit);
                Converters.Va.RmsEq accRmsEq = Converters.Va.RmsEq.ValueOf(logicalChSettings.ChxAccRmsEq);
                // The scales for all three quantities are computed up front, and the switch then
                // picks one, so every unit code must decode even if its quantity is not the
                // trigger target.
                double accValuePerBit = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedValuePerBitAcc(softwareRange, accUnit);
                double accValuePerVolt = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedVoltPerBitAcc(softwareRange);

                Converters.Va.VelUnit velUnit = Converters.Va.VelUnit.ValueOf(logicalChSettings.ChxVelUnit);
                Converters.Va.RmsEq velRmsEq = Converters.Va.RmsEq.ValueOf(logicalChSettings.ChxVelRmsEq);
                double velValuePerBit = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedValuePerBitVel(softwareRange, velUnit);


                Converters.Va.DispUnit dispUnit = Converters.Va.DispUnit.ValueOf(logicalChSettings.ChxDispUnit);
                Converters.Va.RmsEq dispRmsEq = Converters.Va.RmsEq.ValueOf(logicalChSettings.ChxDispRmsEq);
                double dispValuePerBit = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedValuePerBitDisp(softwareRange, dispUnit);

                double rmsEqVttc;
                string strRmsEq;
                // The target code picks the unit text, the per-bit scale, the RMS/EQ coefficient
                // and its label. Targets 3 and 4 reuse the acceleration unit and scale with a
                // fixed coefficient of 1.0. Target 4 also leaves the RMS/EQ label empty, so the
                // line ends in "()".
                switch (Converters.Va.VmTriggerTarget.ValueOf(shareChunk.commonShareChunk.TriggerVibrationType).Value)
                {
                    case 0:	//Acc
                        unit = accUnit.Text;
                        unitVpb = accValuePerBit;
                        rmsEqVttc = accRmsEq.Coefficient;
                        strRmsEq = accRmsEq.Text;
                        break;
                    case 1:	//Vel
                        unit = velUnit.Text;
                        unitVpb = velValuePerBit;
                        rmsEqVttc = velRmsEq.Coefficient;
                        strRmsEq = velRmsEq.Text;
                        break;
                    case 2:	//Disp
                        unit = dispUnit.Text;
                        unitVpb = dispValuePerBit;
                        rmsEqVttc = dispRmsEq.Coefficient;
                        strRmsEq = dispRmsEq.Text;
                        break;
                    case 3:	//Env
                        unit = accUnit.Text;
                        unitVpb = accValuePerBit;
                        rmsEqVttc = 1.0;
                        strRmsEq = accRmsEq.Text;
                        break;
                    case 4:	//dB_Env
                        unit = accUnit.Text;
                        unitVpb = accValuePerBit;
                        rmsEqVttc = 1.0;
                        strRmsEq = "";
                        break;
                    default:
                        // The default case is an error: any target code outside 0 to 4 stops the
                        // whole export with this exception.
                        throw new System.Exception("Invald Trigger Target " + Converters.Va.VmTriggerTarget.ValueOf(shareChunk.commonShareChunk.TriggerVibrationType).Text);
                }

                // 2^23 is 8,388,608.
                double pow = System.Math.Pow(2, 23);
                // The stored value is scaled by the chosen per-bit value, 2^23 and the RMS/EQ
                // coefficient. For example, 0.5 × 1e-6 × 8,388,608 × 1.0 gives 4.194304, written
                // as "4.194304 <unit> (<label>)".
                double logicalTriggerValue = shareChunk.commonShareChunk.TriggerVibrationValue * unitVpb * pow * rmsEqVttc;
                // "0.0##########" always keeps one decimal and up to eleven more without trailing
                // zeros, so 3 prints as "3.0" and 4.194304 prints in full.
                sw.WriteLine(
                    "Trigger Vibration Value=" +
                    logicalTriggerValue.ToString("0.0##########", cultureInfo) +
                    " " + unit +
                    " (" + strRmsEq + ")"
                    );
            }
            else
            {
                sw.WriteLine(
                    "Trigger Vibration Type="
                    );
                sw.WriteLine(
                    "Trigger Vibration Value="
                    );
            }
            sw.WriteLine("");
            // Measure Settings
            sw.WriteLine("[Measure Settings]");
            // The measure settings are all formatted by the string methods of the common chunk.
            sw.WriteLine(
                "Measure Frequency Range=" +
                shareChunk.commonShareChunk.measreFreqRangeToString()
                );
            sw.WriteLine(
                "Measure Frequency Ratio=" +
                shareChunk.commonShareChunk.measureFreqRatioToString()
                );
            sw.WriteLine(
                "Tacho Codec Mode=" +
                shareChunk.commonShareChunk.TachoCodecModeToString()
                );
            sw.WriteLine("");


            // Tacho Settings
            if (shareChunk.commonShareChunk.TachoCodecMode == 2)
            {
                // The raw threshold is scaled linearly from 0 to 255 onto 0 to 13.709 V. For
                // example, 128 gives 128 / 255 × 13.709 ≈ 6.88, written "6.9 V". The cast to
                // double keeps the division from being done in integers.
                double dThreshold = (double)shareChunk.tachoSettings.Threshold / 255.0 * 13.709;
                // The Tacho section is written only when TachoCodecMode is 2. Otherwise it is left
                // out entirely, with no empty keys.
                sw.WriteLine("[Tacho Settings]");
                sw.WriteLine(
                    "Pulse Per Rotation=" +
                    shareChunk.tachoSettings.PulsePerRotation
                    );
                sw.WriteLine(
                    "Threshold=" +
                    dThreshold.ToString("0.0", cultureInfo) + " V"
                    );
                // The tacho range text comes from a table, and any "." in it is swapped for the
                // configured delimiter, as with the times.
                string TachRange = Converters.Va.TachoRange.ValueOf(shareChunk.tachoSettings.Range).Text;
                if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                {
                    TachRange = TachRange.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                }
                sw.WriteLine(
                    "Range=" + TachRange
                    );
                sw.WriteLine("");
            }

            // Logical Channel Setting
            for (int logicalCh = 0; logicalCh < shareChunk.vaLogicalChSettings.Length; logicalCh++)
            {
                // Every entry in vaLogicalChSettings gets a section, enabled or not, numbered from
                // 1. The physical channel index is only used inside the enabled branch.
                int displayFormatLogicalCh = logicalCh + 1;
                // Any non-zero ChxEnabled counts as enabled.
                bool bEnable = shareChunk.vaLogicalChSettings[logicalCh].ChxEnabled != 0;
                int physicalCh = shareChunk.vaLogicalChSettings[logicalCh].PhysicalChNumber - 1;
                sw.WriteLine("[Va Logical Channel " + displayFormatLogicalCh + " Settings]");
                // A disabled channel gets an empty name, but its Number and Enabled keys are still
                // filled.
                sw.WriteLine("Ch" + displayFormatLogicalCh + " Name=" + (bEnable ? GetValues.getChar(shareChunk.commonChannelChunk[logicalCh].ChxName).Trim() : ""));
                sw.WriteLine("Ch" + displayFormatLogicalCh + " Number=" + displayFormatLogicalCh);
                sw.WriteLine("Ch" + displayFormatLogicalCh + " Enabled=" + (bEnable ? "TRUE" : "FALSE"));
                if (bEnable)
                {
                    // Unit, RMS/EQ and scale values are decoded for all three quantities, so each
                    // one gets a full set of lines below.
                    Converters.Va.SoftwareRange softwareRange =
                        Converters.Va.SoftwareRange.ValueOf(shareChunk.vaPhysicalChSettings[physicalCh].ChxInputRange);

                    Converters.Va.AccUnit accUnit = Converters.Va.AccUnit.ValueOf(shareChunk.vaLogicalChSettings[logicalCh].ChxAccUnit);
                    Converters.Va.RmsEq accRmsEq = Converters.Va.RmsEq.ValueOf(shareChunk.vaLogicalChSettings[logicalCh].ChxAccRmsEq);
                    double accValuePerBit = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedValuePerBitAcc(softwareRange, accUnit);
                    // ValuePerVolt here is the corrected value per bit divided by the corrected
                    // volts per bit. For example, 4e-6 / 2e-6 gives 2.0 units per volt.
                    double accValuePerVolt = accValuePerBit / shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedVoltPerBitAcc(softwareRange);
                    // The zero dB reference depends only on the physical channel and the chosen
                    // unit, not on the software range.
                    double accZeroDbRef = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedZeroDbReferenceAcc(accUnit);

                    Converters.Va.VelUnit velUnit = Converters.Va.VelUnit.ValueOf(shareChunk.vaLogicalChSettings[logicalCh].ChxVelUnit);
                    Converters.Va.RmsEq velRmsEq = Converters.Va.RmsEq.ValueOf(shareChunk.vaLogicalChSettings[logicalCh].ChxVelRmsEq);
                    double velValuePerBit = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedValuePerBitVel(softwareRange, velUnit);
                    double velValuePerVolt = velValuePerBit / shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedVoltPerBitVel(softwareRange);
                    double velZeroDbRef = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedZeroDbReferenceVel(velUnit);


                    Converters.Va.DispUnit dispUnit = Converters.Va.DispUnit.ValueOf(shareChunk.vaLogicalChSettings[logicalCh].ChxDispUnit);
                    Converters.Va.RmsEq dispRmsEq = Converters.Va.RmsEq.ValueOf(shareChunk.vaLogicalChSettings[logicalCh].ChxDispRmsEq);
                    double dispValuePerBit = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedValuePerBitDisp(softwareRange, dispUnit);
                    double dispValuePerVolt = dispValuePerBit / shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedVoltPerBitDisp(softwareRange);
                    double dispZeroDbRef = shareChunk.vaPhysicalChSettings[physicalCh].GetCorrectedZeroDbReferenceDisp(dispUnit);

                    string strSoftwareRange = softwareRange.Text;

                    // Measure Enabled and the three Overload flags read TRUE only for a stored
                    // value of exactly 1. CCLD and Inversion go through getBool instead.
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Measure Enabled=" + ((shareChunk.commonChannelChunk[logicalCh].ChxMeasureEnabled == 1) ? "TRUE" : "FALSE"));
                    // This prints the 1-based physical channel number as stored, not the 0-based
                    // index used for lookups.
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Physical Ch Number=" + shareChunk.vaLogicalChSettings[logicalCh].PhysicalChNumber.ToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Sensor Type=" + shareChunk.commonChannelChunk[logicalCh].ChxSensorTypeToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Input Range=" + shareChunk.commonChannelChunk[logicalCh].ChxInputRangeToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Input Range(Software Range)=" + strSoftwareRange);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Coupling=" + shareChunk.commonChannelChunk[logicalCh].ChxCouplingToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " CCLD=" + (GetValues.getBool(shareChunk.commonChannelChunk[logicalCh].ChxCCLD) ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Inversion=" + (GetValues.getBool(shareChunk.commonChannelChunk[logicalCh].ChxInversion) ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC HPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[logicalCh].ChxAccHpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC LPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[logicalCh].ChxAccLpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL HPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[logicalCh].ChxVelHpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL LPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[logicalCh].ChxVelLpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP HPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[logicalCh].ChxDispHpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP LPF Cutoff Frequency=" + shareChunk.vaLogicalChSettings[logicalCh].ChxDispLpfCutoffFrequencyToString());
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC Unit=" + accUnit.Text);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC RMS/EQ=" + accRmsEq.Text);
                    // "0.00000000E0" gives eight decimals in scientific form, e.g. 0.000123456789
                    // prints as "1.23456789E-4". cultureInfo sets the decimal symbol.
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC ValuePerBit=" + accValuePerBit.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC ValuePerVolt=" + accValuePerVolt.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC Zero dB Reference=" + accZeroDbRef.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL Unit=" + velUnit.Text);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL RMS/EQ=" + velRmsEq.Text);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL ValuePerBit=" + velValuePerBit.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL ValuePerVolt=" + velValuePerVolt.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL Zero dB Reference=" + velZeroDbRef.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP Unit=" + dispUnit.Text);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP RMS/EQ=" + dispRmsEq.Text);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP ValuePerBit=" + dispValuePerBit.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP ValuePerVolt=" + dispValuePerVolt.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP Zero dB Reference=" + dispZeroDbRef.ToString("0.00000000E0", cultureInfo));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC Overload=" + ((shareChunk.vaLogicalChSettings[logicalCh].ChxAccOverload == 1) ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL Overload=" + ((shareChunk.vaLogicalChSettings[logicalCh].ChxVelOverload == 1) ? "TRUE" : "FALSE"));
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP Overload=" + ((shareChunk.vaLogicalChSettings[logicalCh].ChxDispOverload == 1) ? "TRUE" : "FALSE"));
                    // This key is written with an empty value in both branches.
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC env Overload=");
                }
                else
                {
                    // Disabled channels repeat every key of the enabled branch with empty values,
                    // so each Va section has the same key list in the same order. A key added
                    // above needs a matching line here.
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Measure Enabled=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Physical Ch Number=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Sensor Type=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Input Range=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Input Range(Software Range)=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Coupling=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " CCLD=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Inversion=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC HPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC LPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL HPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL LPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP HPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP LPF Cutoff Frequency=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC Unit=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC RMS/EQ=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC ValuePerBit=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC ValuePerVolt=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC Zero dB Reference=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL Unit=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL RMS/EQ=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL ValuePerBit=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL ValuePerVolt=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL Zero dB Reference=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP Unit=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP RMS/EQ=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP ValuePerBit=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP ValuePerVolt=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP Zero dB Reference=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC Overload=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " VEL Overload=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " DISP Overload=");
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " ACC env Overload=");
                }
                // The blank line closes each channel section, whatever branch wrote it.
                sw.WriteLine("");
            }

            // VM Settings
            sw.WriteLine("[VM Settings]");
            // Math.Abs prints the stored pre-time without its sign, so -2 and 2 both produce
            // "Pre-time=2 s".
            sw.WriteLine(
                "Pre-time=" + System.Math.Abs(shareChunk.vmSettings.PreTime) + " s"
                );
            sw.WriteLine("");

            // Logical Channel Setting
            for (int i = 0, j = 0; i < shareChunk.vaLogicalChSettings.Length; i++)
            {
                // i walks all VA logical channels, while j counts only the enabled ones.
                // vmLogicalChSettings is therefore read as a packed list: with channels 1 and 3
                // enabled, channel 1 uses entry 0 and channel 3 uses entry 1. Disabled channels
                // get no Vm section at all.
                if (shareChunk.vaLogicalChSettings[i].ChxEnabled != 0)
                {
                    // The section number follows the VA channel (i + 1), not the packed index j.
                    int displayFormatLogicalCh = i + 1;
                    sw.WriteLine("[Vm Logical Channel " + displayFormatLogicalCh + " Settings]");
                    // Time constant, analysis type and threshold type are decoded from tables and
                    // written as their display text.
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Time Constant=" + Converters.Va.VaTimeConstant.ValueOf(shareChunk.vmLogicalChSettings[j].ChxTimeConstant).Text);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Rec Target Analysis Type=" + Converters.Va.TargetAnalysisType.ValueOf(shareChunk.vmLogicalChSettings[j].ChxTargetAnalysisType).Text);
                    sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Type=" + Converters.Va.ThresholdType.ValueOf(shareChunk.vmLogicalChSettings[j].ChxThresholdType).Text);

                    // The type is decoded and compared by numeric Value with the Off entry. Values
                    // and colours are written only when the threshold is not Off.
                    if (Converters.Va.ThresholdType.ValueOf(shareChunk.vmLogicalChSettings[j].ChxThresholdType).Value != Converters.Va.ThresholdType.Off.Value)
                    {
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Value1=" + shareChunk.vmLogicalChSettings[j].ChxThresholdValue1.ToString("0.0##########", cultureInfo));
                        // Colours are written as "0x" plus four uppercase hex digits, so 255
                        // prints "0x00FF".
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Color1=0x" + shareChunk.vmLogicalChSettings[j].ChxThresholdColor1.ToString("X4"));
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Value2=" + shareChunk.vmLogicalChSettings[j].ChxThresholdValue2.ToString("0.0##########", cultureInfo));
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Color2=0x" + shareChunk.vmLogicalChSettings[j].ChxThresholdColor2.ToString("X4"));
                    }
                    else
                    {
                        // When the threshold is Off, the four keys are still written empty, so
                        // each Vm section keeps the same keys.
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Value1=");
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Color1=");
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Value2=");
                        sw.WriteLine("Ch" + displayFormatLogicalCh + " Threshold Color2=");
                    }
                    sw.WriteLine("");
                    // j moves on only after an enabled channel has used its packed entry, which
                    // keeps entries matched to enabled channels in order.
                    j++;
                }
            }
            // Flush pushes the buffered text to the stream. The writer is not closed here.
            sw.Flush();
        }

        #endregion

    }
}
