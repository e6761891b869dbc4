/*
 * Reads FFT settings, tacho settings, padding and one frame of FFT result data from a binary file
 * with BinaryReader, which decodes numbers little-endian. Each Get... method consumes its fields
 * in a fixed order from the reader passed in, so the calls must follow the order of the chunks in
 * the file. GetVaFtData opens the file itself, skips shareChunk.shareChunkByteSize bytes and sizes
 * the spectrum from shareChunk.vaFttSettings.AnalysisPoints. It reports failures by setting
 * shareChunk.errorCord and returning null. InvalidValue holds the sentinel numbers that mark
 * missing values.
 */
using System;
using System.IO;
using SA_A1_FileConverter.Converters.Util;
using System.Windows.Forms;

namespace SA_A1_FileConverter.Converters.Va
{
    // 無効値
    internal class InvalidValue
    {
        // インスタンス生成を抑制
        private InvalidValue()
        {
        }

        /// <summary>
        /// Each overload tests for exact equality with the same-typed sentinel below: the minimum
        /// value for signed integers, float and double, and the maximum value for unsigned
        /// integers.
        /// </summary>
        public static bool IsInvalid(Int16 value)
        {
            return (INT16 == value);
        }
        public static bool IsInvalid(UInt16 value)
        {
            return (UINT16 == value);
        }
        public static bool IsInvalid(Int32 value)
        {
            return (INT32 == value);
        }
        public static bool IsInvalid(UInt32 value)
        {
            return (UINT32 == value);
        }
        public static bool IsInvalid(Int64 value)
        {
            return (INT64 == value);
        }
        public static bool IsInvalid(UInt64 value)
        {
            return (UINT64 == value);
        }
        /// <summary>
        /// A NaN never compares equal to the sentinel, so it is never reported invalid.
        /// </summary>
        public static bool IsInvalid(Single value)
        {
            return (FLOAT == value);
        }
        public static bool IsInvalid(Double value)
        {
            return (DOUBLE == value);
        }

        public static readonly Int16 INT16 = Int16.MinValue;
        public static readonly UInt16 UINT16 = UInt16.MaxValue;
        public static readonly Int32 INT32 = Int32.MinValue;
        public static readonly UInt32 UINT32 = UInt32.MaxValue;
        public static readonly Int64 INT64 = Int64.MinValue;
        public static readonly UInt64 UINT64 = UInt64.MaxValue;
        public static readonly Single FLOAT = Single.MinValue;
        public static readonly Double DOUBLE = Double.MinValue;

        /// <summary>
        /// No IsInvalid overload checks INT24 or INDEX. INT24 is the largest signed 24-bit value,
        /// 2^23 - 1.
        /// </summary>
        public static readonly Int32 INT24 = 0x007FFFFF; // 8388607
        public static readonly Int32 INDEX = -1;
    }

    /// <summary>
    /// Fields follow the order in which GetVaFftSetting reads them.
    /// </summary>
    public class VaFftSettings
    {
        public byte[] ChunkId;         // ４バイト
        public uint ChunkSize;         //  4バイト
        public UInt16 SourceChannel;   //  2バイト
        public Int32 AnalysisPoints;   //  4バイト
        public Int16 AverageMethod;    //  2バイト
        public Int16 AverageCount;     //  2バイト
        public Int16 ExponentialAverageCoefficient; //  2バイト
        public Int16 CurrentAverageCount; //  2バイト
        public Int16 TriggerPosition;     //  2バイト
        public UInt16 Overlap;            //  2バイト
        public Int16 AnalysisType;        //  2バイト
        public UInt16 WindowFunction;     //  2バイト
        public Int16 POALowerFrequency;   //  2バイト
        public Int16 POAUpperFrequency;   //  2バイト
        public Byte[] Reserved;        // 24バイト のべ56バイト
    }

    public class FftDataShare
    {
        public byte[] ChunkId; // 4バイト
        public uint ChunkSize; // 4バイト
    }


    /// <summary>
    /// One FFT frame as read by GetVaFtData. FftFrameReData holds AnalysisPoints / 2 + 1 doubles.
    /// </summary>
    public class FftDataRe
    {
        public UInt16 FrameIndex;  //  2バイト
        public double[] FftFrameReData;  // (サンプル数/2)*8バイト
        public double LineOA;      //  8バイト
        public double LinePOA;     //  8バイト
        public double FilterOA;    //  8バイト
        public double FilterPOA;   //  8バイト
        public UInt16 Overload;    //  2バイト
        public Int32 TachoInfo;    //  4バイト
        public byte[] Reserved;    // 18バイト のべ66バイト

        // 2バイトを文字列に変換
        public String OverloadToString()
        {
            String str = "";
            // 0 shows "----", 1 shows "Over", and any other code shows "Error".
            switch (Overload)
            {
                case 0:
                    str = "----";
                    break;
                case 1:
                    str = "Over";
                    break;
                default:
                    str = "Error";
                    break;
            }
            return str;
        }


    }

    public class VaFtData
    {
        public FftDataShare FftDataShare;
        public FftDataRe FftDataRe;
    }


    class VaFt
    {
        public const String ValNothing = "---";

        /// <summary>
        /// Returns true when the tag is wrong, so false means the bytes read "VFST". The array must
        /// hold at least four bytes.
        /// </summary>
        public bool CheckErrorVaFftSettingsChunkChunkId(byte[] chkByte)
        {
            if (chkByte[0] == (byte)0x56 &&  // V
                chkByte[1] == (byte)0x46 &&  // F
                chkByte[2] == (byte)0x53 &&  // S
                chkByte[3] == (byte)0x54)    // T 
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A wrong tag returns null and leaves the reader four bytes further on. End-of-stream
        /// errors are not caught here and reach the caller. An InvalidCastException returns the
        /// fields filled so far.
        /// </summary>
        public VaFftSettings GetVaFftSetting(ref BinaryReader binaryReader)
        {
            VaFftSettings ret = new VaFftSettings();
            try
            {
                ret.ChunkId = binaryReader.ReadBytes(4);
                if (CheckErrorVaFftSettingsChunkChunkId(ret.ChunkId))
                {
                    return null;
                }
                ret.ChunkSize = binaryReader.ReadUInt32();
                ret.SourceChannel = binaryReader.ReadUInt16();
                ret.AnalysisPoints = binaryReader.ReadInt32();
                ret.AverageMethod = binaryReader.ReadInt16();
                ret.AverageCount = binaryReader.ReadInt16();
                ret.ExponentialAverageCoefficient = binaryReader.ReadInt16();
                ret.CurrentAverageCount = binaryReader.ReadInt16();
                ret.TriggerPosition = binaryReader.ReadInt16();
                ret.Overlap = binaryReader.ReadUInt16();
                ret.AnalysisType = binaryReader.ReadInt16();
                ret.WindowFunction = binaryReader.ReadUInt16();
                ret.POALowerFrequency = binaryReader.ReadInt16();
                ret.POAUpperFrequency = binaryReader.ReadInt16();
                ret.Reserved = binaryReader.ReadBytes(24);
            }
            catch (InvalidCastException)
            {
            }
            return ret;
        }

        /// <summary>
        /// Reads the tacho settings chunk without checking its tag: three 16-bit values, three
        /// doubles and 24 reserved bytes after the header, 62 bytes in all.
        /// </summary>
        public TachoSettings GetTachcoSettings(ref BinaryReader binaryReader)
        {
            TachoSettings ret = new TachoSettings();
            ret.ChunkId = binaryReader.ReadBytes(4);
            ret.ChunkSize = binaryReader.ReadUInt32();
            ret.PulsePerRotation = binaryReader.ReadUInt16();
            ret.Threshold = binaryReader.ReadInt16();
            ret.Range = binaryReader.ReadInt16();
            ret.LpfCoefficientA1 = binaryReader.ReadDouble();
            ret.LpfCoefficientA2 = binaryReader.ReadDouble();
            ret.LpfCoefficientB1 = binaryReader.ReadDouble();
            ret.Reserved = binaryReader.ReadBytes(24);
            return ret;
        }

        public Padding GetPadding(ref BinaryReader binaryReader)
        {
            Padding ret = new Padding();
            ret.ChunkId = binaryReader.ReadBytes(4);
            ret.ChunkSize = binaryReader.ReadUInt32();

            // The buffer is capped at 4096 bytes, so a large ChunkSize never allocates the whole
            // chunk. With ChunkSize 10000 the loop reads 4096, 4096 and 1808 bytes. ChunkSize 0
            // makes an empty buffer and skips the loop.
            Byte[] dummyData = new byte[Math.Min(ret.ChunkSize, 4096u)];
            long remaining = ret.ChunkSize;
            while (remaining > 0)
            {
                int read = binaryReader.Read(dummyData, 0, (int)Math.Min(remaining, (long)dummyData.Length));
                // Read returns 0 at end of stream, so a chunk shorter than its stated size ends
                // the loop here without raising an error.
                if (read <= 0)
                {
                    break;
                }
                remaining -= read;
            }
            // 現在は0バイト固定のため使用しない。
            return ret;
        }

        /// <summary>
        /// Requires shareChunk.vaFttSettings to be set, because its AnalysisPoints sizes the frame.
        /// </summary>
        public VaFtData GetVaFtData(ref ShareChunk shareChunk)
        {
            if (!File.Exists(shareChunk.filePath))
            {
                shareChunk.errorCord = ErrorManager.FileNotFound;	// ファイルが無いっす。
                return null;
            }

            FileStream fileStream = null;
            BinaryReader binaryReader = null;
            VaFtData vaFtData = new VaFtData();

            try
            {
                fileStream = new FileStream(shareChunk.filePath, FileMode.Open, FileAccess.Read);
                binaryReader = new BinaryReader(fileStream);

                // Skips shareChunkByteSize bytes so that the next read starts at the FFT data
                // chunk tag. That tag is read but not checked.
                binaryReader.ReadBytes((int)shareChunk.shareChunkByteSize);

                vaFtData.FftDataShare = new FftDataShare();
                vaFtData.FftDataShare.ChunkId = binaryReader.ReadBytes(4);
                vaFtData.FftDataShare.ChunkSize = binaryReader.ReadUInt32();

                // Integer division: 1024 analysis points give 513 values and 1023 give 512. The
                // guard rejects a negative count, or values that would run past the end of the
                // file, before the array is allocated. The EndOfStreamException catch turns that
                // into FileFormatError.
                int dataCount = shareChunk.vaFttSettings.AnalysisPoints / 2 + 1;
                if (dataCount < 0 ||
                    (long)dataCount * sizeof(double) > fileStream.Length - fileStream.Position)
                {
                    throw new EndOfStreamException();
                }

                vaFtData.FftDataRe = new FftDataRe();
                // A read past the end in this or any later field also raises EndOfStreamException
                // and is reported the same way.
                vaFtData.FftDataRe.FrameIndex = binaryReader.ReadUInt16();
                vaFtData.FftDataRe.FftFrameReData = new double[dataCount];
                for (int i = 0; i < dataCount; i++)
                {
                    vaFtData.FftDataRe.FftFrameReData[i] = binaryReader.ReadDouble();
                }
                vaFtData.FftDataRe.LineOA = binaryReader.ReadDouble();
                vaFtData.FftDataRe.LinePOA = binaryReader.ReadDouble();
                vaFtData.FftDataRe.FilterOA = binaryReader.ReadDouble();
                vaFtData.FftDataRe.FilterPOA = binaryReader.ReadDouble();
                vaFtData.FftDataRe.Overload = binaryReader.ReadUInt16();
                vaFtData.FftDataRe.TachoInfo = binaryReader.ReadInt32();
                vaFtData.FftDataRe.Reserved = binaryReader.ReadBytes(18);

            }
            catch (System.UnauthorizedAccessException)
            {
                shareChunk.errorCord = ErrorManager.FileAccessError;   // アクセス権限がないか、読み取り専用のためアクセスが拒否された。
                return null;
            }
            catch (DriveNotFoundException)
            {
                shareChunk.errorCord = ErrorManager.FileAccessError;     // ディスクまたはネットワークパスが見つからない。
                return null;
            }
            catch (EndOfStreamException)
            {	// ファイル終端
                shareChunk.errorCord = ErrorManager.FileFormatError;		// リードエラー。
                return null;
            }
            catch (FileNotFoundException)
            {	// 指定されたファイルが存在しない。
                shareChunk.errorCord = ErrorManager.FileNotFound;	// ファイルが無いっす。
                return null;
            }
            catch (IOException)
            {
                // DriveNotFoundException, EndOfStreamException and FileNotFoundException all
                // derive from IOException. Their catches must stay above this one, which C#
                // enforces, so that each keeps its own error code.
                shareChunk.errorCord = ErrorManager.IOError;   // 入出力エラーが発生した。
                return null;
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException)
            {
                shareChunk.errorCord = ErrorManager.IOError;     // 格納領域がないか、分離ストレージ ファイル システムに格納操作中に発生したエラー。
                return null;
            }
            catch (InvalidCastException)
            {	// フレーム情報構造体Iの読み込み失敗
                shareChunk.errorCord = ErrorManager.IOError;		// リードエラー。
                return null;
            }
            finally
            {
                // Runs on success and after every handled failure, so the file handle is released
                // either way.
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
            }


            return vaFtData;
        }
    }
}
