/*
 * Opens the chosen file for reading and returns a read-only stream that the caller owns and
 * disposes.
 */
namespace WebMail.Views
{
    public partial class FileRecord
    {
        internal static System.IO.FileStream OpenReadStream(System.IO.FileInfo file, int key1, int key2)
        {
            return file.OpenRead();
        }
    }
}
