/*
 * Two mode instances, Vm with code 0 and Fft with code 1, exposed through readonly public fields
 * rather than properties. The protected constructor limits instances to these two and to any
 * subclass.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class AnalysisMode
    {
        public static readonly AnalysisMode Vm = new AnalysisMode(0, "vm");
        public static readonly AnalysisMode Fft = new AnalysisMode(1, "fft");

        public static AnalysisMode[] Array
        {
            get { return new AnalysisMode[] { Vm, Fft }; }
        }

        public readonly int Value;
        public readonly string Text;

        protected AnalysisMode(int value, string text)
        {
            Value = value;
            Text = text;
        }

        /// <summary>
        /// Any code other than 0 or 1 returns null.
        /// </summary>
        public static AnalysisMode ValueOf(int value)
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
