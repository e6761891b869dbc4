/*
 * Three RMS/EQ instances whose Coefficient values are 1, √2 ≈ 1.414 and 2√2 ≈ 2.828. AccArray and
 * VelArray leave out Eq_PtP, and DispArray lists all three. Every getter returns a new array.
 */
using System;

namespace SA_A1_FileConverter.Converters.Va
{
    public class RmsEq
    {
        public static readonly RmsEq Rms = new RmsEq(0, "RMS", 1.0);
        public static readonly RmsEq Eq_0tP = new RmsEq(1, "EQ PEAK", Math.Sqrt(2.0));
        public static readonly RmsEq Eq_PtP = new RmsEq(2, "EQ P-P", 2.0 * Math.Sqrt(2.0));

        public static RmsEq[] Array
        {
            get { return new RmsEq[] { Rms, Eq_0tP, Eq_PtP }; }
        }

        public static RmsEq[] AccArray
        {
            get { return new RmsEq[] { Rms, Eq_0tP }; }
        }

        public static RmsEq[] VelArray
        {
            get { return new RmsEq[] { Rms, Eq_0tP }; }
        }

        public static RmsEq[] DispArray
        {
            get { return new RmsEq[] { Rms, Eq_0tP, Eq_PtP }; }
        }

        public int Value { get; private set; }
        public string Text { get; private set; }
        public double Coefficient { get; private set; }

        protected RmsEq(int value, string text, double coefficient)
        {
            Value = value;
            Text = text;
            Coefficient = coefficient;
        }

        /// <summary>
        /// Searches the full Array, not the per-quantity lists, so code 2 resolves even for an
        /// acceleration setting. Unknown codes return null, which makes the RMS/EQ text methods of
        /// VaLogicalChSettings throw.
        /// </summary>
        public static RmsEq ValueOf(int value)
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
}
