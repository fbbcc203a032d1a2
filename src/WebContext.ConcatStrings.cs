/*
 * Joins two strings in order; a null part is treated as empty.
 */
namespace WebGarnetra
{
    public sealed partial class WebContext
    {
        internal static string ConcatStrings(string first, string second, int key1, int key2)
        {
            return first + second;
        }
    }
}
