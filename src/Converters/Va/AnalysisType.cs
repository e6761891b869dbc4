/*
 * Four analysis-type instances, each with an integer code, a long name and a short label. For
 * example, code 3 gives "Acceleration Envelope" and "ACCe".
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class AnalysisType
    {
        public static readonly AnalysisType Acceleration = new AnalysisType(0, "Acceleration", "ACC");
        public static readonly AnalysisType Velocity = new AnalysisType(1, "Velocity", "VEL");
        public static readonly AnalysisType Displacement = new AnalysisType(2, "Displacement", "DISP");
        public static readonly AnalysisType AccelerationEnvelope = new AnalysisType(3, "Acceleration Envelope", "ACCe");

        /// <summary>
        /// A new array is built on every call, so changing its elements leaves the static set
        /// unchanged. ValueOf builds it again on each pass of its loop.
        /// </summary>
        public static AnalysisType[] Array
        {
            get { return new AnalysisType[] { Acceleration, Velocity, Displacement, AccelerationEnvelope }; }
        }

        public int Value { get; private set; }
        public string Text { get; private set; }
        public string Label { get; private set; }

        protected AnalysisType(int value, string text, string label)
        {
            Value = value;
            Text = text;
            Label = label;
        }

        /// <summary>
        /// Codes outside 0 to 3, such as 4 or -1, return null.
        /// </summary>
        public static AnalysisType ValueOf(int value)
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
