/*
 * Reads a binary measurement file into a DataChunk, using settings already parsed into a
 * ShareChunk. The two setting readers and the padding reader consume fixed-layout chunks from a
 * caller's BinaryReader. CommonRT opens the file itself, skips shareChunk.shareChunkByteSize
 * bytes, checks the data chunk header, and then reads one of two record layouts, each with
 * per-channel and per-band levels sized from the channel settings. CheckRecordCount bounds record
 * counts by the bytes left in a seekable stream before arrays are allocated. Failures set
 * shareChunk.errorCord and return null, and a settings flag lets the conversion be cancelled
 * mid-read.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using SA_A1_FileConverter.Converters;
using SA_A1_FileConverter.Converters.Common;
using SA_A1_FileConverter.Converters.Util;

namespace SA_A1_FileConverter.Converters.Rt
{
    /// <summary>
    /// Has no fields, so its methods share no state; CommonRT depends on the ShareChunk already
    /// holding octaveSettingChunk, octaveChannelSettingChunk, commonShareChunk and
    /// shareChunkByteSize.
    /// </summary>
    class RT
    {
        #region ErrorCheckbandAnalysisDataChunkChunkId( MeasurementDataChunkChunkId )
        /// <summary>
        /// Returns true when the four-byte ID does not match the expected data-chunk ID, so true
        /// means error. It indexes chkByte[0] to chkByte[3] directly and so expects at least four
        /// bytes.
        /// </summary>
        public Boolean ErrorCheckbandAnalysisDataChunkChunkId(Byte[] chkByte)
        {

            if (chkByte[0] == 0x64 && chkByte[1] == 0x61 && chkByte[2] == 0x74 && chkByte[3] == 0x61)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region OctaveSettingChunk( MeasurementDataCommon )
        /// <summary>
        /// Reads the shared settings in a fixed field order, consuming 4 + 4 + 2 + 4 + 4 + 2 + 2 +
        /// 24 = 46 bytes, so the reader must be positioned at the start of the chunk.
        /// </summary>
        public OctaveSettingChunk getRTOctaveShareSetting(BinaryReader binaryReader)
        {
            OctaveSettingChunk rtOctaveSettingChunk;

            rtOctaveSettingChunk = new OctaveSettingChunk();
            rtOctaveSettingChunk.ChunkID = binaryReader.ReadBytes(4);
            rtOctaveSettingChunk.ChunkSize = binaryReader.ReadUInt32();
            rtOctaveSettingChunk.DataType = (short)binaryReader.ReadInt16();
            rtOctaveSettingChunk.StoreInterval = binaryReader.ReadInt32();
            rtOctaveSettingChunk.CalculationInterval = (int)binaryReader.ReadInt32();
            rtOctaveSettingChunk.PostTime = binaryReader.ReadInt16();
            rtOctaveSettingChunk.triggerLevelLpBand = binaryReader.ReadInt16();
            rtOctaveSettingChunk.Reserved = binaryReader.ReadBytes(24);
            return rtOctaveSettingChunk;
        }
        #endregion
        #region OctaveChannelSettingChunk( MeasurementDataCommon )
        /// <summary>
        /// Reads one 44-byte record per enabled channel: seventeen 16-bit fields (34 bytes) plus 10
        /// reserved bytes, which is the 44 passed to CheckRecordCount. The count is checked before
        /// the array is allocated, so an implausible channel count throws EndOfStreamException to
        /// the caller instead of allocating a huge array.
        /// </summary>
        public OctaveChannelSettingChunk[] getRTOctaveChannelShareSetting(BinaryReader binaryReader, Int32 totalEnabledChannels)
        {
            CheckRecordCount(binaryReader, totalEnabledChannels, 44);
            OctaveChannelSettingChunk[] rtOctaveChannelSettingChunk;
            rtOctaveChannelSettingChunk = new OctaveChannelSettingChunk[totalEnabledChannels];

            for (Int32 i = 0; i < totalEnabledChannels; i++)
            {
                rtOctaveChannelSettingChunk[i] = new OctaveChannelSettingChunk();
                rtOctaveChannelSettingChunk[i].OctaveMode = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].BandFreqWeighting = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].BandTimeWeighting = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].LmaxType = (short)binaryReader.ReadInt16();
                // BandNumber is unsigned and later sizes each channel's per-band arrays in
                // CommonRT.
                rtOctaveChannelSettingChunk[i].BandNumber = (UInt16)binaryReader.ReadUInt16();
                rtOctaveChannelSettingChunk[i].BandLower = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].BandUpper = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMFreqWeightingMain = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMFreqWeightingSub = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMTimeWeightingMain = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMTimeWeightingSub = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMLNmode = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMpercentile1 = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMpercentile2 = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMpercentile3 = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMpercentile4 = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].SLMpercentile5 = (short)binaryReader.ReadInt16();
                rtOctaveChannelSettingChunk[i].Reserved = binaryReader.ReadBytes(10);
            }
            return rtOctaveChannelSettingChunk;
        }
        #endregion

        #region PaddingChunk( ft Specific )
        /// <summary>
        /// Reads the padding header, then skips ChunkSize bytes by reading them into a scratch
        /// buffer and discarding them; none of the padding bytes are stored in the returned chunk.
        /// </summary>
        public PaddingChunk getRTpaddingChunk(BinaryReader binaryReader)
        {
            PaddingChunk paddingChunk;

            paddingChunk = new PaddingChunk();
            paddingChunk.ChunkID = binaryReader.ReadBytes(4);
            paddingChunk.ChunkSize = binaryReader.ReadUInt32();
            UInt32 remaining = paddingChunk.ChunkSize;
            // Capping the buffer at 4096 bytes keeps memory fixed however large ChunkSize is; a
            // ChunkSize of 0 gives an empty buffer, and the loop never runs.
            byte[] buffer = new byte[Math.Min(remaining, 4096u)];
            while (remaining > 0)
            {
                // Each request is clamped to what remains, so for a ChunkSize of 10000 the reads
                // ask for 4096, 4096 and then 1808 bytes.
                int read = binaryReader.Read(buffer, 0, (int)Math.Min(remaining, (UInt32)buffer.Length));
                // A read of zero means the stream ended early; the loop stops without throwing, so
                // a short file leaves the reader at its end.
                if (read <= 0)
                {
                    break;
                }
                remaining -= (UInt32)read;
            }
            return paddingChunk;
        }
        #endregion

        /// <summary>
        /// Throws EndOfStreamException when recordCount is negative or exceeds how many records
        /// could fit in the bytes left, with minRecordSize as the smallest size one record can
        /// take. Integer division rounds the limit down: with 1000 bytes left and a size of 44 the
        /// limit is 22, so 23 records throw.
        /// </summary>
        private void CheckRecordCount(BinaryReader binaryReader, Int64 recordCount, Int64 minRecordSize)
        {
            Stream stream = binaryReader.BaseStream;
            // A stream that cannot seek has no known length, so the check is skipped and the reads
            // themselves throw if the data runs out.
            if (!stream.CanSeek)
            {
                return;
            }
            if (recordCount < 0 || recordCount > (stream.Length - stream.Position) / minRecordSize)
            {
                throw new EndOfStreamException();
            }
        }

        #region CommonRT
        /**
	    @brief 	Open Common RT Binary
	    @return 	Open Result
	    @date 	2017/06/06
	    @note	Support SA-271
	    */
        public DataChunk CommonRT(ShareChunk shareChunk)
        {
            // A missing file is reported before any stream is opened; the FileNotFoundException
            // catch below covers the file disappearing between this check and the open.
            if (File.Exists(shareChunk.filePath) == false)
            {
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_NO_FILE;
                return null;
            }

            String filePath = shareChunk.filePath;
            String fileName = Path.GetFileName(filePath);
            // File names matching Constant.REGULAR_PATTERN_RECALC return null without setting
            // errorCord.
            if (Regex.IsMatch(fileName, Constant.REGULAR_PATTERN_RECALC) )
            {
                return null;
            }

            FileStream fileStream = null;
            BinaryReader binaryReader = null;
            DataChunk dataChunk = null;
            try
            {

                fileStream = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                binaryReader = new BinaryReader(fileStream);
                dataChunk = new DataChunk();
                // Skips the share chunks already parsed into shareChunk; shareChunkByteSize must
                // equal their total size, or the next header is read from the wrong offset.
                // ReadBytes returns fewer bytes at end of stream rather than throwing.
                binaryReader.ReadBytes((Int32)shareChunk.shareChunkByteSize);
                // ChunkSize is unsigned, so the <= 0 test below rejects only a size of exactly 0.
                dataChunk.bandAnalysisDataChunk.ChunkID = binaryReader.ReadBytes(4);
                dataChunk.bandAnalysisDataChunk.ChunkSize = binaryReader.ReadUInt32();

                // Error Check 
                if (ErrorCheckbandAnalysisDataChunkChunkId(dataChunk.bandAnalysisDataChunk.ChunkID)
                    || dataChunk.bandAnalysisDataChunk.ChunkSize <= 0)
                {
                    // A wrong ID or a zero size is reported as ERROR_FILE_FULL; the finally block
                    // still closes the file on this early return.
                    shareChunk.errorCord = (UInt32)Def.Decord.ERROR_FILE_FULL;
                    return null;
                }

                // DataType picks one of two record layouts; a value matching neither leaves both
                // record arrays unassigned, and the DataChunk is returned with only its header.
                if (shareChunk.octaveSettingChunk.DataType == (short)Convert_210.DataTypeShortOrLong.DATA_TYPE_TSHORT)
                {
                    // Record count for this layout is ActualRecordTime divided by StoreInterval,
                    // truncated by the Int32 cast. With ActualRecordTime 650 and StoreInterval 100
                    // this gives 6, and the leftover 50 produces no record, unlike the other
                    // layout.
                    Int32 junkCount;
                    // Int32.MinValue or 0 in StoreInterval is handled as a single record and is
                    // not divided by.
                    if (shareChunk.octaveSettingChunk.StoreInterval == Int32.MinValue || shareChunk.octaveSettingChunk.StoreInterval == 0)
                    {
                        junkCount = 1;
                    }
                    else {
                        junkCount = (Int32)(shareChunk.commonShareChunk.ActualRecordTime / (shareChunk.octaveSettingChunk.StoreInterval));
                    }
                    // Each record takes at least 2 bytes for InvalidSample plus 42 bytes per
                    // channel (eight 16-bit levels, 24 reserved bytes and the overload word). Band
                    // values add 6 bytes each, so this is a lower bound; with two channels the
                    // minimum is 86 bytes per record.
                    CheckRecordCount(binaryReader, junkCount, 2 + (Int64)shareChunk.commonShareChunk.TotalEnabledChannels * 42);
                    dataChunk.TShortTimeData = new TShortTimeData[junkCount];
                    for (Int32 i = 0; i < junkCount; i++)
                    {
                        dataChunk.TShortTimeData[i] = new TShortTimeData();
                        dataChunk.TShortTimeData[i].InvalidSample = (short)binaryReader.ReadInt16();
                        // Each record is stamped at the end of its interval: with StartTime 1000
                        // and StoreInterval 100, record 0 gets 1100 and record 1 gets 1200.
                        dataChunk.TShortTimeData[i].DateTime = shareChunk.commonShareChunk.StartTime
                            + shareChunk.octaveSettingChunk.StoreInterval * (i + 1);

                        dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh = new BandAnalysisTShortDataPerCh[shareChunk.commonShareChunk.TotalEnabledChannels];
                        for (Int32 j = 0; j < shareChunk.commonShareChunk.TotalEnabledChannels; j++)
                        {
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j] = new BandAnalysisTShortDataPerCh();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].AP_Lp = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].AP_Leq = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].AP_Lmax = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].AP_Lmin = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].AP_Lpeak = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].POA_Lp = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].POA_Leq = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].POA_Lmax = (short)binaryReader.ReadInt16();
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].Reserved = binaryReader.ReadBytes(24);

                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].Overload = (short)binaryReader.ReadInt16();
                            // The band array for channel j is sized from the j-th channel setting,
                            // so octaveChannelSettingChunk needs an entry for every enabled
                            // channel, in the order the channel blocks appear in the file.
                            dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].bandAnalysisTShortDataPerBand = new BandAnalysisTShortDataPerBand[shareChunk.octaveChannelSettingChunk[j].BandNumber];
                            for (Int32 k = 0; k < shareChunk.octaveChannelSettingChunk[j].BandNumber; k++)
                            {
                                // ユーザによるキャンセル
                                if (Properties.Settings.Default.BGWorkerCancelFlag == true)
                                {
                                    // Cancellation is polled once per band; returning here skips
                                    // the remaining reads, leaves errorCord unchanged and still
                                    // runs the finally block.
                                    return null;
                                }

                                dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].bandAnalysisTShortDataPerBand[k] = new BandAnalysisTShortDataPerBand();
                                dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].bandAnalysisTShortDataPerBand[k].Band_Lp = (Int16)binaryReader.ReadInt16();
                                dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].bandAnalysisTShortDataPerBand[k].Band_Leq = (Int16)binaryReader.ReadInt16();
                                dataChunk.TShortTimeData[i].bandAnalysisTShortDataPerCh[j].bandAnalysisTShortDataPerBand[k].Band_Lmax = (Int16)binaryReader.ReadInt16();
                            }
                        }
                    }
                }
                else if (shareChunk.octaveSettingChunk.DataType == (short)Convert_210.DataTypeShortOrLong.DATA_TYPE_TLONG)
                {
                    // Record count for this layout is rounded up: 650 / 100 gives 6, and the
                    // remainder of 50 adds a seventh, shorter record, while an exact 600 gives 6.
                    Int32 junkCount = (Int32)(shareChunk.commonShareChunk.ActualRecordTime / (shareChunk.octaveSettingChunk.CalculationInterval));
                    if ((shareChunk.commonShareChunk.ActualRecordTime % (shareChunk.octaveSettingChunk.CalculationInterval)) > 0)
                    {
                        junkCount = junkCount + 1;
                    }
                    // Minimum size per record is 2 bytes plus 82 per channel: eighteen 16-bit
                    // levels (36 bytes), 44 reserved bytes and the overload word. Each band then
                    // adds 16 bytes.
                    CheckRecordCount(binaryReader, junkCount, 2 + (Int64)shareChunk.commonShareChunk.TotalEnabledChannels * 82);
                    dataChunk.TLongTimeData = new TLongTimeData[junkCount];
                    for (Int32 i = 0; i < junkCount; i++)
                    {
                        dataChunk.TLongTimeData[i] = new TLongTimeData();
                        dataChunk.TLongTimeData[i].InvalidSample = (short)binaryReader.ReadInt16();

                        // Unlike the other layout, records are stamped at the start of their
                        // interval: record i starts at StartTime plus i intervals.
                        dataChunk.TLongTimeData[i].StartTime = shareChunk.commonShareChunk.StartTime
                            + shareChunk.octaveSettingChunk.CalculationInterval * i;
                        // Every record but the last spans a full interval, and the last runs from
                        // its start to StartTime + ActualRecordTime. With StartTime 0,
                        // ActualRecordTime 650 and an interval of 100, the last record starts at
                        // 600 and lasts 50; with 600 it starts at 500 and lasts 100.
                        if (i < junkCount - 1)
                        {
                            dataChunk.TLongTimeData[i].MeasurementTime = shareChunk.octaveSettingChunk.CalculationInterval;
                        }
                        else {
                            dataChunk.TLongTimeData[i].MeasurementTime = shareChunk.commonShareChunk.StartTime + shareChunk.commonShareChunk.ActualRecordTime - dataChunk.TLongTimeData[i].StartTime;
                        }
                        dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh = new BandAnalysisTLongDataPerCh[shareChunk.commonShareChunk.TotalEnabledChannels];
                        for (Int32 j = 0; j < shareChunk.commonShareChunk.TotalEnabledChannels; j++)
                        {
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j] = new BandAnalysisTLongDataPerCh();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_Leq = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_LE = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_Lmax = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_Lmin = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_Lpeak = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_LN1 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_LN2 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_LN3 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_LN4 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].AP_LN5 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_Leq = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_LE = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_Lmax = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_LN1 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_LN2 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_LN3 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_LN4 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].POA_LN5 = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].Reserved = binaryReader.ReadBytes(44);

                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].Overload = (short)binaryReader.ReadInt16();
                            dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand = new BandAnalysisTLongDataPerBand[shareChunk.octaveChannelSettingChunk[j].BandNumber];
                            for (Int32 k = 0; k < shareChunk.octaveChannelSettingChunk[j].BandNumber; k++)
                            {
                                // ユーザによるキャンセル
                                if (Properties.Settings.Default.BGWorkerCancelFlag == true)
                                {
                                    // Same per-band cancellation check as the other layout, with
                                    // the same null return and untouched errorCord.
                                    return null;
                                }

                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k] = new BandAnalysisTLongDataPerBand();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_Leq = (short)binaryReader.ReadInt16();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_LE = (short)binaryReader.ReadInt16();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_Lmax = (short)binaryReader.ReadInt16();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_LN1 = (short)binaryReader.ReadInt16();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_LN2 = (short)binaryReader.ReadInt16();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_LN3 = (short)binaryReader.ReadInt16();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_LN4 = (short)binaryReader.ReadInt16();
                                dataChunk.TLongTimeData[i].bandAnalysisTLongDataPerCh[j].bandAnalysisTLongDataPerBand[k].Band_LN5 = (short)binaryReader.ReadInt16();
                            }
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Access problems and a missing drive both map to ERROR_ACCESS_DENIED.
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_ACCESS_DENIED;
                return null;
            }
            catch (DriveNotFoundException)
            {
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_ACCESS_DENIED;
                return null;
            }
            catch (EndOfStreamException)
            {
                // Raised by CheckRecordCount or by a read past the end, so a truncated file or an
                // impossible record count is reported as ERROR_FILE_FULL.
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_FILE_FULL;
                return null;
            }
            catch (FileNotFoundException)
            {
                // EndOfStreamException, FileNotFoundException and DriveNotFoundException derive
                // from IOException, so their clauses must stay ahead of the IOException clause; C#
                // rejects a derived catch placed after its base.
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_NO_FILE;
                return null;
            }
            catch (IOException)
            {
                // Any other I/O failure maps to ERROR_OTHER; exception types not listed in these
                // clauses reach the caller with errorCord unchanged.
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_OTHER;
                return null;
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException)
            {
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_OTHER;
                return null;
            }
            catch (InvalidCastException)
            {
                shareChunk.errorCord = (UInt32)Def.Decord.ERROR_OTHER;
                return null;
            }
            finally
            {
                // Runs on every exit, including the early error returns and cancellation; the
                // reader is closed before the stream it wraps.
                if (binaryReader != null)
                {
                    binaryReader.Close();
                    binaryReader.Dispose();
                    binaryReader = null;
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                    fileStream = null;
                }

                // ユーザによるキャンセル
                if (Properties.Settings.Default.BGWorkerCancelFlag == true)
                {
                    // Whenever the cancel flag is set at this point, even after a completed read,
                    // the stored ConvertCheckFileExists result is set to RESULT_NO_TO_ALL and the
                    // settings are saved.
                    Properties.Settings.Default.MessageBox_ConvertCheckFileExists_Result = (int)Def.ConvertCheckFileExistsResult.RESULT_NO_TO_ALL;
                    Properties.Settings.Default.Save();
                }
            }
            // Reached only when nothing returned early; the DataChunk holds the header and
            // whichever record array DataType selected.
            return dataChunk;
        }
        #endregion

    }
}
