/*
 * Three target types with codes 0 to 2, matching AnalysisType except that there is no code 3.
 * ValueOf(3) returns null here, while AnalysisType.ValueOf(3) returns AccelerationEnvelope. Array
 * is rebuilt on each call.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class TargetAnalysisType
    {
        public static readonly TargetAnalysisType Acceleration = new TargetAnalysisType(0, "Acceleration");
        public static readonly TargetAnalysisType Velocity = new TargetAnalysisType(1, "Velocity");
        public static readonly TargetAnalysisType Displacement = new TargetAnalysisType(2, "Displacement");

        public static TargetAnalysisType[] Array
        {
            get { return new TargetAnalysisType[] { Acceleration, Velocity, Displacement }; }
        }

        public int Value { get; private set; }

        public string Text { get; private set; }

        protected TargetAnalysisType(int value, string text)
        {
            Value = value;
            Text = text;
        }

        /// <summary>
        /// Linear search; any code outside 0 to 2 returns null.
        /// </summary>
        public static TargetAnalysisType ValueOf(int value)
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
