/*
 * Holds a chunk's ID, size, file-type bytes, revision number and reserved bytes as raw fields.
 * Only the file-type bytes get a text form, decoded through GetValues.getChar.
 */
#region using

using System.Xml.Serialization;

using SA_A1_FileConverter.Converters.Util;

#endregion

namespace SA_A1_FileConverter.Converters
{
    public class TypeChunk
    {
        #region [ Public ] =================================================================
        public byte[] ChunkID;          //!< Address 0-3:
        public uint ChunkSize;          //!< Address 4-7:
        public byte[] FileType;	        //!< Address 8-11
        public ushort FileRevision;	    //!< Address 12-13:
        public byte[] Reserved;   		//!< Address 14-19:
        #endregion
        #region [ method ] =================================================================
        public string FileTypeToString()
        {
            return GetValues.getChar(this.FileType);	// Address : 8-11
        }
        #endregion
    }
}
