/*
 * Joins three strings in order; a null part counts as empty.
 */
namespace WebGarnetra
{
    public partial class CryptoHelper
    {
        internal static string ConcatThree(string x, string y, string z, int key1, int key2)
        {
            return x + y + z;
        }
    }
}
