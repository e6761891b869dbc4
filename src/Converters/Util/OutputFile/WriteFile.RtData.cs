/*
 * Writes converted measurement data out as delimited text files, one per enabled channel and
 * selected quantity. The selected quantities come from user settings for the record's data type.
 * Each file name is built from parts of the source file name, the channel number and the quantity
 * label. An existing file prompts an overwrite check first. Each file gets fixed header sections,
 * a column header row filtered to a configured frequency range, and one row per valid sample.
 * Failures are recorded as error codes on the shared chunk, and a cancel flag stops the work and
 * deletes the partly written file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using SA_A1_FileConverter.Converters.Rt;
using SA_A1_FileConverter.Properties;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    partial class WriteFile
    {
        /// <summary>
        /// Builds the quantity list first and returns early when none is selected. It then loops
        /// over channels and quantities, writing one file per pair. It stops the whole run when the
        /// user declines an overwrite or cancels.
        /// </summary>
        public void OutputRtData(ShareChunk shareChunk, DataChunk dataChunk)
        {
            // Stays empty for a data type other than TShort or TLong, so the quantity loop below
            // creates no files in that case.
            string[] quantityNames = new string[0];

            // The data type picks both the set of selectable quantities and, further down, the
            // time columns and per-sample record arrays that are read.
            switch (shareChunk.octaveSettingChunk.DataType)
            {
                case (short)DataTypes.TShort:
                    string shortQuantityList = "";
                    // The order of these checks sets the order in which the files for one channel
                    // are created and prompted for.
                    if (Settings.Default.RTSetting_TShort_Lp)
                    {
                        shortQuantityList += "Lp,";
                    }
                    if (Settings.Default.RTSetting_TShort_Leq)
                    {
                        shortQuantityList += "Leq,";
                    }
                    if (Settings.Default.RTSetting_TShort_Lmax)
                    {
                        shortQuantityList += "Lmax,";
                    }
                    if (Settings.Default.RTSetting_TShort_Lmin)
                    {
                        shortQuantityList += "Lmin,";
                    }
                    if (Settings.Default.RTSetting_TShort_Lpeak)
                    {
                        shortQuantityList += "Lpeak,";
                    }
                    // No quantity enabled for this data type means nothing to write, so the method
                    // ends before touching any channel.
                    if (string.IsNullOrEmpty(shortQuantityList))
                    {
                        return;
                    }
                    // Drops the trailing comma so Split yields no empty last entry. For example
                    // "Lp,Leq," becomes "Lp,Leq" and then the array {"Lp","Leq"}.
                    shortQuantityList = shortQuantityList.Remove(shortQuantityList.Length - 1);
                    quantityNames = shortQuantityList.Split(',');
                    break;
                case (short)DataTypes.TLong:
                    string longQuantityList = "";
                    if (Settings.Default.RTSetting_TLong_LE)
                    {
                        longQuantityList += "LE,";
                    }
                    if (Settings.Default.RTSetting_TLong_Leq)
                    {
                        longQuantityList += "Leq,";
                    }
                    if (Settings.Default.RTSetting_TLong_Lmax)
                    {
                        longQuantityList += "Lmax,";
                    }
                    if (Settings.Default.RTSetting_TLong_Lmin)
                    {
                        longQuantityList += "Lmin,";
                    }
                    if (Settings.Default.RTSetting_TLong_Lpeak)
                    {
                        longQuantityList += "Lpeak,";
                    }
                    if (Settings.Default.RTSetting_TLong_LN)
                    {
                        // A single LN setting expands into five separate quantities, each
                        // producing its own file, labelled from that channel's percentile
                        // settings.
                        longQuantityList += "LN1,LN2,LN3,LN4,LN5,";
                    }
                    if (string.IsNullOrEmpty(longQuantityList))
                    {
                        return;
                    }
                    longQuantityList = longQuantityList.Remove(longQuantityList.Length - 1);
                    quantityNames = longQuantityList.Split(',');
                    break;
            }

            if (quantityNames == null)
            {
                return;
            }

            // Position of the current channel among the measuring channels only. It selects
            // entries in octaveChannelSettingChunk and in the per-channel sample arrays, so it
            // advances only for channels that pass the enabled check.
            int index = 0;

            for (int channel = 0; channel < shareChunk.commonShareChunk.UnitEquppedChannels; ++channel)
            {
                // Disabled channels are skipped before index is advanced. For example, if channel
                // 0 is off and channel 1 is on, channel 1 reads entry 0 of the per-channel arrays.
                if (shareChunk.commonChannelChunk[channel].ChxMeasureEnabled != 1)
                {
                    continue;
                }
                // Uses the channel's own number from its chunk, not the loop counter, so a channel
                // numbered 2 gives the suffix "2ch".
                string channelSuffix = shareChunk.commonChannelChunk[channel].ChxNumber + "ch";

                foreach (string quantity in quantityNames)
                {
                    // The source name must have at least six '_'-separated parts. Parts 2 to 5
                    // come first and parts 0 and 1 follow, so "A_B_C_D_E_F" with channel 1 and Leq
                    // gives "C_D_E_F_A_B_1ch_Leq".
                    string[] nameParts = shareChunk.fileName.Split('_');
                    string fileName = nameParts[2] + "_" + nameParts[3] + "_" + nameParts[4] + "_" + nameParts[5] +
                                  "_" + nameParts[0] + "_" + nameParts[1] + "_" + channelSuffix + "_";

                    // The quantity label is used both in the output file name and on the "Data Type"
                    // header line.
                    string dataTypeLabel = "";

                    // Plain quantities use their own name as the label. The LN entries are
                    // labelled "L" plus that channel's percentile setting divided by 10.
                    switch (quantity)
                    {
                        case "LE":
                        case "Lp":
                        case "Leq":
                        case "Lmax":
                        case "Lmin":
                        case "Lpeak":
                            dataTypeLabel = quantity;
                            break;
                        case "LN1":
                            dataTypeLabel = dataTypeLabel + "L" +
                                   (shareChunk.octaveChannelSettingChunk[index].SLMpercentile1 / 10)
                                       .ToString("##0");
                            break;
                        case "LN2":
                            dataTypeLabel = dataTypeLabel + "L" +
                                   (shareChunk.octaveChannelSettingChunk[index].SLMpercentile2 / 10)
                                       .ToString("##0");
                            break;
                        case "LN3":
                            dataTypeLabel = dataTypeLabel + "L" +
                                   (shareChunk.octaveChannelSettingChunk[index].SLMpercentile3 / 10)
                                       .ToString("##0");
                            break;
                        case "LN4":
                            dataTypeLabel = dataTypeLabel + "L" +
                                   (shareChunk.octaveChannelSettingChunk[index].SLMpercentile4 / 10)
                                       .ToString("##0");
                            break;
                        case "LN5":
                            // Only LN5 can show a fractional label. A setting of 900 has no
                            // remainder and gives "L90", while 905 takes the double branch and
                            // gives "L90.5" in the output culture.
                            if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile5 % 10 == 0)
                            {
                                dataTypeLabel = dataTypeLabel + "L" +
                                       (shareChunk.octaveChannelSettingChunk[index]
                                           .SLMpercentile5 / 10).ToString("##0");
                            }
                            else
                            {
                                dataTypeLabel = dataTypeLabel + "L" +
                                       ((double)shareChunk.octaveChannelSettingChunk[index].SLMpercentile5 /
                                        10).ToString("##0.0", cultureInfo);
                            }
                            break;
                    }
                    // The label is the last part of the name, so two LN quantities with equal
                    // percentile settings produce the same file name.
                    fileName = fileName + dataTypeLabel;

                    fileName = fileName + "." + mSettings.OutputSetting_OutputFileFormatExtension;

                    // The overwrite handling below runs only when a file with this name already
                    // exists in the output folder.
                    if (File.Exists(shareChunk.convertSaveFolder + "\\" + fileName))
                    {
                        // A name already written during this run is skipped silently, so the user
                        // is not asked about a file this run created itself.
                        if (mCreateFileList.IndexOf(fileName) >= 0)
                        {
                            continue;
                        }
                        // An LN quantity whose percentile equals an earlier LN's percentile would
                        // reuse that earlier file name, so it is skipped without a prompt.
                        switch (quantity)
                        {
                            case "LN2":
                                if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile1 ==
                                    shareChunk.octaveChannelSettingChunk[index].SLMpercentile2)
                                {
                                    continue;
                                }
                                break;
                            case "LN3":
                                if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile1 ==
                                    shareChunk.octaveChannelSettingChunk[index].SLMpercentile3)
                                {
                                    continue;
                                }
                                else if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile2 ==
                                         shareChunk.octaveChannelSettingChunk[index].SLMpercentile3)
                                {
                                    continue;
                                }
                                break;
                            case "LN4":
                                if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile1 ==
                                    shareChunk.octaveChannelSettingChunk[index].SLMpercentile4)
                                {
                                    continue;
                                }
                                else if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile2 ==
                                         shareChunk.octaveChannelSettingChunk[index].SLMpercentile4)
                                {
                                    continue;
                                }
                                else if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile3 ==
                                         shareChunk.octaveChannelSettingChunk[index].SLMpercentile4)
                                {
                                    continue;
                                }
                                break;
                            case "LN5":
                                if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile1 ==
                                    shareChunk.octaveChannelSettingChunk[index].SLMpercentile5)
                                {
                                    continue;
                                }
                                else if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile2 ==
                                         shareChunk.octaveChannelSettingChunk[index].SLMpercentile5)
                                {
                                    continue;
                                }
                                else if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile3 ==
                                         shareChunk.octaveChannelSettingChunk[index].SLMpercentile5)
                                {
                                    continue;
                                }
                                else if (shareChunk.octaveChannelSettingChunk[index].SLMpercentile4 ==
                                         shareChunk.octaveChannelSettingChunk[index].SLMpercentile5)
                                {
                                    continue;
                                }
                                break;
                        }

                        // The prompt stores the user's answer in mSettings. Answering No or Cancel
                        // ends the whole method, so the remaining quantities and channels are not
                        // written either.
                        ShowCheckOverWriteMessage(fileName);
                        if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultNo ||
                            mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                        {
                            return;
                        }
                    }

                    // Declared outside the try so the finally block can close whichever of the two
                    // was opened before a failure.
                    FileStream newFile = null;
                    StreamWriter streamWriter = null;
                    try
                    {
                        // The name is recorded before the file is opened, so later duplicates are
                        // still recognised even if opening or writing fails.
                        mCreateFileList.Add(fileName);
                        // FileMode.Create replaces any existing file of this name, which is why
                        // the existence check and prompt come first.
                        newFile = new FileStream(shareChunk.convertSaveFolder + "\\" + fileName, FileMode.Create,
                                                 FileAccess.Write);

                        streamWriter = new StreamWriter(newFile);
                        // Header layout: a File Version section, a blank line, an Output Setting
                        // section holding the quantity label, a blank line, then the Data section
                        // with its column header row.
                        streamWriter.WriteLine("[File Version]");
                        streamWriter.WriteLine("Version" + fileFormatDelimiter +
                                               shareChunk.typeChunk.FileRevision);
                        streamWriter.WriteLine();
                        streamWriter.WriteLine("[Output Setting]");
                        streamWriter.WriteLine("Data Type" + fileFormatDelimiter + dataTypeLabel);
                        streamWriter.WriteLine();
                        streamWriter.WriteLine("[Data]");

                        // Lmin and Lpeak files carry only the overall value column and no per-band
                        // columns, in the header and in every row.
                        bool levelOnly = quantity == "Lmin" || quantity == "Lpeak";
                        int upperIndex = 0;
                        int lowerIndex = 0;
                        double[] frequencies = new double[0];

                        // TShort rows have one time column. TLong rows have a start time and a
                        // measurement duration, so the column header has to match the row layout
                        // written later.
                        switch (shareChunk.octaveSettingChunk.DataType)
                        {
                            case (short)DataTypes.TShort:
                                streamWriter.Write("Date" + fileFormatDelimiter + "Time" +
                                                   fileFormatDelimiter + "Main AP");
                                break;
                            case (short)DataTypes.TLong:
                                streamWriter.Write("Date" + fileFormatDelimiter + "Start Time" +
                                                   fileFormatDelimiter + "Measurement Time" +
                                                   fileFormatDelimiter + "Main AP");
                                break;
                        }

                        if (!levelOnly)
                        {
                            // The table chosen here is also used when writing rows, where band j
                            // of a sample lines up with frequencies[j].
                            switch (shareChunk.octaveChannelSettingChunk[index].OctaveMode)
                            {
                                case (short)OctaveTypes.Octave1Band:
                                    frequencies = new double[]
                                        {
                                            0.5, 1, 2, 4, 8, 16, 31.5, 63, 125, 250, 500, 1000, 2000, 4000, 8000,
                                            16000
                                        };
                                    // The upper and lower settings are indexes into the frequency
                                    // table, not frequencies. For example, upper 15 and lower 0 in
                                    // the 1/1 octave table keep every band from 0.5 to 16000.
                                    upperIndex = Settings.Default.RTSetting_Octave1Band_Upper;
                                    lowerIndex = Settings.Default.RTSetting_Octave1Band_Lower;
                                    break;
                                case (short)OctaveTypes.Octave3Band:
                                    frequencies = new double[]
                                        {
                                            0.4, 0.5, 0.63, 0.8, 1, 1.25, 1.6, 2, 2.5, 3.15, 4,
                                            5, 6.3, 8, 10, 12.5, 16, 20, 25, 31.5, 40, 50,
                                            63, 80, 100, 125, 160, 200, 250, 315, 400, 500,
                                            630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000,
                                            5000, 6300, 8000, 10000, 12500, 16000, 20000
                                        };
                                    // For example, lower 4 and upper 10 in the 1/3 octave table
                                    // keep the bands from 1 to 4, that is 1, 1.25, 1.6, 2, 2.5,
                                    // 3.15 and 4.
                                    upperIndex = Settings.Default.RTSetting_Octave3Band_Upper;
                                    lowerIndex = Settings.Default.RTSetting_Octave3Band_Lower;
                                    break;
                            }

                            foreach (var frequency in frequencies)
                            {
                                // Filtering compares frequency values against the bounds' values,
                                // and the row loop uses the same test, so header columns and data
                                // columns stay aligned.
                                if (frequency <= frequencies[upperIndex] && frequency >= frequencies[lowerIndex])
                                {
                                    // The format drops trailing zeros, so 0.5, 31.5 and 16000
                                    // print as written in the table.
                                    streamWriter.Write(fileFormatDelimiter + frequency.ToString("######0.#######", cultureInfo));
                                }
                            }
                        }

                        // Every row ends with an overload column, and this WriteLine closes the
                        // header row.
                        streamWriter.WriteLine(fileFormatDelimiter + "Over");

                        // The value is reused across samples. Each quantity in the switch below sets
                        // it before it is written.
                        short value = 0;
                        switch (shareChunk.octaveSettingChunk.DataType)
                        {
                            case (short)DataTypes.TShort:

                                // Each valid sample becomes one line: date, time, overall value,
                                // the band values in range, then the overload flag.
                                for (int i = 0; i < dataChunk.TShortTimeData.Length; i++)
                                {
                                    // Checked once per sample so a cancel takes effect mid-file.
                                    // Returning here still runs the finally block, which deletes
                                    // this partly written file.
                                    if (Settings.Default.BGWorkerCancelFlag)
                                    {
                                        return;
                                    }

                                    // Samples flagged invalid produce no row at all, rather than a
                                    // row of empty or placeholder values.
                                    if (dataChunk.TShortTimeData[i].InvalidSample != 0)
                                    {
                                        continue;
                                    }

                                    // The date uses the user's date format setting, while the time
                                    // is formatted separately with tenths of a second.
                                    streamWriter.Write(
                                        GetValues.getDateTime(dataChunk.TShortTimeData[i].DateTime)
                                                 .ToString(Settings.Default.OutputSetting_OutputFileDate));

                                    string startTime =
                                        GetValues.getDateTime(dataChunk.TShortTimeData[i].DateTime)
                                                 .ToString("HH:mm:ss.f");

                                    // When the decimal delimiter setting is not ".", the seconds
                                    // separator is swapped, so "12:34:56.7" becomes "12:34:56,7"
                                    // to match the numeric columns.
                                    if (!mSettings.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        startTime = startTime.Replace(".", ",");
                                    }

                                    streamWriter.Write(fileFormatDelimiter + startTime);

                                    // Reads the overall value for this channel and sample. Each
                                    // TShort quantity in the list has a case here.
                                    switch (quantity)
                                    {
                                        case "Lp":
                                            value =
                                                dataChunk.TShortTimeData[i]
                                                         .bandAnalysisTShortDataPerCh[index]
                                                         .AP_Lp;
                                            break;
                                        case "Leq":
                                            value =
                                                dataChunk.TShortTimeData[i]
                                                         .bandAnalysisTShortDataPerCh[index]
                                                         .AP_Leq;
                                            break;
                                        case "Lmax":
                                            value =
                                                dataChunk.TShortTimeData[i]
                                                         .bandAnalysisTShortDataPerCh[index]
                                                         .AP_Lmax;
                                            break;
                                        case "Lmin":
                                            value =
                                                dataChunk.TShortTimeData[i]
                                                         .bandAnalysisTShortDataPerCh[index]
                                                         .AP_Lmin;
                                            break;
                                        case "Lpeak":
                                            value =
                                                dataChunk.TShortTimeData[i]
                                                         .bandAnalysisTShortDataPerCh[index]
                                                         .AP_Lpeak;
                                            break;
                                    }

                                    streamWriter.Write(fileFormatDelimiter + GetRtValue(value));

                                    if (!levelOnly)
                                    {
                                        // Band j is tested against the same frequency table that
                                        // produced the header, so the band array must not be
                                        // longer than that table.
                                        for (int j = 0;
                                             j <
                                             dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[index]
                                                      .bandAnalysisTShortDataPerBand.Length; j++)
                                        {
                                            if (frequencies[j] <= frequencies[upperIndex] && frequencies[j] >= frequencies[lowerIndex])
                                            {
                                                // Only Lp, Leq and Lmax reach this switch, because
                                                // levelOnly keeps Lmin and Lpeak out of the band
                                                // loop.
                                                switch (quantity)
                                                {
                                                    case "Lp":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TShortTimeData[i]
                                                                                        .bandAnalysisTShortDataPerCh[index]
                                                                                        .bandAnalysisTShortDataPerBand[j].
                                                                                        Band_Lp));
                                                        break;
                                                    case "Leq":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TShortTimeData[i]
                                                                                        .bandAnalysisTShortDataPerCh[index]
                                                                                        .bandAnalysisTShortDataPerBand[j].
                                                                                        Band_Leq));
                                                        break;
                                                    case "Lmax":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TShortTimeData[i]
                                                                                        .bandAnalysisTShortDataPerCh[index]
                                                                                        .bandAnalysisTShortDataPerBand[j].
                                                                                        Band_Lmax));
                                                        break;
                                                }
                                            }
                                        }
                                    }

                                    // Written for every quantity, including the level-only ones,
                                    // to fill the Over column announced in the header.
                                    streamWriter.Write(fileFormatDelimiter +
                                                       GetRtOverloadValue(
                                                           dataChunk.TShortTimeData[i]
                                                                    .bandAnalysisTShortDataPerCh[index]
                                                                    .Overload)
                                        );

                                    streamWriter.WriteLine("");
                                }

                                break;
                            case (short)DataTypes.TLong:
                                // Same row layout as the TShort loop, with an added duration
                                // column and values read from the TLong per-channel records.
                                for (int i = 0; i < dataChunk.TLongTimeData.Length; i++)
                                {
                                    if (Settings.Default.BGWorkerCancelFlag)
                                    {
                                        return;
                                    }

                                    if (dataChunk.TLongTimeData[i].InvalidSample != 0)
                                    {
                                        continue;
                                    }

                                    streamWriter.Write(
                                        GetValues.getDateTime(dataChunk.TLongTimeData[i].StartTime)
                                                 .ToString(Settings.Default.OutputSetting_OutputFileDate));

                                    // The start time gets the same tenths-of-a-second format and
                                    // decimal delimiter swap as the TShort time column.
                                    string startTime =
                                        GetValues.getDateTime(dataChunk.TLongTimeData[i].StartTime)
                                                 .ToString("HH:mm:ss.f");

                                    if (!mSettings.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        startTime = startTime.Replace(".", ",");
                                    }

                                    streamWriter.Write(fileFormatDelimiter + startTime);

                                    // The duration is split on 86400000, the number of
                                    // milliseconds in a day. The whole-day count is printed with
                                    // the literal 'd' suffix, for example 1 becomes "01d". The
                                    // remainder goes through getDateTime and is printed as a time
                                    // of day.
                                    string measurementTime =
                                        ((int)(dataChunk.TLongTimeData[i].MeasurementTime / 86400000L)).
                                        ToString("00d") +
                                                                                         " " +
                                        GetValues.getDateTime((dataChunk.TLongTimeData[i].MeasurementTime %
                                                               86400000L)).ToString("HH:mm:ss.f");

                                    // Applies the same decimal delimiter swap to the duration so
                                    // its tenths match the other columns.
                                    if (!mSettings.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                    {
                                        measurementTime = measurementTime.Replace(".", ",");
                                    }

                                    streamWriter.Write(fileFormatDelimiter + measurementTime);

                                    // Every TLong quantity, including the five LN entries, has a
                                    // case here, so value is set before it is written.
                                    switch (quantity)
                                    {
                                        case "LE":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_LE;
                                            break;
                                        case "LN1":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_LN1;
                                            break;
                                        case "LN2":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_LN2;
                                            break;
                                        case "LN3":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_LN3;
                                            break;
                                        case "LN4":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_LN4;
                                            break;
                                        case "LN5":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_LN5;
                                            break;
                                        case "Leq":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_Leq;
                                            break;
                                        case "Lmax":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_Lmax;
                                            break;
                                        case "Lmin":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_Lmin;
                                            break;
                                        case "Lpeak":
                                            value =
                                                dataChunk.TLongTimeData[i]
                                                         .bandAnalysisTLongDataPerCh[index]
                                                         .AP_Lpeak;
                                            break;
                                    }

                                    streamWriter.Write(fileFormatDelimiter + GetRtValue(value));

                                    if (!levelOnly)
                                    {
                                        for (int j = 0;
                                             j <
                                             dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[index]
                                                      .bandAnalysisTLongDataPerBand.Length; j++)
                                        {
                                            if (frequencies[j] <= frequencies[upperIndex] && frequencies[j] >= frequencies[lowerIndex])
                                            {
                                                // Covers every TLong quantity that reaches the band
                                                // loop. Lmin and Lpeak are left out because
                                                // levelOnly is true for them.
                                                switch (quantity)
                                                {
                                                    case "LN1":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_LN1));
                                                        break;
                                                    case "LN2":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_LN2));
                                                        break;
                                                    case "LN3":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_LN3));
                                                        break;
                                                    case "LN4":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_LN4));
                                                        break;
                                                    case "LN5":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_LN5));
                                                        break;
                                                    case "LE":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_LE));
                                                        break;
                                                    case "Leq":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_Leq));
                                                        break;
                                                    case "Lmax":
                                                        streamWriter.Write(fileFormatDelimiter +
                                                                           GetRtValue(
                                                                               dataChunk.TLongTimeData[i]
                                                                                        .bandAnalysisTLongDataPerCh[index]
                                                                                        .bandAnalysisTLongDataPerBand[j].
                                                                                        Band_Lmax));
                                                        break;
                                                }
                                            }
                                        }
                                    }

                                    streamWriter.Write(fileFormatDelimiter +
                                                       GetRtOverloadValue(
                                                           dataChunk.TLongTimeData[i]
                                                                    .bandAnalysisTLongDataPerCh[index].Overload));

                                    streamWriter.WriteLine("");
                                }

                                break;
                        }

                        // Pushes buffered text to the file before the streams are closed in
                        // finally.
                        streamWriter.Flush();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // A failure is recorded on shareChunk and the loop moves on to the next
                        // quantity, so one failed file does not stop the others.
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
                        CheckIOExceptionError(exception);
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
                    catch (IndexOutOfRangeException exception)
                    {
                        // Besides the error code, this records the HResult and stack trace so the
                        // failing spot can be reported.
                        shareChunk.errorCord = ErrorManager.IOError;
                        shareChunk.errorWinCord = GetValues.GetHResult(exception);
                        shareChunk.errorMessage = exception.StackTrace;

                    }
                    finally
                    {
                        // Closes the writer before the underlying stream it wraps.
                        CloseQuietly(streamWriter);
                        CloseQuietly(newFile);

                        // On cancel, the file just written is deleted and Cancel is stored and
                        // saved as the overwrite result, which the check right after the try ends
                        // on.
                        if (Settings.Default.BGWorkerCancelFlag)
                        {
                            File.Delete(shareChunk.convertSaveFolder + "\\" + fileName);
                            mSettings.MessageBox_ConvertCheckFileExists_Result = CheckFileExistsResultCancel;
                            mSettings.Save();
                        }
                    }

                    // Ends the whole output once Cancel is recorded, whether it came from the
                    // cancel flag or from an earlier answer stored in mSettings.
                    if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                    {
                        return;
                    }
                }

                // Reached only by enabled channels, since disabled ones continue before this line,
                // keeping index aligned with the per-channel data arrays.
                index++;
            }
        }
    }
}
