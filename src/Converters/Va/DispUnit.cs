/*
 * Displacement units with codes 0 for µm, 1 for mil and 2 for mm. These are the cases that
 * GetCorrectedValuePerBitDisp and GetCorrectedZeroDbReferenceDisp switch on.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class DispUnit
    {
        public static readonly DispUnit MicroMetre = new DispUnit(0, "µm");
        public static readonly DispUnit Mil = new DispUnit(1, "mil");
        public static readonly DispUnit MilliMetre = new DispUnit(2, "mm");

        public static DispUnit[] Array
        {
            get { return new DispUnit[] { MicroMetre, Mil, MilliMetre }; }
        }

        public int Value { get; private set; }
        public string Text { get; private set; }

        protected DispUnit(int value, string text)
        {
            Value = value;
            Text = text;
        }

        /// <summary>
        /// Any other code returns null, which makes ChxDispUnitToString throw when it reads .Text.
        /// </summary>
        public static DispUnit ValueOf(int value)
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
