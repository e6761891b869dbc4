/*
 * A fixed set of acceleration-unit instances, each pairing an integer code with display text.
 * Codes 0, 1 and 2 are the cases that the acceleration methods of VaPhysicalChSettings switch on.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class AccUnit
    {
        public static readonly AccUnit MetrePerSecondSquared = new AccUnit(0, "m/s^2");
        public static readonly AccUnit G = new AccUnit(1, "G");
        public static readonly AccUnit InchPerSecondSquared = new AccUnit(2, "in/s^2");

        public static AccUnit[] Array
        {
            get { return new AccUnit[] { MetrePerSecondSquared, G, InchPerSecondSquared }; }
        }

        public int Value { get; private set; }
        public string Text { get; private set; }

        protected AccUnit(int value, string text)
        {
            Value = value;
            Text = text;
        }

        /// <summary>
        /// Searches a newly built Array. An unknown code returns null, and VaLogicalChSettings then
        /// reads .Text from that null without a check.
        /// </summary>
        public static AccUnit ValueOf(int value)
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
