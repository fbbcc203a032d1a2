/*
 * Static forwarders that close a stream and read a date's year; the date is only read and the keys
 * go unused.
 */
namespace WebMail.Web
{
    public sealed partial class FileCategory
    {
        internal static void CloseStream(System.IO.Stream stream, int key1, int key2)
        {
            stream.Close();
        }

        internal static int GetYear(ref System.DateTime date, int key1, int key2)
        {
            return date.Year;
        }
    }
}
