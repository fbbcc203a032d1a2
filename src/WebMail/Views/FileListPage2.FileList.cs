/*
 * Fills a paged data grid of uploaded files. A space-separated title string is split into up to
 * five header names, which are stored together as one FileDetail in data_bt. Each UploadedFile2
 * then becomes a FileRecord in data_zysh, with its first columnCount text fields taken from the
 * '|'-separated FileDescription. Finally data_zysh is wrapped in a six-row PagedCollectionView
 * shared by fileGrid and HistoryPager, the first columnCount of five grid columns are shown and
 * sized, and headers come from data_bt[0]. Exceptions are caught and shown in a message box rather
 * than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WebMail.Web;
using WebGarnetra;

namespace WebMail.Views
{
    public partial class FileListPage2 : Page
    {
        /// <summary>
        /// 读取数据类
        /// </summary>
        private void LoadFileList(int columnCount, IEnumerable<UploadedFile2> files, string columnTitles)
        {
          
            try
            {
                // The two decoded strings are swapped before trimming and splitting on a single
                // space. Split(' ') keeps empty entries, so two spaces in a row add an empty piece
                // to pm.Length. For example, "Name Type Note" yields three pieces.
                string[] pm = columnTitles.Replace(WebContext.DecodeStringD(533876432), WebContext.DecodeStringD(533876453)).Trim().Split(' ');
                // Only piece counts 1 to 5 add an entry; any other count adds nothing to data_bt.
                // Entries are appended without clearing the list, so the header step below always
                // reads data_bt[0], the earliest entry in it.
                switch (pm.Length)
                {
                    case 1:
                        // Fields beyond the piece count are left at their defaults, which later
                        // become the headers of hidden columns.
                        FileDetail fm1 = new FileDetail(); fm1.Name = pm[0]; this.data_bt.Add(fm1);
                        break;
                    case 2:
                        FileDetail fm2 = new FileDetail(); fm2.Name = pm[0]; fm2.Type = pm[1]; this.data_bt.Add(fm2);
                        break;
                    case 3:
                        FileDetail fm3 = new FileDetail(); fm3.Name = pm[0]; fm3.Type = pm[1]; fm3.Note = pm[2]; this.data_bt.Add(fm3);
                        break;
                    case 4:
                        FileDetail fm4 = new FileDetail(); fm4.Name = pm[0]; fm4.Type = pm[1]; fm4.Note = pm[2]; fm4.Tag = pm[3]; this.data_bt.Add(fm4);
                        break;
                    case 5:
                        FileDetail fm5 = new FileDetail(); fm5.Name = pm[0]; fm5.Type = pm[1]; fm5.Note = pm[2]; fm5.Tag = pm[3]; fm5.Location = pm[4]; this.data_bt.Add(fm5);
                        break;

                    default:
                        break;
                }

                // This count is independent of the header split above, so the two may disagree. It
                // sets how many '|' pieces every FileDescription must have. If a description has
                // fewer, indexing throws, the outer catch shows the message, and records already
                // added stay in data_zysh. For example, "Report|Finance" with columnCount 3 fails
                // at index 2. A count outside 1 to 5 adds no records.
                switch (columnCount)
                {
                    case 1:
                        foreach (UploadedFile2 i3 in files)
                        {
                            FileRecord zy = new FileRecord();
                            // Only the first '|' piece is used here; any further pieces in the
                            // description are ignored.
                            zy.Title = i3.FileDescription.Split('|')[0];
                            zy.Id = i3.ID;
                            zy.Owner = i3.PublisherId;
                            zy.fileurl = i3.fileurl;
                            zy.CategoryId = i3.CategoryId;
                            zy.IsApproved = i3.IsReviewed;
                            zy.ApproverName = i3.ReviewerName;
                            zy.UploadTime = i3.UploadTime;
                            zy.UploaderName = i3.UploaderName;
                            zy.SourceFileName = i3.OriginalFileName;
                            // Records are appended to data_zysh, and the list is not emptied
                            // first.
                            this.data_zysh.Add(zy);
                        }
                        break;
                    case 2:
                        foreach (UploadedFile2 i3 in files)
                        {
                            FileRecord zy = new FileRecord();
                            zy.Title = i3.FileDescription.Split('|')[0];
                            // Each field splits FileDescription again; the pieces are the same
                            // each time, and position decides which field gets which piece.
                            zy.Category = i3.FileDescription.Split('|')[1];
                            zy.Id = i3.ID;
                            zy.Owner = i3.PublisherId;
                            zy.fileurl = i3.fileurl;
                            zy.CategoryId = i3.CategoryId;
                            zy.IsApproved = i3.IsReviewed;
                            zy.ApproverName = i3.ReviewerName;
                            zy.UploadTime = i3.UploadTime;
                            zy.UploaderName = i3.UploaderName;
                            zy.SourceFileName = i3.OriginalFileName;
                            this.data_zysh.Add(zy);
                        }
                        break;
                    case 3:
                        foreach (UploadedFile2 i3 in files)
                        {
                            FileRecord zy = new FileRecord();

                            // The order of pieces is title, category, remark, code, path, matching
                            // grid columns 0 to 4.
                            zy.Title = i3.FileDescription.Split('|')[0];
                            zy.Category = i3.FileDescription.Split('|')[1];
                            zy.Remark = i3.FileDescription.Split('|')[2];
                            zy.Id = i3.ID;
                            zy.Owner = i3.PublisherId;
                            zy.fileurl = i3.fileurl;
                            zy.CategoryId = i3.CategoryId;
                            zy.IsApproved = i3.IsReviewed;
                            zy.ApproverName = i3.ReviewerName;
                            zy.UploadTime = i3.UploadTime;
                            zy.UploaderName = i3.UploaderName;
                            zy.SourceFileName = i3.OriginalFileName;
                            this.data_zysh.Add(zy);
                        }
                        break;
                    case 4:
                        foreach (UploadedFile2 i3 in files)
                        {
                            FileRecord zy = new FileRecord();
                            zy.Title = i3.FileDescription.Split('|')[0];
                            zy.Category = i3.FileDescription.Split('|')[1];
                            zy.Remark = i3.FileDescription.Split('|')[2];
                            // Code takes the fourth piece, so a description such as "A|B|C|D"
                            // gives Code "D".
                            zy.Code = i3.FileDescription.Split('|')[3];
                            zy.Id = i3.ID;
                            zy.Owner = i3.PublisherId;
                            zy.fileurl = i3.fileurl;
                            zy.CategoryId = i3.CategoryId;
                            zy.IsApproved = i3.IsReviewed;
                            zy.ApproverName = i3.ReviewerName;
                            zy.UploadTime = i3.UploadTime;
                            zy.UploaderName = i3.UploaderName;
                            zy.SourceFileName = i3.OriginalFileName;
                            this.data_zysh.Add(zy);
                        }
                        break;
                    case 5:
                        foreach (UploadedFile2 i3 in files)
                        {
                            FileRecord zy = new FileRecord();
                            zy.Title = i3.FileDescription.Split('|')[0];
                            zy.Category = i3.FileDescription.Split('|')[1];
                            zy.Remark = i3.FileDescription.Split('|')[2];
                            zy.Code = i3.FileDescription.Split('|')[3];
                            // With five columns, the fifth piece fills Path, and at least five
                            // pieces are required.
                            zy.Path = i3.FileDescription.Split('|')[4];
                            zy.Id = i3.ID;
                            zy.Owner = i3.PublisherId;
                            zy.fileurl = i3.fileurl;
                            zy.CategoryId = i3.CategoryId;
                            zy.IsApproved = i3.IsReviewed;
                            zy.ApproverName = i3.ReviewerName;
                            zy.UploadTime = i3.UploadTime;
                            zy.UploaderName = i3.UploaderName;
                            zy.SourceFileName = i3.OriginalFileName;
                            this.data_zysh.Add(zy);
                        }
                        break;
                    default:
                        break;
                }


                // A new view over the whole data_zysh is built on each call. With PageSize 6,
                // fourteen records show as pages of 6, 6 and 2.
                itemListView = new PagedCollectionView(this.data_zysh);
                itemListView.PageSize = 6;
                itemListView.Refresh();
                // The grid and the pager share one view object, so moving pages in HistoryPager
                // changes the rows fileGrid displays.
                fileGrid.ItemsSource = itemListView;
                HistoryPager.Source = itemListView;
                // The 528-unit width is split evenly among the visible columns: 3 columns get 176
                // each, and 4 get 132. The grid must have at least five columns, because every
                // case touches Columns[2] to Columns[4] or more. A count outside 1 to 5 leaves
                // widths and visibility unchanged.
                switch (columnCount)
                {
                    case 1:
                        //显示某几列
                        fileGrid.Columns[0].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[0].Visibility = Visibility.Visible;
                        fileGrid.Columns[1].Visibility = Visibility.Collapsed;
                        fileGrid.Columns[2].Visibility = Visibility.Collapsed;
                        fileGrid.Columns[3].Visibility = Visibility.Collapsed;
                        fileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 2:
                        //显示某几列
                        fileGrid.Columns[0].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[1].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[0].Visibility = Visibility.Visible;
                        fileGrid.Columns[1].Visibility = Visibility.Visible;
                        fileGrid.Columns[2].Visibility = Visibility.Collapsed;
                        fileGrid.Columns[3].Visibility = Visibility.Collapsed;
                        fileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 3:
                        //显示某几列
                        fileGrid.Columns[0].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[1].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[2].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[0].Visibility = Visibility.Visible;
                        fileGrid.Columns[1].Visibility = Visibility.Visible;
                        fileGrid.Columns[2].Visibility = Visibility.Visible;
                        fileGrid.Columns[3].Visibility = Visibility.Collapsed;
                        fileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 4:
                        //显示某几列
                        fileGrid.Columns[0].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[1].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[2].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[3].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[0].Visibility = Visibility.Visible;
                        fileGrid.Columns[1].Visibility = Visibility.Visible;
                        fileGrid.Columns[2].Visibility = Visibility.Visible;
                        fileGrid.Columns[3].Visibility = Visibility.Visible;
                        fileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 5:
                        //显示某几列
                        fileGrid.Columns[0].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[1].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[2].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[3].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[4].Width = new DataGridLength(528d / columnCount);
                        fileGrid.Columns[0].Visibility = Visibility.Visible;
                        fileGrid.Columns[1].Visibility = Visibility.Visible;
                        fileGrid.Columns[2].Visibility = Visibility.Visible;
                        fileGrid.Columns[3].Visibility = Visibility.Visible;
                        fileGrid.Columns[4].Visibility = Visibility.Visible;
                        break;
                    default:
                        break;
                }

                // Headers are set on all five columns, including collapsed ones, which may receive
                // null from unset FileDetail fields. This inner catch reports a failure, such as
                // an empty data_bt, while keeping the grid binding and column layout already
                // applied above.
                try//设置表头标题
                {
                    this.fileGrid.Columns[0].Header = this.data_bt[0].Name;
                    this.fileGrid.Columns[1].Header = this.data_bt[0].Type;
                    this.fileGrid.Columns[2].Header = this.data_bt[0].Note;
                    this.fileGrid.Columns[3].Header = this.data_bt[0].Tag;
                    this.fileGrid.Columns[4].Header = this.data_bt[0].Location;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Any failure earlier in the method, such as a missing '|' piece or a null
                // description, ends the load here with only the exception message shown.
                MessageBox.Show(ex.Message);
            }
        }
    }

}
