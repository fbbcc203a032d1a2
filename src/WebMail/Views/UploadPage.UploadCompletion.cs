/*
 * Finishes a chunked, multi-file upload, handles the reply of a file-existence check, and sets the
 * page up on navigation. Each upload reply updates progress. When a file's bytes are all sent, the
 * file is listed and the next pending file starts under a new base name; otherwise another chunk
 * is requested. The fields bytesSent, chunkSize, currentIndex and fileStream carry state between
 * replies.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using WebGarnetra;
using WebMail.Web;
using WebGarnetra.ServiceReference1;
using System.ServiceModel;
using WebGarnetra.ServiceReference_WebMail;
using System.ComponentModel;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        private void OnUploadCompleted2(object sender, WebGarnetra.ServiceReference1.UploadCompletedEventArgs e)
        {
            // A failed call or a false result ends the whole upload: the handler is removed and
            // the stream closed, so no further chunks or files go out.
            if (e.Error != null || !e.Result)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443818), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                uploadClient.UploadCompleted -= new EventHandler<WebGarnetra.ServiceReference1.UploadCompletedEventArgs>(OnUploadCompleted2);
                fileStream.Close();
                return;
            }

            LoadProgress.Value = bytesSent;
            // Completion needs exact equality, e.g. a 5000-byte file finishes only when bytesSent
            // reaches 5000.
            if (bytesSent == fileStream.Length)
            {
                uploadClient.UploadCompleted -= new EventHandler<WebGarnetra.ServiceReference1.UploadCompletedEventArgs>(OnUploadCompleted2);

                fileStream.Close();
                fileStream.Close();
                fileStream.Dispose();
                StatusText2.Text = WebContext.DecodeStringE(1033692161);

                TextBlock tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = currentFile.PropFileName.Name;
                tb.Tag = currentFileName;
                FileList.Items.Add(tb);

                // Counters reset so the next file starts from its first byte.
                currentIndex++;
                chunkSize = 0;
                bytesSent = 0;
                // Once currentIndex passes the last pending file, nothing more starts.
                if (pendingFiles.Count <= currentIndex)
                {
                    return;
                }
                // The new base name joins the formatted current time with a random number from 0
                // to 999999.
                baseUrl = DateTime.Now.ToString(WebContext.DecodeStringD(533876381)) + random.Next(0, 1000000);
                UploadServerFileAt(currentIndex);
                return;
            }

            // Bytes remain, so another chunk is sent and this handler stays attached.
            StartServerChunkedUpload(WebContext.DecodeStringC(799788050));
        }

        private void OnIsFileExistCompleted(object sender, WebGarnetra.ServiceReference_WebMail.IsFileexcistCompletedEventArgs e)
        {
            // Only a successful call returning true runs the script; anything else shows a
            // message.
            if (e.Error == null && e.Result == true)
            {
                FileFolder.EvaluateScript(AccountPage.GetHtmlWindow(757, 728), this.selectedFileName, 240, 224);
            }
            else
            {
                MessageBox.Show(WebContext.DecodeStringD(533876449), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
            }
            try
            {
                // Any exception from removing the handler is swallowed by the empty catch.
                mailClient.IsFileexcistCompleted -= new EventHandler<WebGarnetra.ServiceReference_WebMail.IsFileexcistCompletedEventArgs>(OnIsFileExistCompleted);

            }
            catch
            {
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Three refresh handlers are attached to domainContext changes before the main combo
            // is filled.
            UploadFileInfo.AttachPropertyChanged(domainContext, new PropertyChangedEventHandler(RefreshYhPanels), 998, 973);
            UploadFileInfo.AttachPropertyChanged(domainContext, new PropertyChangedEventHandler(RefreshGyflFilterLists), 788, 831);
            this.domainContext.PropertyChanged += new PropertyChangedEventHandler(RefreshGyflDetails);
            PopulateMainCombo();
        }

    }
}
