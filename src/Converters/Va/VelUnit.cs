/*
 * Velocity units with code 0 for mm/s and code 1 for in/s, the cases that
 * GetCorrectedValuePerBitVel and GetCorrectedZeroDbReferenceVel switch on. ValueOf returns null
 * for any other code.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class VelUnit
    {
        public static readonly VelUnit MilliMetrePerSecond = new VelUnit(0, "mm/s");
        public static readonly VelUnit InchPerSecond = new VelUnit(1, "in/s");

        public static VelUnit[] Array
        {
            get { return new VelUnit[] { MilliMetrePerSecond, InchPerSecond }; }
        }

        public int Value { get; private set; }
        public string Text { get; private set; }

        protected VelUnit(int value, string text)
        {
            Value = value;
            Text = text;
        }

        public static VelUnit ValueOf(int value)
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
