/*
 * Lets the user pick one or more files to upload in chunks, keeps them in pendingFiles, and
 * reports whether any were picked.
 */
namespace WebMail.Views
{
    using System.IO;
    using System.Windows.Controls;
    using WebGarnetra;

    public partial class UploadPage : Page
    {
        //选择要分块上传的文件（可多选），记入 pendingFiles
        private bool ChoosePendingFiles()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = WebContext.DecodeStringB(946443815);
            dialog.Multiselect = true;
            // The list is cleared before the dialog opens, so a cancelled dialog leaves it empty
            // and the method returns false.
            pendingFiles.Clear();
            if (dialog.ShowDialog() == true)
            {
                foreach (FileInfo file in dialog.Files)
                {
                    pendingFiles.Add(new FilesClass { PropFileName = file });
                }
            }
            return pendingFiles.Count > 0;
        }
    }
}
