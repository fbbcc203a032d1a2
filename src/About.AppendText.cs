/*
 * Appends text to the end of the builder; a null text appends nothing.
 */
using System.Text;

namespace WebGarnetra
{
    public partial class About
    {
        public static void AppendText(StringBuilder builder, string text, int a, int b)
        {
            builder.Append(text);
        }
    }
}
