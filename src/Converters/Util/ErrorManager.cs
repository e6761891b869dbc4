/*
 * Defines bit-flag error codes and turns a code into a message for the user. Each constant is a
 * distinct power of two, so a caller can keep one uint and OR several failures into it. IsError
 * tells whether any bit is set, and GetErrorMessage picks a single text for the whole code.
 */
using System;
using System.Runtime.CompilerServices;
namespace SA_A1_FileConverter.Converters.Util
{
	public class ErrorManager
	{
		/// <summary>
		/// Zero means no flag is set, and it is the only value for which IsError returns false.
		/// </summary>
		public const uint NotError = 0u;
		public const uint FileNotFound = 1u;
		public const uint FolderNotFound = 2u;
		public const uint FileFormatError = 4u;
		public const uint FileWriteError = 8u;
		public const uint FileReadError = 16u;
		public const uint ShareChunKNull = 32u;
		public const uint FileAccessError = 64u;
		public const uint IOError = 128u;
		public const uint IndexOutOfRange = 256u;
		public const uint CreateDirectoryError = 512u;
		/// <summary>
		/// The constants from here to the end of the list fill the remaining bits, one per bit, up
		/// to the top bit of the uint. GetErrorMessage matches them by their literal values, not by
		/// these names.
		/// </summary>
		public const uint xxxxxxxxx0011 = 1024u;
		public const uint xxxxxxxxx0012 = 2048u;
		public const uint xxxxxxxxx0013 = 4096u;
		public const uint xxxxxxxxx0014 = 8192u;
		public const uint xxxxxxxxx0015 = 16384u;
		public const uint xxxxxxxxx0016 = 32768u;
		public const uint xxxxxxxxx0017 = 65536u;
		public const uint xxxxxxxxx0018 = 131072u;
		public const uint xxxxxxxxx0019 = 262144u;
		public const uint xxxxxxxxx0020 = 524288u;
		public const uint xxxxxxxxx0021 = 1048576u;
		public const uint xxxxxxxxx0022 = 2097152u;
		public const uint xxxxxxxxx0023 = 4194304u;
		public const uint xxxxxxxxx0024 = 8388608u;
		public const uint xxxxxxxxx0025 = 16777216u;
		public const uint xxxxxxxxx0026 = 33554432u;
		public const uint xxxxxxxxx0027 = 67108864u;
		public const uint xxxxxxxxx0028 = 134217728u;
		public const uint xxxxxxxxx0029 = 268435456u;
		public const uint xxxxxxxxx0030 = 536870912u;
		public const uint xxxxxxxxx0031 = 1073741824u;
		public const uint xxxxxxxxx0032 = 2147483648u;
		public static bool IsError(uint errorCord)
		{
			return errorCord > 0u;
		}
		/// <summary>
		/// Tests the bits from lowest to highest and overwrites text on each match, so when several
		/// bits are set the highest one decides the message. A code of 9 (FileNotFound |
		/// FileWriteError) yields the FileWriteError text, and a code of 0 returns an empty string.
		/// </summary>
		public static string GetErrorMessage(uint errorCord)
		{
			string text = "";
			if ((errorCord & FileNotFound) > 0u)
			{
				text = global::SA_A1_FileConverter.Properties.Resources.ErrorMessage_FileExists;
			}
			if ((errorCord & FolderNotFound) > 0u)
			{
				text = global::SA_A1_FileConverter.Properties.Resources.ErrorMessage_FolderExists;
			}
			if ((errorCord & FileFormatError) > 0u)
			{
				text = global::SA_A1_FileConverter.Properties.Resources.ErrorMessage_ConvertFileBroken;
			}
			if ((errorCord & FileWriteError) > 0u)
			{
				text = global::SA_A1_FileConverter.Properties.Resources.ErrorMessage_FileWriteError;
			}
			if ((errorCord & FileReadError) > 0u)
			{
				// Flags without a resource message return their own bit value written as eight hex
				// digits, so a code of 16 gives "0x00000010".
				text = "0x00000010";
			}
			if ((errorCord & ShareChunKNull) > 0u)
			{
				text = "0x00000020";
			}
			// FileAccessError and IOError reuse the FileWriteError resource, so the user sees the
			// same text for all three flags.
			if ((errorCord & FileAccessError) > 0u)
			{
				text = global::SA_A1_FileConverter.Properties.Resources.ErrorMessage_FileWriteError;
			}
			if ((errorCord & IOError) > 0u)
			{
				text = global::SA_A1_FileConverter.Properties.Resources.ErrorMessage_FileWriteError;
			}
			if ((errorCord & IndexOutOfRange) > 0u)
			{
				// This message is a fixed English literal rather than a resource string.
				text = "Index Out Of Range";
			}
			if ((errorCord & CreateDirectoryError) > 0u)
			{
				text = "0x00000200";
			}
			// From bit 1024 upward, each check tests a literal equal to one of the remaining
			// constants and returns that value in hex.
			if ((errorCord & 1024u) > 0u)
			{
				text = "0x00000400";
			}
			if ((errorCord & 2048u) > 0u)
			{
				text = "0x00000800";
			}
			if ((errorCord & 4096u) > 0u)
			{
				text = "0x00001000";
			}
			if ((errorCord & 8192u) > 0u)
			{
				text = "0x00002000";
			}
			if ((errorCord & 16384u) > 0u)
			{
				text = "0x00004000";
			}
			if ((errorCord & 32768u) > 0u)
			{
				text = "0x00008000";
			}
			if ((errorCord & 65536u) > 0u)
			{
				text = "0x00010000";
			}
			if ((errorCord & 131072u) > 0u)
			{
				text = "0x00020000";
			}
			if ((errorCord & 262144u) > 0u)
			{
				text = "0x00040000";
			}
			if ((errorCord & 524288u) > 0u)
			{
				text = "0x00080000";
			}
			if ((errorCord & 1048576u) > 0u)
			{
				text = "0x00100000";
			}
			if ((errorCord & 2097152u) > 0u)
			{
				text = "0x00200000";
			}
			if ((errorCord & 4194304u) > 0u)
			{
				text = "0x00400000";
			}
			if ((errorCord & 8388608u) > 0u)
			{
				text = "0x00800000";
			}
			if ((errorCord & 16777216u) > 0u)
			{
				text = "0x01000000";
			}
			if ((errorCord & 33554432u) > 0u)
			{
				text = "0x02000000";
			}
			if ((errorCord & 67108864u) > 0u)
			{
				text = "0x04000000";
			}
			if ((errorCord & 134217728u) > 0u)
			{
				text = "0x08000000";
			}
			if ((errorCord & 268435456u) > 0u)
			{
				text = "0x10000000";
			}
			if ((errorCord & 536870912u) > 0u)
			{
				text = "0x20000000";
			}
			if ((errorCord & 1073741824u) > 0u)
			{
				text = "0x40000000";
			}
			if ((errorCord & 2147483648u) > 0u)
			{
				text = "0x80000000";
			}
			return text;
		}
	}
}
