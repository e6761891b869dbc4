/*
 * Four input ranges whose codes are 8, 6, 4 and 2, not array positions. Each Db equals
 * 20·log10(Vrms), so 0.1 V gives -20 and 10 V gives 20. The Vrms value multiplies every per-bit
 * factor in VaPhysicalChSettings, so the 10 V range gives factors ten times those of the 1 V
 * range.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class InputRange
    {
        public static readonly InputRange Range10V = new InputRange(8, "10 V (20 dB)", 20, 10.0);
        public static readonly InputRange Range1V = new InputRange(6, "1 V (0 dB)", 0, 1.0);
        public static readonly InputRange Range0_1V = new InputRange(4, "0.1 V (-20 dB)", -20, 0.1);
        public static readonly InputRange Range0_0_1V = new InputRange(2, "0.01 V (-40 dB)", -40, 0.01);

        public static InputRange[] Array
        {
            get { return new InputRange[] { Range10V, Range1V, Range0_1V, Range0_0_1V }; }
        }

        public int Value { get; private set; }
        public string Text { get; private set; }
        public int Db { get; private set; }
        public double Vrms { get; private set; }

        protected InputRange(int value, string text, int db, double vrms)
        {
            Value = value;
            Text = text;
            Db = db;
            Vrms = vrms;
        }

        /// <summary>
        /// Code 0, odd codes and any code above 8 return null.
        /// </summary>
        public static InputRange ValueOf(int value)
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
