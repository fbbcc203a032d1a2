/*
 * Compares two codes with ordinal, case-sensitive equality; two nulls are equal.
 */
namespace WebGarnetra
{
    public partial class IndentifyCodeClass
    {
        internal static bool AreCodesEqual(string x, string y, int key1, int key2)
        {
            return x == y;
        }
    }
}
