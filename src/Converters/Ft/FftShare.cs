/*
 * Reads the FFT part of a binary file in two stages. The settings chunk and then the padding chunk
 * are read from a reader the caller supplies and positions, and each read moves that reader
 * forward. getFFTData then opens the file again by path and skips shareChunk.shareChunkByteSize
 * bytes. It reads one data frame, whose length comes from AnalysisPoint and whose layout comes
 * from FftDataType in the settings stored on shareChunk. getFFTData reports failures by setting
 * shareChunk.errorCord and returning null, while the two reader-based methods let read exceptions
 * other than InvalidCastException pass to the caller.
 */
using System;
using System.IO;
using SA_A1_FileConverter.Converters.Util;

namespace SA_A1_FileConverter.Converters.Ft {
    public class FftShare {

        public FftShare()
        {
        }

        public const string ValNothing = "---";
        private SA_A1_FileConverter.Properties.Settings mSettings = SA_A1_FileConverter.Properties.Settings.Default;

        /// <summary>
        /// getFFTSetting calls this right after reading the id, before anything else in the chunk
        /// is read.
        /// </summary>
        public bool ErrorCheckFftSettingsChunkChunkId(byte[] chkByte)
        {
            // Returns true when the four id bytes do not match the expected settings-chunk id, so
            // true means "error". Fewer than four bytes, as at the end of the file, are an error.
            if (chkByte.Length >= 4 && chkByte[0] == 70 && chkByte[1] == 83 && chkByte[2] == 69 && chkByte[3] == 84)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The reader must sit at the start of the settings chunk. The reads take 96 bytes in
        /// total: a 4-byte id, 4-byte size, 4-byte AnalysisPoint, 22 two-byte fields, one double,
        /// two ints and 24 reserved bytes. The order of the reads is the file layout, so moving any
        /// one of them misaligns every field after it.
        /// </summary>
        public FftSettingsChunk getFFTSetting(ref BinaryReader br)
        {
            FftSettingsChunk result = new FftSettingsChunk();
            try
            {
                result.ChunkID = br.ReadBytes(4);

                // The 4 id bytes have already been consumed and are not rewound, so a caller that
                // gets null has a reader 4 bytes further on.
                if (ErrorCheckFftSettingsChunkChunkId(result.ChunkID))
                {
                    return null;
                }

                result.ChunkSize = br.ReadUInt32();
                result.AnalysisPoint = br.ReadInt32();
                result.AverageMethod = br.ReadInt16();
                result.AverageCount = br.ReadInt16();
                result.CurrentAverageCount = br.ReadInt16();
                result.Overlap = br.ReadUInt16();
                result.TriggerPosition = br.ReadInt16();
                result.SeriesType = br.ReadInt16();
                result.FftDataType = br.ReadInt16();
                result.FileFormatAnalysisType = br.ReadInt16();
                result.FftValueType = br.ReadInt16();
                result.PowerAmplitude = br.ReadInt16();
                result.PeakRMS = br.ReadInt16();
                result.TransferFunctionMethod = br.ReadInt16();
                result.SourceChannel = br.ReadUInt16();
                result.SourceChannelFrequencyWeighting = br.ReadInt16();
                result.SourceChannelWindowFunction = br.ReadUInt16();
                result.SourceChannelDifferentialIntegral = br.ReadInt16();
                result.ResponseChannel = br.ReadUInt16();
                result.ResponseChannelFrequencyWeighting = br.ReadInt16();
                result.ResponseChannelWindowFunction = br.ReadUInt16();
                result.ResponseChannelDifferentialIntegral = br.ReadInt16();
                result.PoaLowerFrequency = br.ReadInt16();
                result.PoaUpperFrequency = br.ReadInt16();
                result.ExponentialWindowFunctionParameter = br.ReadDouble();
                result.ForceWindowFunctionStartPoint = br.ReadInt32();
                result.ForceWindowFunctionEndPoint = br.ReadInt32();
                result.Reserved = br.ReadBytes(24);
            }
            catch (InvalidCastException)
            { // unusual
            }

            // Reached after a full read, or after a caught InvalidCastException with the fields
            // filled so far. EndOfStreamException from a short stream is not caught here and goes
            // to the caller.
            return result;
        }

        /// <summary>
        /// The id is not checked here. The chunk length comes from the size field, so this reads 8
        /// header bytes plus ChunkSize bytes and never returns null.
        /// </summary>
        public FftPaddingChunk getFFTPadding(ref BinaryReader br)
        {
            FftPaddingChunk result = new FftPaddingChunk();

            try
            {
                result.ChunkID = br.ReadBytes(4);
                result.ChunkSize = br.ReadUInt32();

                // Example: with the stream at position 100 of 150 bytes, a ChunkSize of 60 is more
                // than the 50 bytes left, so this throws before allocating. The int.MaxValue test
                // also covers streams that cannot seek.
                if (result.ChunkSize > int.MaxValue ||
                    (br.BaseStream.CanSeek && result.ChunkSize > br.BaseStream.Length - br.BaseStream.Position))
                {
                    throw new EndOfStreamException();
                }

                // The cast cannot overflow because the guard above has already rejected sizes over
                // int.MaxValue.
                result.Padding = new byte[(int)result.ChunkSize];
                br.Read(result.Padding, 0, Convert.ToInt32(result.ChunkSize));
            }
            catch (InvalidCastException)
            { // unusual
            }

            return result;
        }

        /// <summary>
        /// Uses a FileStream and BinaryReader of its own, released in finally, so the reader given
        /// to the other two methods is untouched. On success errorCord is left as it was.
        /// </summary>
        public FftDataChunk getFFTData(ref ShareChunk shareChunk)
        {
            // A missing file sets FileNotFound and returns before anything is opened.
            if (!File.Exists(shareChunk.filePath))
            {
                shareChunk.errorCord = ErrorManager.FileNotFound;
                return null;
            }

            FileStream fs = null;
            BinaryReader br = null;
            FftDataChunk result = null;

            try
            {
                fs = new FileStream(shareChunk.filePath, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
                result = new FftDataChunk();

                // A file shorter than this skip is not caught here, because ReadBytes returns
                // fewer bytes without throwing. ReadUInt32 then throws EndOfStreamException, which
                // is reported as FileFormatError.
                br.ReadBytes((int)shareChunk.shareChunkByteSize);   // shareChunk + fftsettingchunk + paddingchunk の読み飛ばし
                result.ChunkID = br.ReadBytes(4);
                result.ChunkSize = br.ReadUInt32();
                // Integer division: AnalysisPoint 1024 gives 513 values, and 1025 also gives 513.
                int arrayLength = shareChunk.fftSettingsChunk.AnalysisPoint / 2 + 1;

                // The long cast keeps the product from overflowing int. The test covers one array
                // of doubles against the bytes left after the header.
                if ((long)arrayLength * sizeof(double) > fs.Length - fs.Position)
                {
                    throw new EndOfStreamException();
                }

                // For analysis type 1 or 3, data type 1 is read as type 2. This writes to the
                // settings object held by shareChunk, so the caller sees FftDataType as 2
                // afterwards.
                if ((shareChunk.fftSettingsChunk.FileFormatAnalysisType == (short) 0x0001) || (shareChunk.fftSettingsChunk.FileFormatAnalysisType == (short) 0x0003))  // VM analysis
                {
                    if (shareChunk.fftSettingsChunk.FftDataType == 0x0001) // Real
                    {
                        shareChunk.fftSettingsChunk.FftDataType = 2; // change Amplitude + Phase
                    }
                }

                // A FftDataType other than 0, 1 or 2 matches no case, so result comes back with
                // realImaginary, real and amplitudePhase all unset and no error code.
                switch (shareChunk.fftSettingsChunk.FftDataType)
                {
                    // Frame layout: ushort index, N real doubles, N imaginary doubles, ushort
                    // overload, int tacho and 18 reserved bytes. For N = 513 that is 2 + 8208 + 2
                    // + 4 + 18 = 8234 bytes.
                    case 0x0000: // Real/Imaginary
                        result.realImaginary = new RealImaginary();
                        result.realImaginary.FrameIndex = br.ReadUInt16();

                        result.realImaginary.FftFrameReData = new double[arrayLength];

                        for (int i = 0; i < arrayLength; i++)
                        {
                            result.realImaginary.FftFrameReData[i] = br.ReadDouble();
                        }

                        result.realImaginary.FftFrameImData = new double[arrayLength];

                        for (int i = 0; i < arrayLength; i++)
                        {
                            result.realImaginary.FftFrameImData[i] = br.ReadDouble();
                        }

                        result.realImaginary.Overload = br.ReadUInt16();
                        result.realImaginary.TachoInfo = br.ReadInt32();
                        result.realImaginary.Reserved = br.ReadBytes(18);

                        break;

                    // Frame layout: index, N doubles, four more doubles, overload, tacho and 18
                    // reserved bytes. This is N*8 + 58 bytes, or 4162 for N = 513.
                    case 0x0001: // Real
                        result.real = new Real();
                        result.real.FrameIndex = br.ReadUInt16();
                        result.real.FftFrameReData = new double[arrayLength];

                        for (int i = 0; i < arrayLength; i++)
                        {
                            result.real.FftFrameReData[i] = br.ReadDouble();
                        }

                        result.real.LineOA = br.ReadDouble();
                        result.real.LinePOA = br.ReadDouble();
                        result.real.FilterOA = br.ReadDouble();
                        result.real.FilterPOA = br.ReadDouble();
                        result.real.Overload = br.ReadUInt16();
                        result.real.TachoInfo = br.ReadInt32();
                        result.real.Reserved = br.ReadBytes(18);

                        break;

                    // Same size and order as case 0, with magnitude values first and phase values
                    // second.
                    case 0x0002: // Amplitude/Phase
                        result.amplitudePhase = new AmplitudePhase();
                        result.amplitudePhase.FrameIndex = br.ReadUInt16();
                        result.amplitudePhase.FftFrameMagData = new double[arrayLength];

                        for (int i = 0; i < arrayLength; i++)
                        {
                            result.amplitudePhase.FftFrameMagData[i] = br.ReadDouble();
                        }

                        result.amplitudePhase.FftFramePhsData = new double[arrayLength];

                        for (int i = 0; i < arrayLength; i++)
                        {
                            result.amplitudePhase.FftFramePhsData[i] = br.ReadDouble();
                        }

                        result.amplitudePhase.Overload = br.ReadUInt16();
                        result.amplitudePhase.TachoInfo = br.ReadInt32();
                        result.amplitudePhase.Reserved = br.ReadBytes(18);

                        break;
                }
            }
            catch (UnauthorizedAccessException)
            { // unaccessible
                shareChunk.errorCord = ErrorManager.FileAccessError;

                return null;
            }
            catch (DriveNotFoundException)
            { // drive not found
                shareChunk.errorCord = ErrorManager.FileAccessError;

                return null;
            }
            catch (EndOfStreamException)
            { // Read a file to the end
                shareChunk.errorCord = ErrorManager.FileFormatError;

                return null;
            }
            catch (FileNotFoundException)
            { // don't find that file
                shareChunk.errorCord = ErrorManager.FileNotFound;

                return null;
            }
            catch (IOException)
            { // another IOException
                // EndOfStreamException, FileNotFoundException and DriveNotFoundException all
                // derive from IOException. Their clauses must stay above this one, or C# rejects
                // them as already caught.
                shareChunk.errorCord = ErrorManager.IOError;

                return null;
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException)
            {
                shareChunk.errorCord = ErrorManager.IOError;

                return null;
            }
            catch (InvalidCastException)
            { // another
                shareChunk.errorCord = ErrorManager.IOError;

                return null;
            }
            finally
            {
                // Runs on success and after every catch that returns null, so the file handle is
                // released on all of these paths.
                if (br != null)
                {
                    br.Close();
                    br.Dispose();
                    br = null;
                }

                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }

            // Reached only when no exception was caught.
            return result;
        }
    }
}
