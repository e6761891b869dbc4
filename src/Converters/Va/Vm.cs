/*
 * Reads the vibration-monitor sections of a recording file into plain data classes. Each Get
 * method reads its fields from the BinaryReader's current position with fixed sizes and a fixed
 * order, so the calls must follow the file's chunk layout. GetVmData opens the file itself and
 * skips the shared header, whose length the ShareChunk gives. On failure it writes a flag into
 * shareChunk.errorCord and returns null.
 */
using SA_A1_FileConverter.Converters.Util;
using System;
using System.IO;
namespace SA_A1_FileConverter.Converters.Va
{
	public class VmSettings
	{
		public byte[] ChunkId;
		public uint ChunkSize;
		public short PreTime;
		public byte[] Reserved;
	}
	public class VmLogicalChSettings
	{
		public short ChxTimeConstant;
		public short ChxTargetAnalysisType;
		public short ChxThresholdType;
		public double ChxThresholdValue1;
		public int ChxThresholdColor1;
		public double ChxThresholdValue2;
		public int ChxThresholdColor2;
		public byte[] Reserved;
	}
	public class VmDataShare
	{
		public byte[] ChunkId;
		public uint ChunkSize;
	}
	public class VmDataPerSample
	{
		public short InvalidSample;
		public int RotationData;
	}
	public class VmDataPerSamplePerCh
	{
		public double TshortAccPeak;
		public double TshortAccRms;
		public double TshortVelRms;
		public double TshortDispRms;
		public double TshortAccCf;
		public short AccOverload;
		public short VelOverload;
		public short DispOverload;
	}
	/// <summary>
	/// Holds one VmDataPerSample entry and one VmDataPerSamplePerCh row per sample, and each row
	/// holds one entry per enabled channel.
	/// </summary>
	public class VmData
	{
		public VmDataShare VmDataShare;
		public VmDataPerSample[] VmDataPerSample;
		public VmDataPerSamplePerCh[][] VmDataPerSamplePerCh;
	}
	internal class Vm
	{
		public const int DATA_TICK_TIME = 100;
		/// <summary>
		/// Returns true when any of the first four bytes differs from the expected chunk ID, so
		/// true means the check failed. An array shorter than four bytes throws.
		/// </summary>
		public bool ErrorCheckFftSettingsChunkChunkId(byte[] chkByte)
		{
			return chkByte[0] != 86 || chkByte[1] != 83 || chkByte[2] != 69 || chkByte[3] != 84;
		}
		/// <summary>
		/// Consumes 62 bytes: a 4-byte ID, a 4-byte size, three 16-bit fields, three doubles and 24
		/// reserved bytes.
		/// </summary>
		public TachoSettings GetTachcoSettings(ref BinaryReader binaryReader)
		{
			return new TachoSettings
			{
				ChunkId = binaryReader.ReadBytes(4),
				ChunkSize = binaryReader.ReadUInt32(),
				PulsePerRotation = binaryReader.ReadUInt16(),
				Threshold = binaryReader.ReadInt16(),
				Range = binaryReader.ReadInt16(),
				LpfCoefficientA1 = binaryReader.ReadDouble(),
				LpfCoefficientA2 = binaryReader.ReadDouble(),
				LpfCoefficientB1 = binaryReader.ReadDouble(),
				Reserved = binaryReader.ReadBytes(24)
			};
		}
		/// <summary>
		/// Consumes 34 bytes: the ID, the size, a 16-bit pre-time and 24 reserved bytes.
		/// </summary>
		public VmSettings GetVmSettings(ref BinaryReader binaryReader)
		{
			return new VmSettings
			{
				ChunkId = binaryReader.ReadBytes(4),
				ChunkSize = binaryReader.ReadUInt32(),
				PreTime = binaryReader.ReadInt16(),
				Reserved = binaryReader.ReadBytes(24)
			};
		}
		/// <summary>
		/// Reads one 54-byte record per enabled channel; zero channels gives an empty array.
		/// </summary>
		public VmLogicalChSettings[] GetVmLogicalChSettings(ref BinaryReader binaryReader, int totalEnabledChannels)
		{
			VmLogicalChSettings[] settings = new VmLogicalChSettings[totalEnabledChannels];
			for (int i = 0; i < totalEnabledChannels; i++)
			{
				settings[i] = new VmLogicalChSettings();
				settings[i].ChxTimeConstant = binaryReader.ReadInt16();
				settings[i].ChxTargetAnalysisType = binaryReader.ReadInt16();
				settings[i].ChxThresholdType = binaryReader.ReadInt16();
				settings[i].ChxThresholdValue1 = binaryReader.ReadDouble();
				settings[i].ChxThresholdColor1 = binaryReader.ReadInt32();
				settings[i].ChxThresholdValue2 = binaryReader.ReadDouble();
				settings[i].ChxThresholdColor2 = binaryReader.ReadInt32();
				settings[i].Reserved = binaryReader.ReadBytes(24);
			}
			return settings;
		}
		/// <summary>
		/// Reads the padding header and then discards ChunkSize bytes in reads of at most 4096, so
		/// a ChunkSize of 10000 takes reads of 4096, 4096 and 1808. The skipped bytes are not kept,
		/// and an early end of stream stops the loop instead of throwing.
		/// </summary>
		public Padding GetPadding(ref BinaryReader binaryReader)
		{
			Padding padding = new Padding();
			padding.ChunkId = binaryReader.ReadBytes(4);
			padding.ChunkSize = binaryReader.ReadUInt32();
			uint remaining = padding.ChunkSize;
			byte[] buffer = new byte[(int)Math.Min(remaining, 4096u)];
			while (remaining > 0u)
			{
				int read = binaryReader.Read(buffer, 0, (int)Math.Min(remaining, (uint)buffer.Length));
				if (read <= 0)
				{
					break;
				}
				remaining -= (uint)read;
			}
			return padding;
		}
		public VmData GetVmData(ref ShareChunk shareChunk)
		{
			VmData vmData;
			if (!File.Exists(shareChunk.filePath))
			{
				shareChunk.errorCord = ErrorManager.FileNotFound;
				vmData = null;
			}
			else
			{
				FileStream fileStream = null;
				BinaryReader binaryReader = null;
				try
				{
					fileStream = new FileStream(shareChunk.filePath, FileMode.Open, FileAccess.Read);
					binaryReader = new BinaryReader(fileStream);
					vmData = new VmData();
					binaryReader.ReadBytes((int)shareChunk.shareChunkByteSize);
					vmData.VmDataShare = new VmDataShare();
					vmData.VmDataShare.ChunkId = binaryReader.ReadBytes(4);
					vmData.VmDataShare.ChunkSize = binaryReader.ReadUInt32();
					// Takes one sample per 100 units of ActualRecordTime, the same value as
					// DATA_TICK_TIME, with integer division, so a time of 5050 gives 50 samples.
					// An invalid record time, or a DataType of 3, reads exactly one sample.
					int sampleCount = 0;
					if (!InvalidValue.IsInvalid(shareChunk.commonShareChunk.ActualRecordTime))
					{
						sampleCount = (int)(shareChunk.commonShareChunk.ActualRecordTime / 100L);
					}
					else
					{
						sampleCount = 1;
					}
					if (shareChunk.commonShareChunk.DataType == 3)
					{
						sampleCount = 1;
					}
					vmData.VmDataPerSample = new VmDataPerSample[sampleCount];
					vmData.VmDataPerSamplePerCh = new VmDataPerSamplePerCh[sampleCount][];
					// Each sample is a 6-byte header plus 46 bytes per enabled channel (five
					// doubles and three 16-bit overload fields), so two channels take 98 bytes per
					// sample.
					for (int i = 0; i < sampleCount; i++)
					{
						vmData.VmDataPerSample[i] = new VmDataPerSample();
						vmData.VmDataPerSample[i].InvalidSample = binaryReader.ReadInt16();
						vmData.VmDataPerSample[i].RotationData = binaryReader.ReadInt32();
						vmData.VmDataPerSamplePerCh[i] = new VmDataPerSamplePerCh[shareChunk.commonShareChunk.TotalEnabledChannels];
						for (int j = 0; j < shareChunk.commonShareChunk.TotalEnabledChannels; j++)
						{
							vmData.VmDataPerSamplePerCh[i][j] = new VmDataPerSamplePerCh();
							vmData.VmDataPerSamplePerCh[i][j].TshortAccPeak = binaryReader.ReadDouble();
							vmData.VmDataPerSamplePerCh[i][j].TshortAccRms = binaryReader.ReadDouble();
							vmData.VmDataPerSamplePerCh[i][j].TshortVelRms = binaryReader.ReadDouble();
							vmData.VmDataPerSamplePerCh[i][j].TshortDispRms = binaryReader.ReadDouble();
							vmData.VmDataPerSamplePerCh[i][j].TshortAccCf = binaryReader.ReadDouble();
							vmData.VmDataPerSamplePerCh[i][j].AccOverload = binaryReader.ReadInt16();
							vmData.VmDataPerSamplePerCh[i][j].VelOverload = binaryReader.ReadInt16();
							vmData.VmDataPerSamplePerCh[i][j].DispOverload = binaryReader.ReadInt16();
						}
					}
				}
				catch (UnauthorizedAccessException)
				{
					shareChunk.errorCord = ErrorManager.FileAccessError;
					vmData = null;
				}
				catch (DriveNotFoundException)
				{
					shareChunk.errorCord = ErrorManager.FileAccessError;
					vmData = null;
				}
				catch (EndOfStreamException)
				{
					// A file shorter than the computed sample count ends in EndOfStreamException,
					// which is reported as FileFormatError.
					shareChunk.errorCord = ErrorManager.FileFormatError;
					vmData = null;
				}
				catch (FileNotFoundException)
				{
					shareChunk.errorCord = ErrorManager.FileNotFound;
					vmData = null;
				}
				catch (IOException)
				{
					// DriveNotFoundException, EndOfStreamException and FileNotFoundException
					// derive from IOException, so their catches must stay above this one or the
					// code will not compile.
					shareChunk.errorCord = ErrorManager.IOError;
					vmData = null;
				}
				catch (System.IO.IsolatedStorage.IsolatedStorageException)
				{
					shareChunk.errorCord = ErrorManager.IOError;
					vmData = null;
				}
				catch (InvalidCastException)
				{
					shareChunk.errorCord = ErrorManager.IOError;
					vmData = null;
				}
				finally
				{
					// Closing the reader also closes the stream it wraps. The stream is still
					// closed separately for the case where it opened but the reader was never
					// created.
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
			}
			return vmData;
		}
	}
}
