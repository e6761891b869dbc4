/*
 * Gathers everything held about one file: its path parts and output folder, error details, the
 * header, type, common and per-channel chunks, and optional settings groups from the Va, Rt and Ft
 * namespaces. The constructor sets the strings to empty text, sets errorCord to
 * ErrorManager.NotError and creates the three fixed sub-chunks. The channel array and every Va, Rt
 * and Ft member stay null until other code assigns them, so readers must check before use.
 */
#region using

using System.Xml.Serialization;
using SA_A1_FileConverter.Properties;

using SA_A1_FileConverter.Converters.Util;

#endregion

namespace SA_A1_FileConverter.Converters
{
    public class ShareChunk
    {
        #region [ Constructor ] ============================================================
        public ShareChunk()
        {
            projectName = string.Empty;
            filePath = string.Empty;
            fileName = string.Empty;
            fileExtension = string.Empty;
            convertSaveFolder = string.Empty;
            errorCord = ErrorManager.NotError;
            riffHeaderChunk = new RiffHeaderChunk();
            typeChunk = new TypeChunk();
            commonShareChunk = new CommonShareChunk();
        }
        #endregion

        #region [ Public ] =================================================================
        public string projectName;
        public string filePath;
        public string fileName;
        public string fileExtension;
        public string convertSaveFolder;
        public uint errorCord;
        /// <summary>
        /// The constructor does not set errorWinCord and errorLine, so they start at 0, and
        /// errorMessage starts as null.
        /// </summary>
        public int errorWinCord;
        public int errorLine;
        public string errorMessage;

        public uint shareChunkByteSize; //!< 0-3
        public RiffHeaderChunk riffHeaderChunk; //!< 4-15
        public TypeChunk typeChunk; //!< 16-35
        public CommonShareChunk commonShareChunk;
        public CommonChannelChunk[] commonChannelChunk;

        public Va.VaCommomSettings vaCommomSettings;
        public Va.VaPhysicalChSettings[] vaPhysicalChSettings;
        public Va.VaLogicalChSettings[] vaLogicalChSettings;
        public Va.TachoSettings tachoSettings;
        public Va.Padding padding;

        public Rt.OctaveSettingChunk octaveSettingChunk;
        public Rt.OctaveChannelSettingChunk[] octaveChannelSettingChunk;
        public Rt.PaddingChunk paddingChunk;

        public Ft.FftSettingsChunk fftSettingsChunk;
        public Ft.FftPaddingChunk fftPaddingChunk;

        public Va.VmSettings vmSettings;
        public Va.VmLogicalChSettings[] vmLogicalChSettings;

        public Va.VaFftSettings vaFttSettings;
        #endregion
    }
}
