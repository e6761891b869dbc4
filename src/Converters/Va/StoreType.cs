/*
 * Defines the five record types as fixed instances with codes 0 to 4 and display texts, and maps a
 * stored integer code back to its shared instance through ValueOf.
 */
using System;

namespace SA_A1_FileConverter.Converters.Va
{
    #region 記録タイプ

    /// <summary>
    /// 記録タイプ
    /// </summary>
    public class StoreType
    {
        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text { get; private set; }

        public static readonly StoreType AUTO = new StoreType(0, "Auto");
        public static readonly StoreType MANUAL = new StoreType(1, "Manual");
        public static readonly StoreType INST = new StoreType(2, "Inst.");
        public static readonly StoreType AVE = new StoreType(3, "Ave.");
        public static readonly StoreType LEGACY = new StoreType(4, "LEGACY");

        protected StoreType(int value, string text)
        {
            this.Value = value;
            this.Text = text;
        }

        public static StoreType[] Array
        {
            get
            {
                return new StoreType[] {
						AUTO,
						MANUAL,
						INST,
						AVE,
						LEGACY,
					};
            }
        }

        /// <summary>
        /// Searches Array by Value. Codes outside 0 to 4 return null, so callers must handle a null
        /// result.
        /// </summary>
        public static StoreType ValueOf(int value)
        {
            for (int i = 0; i < Array.Length; i++)
            {
                if (Array[i].Value == value)
                {
                    return Array[i];
                }
            }
            return null;
        }
    }

    #endregion
}
