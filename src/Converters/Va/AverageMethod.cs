/*
 * Three averaging-method instances with codes 0, 1 and 2 and readonly public fields. Array returns
 * a new copy on each call and ValueOf searches it.
 */
namespace SA_A1_FileConverter.Converters.Va
{
    public class AverageMethod
    {
        public static readonly AverageMethod Linear = new AverageMethod(0, "Linear");
        public static readonly AverageMethod Exp = new AverageMethod(1, "Exp");
        public static readonly AverageMethod Max = new AverageMethod(2, "Max");

        public static AverageMethod[] Array
        {
            get { return new AverageMethod[] { Linear, Exp, Max }; }
        }

        public readonly int Value;
        public readonly string Text;

        protected AverageMethod(int value, string text)
        {
            Value = value;
            Text = text;
        }

        /// <summary>
        /// Linear search over Array; a code outside 0 to 2 returns null.
        /// </summary>
        public static AverageMethod ValueOf(int value)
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
