/*
 * Defines five time constants, each with a code, a label and a duration in milliseconds, and finds
 * one by its code.
 */
using System;

namespace SA_A1_FileConverter.Converters.Va
{
    #region VaTimeConstant

    /// <summary>
    /// 時定数
    /// </summary>
    /// <remarks>
    /// 使用可能な値は次のとおりです。
    /// TC_1S  時定数1000ミリ秒
    /// TC_630MS  時定数630ミリ秒
    /// TC_125MS  時定数125ミリ秒
    /// TC_35MS  時定数35ミリ秒
    /// TC_10MS  時定数10ミリ秒
    /// </remarks>
    public class VaTimeConstant
    {
        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 時定数
        /// </summary>
        public int Ms { get; private set; }

        /// <summary>
        /// Codes run opposite to declaration order: TC_1S is 4 and TC_10MS is 0. Array lists them
        /// from TC_1S down, so a position in Array is not the code.
        /// </summary>
        public static readonly VaTimeConstant TC_1S
            = new VaTimeConstant(4, "1 s", 1000);
        public static readonly VaTimeConstant TC_630MS
            = new VaTimeConstant(3, "630 ms", 630);
        public static readonly VaTimeConstant TC_125MS
            = new VaTimeConstant(2, "125 ms", 125);
        public static readonly VaTimeConstant TC_35MS
            = new VaTimeConstant(1, "35 ms", 35);
        public static readonly VaTimeConstant TC_10MS
            = new VaTimeConstant(0, "10 ms", 10);

        protected VaTimeConstant(int value, string text, int ms)
        {
            this.Value = value;
            this.Text = text;
            this.Ms = ms;
        }

        public static VaTimeConstant[] Array
        {
            get
            {
                return new VaTimeConstant[] {
						TC_1S,
						TC_630MS,
						TC_125MS,
						TC_35MS,
						TC_10MS,
					};
            }
        }

        /// <summary>
        /// Matches on Value, not position. ValueOf(1) returns TC_35MS with Ms 35, while Array[1] is
        /// TC_630MS. Unknown codes return null.
        /// </summary>
        public static VaTimeConstant ValueOf(int value)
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
