/*
 * These handlers fill an upload form from a chosen record and send a chosen local file to a WCF
 * service. OnSourceSelectionChanged takes the first matching record from
 * domainContext.PublicAllocations, fills FileList, UserList and DepartmentList from its
 * pipe-separated fields, then copies the space-separated parts of the SourceCombo text into five
 * combos or text boxes. OnUploadClick reads one file into chunks of up to 2 MB, builds a
 * binary-over-HTTP binding and starts ActionUploadAsync, leaving completion to
 * OnUploadFileCompleted. The baseUrl and deptCode fields are written here for use elsewhere in the
 * class, and UploadButton2 stays disabled while an upload is in progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using WebMail.Web;
using System.Linq;
using WebGarnetra;
using WebGarnetra.ServiceReference1;
using WebGarnetra.ServiceReference2;
using System.ServiceModel.Channels;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        /// <summary>
        /// Runs when the source selection changes and refills every list and field from the chosen
        /// record and the combo text.
        /// </summary>
        private void OnSourceSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Any failure in this block, such as no matching record making First throw,
                // silently stops the list filling, but the field filling below still runs.
                try
                {
                    //载入上传文件的名及文件地址
                    IEnumerable<UploadedFile2> items = domainContext.PublicAllocations.Where(IsChosenInSourceCombo);
                    // Names and URLs are parallel pipe-separated lists paired by index, so
                    // "a.doc|b.pdf" with "u1|u2" gives two rows.
                    string[] name = items.First().OriginalFileName.Split('|');
                    string[] file = items.First().fileurl.Split('|');

                    FileList.Items.Clear();
                    // The loop is bounded by the URL count, so if there are fewer names than URLs,
                    // name[i] throws and the remaining rows and both grids are skipped.
                    for (int i = 0; i < file.Length; i++)
                    {
                        
                        TextBlock tx = new TextBlock();
                        tx.FontSize = 12;
                        tx.Text = name[i];
                        // Tag keeps the file address with its displayed name, so a selected row
                        // carries both.
                        tx.Tag = file[i];
                        FileList.Items.Add(tx);
                    }
                    //载入用户列表
                    string[] yh_qx = items.First().UploaderName.Split('|').Where(IsWebMailSuccess).ToArray();
                    // Clearing before refilling keeps repeated selections from piling up rows.
                    UserList.Clear();
                    foreach (var item in yh_qx)
                    {
                        string a = item;
                        // Each entry must read "username display", split on spaces. Only the
                        // second token becomes DisplayName, so "zhang Zhang San" gives "Zhang",
                        // and an entry with no space throws and ends the block.
                        WebGarnetra.UserProfile model = new WebGarnetra.UserProfile
                        {
                            IsSelected=true,
                            DisplayName = a.Split(' ')[1],
                            UserName = a.Split(' ')[0]
                        };
                        UserList.Add(model);
                    }
                    ApplicantGrid.ItemsSource = UserList;
                    // The same UploaderName list is filtered a second time, and each whole entry
                    // that passes becomes a department name.
                    string[] bm_mj = items.First().UploaderName.Split('|').Where(IsWebMailFailure).ToArray();
                    DepartmentList.Clear();
                    foreach (var item in bm_mj)
                    {
                        string a = item;
                        DepartmentInfo model = new DepartmentInfo
                        {
                            IsSelected=true,
                            DepartmentName=a
                        };
                        DepartmentList.Add(model);
                    }
                    DepartmentGrid2.ItemsSource = DepartmentList;
                }
                catch
                {
                }
                // This sits outside the inner try, so a missing selection or a non-TextBlock item
                // falls to the outer catch and no field is set.
                string selected = ((TextBlock)SourceCombo.SelectedItem).Text.Trim();
                // Only the text before the first '|' is used.
                string first = selected.Split('|')[0].Trim();
                // Tokens 0 to 4 of bt feed the five fields below in order.
                string[] bt = first.Replace(WebContext.DecodeStringE(1033692171), WebContext.DecodeStringE(1033692173)).Split(' ');
                // Each field has its own try, so a short bt only skips the fields whose index is
                // missing.
                try
                {
                    // A visible combo selects the first item whose text matches exactly, and no
                    // match leaves its selection unchanged. Otherwise the token goes into the
                    // matching text box.
                    if (ResultCombo.Visibility == Visibility.Visible)
                    {
                        for (int i = 0; i < ResultCombo.Items.Count; i++)
                        {
                            if (((TextBlock)ResultCombo.Items[i]).Text == bt[0])
                            {
                                ResultCombo.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        NameBox.Text = bt[0];
                    }
                }
                catch{}

                try
                {
                    if (DistrictCombo.Visibility == Visibility.Visible)
                    {
                        for (int i = 0; i < DistrictCombo.Items.Count; i++)
                        {
                            if (((TextBlock)DistrictCombo.Items[i]).Text == bt[1])
                            {
                                DistrictCombo.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        NumberBox.Text = bt[1];
                    }
                }
                catch{}
                try
                {
                    if (CityCombo.Visibility == Visibility.Visible)
                    {
                        for (int i = 0; i < CityCombo.Items.Count; i++)
                        {
                            if (((TextBlock)CityCombo.Items[i]).Text == bt[2])
                            {
                                CityCombo.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        AddressBox.Text = bt[2];
                    }
                }
                catch{}

                try
                {
                    if (CounterCombo.Visibility == Visibility.Visible)
                    {
                        for (int i = 0; i < CounterCombo.Items.Count; i++)
                        {
                            if (((TextBlock)CounterCombo.Items[i]).Text == bt[3])
                            {
                                CounterCombo.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        PhoneBox.Text = bt[3];
                    }

                }
                catch{}
                try
                {
                    if (TypeCombo.Visibility == Visibility.Visible)
                    {
                        for (int i = 0; i < TypeCombo.Items.Count; i++)
                        {
                            if (((TextBlock)TypeCombo.Items[i]).Text == bt[4])
                            {
                                TypeCombo.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        EmailBox.Text = bt[4];
                    }

                }
                catch{}
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the user pick one file, rejects oversize files, splits the file into chunks and
        /// starts the service upload.
        /// </summary>
        private void OnUploadClick(object sender, RoutedEventArgs e)
        {

            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = WebContext.DecodeStringE(1033692276);
            fileDlg.Multiselect = false;//且只能打开一个
            try
            {
                // This runs before the dialog opens, so baseUrl changes even if the user cancels.
                baseUrl = DateTime.Now.ToString(WebContext.DecodeStringE(1033692277)) + random.Next(0, 1000000);
                if (fileDlg.ShowDialog()==true)
                    {
                        UploadButton2.IsEnabled = false;
                        UploadButton2.Content = WebContext.DecodeStringB(946443863);
                        FileInfo fileInfo = fileDlg.File;
                        UploadFileInfo uploadFileInfo = new UploadFileInfo();

                        // The upload name is a timestamp plus a random number from 0 to 999999,
                        // with the original extension added, such as ".pdf".
                        baseUrl = DateTime.Now.ToString(WebContext.DecodeStringC(799788136)) + random.Next(0, 1000000);
                        baseUrl = baseUrl + Path.GetExtension(fileInfo.Name.Trim());
                        uploadFileInfo.Name = baseUrl;
                        // deptCode keeps the original file name, while uploadFileInfo.Name keeps
                        // the generated one.
                        deptCode = fileInfo.Name.Trim();
                        Stream stream = fileInfo.OpenRead();


                        // The size is in whole kilobytes by integer division, so 1,500 bytes
                        // counts as 1, and files above 1,000,000 KB are refused.
                        uploadFileInfo.Size = (int)(stream.Length/1024);
                        if (uploadFileInfo.Size > 1000000)
                        {
                            MessageBox.Show(WebContext.DecodeStringD(533876467), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                            stream.Close();
                            UploadButton2.IsEnabled = true;
                            UploadButton2.Content = WebContext.DecodeStringA(1598644749);
                            return;
                        }
                        uploadFileInfo.Data = new List<byte[]>();
                        // A 5,242,880-byte file gives chunks of 2,097,152, 2,097,152 and 1,048,576
                        // bytes. An empty file gives no chunks, so Data[0] below throws and the
                        // catch re-enables the button.
                        while (stream.Position > -1 && stream.Position < stream.Length)
                        {
                            long num = stream.Length - stream.Position;
                            int num2 = (num < 0x200000) ? (int)num : 0x200000;
                            byte[] item = new byte[num2];
                            stream.Read(item, 0, num2);
                            uploadFileInfo.Data.Add(item);
                        }
                        stream.Close();



                        //Message Encoding
                        var messageEncoding = new BinaryMessageEncodingBindingElement();
                        //Transport

                        var transport = new HttpTransportBindingElement();
                        // Raising both limits keeps large chunk messages within the transport's
                        // size quotas.
                        transport.MaxReceivedMessageSize = Int32.MaxValue;
                        transport.MaxBufferSize = Int32.MaxValue;
                        //Bind it together
                        var binding = new CustomBinding(messageEncoding, transport);
                        binding.Name = WebContext.DecodeStringB(946443862);
                        Uri URL = new Uri(Application.Current.Host.Source, WebContext.DecodeStringD(533876380));
                        string host = URL.Host;
                        System.String serverPath = WebContext.DecodeStringA(1598644738) + host + WebContext.DecodeStringC(799788137);
                        Uri serverUri = new Uri(serverPath, UriKind.RelativeOrAbsolute);

                        // The endpoint is resolved relative to the address the application was
                        // loaded from.
                        Service1Client client = new Service1Client(binding, new System.ServiceModel.EndpointAddress(new Uri(Application.Current.Host.Source, WebContext.DecodeStringE(1033692278))));

                        // The handler is attached before the call so completion is always
                        // observed.
                        client.ActionUploadCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(OnUploadFileCompleted);
                        // Only the first chunk is sent here. The whole uploadFileInfo goes as the
                        // user state, where the completion handler can reach it.
                        client.ActionUploadAsync(uploadFileInfo.Name, uploadFileInfo.Data[0], false, uploadFileInfo);
                    }
            }
            catch
            {
                // Dialog, read and client failures all end here and restore the button.
                MessageBox.Show(WebContext.DecodeStringB(946443865), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                UploadButton2.IsEnabled = true;
                UploadButton2.Content = WebContext.DecodeStringD(533876466);
                
            }
        }

        /// <summary>
        /// Sets a fresh baseUrl, then uploads the first pending file only if ChoosePendingFiles
        /// returns true.
        /// </summary>
        private void OnGenerateNameClick(object sender, RoutedEventArgs e)
        {
            baseUrl = DateTime.Now.ToString(WebContext.DecodeStringD(533876381)) + random.Next(0, 1000000);
            if (ChoosePendingFiles()) UploadServerFileAt(0);
        }
    }
}
