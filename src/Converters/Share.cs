/*
 * Reads the shared header of a measurement .bin file into a ShareChunk and validates its chunk
 * tags. GetShareChunkData first matches the file name against naming patterns to find which path
 * segment is the project folder. Recalculation files return a stub ShareChunk without the file
 * being opened. Other files are read strictly in order (RIFF header, TYPE chunk, common share
 * chunk with one record per equipped channel, then settings chunks chosen by the file type
 * string), while shareChunkByteSize accumulates each chunk's declared size plus 8. The ErrorCheck
 * methods return true on a mismatch, and any mismatch or read exception makes the result null.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using SA_A1_FileConverter.Converters.Ft;
using SA_A1_FileConverter.Converters.Rt;
using SA_A1_FileConverter.Converters.Util;
using SA_A1_FileConverter.Converters.Va;

namespace SA_A1_FileConverter.Converters 
{
    /// <summary>
    /// 共有
    /// </summary>
    public class Share
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Share() { }


        /// <summary>
        /// エラーチェック(RIFFヘッダチャンクID)
        /// </summary>
        /// <param name="chkByte">RIFFヘッダチャンクID</param>
        /// <returns></returns>
        public bool ErrorCheckRiffHeadChunkId(byte[] chkByte)
        {
            // The check is inverted: true means the first four bytes are not the expected tag. The
            // array needs at least four bytes, or indexing throws; inside GetShareChunkData a
            // short read therefore lands in the catch and yields null.
            if (chkByte[0] == 0x52     // R
                && chkByte[1] == 0x49  // I
                && chkByte[2] == 0x46  // F
                && chkByte[3] == 0x46) // F
            {   // "R" "I" "F" "F"  ok
                return false;
            }
            return true;
        }

        /// <summary>
        /// エラーチェック(RIFFヘッダRIFFタイプ)
        /// </summary>
        /// <param name="chkByte">RIFFヘッダのRIFFタイプ</param>
        /// <returns></returns>
        public bool ErrorCheckRiffHeadRiffType(byte[] chkByte)
        {
            // Same inverted convention, applied to the RIFF type field that follows the RIFF size.
            if (chkByte[0] == 0x53     // S
                && chkByte[1] == 0x41  // A
                && chkByte[2] == 0x41  // A
                && chkByte[3] == 0x31) // 1
            {   // "S" "A" "A" "1" ok
                return false;
            }
            return true;
        }

        /// <summary>
        /// エラーチェック(TYPEチャンクID)
        /// </summary>
        /// <param name="chkByte">TYPEチャンクID</param>
        /// <returns></returns>
        public bool ErrorCheckTypeChunkChunkId(byte[] chkByte)
        {
            // Applied to the four bytes right after the RIFF header. On a mismatch, reading stops
            // before the TYPE chunk's size is consumed.
            if (chkByte[0] == 0x54     // T
                && chkByte[1] == 0x59  // Y
                && chkByte[2] == 0x50  // P
                && chkByte[3] == 0x45) // E
            {   // "T" "Y" "P" "E" ok
                return false;
            }
            return true;
        }

        /// <summary>
        /// エラーチェック(CommonShareチャンクチャンクID)
        /// </summary>
        /// <param name="chkByte">CommonShareチャンクチャンクID</param>
        /// <returns></returns>
        public bool ErrorCheckCommonShareChunkChunkId(byte[] chkByte)
        {
            // Applied to the common share chunk's ID before any of its fields are read.
            if (chkByte[0] == 0x43     // C
                && chkByte[1] == 0x53  // S
                && chkByte[2] == 0x45  // E
                && chkByte[3] == 0x54) // T
            {   // "C" "S" "E" "T" ok
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルヘッダー情報取得
        /// </summary>
        /// <param name="readFilePath">読込ファイルパス</param>
        /// <returns></returns>
        public ShareChunk GetShareChunkData(string readFilePath)
        {
            // A missing file returns null before any parsing. This is the same value used for a
            // bad header or a read failure, so callers cannot tell these cases apart.
            if (!File.Exists(readFilePath))
            {   // ファイル存在チェック
                return null;
            }

            ShareChunk shareChunk = new ShareChunk();
            bool isA2 = false;
            // The number of backslash-separated segments counted back from the end to reach the
            // project folder. It stays 0 for names that match none of the patterns, which leaves
            // projectName empty.
            short searchIdx = 0;

            // プロジェクト名のインデックス位置計算
            if (Regex.IsMatch(Path.GetFileName(readFilePath), @"(^RT_(Long|Short)_[a-zA-Z][0-9]-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$" +
                                                              "|^FT_(PWS|COH|CRS|TRF)_([0-9]ch|[0-9]-[0-9])_[a-zA-Z][0-9]-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$)"))
            {   // RT_Long_A1-06_20221112_141359_0059.bin
                // RT_Long_A1-06_20221112_140717_0000.bin
                // RT_Short_A1-06_20221112_115257_0025.bin
                searchIdx = 4;
            }
            else if (Regex.IsMatch(Path.GetFileName(readFilePath), @"(^VM_(INST|AVE|AUTO)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}.bin$" +
                                                                   "|^VM_(INST|AVE|AUTO)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$" +
                                                                   "|^VA_FT_(INST|AVE)_([0-9]ch)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}.bin$)"))
            {   // VM_AUTO_B4-03_20220824_163637.bin
                // VM_AUTO_B4-03_20220824_164147_0183.bin
                // VA_FT_AVE_9ch_B4-03_20221019_184546.bin
                searchIdx = 4;
                // isA2 marks the VM and VA_FT naming family and is only ever set together with
                // searchIdx 4.
                isA2 = true;
            }
            else if (Regex.IsMatch(Path.GetFileName(readFilePath), Constant.REGULAR_PATTERN_RECALC))
            {   // RT_20220509_103821.bin
                // Recalculation names sit one folder level shallower, so the project folder is the
                // third segment from the end.
                searchIdx = 3;
            }

            // プロジェクト名取得
            string projectName = "";
            // Only backslashes split the path. A path written with forward slashes yields a single
            // segment, which is not longer than searchIdx, so projectName stays empty.
            string[] paths = readFilePath.Split('\\');
            if (0 < searchIdx && paths.Length > searchIdx)
            {
                // The file name itself is the last segment. With searchIdx 4 and a path ending
                // Proj\a\b\file.bin, the split ends with Proj, a, b, file, and paths[Length - 4]
                // is Proj.
                projectName = paths[paths.Length - searchIdx];
            }

            shareChunk.projectName = projectName;
            shareChunk.filePath = readFilePath;
            shareChunk.fileName = Path.GetFileNameWithoutExtension(readFilePath);
            shareChunk.fileExtension = Path.GetExtension(readFilePath);
            // A running byte offset to the end of the header chunks, built from each chunk's
            // declared size rather than from the stream position.
            shareChunk.shareChunkByteSize = 0; // 計算用

            // Recalculation files are not parsed. The method returns early with a minimal
            // ShareChunk that has a fixed 8-byte FileType, one disabled channel record and an
            // octave DataType set to the recalculation constant; every other chunk keeps its
            // default.
            if (searchIdx == 3 &&   // RT_YYYYMMDD_hhmmss.binのとき
                !isA2)
            {
                shareChunk.typeChunk.FileType = new byte[] { 0x52, 0x54, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
                shareChunk.commonChannelChunk = new CommonChannelChunk[1];
                shareChunk.commonChannelChunk[0] = new CommonChannelChunk();
                shareChunk.commonChannelChunk[0].ChxEnabled = 0;
                shareChunk.octaveSettingChunk = new OctaveSettingChunk();
                shareChunk.octaveSettingChunk.DataType = Constant.DATA_TYPE_RECLAC;
                return shareChunk;
            }

            // Opened before the try block, so an exception from opening the file reaches the
            // caller instead of being turned into null.
            FileStream fileStream = new FileStream(readFilePath, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fileStream);
            try
            {
                // RIFFヘッダーチャンク
                shareChunk.riffHeaderChunk.ChunkID = reader.ReadBytes(4);
                shareChunk.riffHeaderChunk.ChunkSize = reader.ReadUInt32();
                shareChunk.riffHeaderChunk.riffType = reader.ReadBytes(4);
                // The RIFF header is 12 bytes: 4 for the ID, 4 for the size and 4 for the type.
                shareChunk.shareChunkByteSize += 12; // Byte位置

                // エラーチェック
                if (ErrorCheckRiffHeadChunkId(shareChunk.riffHeaderChunk.ChunkID) ||
                    ErrorCheckRiffHeadRiffType(shareChunk.riffHeaderChunk.riffType))
                {
                    // Returning from inside the try still runs the finally block, so the reader
                    // and stream are closed on every early exit.
                    return null;
                }

                // TYPEチャンク
                shareChunk.typeChunk.ChunkID = reader.ReadBytes(4);
                // エラーチェック
                if (ErrorCheckTypeChunkChunkId(shareChunk.typeChunk.ChunkID))
                {
                    return null;
                }
                shareChunk.typeChunk.ChunkSize = reader.ReadUInt32();
                shareChunk.typeChunk.FileType = reader.ReadBytes(8);
                shareChunk.typeChunk.FileRevision = reader.ReadUInt16();
                // エラーチェック
                if (2 < shareChunk.typeChunk.FileRevision)
                {
                    // Only file revisions 0 through 2 are accepted; any larger value rejects the
                    // whole file.
                    return null;
                }

                shareChunk.typeChunk.Reserved = reader.ReadBytes(6);
                // The extra 8 covers the chunk's own ID and size fields, which ChunkSize does not
                // include. For example, if the TYPE chunk declares 16, the offset grows from 12 to
                // 36.
                shareChunk.shareChunkByteSize += shareChunk.typeChunk.ChunkSize + 8; // Byte位置

                // CommonShareチャンク
                shareChunk.commonShareChunk.ChunkID = reader.ReadBytes(4);
                // エラーチェック
                if (ErrorCheckCommonShareChunkChunkId(shareChunk.commonShareChunk.ChunkID))
                {
                    return null;
                }
                shareChunk.commonShareChunk.ChunkSize = reader.ReadUInt32();
                shareChunk.commonShareChunk.ProductType = reader.ReadBytes(12);
                shareChunk.commonShareChunk.RepeatSerialNumber = reader.ReadInt16();
                shareChunk.commonShareChunk.FileSerialNumber = reader.ReadUInt16();
                shareChunk.commonShareChunk.StartTime = reader.ReadInt64();
                shareChunk.commonShareChunk.ActualRecordTime = reader.ReadInt64();
                // UnitEquppedChannels sets how many channel records follow, and
                // TotalEnabledChannels sets how many per-channel settings the type-specific
                // readers consume later.
                shareChunk.commonShareChunk.UnitEquppedChannels = reader.ReadInt16();
                shareChunk.commonShareChunk.TotalEnabledChannels = reader.ReadInt16();
                shareChunk.commonShareChunk.EditFlag = reader.ReadUInt16();
                shareChunk.commonShareChunk.UnitID = reader.ReadInt16();
                shareChunk.commonShareChunk.UnitName = reader.ReadBytes(40);
                shareChunk.commonShareChunk.UnitType = reader.ReadBytes(8);
                shareChunk.commonShareChunk.UnitSerialNumber = reader.ReadBytes(16);
                shareChunk.commonShareChunk.UnitCPUver = reader.ReadBytes(4);
                shareChunk.commonShareChunk.UnitDSPver = reader.ReadBytes(4);
                shareChunk.commonShareChunk.UnitCPLDver = reader.ReadBytes(4);
                shareChunk.commonShareChunk.UnitSubMiconVer = reader.ReadBytes(4);
                shareChunk.commonShareChunk.TriggerMode = reader.ReadInt16();
                shareChunk.commonShareChunk.TriggerSource = reader.ReadInt16();
                shareChunk.commonShareChunk.TriggerChannel = reader.ReadInt16();
                shareChunk.commonShareChunk.TriggerLevelWave = reader.ReadInt32();
                shareChunk.commonShareChunk.TriggerLevelLp = reader.ReadInt16();
                shareChunk.commonShareChunk.TriggerLevelTacho = reader.ReadInt32();
                shareChunk.commonShareChunk.TriggerSlope = reader.ReadInt16();
                shareChunk.commonShareChunk.TriggerStartDateTime = reader.ReadInt64();
                shareChunk.commonShareChunk.TriggerStopDateTime = reader.ReadInt64();
                shareChunk.commonShareChunk.TriggerInterval = reader.ReadInt32();
                shareChunk.commonShareChunk.MeasreFreqRange = reader.ReadInt16();
                shareChunk.commonShareChunk.MeasureFreqRatio = reader.ReadInt16();
                shareChunk.commonShareChunk.TachoCodecMode = reader.ReadInt16();
                shareChunk.commonShareChunk.SynchronousMode = reader.ReadInt16();
                shareChunk.commonShareChunk.TriggerVibrationType = reader.ReadInt16();
                shareChunk.commonShareChunk.TriggerVibrationValue = reader.ReadDouble();
                shareChunk.commonShareChunk.DataType = reader.ReadInt16();
                shareChunk.commonShareChunk.Reserved = reader.ReadBytes(10);

                // CommonChannelチャンク
                shareChunk.commonChannelChunk = new CommonChannelChunk[shareChunk.commonShareChunk.UnitEquppedChannels];
                // One record is read per equipped channel, 114 bytes each: a 40-byte name, ten
                // shorts, an 8-byte unit, four doubles, two ushorts and 10 reserved bytes. A
                // negative channel count makes the array allocation above throw, and the catch
                // then returns null.
                for (int i = 0; i < shareChunk.commonChannelChunk.Length; i++)
                {
                    shareChunk.commonChannelChunk[i] = new CommonChannelChunk();
                    shareChunk.commonChannelChunk[i].ChxName = reader.ReadBytes(40);
                    shareChunk.commonChannelChunk[i].ChxNumber = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxEnabled = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxMeasureEnabled = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxSensorType = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxInputRange = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxCoupling = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxCCLD = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxInversion = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxHPFcutoffFreq = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxLPFcutoffFreq = reader.ReadInt16();
                    shareChunk.commonChannelChunk[i].ChxMeasurementUnit = reader.ReadBytes(8);
                    shareChunk.commonChannelChunk[i].ChxValuePerBit = reader.ReadDouble();
                    shareChunk.commonChannelChunk[i].ChxValuePerVolt = reader.ReadDouble();
                    shareChunk.commonChannelChunk[i].ChxOffsetValue = reader.ReadDouble();
                    shareChunk.commonChannelChunk[i].ChxdBReference = reader.ReadDouble();
                    shareChunk.commonChannelChunk[i].ChxOverload = reader.ReadUInt16();
                    shareChunk.commonChannelChunk[i].ChxDiscontinuous = reader.ReadUInt16();
                    shareChunk.commonChannelChunk[i].Reserved = reader.ReadBytes(10);
                }
                // The offset advances by the common share chunk's declared size only once, after
                // the channel records, so those records are counted as part of that chunk.
                shareChunk.shareChunkByteSize += shareChunk.commonShareChunk.ChunkSize + 8; // Byte位置

                // VM and VAFT files both carry VA chunks ahead of their type-specific chunks, so
                // these are read first for either type.
                if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("VM") ||
                    0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("VAFT"))
                {   // VM, VAFTの場合
                    // The physical channel count passed to the VA reader: 2 for unit type B2, 4
                    // for B4, and 0 for any other unit type.
                    int vm2ch = 0;
                    string unitType = shareChunk.commonShareChunk.unitTypeToString().Trim();
                    if (unitType.Equals("B2"))
                    {
                        vm2ch = 2;
                    }
                    else if (unitType.Equals("B4"))
                    {
                        vm2ch = 4;
                    }

                    // VA用チャンク (BigEndian)
                    shareChunk.vaCommomSettings = VaCommonSettings.GetVaCommomSettings(ref reader);
                    shareChunk.vaPhysicalChSettings = VaCommonSettings.GetVaPhysicalChSettings(ref reader, vm2ch);
                    // The logical channel count is fixed at 4, whatever the unit type. Of the
                    // three VA chunks, only the common settings size is added to the offset on the
                    // next line.
                    shareChunk.vaLogicalChSettings = VaCommonSettings.GetVaLogicalChSettings(ref reader, 4);
                    shareChunk.shareChunkByteSize += shareChunk.vaCommomSettings.ChunkSize + 8; // Byte位置
                }

                // The type tests are substring searches tried in this order. VAFT must be tested
                // before FT, because a VAFT type string also contains FT; moving the FT test up
                // would send VAFT files down the FFT path.
                if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("RT")) // Realtimeの場合
                {   // Realtime用 (BigEndian)
                    RT rt = new RT();

                    // オクターブ解析結果情報
                    shareChunk.octaveSettingChunk = rt.getRTOctaveShareSetting(reader);

                    // オクターブ解析測定条件情報
                    // Channel settings are read only for enabled channels. This is why
                    // triggerLevelLpBandToString indexes them by a count of measure-enabled
                    // channels rather than by the channel number.
                    shareChunk.octaveChannelSettingChunk = rt.getRTOctaveChannelShareSetting(reader, shareChunk.commonShareChunk.TotalEnabledChannels);
                    // The offset advances once for the octave settings, by octaveSettingChunk's
                    // declared size plus 8, so the per-channel settings read just above count as
                    // part of that chunk.
                    shareChunk.shareChunkByteSize += shareChunk.octaveSettingChunk.ChunkSize + 8; // Byte位置

                    // PAddingチャンク
                    shareChunk.paddingChunk = rt.getRTpaddingChunk(reader);
                    // After the padding chunk is added, shareChunkByteSize points to the end of
                    // the shared header for RT files.
                    shareChunk.shareChunkByteSize += shareChunk.paddingChunk.ChunkSize + 8; // Byte位置
                }
                else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("VM")) // Vibrationの場合
                {   // Vibration用 (BigEndian)
                    Vm vm = new Vm();
                    shareChunk.tachoSettings = vm.GetTachcoSettings(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.tachoSettings.ChunkSize + 8; // Byte位置
                    shareChunk.vmSettings = vm.GetVmSettings(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.vmSettings.ChunkSize + 8; // Byte位置
                    // The logical channel settings are read for the enabled channel count and are
                    // not added to the offset separately.
                    shareChunk.vmLogicalChSettings = vm.GetVmLogicalChSettings(ref reader, shareChunk.commonShareChunk.TotalEnabledChannels);
                    shareChunk.padding = vm.GetPadding(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.padding.ChunkSize + 8; // Byte位置
                }
                else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("VAFT")) // VaFftの場合
                {   // VaFft用 (BigEndian)
                    // Unlike VM, VAFT reads no logical channel settings here; after the tacho
                    // settings it reads only the VA FFT settings and the padding.
                    VaFt vaFft = new VaFt();
                    shareChunk.tachoSettings = vaFft.GetTachcoSettings(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.tachoSettings.ChunkSize + 8; // Byte位置
                    shareChunk.vaFttSettings = vaFft.GetVaFftSetting(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.vaFttSettings.ChunkSize + 8; // Byte位置
                    shareChunk.padding = vaFft.GetPadding(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.padding.ChunkSize + 8; // Byte位置
                }
                else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("FT")) // FFTの場合
                {   // FFT用
                    // Plain FFT files skip the tacho settings and read only the FFT settings and
                    // padding chunks.
                    FftShare fft = new FftShare();

                    // FFT解析条件情報
                    shareChunk.fftSettingsChunk = fft.getFFTSetting(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.fftSettingsChunk.ChunkSize + 8; // Byte位置

                    // PAddingチャンク
                    shareChunk.fftPaddingChunk = fft.getFFTPadding(ref reader);
                    shareChunk.shareChunkByteSize += shareChunk.fftPaddingChunk.ChunkSize + 8; // Byte位置
                }
            }
            catch (Exception)
            {
                // Any exception during parsing, including a short read at end of file, discards
                // the partly filled object, so the method returns null.
                shareChunk = null; // 要素は１つしか無いのでクリアで返す
            }
            finally
            {
                if (reader != null)
                {
                    // Closing the BinaryReader also closes the FileStream it wraps, so the
                    // stream's own Close below has no further effect.
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                    fileStream = null;
                }
            }

            // Returns either a fully read ShareChunk or null when the catch block ran.
            return shareChunk;
        }
    }
}
