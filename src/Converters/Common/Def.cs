namespace SA_A1_FileConverter.Converters.Common
{
    /// <summary>
    /// 変換処理で共通に使用する定義
    /// </summary>
    public static class Def
    {
        /// <summary>
        /// ShareChunk.errorCord に設定するエラーコード (ErrorManager のビット値)
        /// </summary>
        public enum Decord : uint
        {
            ERROR_NO_FILE = 1,
            ERROR_FILE_FULL = 4,
            ERROR_ACCESS_DENIED = 64,
            ERROR_OTHER = 128,
        }

        /// <summary>
        /// 上書き確認の結果 (MessageBox_ConvertCheckFileExists_Result)
        /// </summary>
        public enum ConvertCheckFileExistsResult
        {
            RESULT_NO_TO_ALL = 3,
        }
    }

    /// <summary>
    /// リアルタイム測定ファイルの定義
    /// </summary>
    public static class Convert_210
    {
        /// <summary>
        /// OctaveSettingChunk.DataType の値
        /// </summary>
        public enum DataTypeShortOrLong : short
        {
            DATA_TYPE_TSHORT = 0,
            DATA_TYPE_TLONG = 1,
        }
    }
}
