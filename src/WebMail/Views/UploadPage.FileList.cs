/*
 * Turns a space-separated header string and a sequence of uploaded-file records into a paged grid
 * of up to five columns. LoadFiles first parses the header string into a FileDetail that it
 * appends to data_bt. It then splits each file's pipe-delimited FileDescription into up to five
 * display fields on a FileRecord that it appends to data_zysh. Next it wraps data_zysh in a
 * PagedCollectionView shared by FileGrid and FilePager, sizes and shows only the first columnCount
 * columns, and copies header texts from the first entry of data_bt. Exceptions are shown in a
 * MessageBox rather than passed to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel.DomainServices.Client.Web;
using WebMail.Web;
using System.Windows.Data;
using WebGarnetra;
using WebGarnetra.ServiceReference1;
using System.Windows.Threading;
using System.Windows.Browser;

using System.IO;

namespace WebMail.Views
{
    public partial class UploadPage : Page
    {
        /// <summary>
        /// columnCount sets how many description segments are read per file and how many grid
        /// columns are shown, and the code handles the values 1 through 5. columnTitles supplies
        /// the header texts and is split separately from columnCount, so the two can disagree.
        /// </summary>
        private void LoadFiles(int columnCount, IEnumerable<UploadedFile2> files, string columnTitles)
        {
            try
            {
                // Both strings passed to Replace come from WebContext.DecodeStringC; after that
                // substitution, trimming and splitting on single spaces yields the header parts.
                // An empty or all-space columnTitles still gives one empty part, so a FileDetail
                // with an empty Name is added. Consecutive spaces produce empty parts that each
                // take a column slot. A null columnTitles throws here and ends in the outer catch.
                string[] flmcs = columnTitles.Replace(WebContext.DecodeStringC(799788051), WebContext.DecodeStringC(799788048)).Trim().Split(' ');
                FileDetail flmc;

                // Each branch fills fields in the fixed order Name, Type, Note, Tag, Location, so
                // part n becomes the header of grid column n. Six or more parts match no branch,
                // and nothing is added to data_bt.
                if (flmcs.Length == 1)
                {
                    flmc = new FileDetail();
                    flmc.Name = flmcs[0];
                    data_bt.Add(flmc);
                }
                else if (flmcs.Length == 2)
                {
                    flmc = new FileDetail();
                    flmc.Name = flmcs[0];
                    flmc.Type = flmcs[1];
                    data_bt.Add(flmc);
                }
                else if (flmcs.Length == 3)
                {
                    flmc = new FileDetail();
                    flmc.Name = flmcs[0];
                    flmc.Type = flmcs[1];
                    flmc.Note = flmcs[2];
                    data_bt.Add(flmc);
                }
                else if (flmcs.Length == 4)
                {
                    flmc = new FileDetail();
                    flmc.Name = flmcs[0];
                    flmc.Type = flmcs[1];
                    flmc.Note = flmcs[2];
                    flmc.Tag = flmcs[3];
                    data_bt.Add(flmc);
                }
                else if (flmcs.Length == 5)
                {
                    flmc = new FileDetail();
                    flmc.Name = flmcs[0];
                    flmc.Type = flmcs[1];
                    flmc.Note = flmcs[2];
                    flmc.Tag = flmcs[3];
                    flmc.Location = flmcs[4];
                    data_bt.Add(flmc);
                }

                // Rows are built according to columnCount, not the header count. A description
                // with fewer '|' segments than columnCount throws IndexOutOfRangeException, which
                // the outer catch reports. The rows added so far stay in data_zysh, and the grid
                // is not rebound. For example, "Report|PDF" with columnCount 3 fails when reading
                // segment 2.
                switch (columnCount) //显示几列
                {
                    case 1:
                        foreach (UploadedFile2 item in files)
                        {
                            // Only segment 0 of FileDescription is used here. The remaining fields
                            // are copied directly from the UploadedFile2 record and are the same
                            // in every case.
                            FileRecord result = new FileRecord { Title = item.FileDescription.Split('|')[0], Id = item.ID, Owner = item.PublisherId, fileurl = item.fileurl, CategoryId = item.CategoryId, IsApproved = item.IsReviewed, ApproverName = item.ReviewerName, UploadTime = item.UploadTime, UploaderName = item.UploaderName, SourceFileName = item.OriginalFileName, };
                            this.data_zysh.Add(result);
                        }

                        break;
                    case 2:
                        foreach (UploadedFile2 item in files)
                        {
                            FileRecord result = new FileRecord { Title = item.FileDescription.Split('|')[0], Category = item.FileDescription.Split('|')[1], Id = item.ID, Owner = item.PublisherId, fileurl = item.fileurl, CategoryId = item.CategoryId, IsApproved = item.IsReviewed, ApproverName = item.ReviewerName, UploadTime = item.UploadTime, UploaderName = item.UploaderName, SourceFileName = item.OriginalFileName, };
                            this.data_zysh.Add(result);
                        }
                        break;
                    case 3:
                        foreach (UploadedFile2 item in files)
                        {
                            FileRecord result = new FileRecord { Title = item.FileDescription.Split('|')[0], Category = item.FileDescription.Split('|')[1], Remark = item.FileDescription.Split('|')[2], Id = item.ID, Owner = item.PublisherId, fileurl = item.fileurl, CategoryId = item.CategoryId, IsApproved = item.IsReviewed, ApproverName = item.ReviewerName, UploadTime = item.UploadTime, UploaderName = item.UploaderName, SourceFileName = item.OriginalFileName, };
                            this.data_zysh.Add(result);
                        }

                        break;
                    case 4:
                        foreach (UploadedFile2 item in files)
                        {
                            FileRecord result = new FileRecord { Title = item.FileDescription.Split('|')[0], Category = item.FileDescription.Split('|')[1], Remark = item.FileDescription.Split('|')[2], Code = item.FileDescription.Split('|')[3], Id = item.ID, Owner = item.PublisherId, fileurl = item.fileurl, CategoryId = item.CategoryId, IsApproved = item.IsReviewed, ApproverName = item.ReviewerName, UploadTime = item.UploadTime, UploaderName = item.UploaderName, SourceFileName = item.OriginalFileName, };
                            this.data_zysh.Add(result);
                        }
                        break;
                    case 5:
                        foreach (UploadedFile2 item in files)
                        {
                            // Segments map in order to Title, Category, Remark, Code and Path, and
                            // FileDescription is split again for each segment read.
                            FileRecord result = new FileRecord { Title = item.FileDescription.Split('|')[0], Category = item.FileDescription.Split('|')[1], Remark = item.FileDescription.Split('|')[2], Code = item.FileDescription.Split('|')[3], Path = item.FileDescription.Split('|')[4], Id = item.ID, Owner = item.PublisherId, fileurl = item.fileurl, CategoryId = item.CategoryId, IsApproved = item.IsReviewed, ApproverName = item.ReviewerName, UploadTime = item.UploadTime, UploaderName = item.UploaderName, SourceFileName = item.OriginalFileName, };
                            this.data_zysh.Add(result);
                        }
                        break;
                    // Any other count adds no rows. The code below still rebuilds the view over
                    // data_zysh, and the layout switch leaves every column unchanged.
                    default:
                        break;
                }

                // The view wraps all of data_zysh, which this method only appends to, so rows from
                // earlier calls stay in the view unless the list is cleared elsewhere.
                filesView = new PagedCollectionView(data_zysh);
                // The view holds seven rows per page, so with 20 records the pager offers pages of
                // 7, 7 and 6 rows.
                filesView.PageSize = 7;
                filesView.Refresh();
                // The grid and the pager share one view instance, so paging through FilePager
                // changes the rows that FileGrid shows.
                FileGrid.ItemsSource = filesView;
                FilePager.Source = filesView;
                // Visible columns split a fixed total width of 728 evenly; with 3 columns, each
                // gets 728/3 ≈ 242.67. Collapsed columns keep their previous width. The grid needs
                // at least five columns, or this indexing throws.
                switch (columnCount)
                {
                    case 1:
                        FileGrid.Columns[0].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[0].Visibility = Visibility.Visible;
                        FileGrid.Columns[1].Visibility = Visibility.Collapsed;
                        FileGrid.Columns[2].Visibility = Visibility.Collapsed;
                        FileGrid.Columns[3].Visibility = Visibility.Collapsed;
                        FileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 2:
                        FileGrid.Columns[0].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[1].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[0].Visibility = Visibility.Visible;
                        FileGrid.Columns[1].Visibility = Visibility.Visible;
                        FileGrid.Columns[2].Visibility = Visibility.Collapsed;
                        FileGrid.Columns[3].Visibility = Visibility.Collapsed;
                        FileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 3:
                        FileGrid.Columns[0].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[1].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[2].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[0].Visibility = Visibility.Visible;
                        FileGrid.Columns[1].Visibility = Visibility.Visible;
                        FileGrid.Columns[2].Visibility = Visibility.Visible;
                        FileGrid.Columns[3].Visibility = Visibility.Collapsed;
                        FileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 4:
                        FileGrid.Columns[0].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[1].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[2].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[3].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[0].Visibility = Visibility.Visible;
                        FileGrid.Columns[1].Visibility = Visibility.Visible;
                        FileGrid.Columns[2].Visibility = Visibility.Visible;
                        FileGrid.Columns[3].Visibility = Visibility.Visible;
                        FileGrid.Columns[4].Visibility = Visibility.Collapsed;
                        break;
                    case 5:

                        FileGrid.Columns[0].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[1].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[2].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[3].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[4].Width = new DataGridLength(728d / columnCount);
                        FileGrid.Columns[0].Visibility = Visibility.Visible;
                        FileGrid.Columns[1].Visibility = Visibility.Visible;
                        FileGrid.Columns[2].Visibility = Visibility.Visible;
                        FileGrid.Columns[3].Visibility = Visibility.Visible;
                        FileGrid.Columns[4].Visibility = Visibility.Visible;
                        break;
                }

                //处理表头 标题

                try
                {
                    // Headers always come from data_bt[0], the first entry in the list, which is
                    // not the one just added if data_bt already held entries. If data_bt is empty,
                    // indexing throws and the inner catch shows the message while the grid stays
                    // bound. Headers of collapsed columns are set too, possibly to null.
                    FileGrid.Columns[0].Header = data_bt[0].Name;
                    FileGrid.Columns[1].Header = data_bt[0].Type;
                    FileGrid.Columns[2].Header = data_bt[0].Note;
                    FileGrid.Columns[3].Header = data_bt[0].Tag;
                    FileGrid.Columns[4].Header = data_bt[0].Location;
                }
                catch (Exception a)
                {
                    // Header failures are reported here and do not reach the outer handler, so the
                    // rows, view binding and column layout set above stay in place.
                    MessageBox.Show(a.Message);
                }


            }
            catch (Exception e)
            {
                // Failures from parsing, row building or layout end here as a message box. The
                // method then returns normally, and any changes already made to data_bt and
                // data_zysh remain.
                MessageBox.Show(e.Message);
            }
        }
    }
}
