/*
 * Threshold types with codes 0 to 3 plus 10 for Off, each with a long name and a short label.
 * Codes 4 to 9 are not used, so lookups for them fail.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class ThresholdType
    {
        public static readonly ThresholdType Acceleration = new ThresholdType(0, "Acceleration", "ACC");
        public static readonly ThresholdType Velocity = new ThresholdType(1, "Velocity", "VEL");
        public static readonly ThresholdType Displacement = new ThresholdType(2, "Displacement", "DISP");
        public static readonly ThresholdType CrestFactor = new ThresholdType(3, "CrestFactor", "C_F");
        public static readonly ThresholdType Off = new ThresholdType(10, "OFF", "OFF");

        public static ThresholdType[] Array
        {
            get { return new ThresholdType[] { Acceleration, Velocity, Displacement, CrestFactor, Off }; }
        }

        public int Value { get; private set; }

        public string Text { get; private set; }

        public string Label { get; private set; }

        protected ThresholdType(int value, string text, string label)
        {
            Value = value;
            Text = text;
            Label = label;
        }

        /// <summary>
        /// Searches in Array order, so Off is found last. Codes 4 to 9, negative codes and codes
        /// above 10 return null.
        /// </summary>
        public static ThresholdType ValueOf(int value)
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
