using SA_A1_FileConverter.Properties;

using System.Windows.Forms;

namespace SA_A1_FileConverter.Converters.Util
{
    /// <summary>定数クラス</summary>
    internal static class Constant
    {
        /// <summary>通常計測のファイル名正規表現</summary>
        public const string REGULAR_PATTERN = @"(^RT_(Long|Short)_[a-zA-Z][0-9]-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$|^FT_(PWS|COH|CRS|TRF)_([0-9]ch|[0-9]-[0-9])_[a-zA-Z][0-9]-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$)";

        /// <summary>
        /// 通常計測の(VaOneの保存されたバイナリ)ファイル名正規表現
        /// </summary>
        public const string VA_REGULAR_PATTERN = @"(^VM_(INST|AVE|AUTO)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}.bin$|^VM_(INST|AVE|AUTO)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$|^VA_FT_(INST|AVE)_([0-9]ch)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}.bin$)";


        /// <summary>通常計測のファイル名正規表現</summary>
        public const string RT_PATTERN = "(^RT_(Long|Short)_[a-zA-Z][0-9]-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$)";
        /// <summary>
        /// FT計測のバイナリファイル名正規表現
        /// </summary>
        public const string FT_PATTERN = "(^FT_(PWS|COH|CRS|TRF)_([0-9]ch|[0-9]-[0-9])_[a-zA-Z][0-9]-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$|^FT_(PWS|COH|CRS|TRF)_([0-9]ch|[0-9]-[0-9])_[a-zA-Z][0-9]-[0-9]{2}_[0-9]{8}_[0-9]{6}.bin$)";

        /// <summary>
        /// VMバイナリファイル名正規表現
        /// </summary>
        public const string VM_PATTERN = @"(^VM_(INST|AVE|AUTO)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}_[0-9]{4}.bin$|^VM_(INST|AVE|AUTO)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}.bin$)";

        /// <summary>
        /// VaOne付属出力情報つきFTのバイナリファイル名正規表現
        /// </summary>
        public const string VA_FT_PATTERN = "(^VA_FT_(INST|AVE)_([0-9]ch)_(B4|B2)-[0-9]{2}_[0-9]{8}_[0-9]{6}.bin$)";


        /// <summary>通常計測のリカルク後のファイル名正規表現</summary>
        public const string REGULAR_PATTERN_RECALC = "(^RT_[0-9]{8}_[0-9]{6}.bin$)";

        /// <summary>一度に変換可能なファイル最大数</summary>
        public const uint CONVERT_FILE_LIMIT = 3000;


        /// <summary>データの種類(Short)</summary>
        public const short DATA_TYPE_TSHORT = 0;

        /// <summary>データの種類(Long)</summary>
        public const short DATA_TYPE_TLONG = 1;

        /// <summary>データの種類(Recalc)</summary>
        public const short DATA_TYPE_RECLAC = -9999;

        /// <summary>出力パスの最大文字数</summary>
        public const uint APP_OUTPUT_PATH_MAX_LENGTH = 190;
    }
}
