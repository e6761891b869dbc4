/*
 * Three window instances, each with a code, a name and three numbers. For every entry Nenbw equals
 * S2 divided by the square of S1. Hanning gives 0.375/0.25 = 1.5, Flat Top gives
 * 0.2013747/0.0629903 ≈ 3.197, and Rectangular gives 1.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class WindowFunction
    {
        public static readonly WindowFunction Rectangular = new WindowFunction(0, "Rectangular", 1.0, 1.0, 1.0);
        public static readonly WindowFunction Hanning = new WindowFunction(1, "Hanning", 0.5, 0.375, 1.5);
        public static readonly WindowFunction Flattop = new WindowFunction(2, "Flat Top", 0.2509786, 0.2013747, 3.196928);

        public static WindowFunction[] Array
        {
            get { return new WindowFunction[] { Rectangular, Hanning, Flattop }; }
        }

        public int Value { get; private set; }
        public string Text { get; private set; }
        public double S1 { get; private set; }
        public double S2 { get; private set; }
        public double Nenbw { get; private set; }

        protected WindowFunction(int value, string text, double s1, double s2, double nenbw)
        {
            Value = value;
            Text = text;
            S1 = s1;
            S2 = s2;
            Nenbw = nenbw;
        }

        /// <summary>
        /// Codes other than 0, 1 and 2 return null.
        /// </summary>
        public static WindowFunction ValueOf(int value)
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
