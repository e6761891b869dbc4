/*
 * Defines three tacho input ranges, each with a code, a label and over-speed and under-speed
 * limits, and looks a range up by its code.
 */
using System;

namespace SA_A1_FileConverter.Converters.Va
{
    #region TachoRange

    /// <summary>
    /// タコを入力したときのレンジ
    /// </summary>
    /// <remarks>
    /// 使用可能な値は次のとおりです。
    /// TR_H 3000000 rpm
    /// TR_M 600000 rpm
    /// TR_L LOW 10000 rpm
    /// </remarks>
    public class TachoRange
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
        /// 過回転検出
        /// </summary>
        public int OverLimit { get; private set; }

        /// <summary>
        /// 低速度検出
        /// </summary>
        public int UnderLimit { get; private set; }

        /// <summary>
        /// TR_H and TR_L store InvalidValue.INT32 (Int32.MinValue) in both limits, which
        /// InvalidValue.IsInvalid(Int32) reports as invalid. TR_M is the only range with real
        /// limits, 630000 above and 190 below.
        /// </summary>
        public static readonly TachoRange TR_H
            = new TachoRange(0, "3000000 rpm", InvalidValue.INT32, InvalidValue.INT32);
        public static readonly TachoRange TR_M
            = new TachoRange(1, "600000 rpm", 630000, 190);
        public static readonly TachoRange TR_L
            = new TachoRange(2, "10000 rpm", InvalidValue.INT32, InvalidValue.INT32);

        protected TachoRange(int value, string text, int overLimit, int underLimit)
        {
            this.Value = value;
            this.Text = text;
            this.OverLimit = overLimit;
            this.UnderLimit = underLimit;
        }

        public static TachoRange[] Array
        {
            get
            {
                return new TachoRange[] {
						TR_H,
						TR_M,
						TR_L,
					};
            }
        }

        /// <summary>
        /// Codes 0, 1 and 2 map to TR_H, TR_M and TR_L, and any other code yields null.
        /// </summary>
        public static TachoRange ValueOf(int value)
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
