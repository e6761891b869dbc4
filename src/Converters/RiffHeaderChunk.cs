/*
 * Holds a header's chunk ID, size and type as raw fields. Only the type bytes get a text form,
 * decoded with GetValues.getChar; the ID and size stay raw.
 */
#region using

using System.Xml.Serialization;

using SA_A1_FileConverter.Converters.Util;

#endregion

namespace SA_A1_FileConverter.Converters
{
    public class RiffHeaderChunk
    {
        #region [ Public ] =================================================================
        public byte[] ChunkID;          //!< Address 0-3:
        public uint ChunkSize;          //!< Address 4-7:
        public byte[] riffType;         //!< Address 8-11:
        #endregion

        #region [ method ] =================================================================
        public string riffTypeToString()
        {
            return GetValues.getChar(this.riffType);	// Address : 8-11
        }

        #endregion
    }
}
