/*
 * Holds one fixed network-error message fragment, returned the same on every read.
 */
namespace WebGarnetra
{
    /// <summary>
    /// 资源字符串。
    /// </summary>
    internal class ResourceFile
    {
        internal static string Network
        {
            get { return "网络错误（无法访问 "; }
        }
    }
}
