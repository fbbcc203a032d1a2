#pragma warning disable CS0414
#pragma warning disable CS1591

namespace WebMail.Views
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Windows;
    using System.Windows.Controls;
    using WebGarnetra;
    using WebGarnetra.ServiceReference1;
    using WebGarnetra.ServiceReference2;
    using WebGarnetra.ServiceReference_WebMail;

    public partial class UploadPage : Page
    {
        /// <summary>
        /// Handles a single-file upload: it names the file, splits it into chunks held in memory,
        /// and sends the first chunk with the whole UploadFileInfo as the call's user state. It
        /// does not use the pendingFiles queue or the shared fileStream and bytesSent fields that
        /// UploadFileAt and StartChunkedUpload use.
        /// </summary>
        private void SelectAndUploadFile(object sender, RoutedEventArgs e)
        {
            UploadFileInfo uploadInfo = default(UploadFileInfo);
            Stream stream = default(Stream);
            int chunkLength = default(int);
            long remaining = default(long);
            byte[] chunk = default(byte[]);
            HttpTransportBindingElement transport = default(HttpTransportBindingElement);
            BinaryMessageEncodingBindingElement encoding = default(BinaryMessageEncodingBindingElement);
            bool? dialogResult = default(bool?);
            var dialog = new OpenFileDialog();
            // Multiselect is turned off, so GetSelectedFile works with exactly one chosen file.
            Web.UserMessage.SetFileFilter(dialog, WebContext.DecodeStringB(946443815), 445, 428);
            Web.NewsItem.SetMultiselect(dialog, false, 215, 160);
            try
            {
                DateTime now = WebGarnetra.Web.Content.ZxbgDomainContext.GetCurrentTime(742, 662);
                // baseUrl becomes a formatted time followed by a random number from 0 up to
                // 1000000, so uploads in the same time unit still tend to get different names. It
                // is set again after the dialog closes, so the name reflects when the file was
                // chosen.
                baseUrl = UploadCompletedEventArgs.ConcatObjects(FileListPage2.FormatDate(ref now, WebContext.DecodeStringB(946443814), 506, 385), UploadFileInfo.NextInRange(random, 0, 1000000, 272, 339), 696, 764);
                dialogResult = dialog.ShowDialog();
                // A cancelled or closed dialog gives false or null, and the method then does
                // nothing further.
                if (dialogResult.GetValueOrDefault())
                {
                    // The button is disabled before reading so that a second click cannot start
                    // another upload while this one is built. The size-limit branch and the catch
                    // block turn it back on.
                    FileDeleteRequest.SetControlEnabled(UploadButton, false, 760, 757);
                    Converters.SetContent(UploadButton, WebContext.DecodeStringA(1598644860), 247, 175);
                    FileInfo file = WebMailServiceSoapClient.GetSelectedFile(dialog, 136, 211);
                    uploadInfo = new UploadFileInfo();
                    now = WebGarnetra.Web.Content.ZxbgDomainContext.GetCurrentTime(819, 835);
                    baseUrl = UploadCompletedEventArgs.ConcatObjects(FileListPage2.FormatDate(ref now, WebContext.DecodeStringD(533876381), 111, 20), UploadFileInfo.NextInRange(random, 0, 1000000, 263, 324), 406, 466);
                    // The service-side name is the generated prefix plus the original extension,
                    // for example prefix + ".pdf". This keeps the file type but drops the user's
                    // own file name.
                    baseUrl = WebContext.ConcatStrings(baseUrl, Path.GetExtension(SendResponse.TrimText(IsFileexcistRequest.GetFileSystemName(file, 19, 122), 296, 274)), 873, 803);
                    uploadInfo.Name = baseUrl;
                    // deptCode keeps the trimmed original file name alongside the generated one.
                    deptCode = SendResponse.TrimText(IsFileexcistRequest.GetFileSystemName(file, 320, 297), 824, 770);
                    stream = FileRecord.OpenReadStream(file, 849, 819);
                    // Size is in whole kilobytes by integer division. For example, 3,000,000 bytes
                    // gives 2929, so files just under a kilobyte count as 0.
                    uploadInfo.Size = (int)(WebService1SoapClient.GetStreamLength(stream, 705, 653) / 1024L);
                    // The limit compares kilobytes, so files up to about 1,000,000 KB are read.
                    // Anything larger goes to the message branch without reading any data.
                    if (uploadInfo.Size <= 1000000)
                    {
                        uploadInfo.Data = new List<byte[]>();
                        // The loop ends only when the position reaches the stream length, so it
                        // relies on each ReadChunk call moving the position forward by the bytes
                        // read.
                        while (Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(stream, 695, 756) > -1
                            && Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(stream, 764, 703) < WebService1SoapClient.GetStreamLength(stream, 860, 784))
                        {
                            remaining = WebService1SoapClient.GetStreamLength(stream, 1, 77) - Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(stream, 549, 614);
                            // Chunks are capped at 2097152 bytes (2 MiB), and the last chunk takes
                            // whatever is left. A 5 MiB file, 5242880 bytes, becomes chunks of
                            // 2097152, 2097152 and 1048576.
                            if (remaining >= 2097152)
                            {
                                chunkLength = 2097152;
                            }
                            else
                            {
                                chunkLength = (int)remaining;
                            }
                            chunk = new byte[chunkLength];
                            UploadRequestBody.ReadChunk(stream, chunk, 0, chunkLength, 715, 756);
                            uploadInfo.Data.Add(chunk);
                        }
                        // The whole file is in uploadInfo.Data by now, so the stream is no longer
                        // needed before the service call.
                        Web.FileCategory.CloseStream(stream, 21, 12);
                        transport = new HttpTransportBindingElement();
                        // The message and buffer limits are raised to their largest values so that
                        // a 2 MiB chunk fits within the transport's limits.
                        Web.UserMessage.SetMaxMessageSize(transport, 2147483647L, 201, 204);
                        transport.MaxBufferSize = int.MaxValue;
                        encoding = new BinaryMessageEncodingBindingElement();
                        // WCF requires the transport element to be last in a CustomBinding, so the
                        // encoder must come before it.
                        CustomBinding binding = new CustomBinding(new BindingElement[]
                        {
                            encoding,
                            transport
                        });
                        binding.Name = WebContext.DecodeStringA(1598644850);
                        // The endpoint is resolved relative to Application.Current.Host.Source, so
                        // the service is called on the same host the application was loaded from.
                        Service1Client client = new Service1Client(binding, new EndpointAddress(new Uri(Application.Current.Host.Source, WebContext.DecodeStringB(946443817))));
                        // OnUploadFileRetryCompleted receives uploadInfo back as the user state,
                        // which gives it the remaining chunks.
                        client.ActionUploadCompleted += OnUploadFileRetryCompleted;
                        // Only Data[0] is sent here. An empty file leaves Data with no elements,
                        // so this index throws, and the catch block restores the button.
                        client.ActionUploadAsync(uploadInfo.Name, uploadInfo.Data[0], false, uploadInfo);
                    }
                    else
                    {
                        // In the oversized case the stream is closed and the button is restored
                        // here, because the chunking branch never runs.
                        Web.UserMessage.ShowMessageBox(WebContext.DecodeStringE(1033692164), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK, 239, 222);
                        stream.Close();
                        FileDeleteRequest.SetControlEnabled(UploadButton, true, 462, 451);
                        Converters.SetContent(UploadButton, WebContext.DecodeStringC(799788058), 221, 133);
                    }
                }
            }
            catch
            {
                // Any exception from choosing, reading or starting the upload ends here. The
                // button is re-enabled so the user can try again.
                MessageBox.Show(WebContext.DecodeStringA(1598644851), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                UploadButton.IsEnabled = true;
                UploadButton.Content = WebContext.DecodeStringE(1033692166);
            }
        }

        /// <summary>
        /// Returns the page to its starting upload state: names, status text, queue, counter and
        /// progress bar.
        /// </summary>
        private void ResetButtonClick(object sender, RoutedEventArgs e)
        {
            currentFileName = WebContext.DecodeStringB(946443804);
            deptCode = WebContext.DecodeStringD(533876392);
            IsFileexcistResponseBody.SetTextBlockText(StatusText, WebContext.DecodeStringA(1598644806), 884, 853);
            pendingFiles.Clear();
            // fileCounter starts again at 1, not 0.
            fileCounter = 1;
            UploadProgressBar.Value = 0.0;
        }

        /// <summary>
        /// Runs when a delete finishes. It restores the Delete button and shows the server's result
        /// text whatever it says.
        /// </summary>
        public void Webmail_FileDeleteCompleted(object sender, FileDeleteCompletedEventArgs e)
        {
            Converters.SetContent(DeleteButton, WebContext.DecodeStringD(533876451), 839, 799);
            FileDeleteRequest.SetControlEnabled(DeleteButton, true, 1019, 1014);
            Web.UserMessage.ShowMessageBox(e.Result, WebContext.DecodeStringD(533876391), MessageBoxButton.OK, 774, 823);
            // item is never added to the list. It only carries currentFileName into the match
            // below.
            TextBlock item = new TextBlock();
            SendRequest.SetFontSize(item, 12.0, 104, 11);
            item.Text = currentFileName;
            // List entries keep the service-side name in Tag and the local name in Text, as
            // OnUploadCompleted sets them, so the match is made on Tag. If no entry matches,
            // FirstOrDefault gives null.
            FileListBox.Items.Remove(FileListBox.Items.OfType<TextBlock>().FirstOrDefault(listed => (string)listed.Tag == item.Text));
        }

        /// <summary>
        /// Delete handler for FileListBox. An entry is removed only when there is no error and the
        /// trimmed result equals a fixed code.
        /// </summary>
        public void Webmail_FileDeleteCompleted_wjlb(object sender, FileDeleteCompletedEventArgs e)
        {
            TextBlock item = default(TextBlock);
            if (e.Error == null && IndentifyCodeClass.AreCodesEqual(SendResponse.TrimText(e.Result, 638, 580), WebContext.DecodeStringA(1598644846), 888, 844))
            {
                Web.UserMessage.ShowMessageBox(WebContext.DecodeStringB(946443816), WebContext.DecodeStringB(946443792), MessageBoxButton.OK, 60, 13);
                item = new TextBlock();
                SendRequest.SetFontSize(item, 12.0, 508, 415);
                IsFileexcistResponseBody.SetTextBlockText(item, currentFolder, 427, 394);
                FileDeleteResponseBody.SetElementTag(item, userName, 615, 593);
                // The entry at index fileCount is removed by position. This relies on fileCount
                // still pointing at the entry that was selected when the delete was requested.
                SendResponseBody.GetItemCollection(FileListBox, 526, 618).RemoveAt(fileCount);
                InfoText.Text = WebContext.DecodeStringC(799788071);
            }
            else
            {
                MessageBox.Show(WebContext.DecodeStringC(799788062), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                InfoText.Text = WebContext.DecodeStringA(1598644806);
            }
            // The handler detaches itself after either outcome, so it runs once for each time it
            // is attached to mailClient.
            mailClient.FileDeleteCompleted -= Webmail_FileDeleteCompleted_wjlb;
        }

        /// <summary>
        /// Same flow as Webmail_FileDeleteCompleted_wjlb, but it works on FileList and ResultText.
        /// Any exception, including one from removing by index, is swallowed by the outer catch.
        /// </summary>
        public void Webmail_FileDeleteCompleted_wjlb1(object sender, FileDeleteCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null && IndentifyCodeClass.AreCodesEqual(SendResponse.TrimText(e.Result, 997, 991), WebContext.DecodeStringC(799788063), 345, 365))
                {
                    Web.UserMessage.ShowMessageBox(WebContext.DecodeStringA(1598644848), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK, 456, 505);
                    TextBlock item = new TextBlock();
                    SendRequest.SetFontSize(item, 12.0, 710, 677);
                    IsFileexcistResponseBody.SetTextBlockText(item, currentFolder, 710, 743);
                    FileDeleteResponseBody.SetElementTag(item, userName, 901, 947);
                    // The item is removed by position at fileCount, the same way as in the
                    // FileListBox variant.
                    SendResponseBody.GetItemCollection(FileList, 792, 892).RemoveAt(fileCount);
                    IsFileexcistResponseBody.SetTextBlockText(ResultText, WebContext.DecodeStringD(533876392), 937, 904);
                }
                else
                {
                    Web.UserMessage.ShowMessageBox(WebContext.DecodeStringD(533876450), WebContext.DecodeStringD(533876391), MessageBoxButton.OK, 87, 102);
                    ResultText.Text = WebContext.DecodeStringC(799788071);
                }
                // The detach is wrapped on its own, so an exception here cannot escape the
                // handler.
                try
                {
                    mailClient.FileDeleteCompleted -= Webmail_FileDeleteCompleted_wjlb1;
                }
                catch { }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts a batch upload. It sets a fresh baseUrl and begins at index 0 only when
        /// ChoosePendingFiles returns true.
        /// </summary>
        private void GenerateFileNameClick(object sender, RoutedEventArgs e)
        {
            DateTime now = WebGarnetra.Web.Content.ZxbgDomainContext.GetCurrentTime(365, 285);
            baseUrl = string.Concat(FileListPage2.FormatDate(ref now, WebContext.DecodeStringA(1598644849), 629, 526), UploadFileInfo.NextInRange(random, 0, 1000000, 129, 194));
            if (ChoosePendingFiles()) UploadFileAt(0);
        }

        /// <summary>
        /// Starts the chunked upload of pendingFiles[index]. An index of 0 also resets currentIndex
        /// for a new batch.
        /// </summary>
        private void UploadFileAt(int index)
        {
            try
            {
                // The handler is attached on every call. OnUploadCompleted detaches it once each
                // time a file finishes or fails.
                uploadClient.UploadCompleted += OnUploadCompleted;
                if (index == 0)
                {
                    currentIndex = 0;
                }
                if (pendingFiles.Count > 0)
                {
                    // An index past the end returns quietly, which ends the batch without a
                    // message.
                    if (pendingFiles.Count <= index)
                    {
                        return;
                    }
                    currentFile = pendingFiles[index];
                    fileStream = FileRecord.OpenReadStream(currentFile.PropFileName, 621, 527);
                    // The progress bar's range is set to the file length in bytes, so bytesSent
                    // can be assigned to it directly.
                    Web.ZxbgDomainContext.ZxbgEntityContainer.SetRangeLimit(UploadProgressBar, WebService1SoapClient.GetStreamLength(fileStream, 323, 271), 314, 290);
                    // StartChunkedUpload replaces its fileName argument with baseUrl plus the
                    // file's extension, so the string passed here is not sent.
                    StartChunkedUpload(WebContext.DecodeStringA(1598644856));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as UploadFileAt, but it reports progress on LoadProgress and routes
        /// completions to OnUploadCompleted2 through StartServerChunkedUpload.
        /// </summary>
        private void UploadServerFileAt(int index)
        {
            try
            {
                uploadClient.UploadCompleted += OnUploadCompleted2;
                if (index == 0)
                {
                    currentIndex = 0;
                }
                if (pendingFiles.Count > 0)
                {
                    if (pendingFiles.Count <= index)
                    {
                        return;
                    }
                    currentFile = pendingFiles[index];
                    fileStream = FileRecord.OpenReadStream(currentFile.PropFileName, 268, 366);
                    Web.ZxbgDomainContext.ZxbgEntityContainer.SetRangeLimit(LoadProgress, WebService1SoapClient.GetStreamLength(fileStream, 775, 843), 196, 220);
                    StartServerChunkedUpload(WebContext.DecodeStringE(1033692167));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends one chunk of fileStream, starting at the current position. OnUploadCompleted calls
        /// it again for each later chunk, so chunks go out one at a time and each waits for the
        /// previous reply.
        /// </summary>
        private void StartChunkedUpload(string fileName)
        {
            try
            {
                // Chunks are 10240 bytes while more than that remains. Exactly 10240 remaining
                // counts as the last chunk and goes to the else branch.
                if (WebService1SoapClient.GetStreamLength(fileStream, 260, 328) - bytesSent > 10240)
                {
                    chunkSize = 10240;
                    buffer = new byte[chunkSize];
                    UploadRequestBody.ReadChunk(fileStream, buffer, 0, chunkSize, 361, 342);
                    // bytesSent records the position after the read. The offset sent is that
                    // position minus chunkSize, which is where the chunk starts.
                    bytesSent = Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(fileStream, 185, 250);
                    fileName = WebContext.ConcatStrings(baseUrl, Path.GetExtension(SendResponse.TrimText(IsFileexcistRequest.GetFileSystemName(currentFile.PropFileName, 654, 743), 214, 236)), 1023, 949);
                    // For a 25000-byte file, the first two calls send 10240 bytes at offsets 0 and
                    // 10240. The third sends the last 4520 bytes at 20480.
                    uploadClient.UploadAsync(fileName, Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(fileStream, 288, 355) - chunkSize, buffer);
                }
                else
                {
                    // The last chunk takes the rest of the stream. If nothing is left, an empty
                    // buffer is sent at the current position.
                    chunkSize = (int)(WebService1SoapClient.GetStreamLength(fileStream, 80, 28) - Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(fileStream, 237, 174));
                    buffer = new byte[chunkSize];
                    UploadRequestBody.ReadChunk(fileStream, buffer, 0, chunkSize, 886, 841);
                    // Setting bytesSent to the full length lets OnUploadCompleted detect the end
                    // by comparing it with the stream length.
                    bytesSent = WebService1SoapClient.GetStreamLength(fileStream, 377, 309);
                    fileName = baseUrl + Path.GetExtension(currentFile.PropFileName.Name.Trim());
                    uploadClient.UploadAsync(fileName, fileStream.Position - chunkSize, buffer);
                }
                // currentFileName keeps the service-side name, and it becomes the list entry's Tag
                // when the file finishes.
                currentFileName = fileName;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Works the same way as StartChunkedUpload and shares the fileStream, bytesSent, chunkSize
        /// and buffer fields, so the two must not run at the same time.
        /// </summary>
        private void StartServerChunkedUpload(string fileName)
        {
            try
            {
                if (WebService1SoapClient.GetStreamLength(fileStream, 430, 482) - bytesSent > 10240)
                {
                    chunkSize = 10240;
                    buffer = new byte[chunkSize];
                    UploadRequestBody.ReadChunk(fileStream, buffer, 0, chunkSize, 521, 566);
                    bytesSent = Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(fileStream, 335, 268);
                    fileName = WebContext.ConcatStrings(baseUrl, Path.GetExtension(SendResponse.TrimText(IsFileexcistRequest.GetFileSystemName(currentFile.PropFileName, 469, 444), 161, 155)), 889, 819);
                    uploadClient.UploadAsync(fileName, Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(fileStream, 153, 218) - chunkSize, buffer);
                }
                else
                {
                    chunkSize = (int)(WebService1SoapClient.GetStreamLength(fileStream, 804, 872) - Web.ZxbgDomainContext.ZxbgEntityContainer.GetStreamPosition(fileStream, 570, 633));
                    buffer = new byte[chunkSize];
                    UploadRequestBody.ReadChunk(fileStream, buffer, 0, chunkSize, 926, 929);
                    bytesSent = WebService1SoapClient.GetStreamLength(fileStream, 884, 824);
                    fileName = baseUrl + Path.GetExtension(currentFile.PropFileName.Name.Trim());
                    uploadClient.UploadAsync(fileName, fileStream.Position - chunkSize, buffer);
                }
                currentFileName = fileName;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Drives the chunk loop. After each successful chunk it either sends the next one, or
        /// finishes the file and moves to the next pending file.
        /// </summary>
        private void OnUploadCompleted(object sender, UploadCompletedEventArgs e)
        {
            TextBlock item = default(TextBlock);
            // A transport error or a false result stops this file. The stream is closed, and the
            // queue does not move on to later files.
            if (e.Error != null || !e.Result)
            {
                Web.UserMessage.ShowMessageBox(WebContext.DecodeStringC(799788061), WebContext.DecodeStringC(799788078), MessageBoxButton.OK, 193, 240);
                uploadClient.UploadCompleted -= OnUploadCompleted;
                fileStream.Close();
                return;
            }
            // The bar's range is the file length, so this shows the bytes sent so far.
            UploadProgressBar.Value = bytesSent;
            // Equality holds only after the last chunk, because the final branch of
            // StartChunkedUpload sets bytesSent to the stream length.
            if (bytesSent == WebService1SoapClient.GetStreamLength(fileStream, 330, 262))
            {
                uploadClient.UploadCompleted -= OnUploadCompleted;
                Web.FileCategory.CloseStream(fileStream, 1008, 1002);
                Web.FileCategory.CloseStream(fileStream, 271, 278);
                IsFileexcistResponse.DisposeStream(fileStream, 881, 843);
                IsFileexcistResponseBody.SetTextBlockText(StatusText, WebContext.DecodeStringA(1598644854), 277, 308);
                item = new TextBlock();
                SendRequest.SetFontSize(item, 12.0, 897, 994);
                IsFileexcistResponseBody.SetTextBlockText(item, currentFile.PropFileName.Name, 365, 332);
                // Text shows the local file name and Tag holds the generated service-side name.
                // Webmail_FileDeleteCompleted later matches on the Tag.
                FileDeleteResponseBody.SetElementTag(item, currentFileName, 340, 354);
                SendResponseBody.GetItemCollection(FileListBox, 49, 85).Add(item);
                currentIndex++;
                // Both counters are reset so that the next file starts at offset 0 with a fresh
                // chunk size.
                chunkSize = 0;
                bytesSent = 0.0;
                // Each further file gets a new baseUrl from the current time and a random number
                // below 1000000, so files in one batch get different names.
                if (pendingFiles.Count > currentIndex)
                {
                    baseUrl = DateTime.Now.ToString(WebContext.DecodeStringD(533876381)) + random.Next(0, 1000000);
                    UploadFileAt(currentIndex);
                }
                return;
            }
            // More bytes remain, so the next chunk is sent from the current stream position.
            StartChunkedUpload(WebContext.DecodeStringE(1033692167));
        }
    }
}
