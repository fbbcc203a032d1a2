/*
 * Maintains a three-level hierarchy of Departments rows (Level1, Level2 and Level3 on NewsItem
 * entities) and a set of public file categories through one shared ZxbgDomainContext, and lists
 * public and personal category codes in RecordList. The constructor starts asynchronous loads, and
 * qdly_PropertyChanged, subscribed on navigation, rebuilds RecordList whenever the context reports
 * a property change. The BmChange overloads refill the combo boxes from Departments. Most button
 * handlers edit matching rows in memory, call SubmitChanges and then call BmChange again so the
 * combos show the new data. The category handlers pack five name parts and five description parts
 * into two strings, which RecordList_SelectionChanged splits back into paired edit fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using WebGarnetra;
using WebMail.Web;
using System.ServiceModel.DomainServices.Client;
namespace WebMail.Views
{
    public partial class FileListPage : Page
    {
        /// <summary>
        /// Used only by AddDepartment, to pass the new top-level value through ConvertSQL before it
        /// is compared and stored; every other handler stores text exactly as typed and trimmed.
        /// </summary>
        CryptoHelper crypto = new CryptoHelper();
        /// <summary>
        /// The one context every handler shares. Loads, in-memory edits and SubmitChanges all go
        /// through it, so a handler's queries see earlier handlers' unsaved edits, and each
        /// SubmitChanges sends every pending change in the context, not only the ones its caller
        /// made.
        /// </summary>
        ZxbgDomainContext Domain = new ZxbgDomainContext();
     
        public FileListPage()
        {
            InitializeComponent();

            // Load starts asynchronous queries and returns at once, so the entity sets read by the
            // handlers may still be empty when the constructor finishes; list building is left to
            // the PropertyChanged handler.
            Domain.Load(Domain.GetBmsQuery());
            Domain.Load(Domain.GetGyflsQuery());
            Domain.Load(Domain.GetGrflsQuery());
        }

        //切换界面
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Each navigation to the page adds one more subscription. The category handlers below
            // remove one with -=, after which context changes no longer rebuild RecordList and
            // those handlers refresh it themselves.
            Domain.PropertyChanged += qdly_PropertyChanged;
        }

        /// <summary>
        /// Runs on every PropertyChanged of the context, for example while loads progress, and
        /// rebuilds RecordList: public category codes first, then the user's personal folders. Only
        /// the first block clears the list, so the second block appends to it.
        /// </summary>
        private void qdly_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            #region 共用附录
            try
            {
                // Rows with a null CategoryCode are skipped so every entry has a code to show.
                var file = from a in this.Domain.PublicClassifications where a.CategoryCode != null select a;
                this.RecordList.Items.Clear();
                if (file.Count() > 0)
                {
                    foreach (var item in file)
                    {
                        TextBlock tb = new TextBlock();
                        tb.FontSize = 12;
                        tb.Text = item.CategoryCode;
                        this.RecordList.Items.Add(tb);
                    }
                }
            }
            catch { }

            #endregion
            #region 个人附录
            try
            {
                // Personal folders are matched when FolderCode contains the user name anywhere,
                // not by equality. A null FolderCode makes Contains throw, and the catch then
                // drops the remaining personal entries.
                var file_geren = from a in this.Domain.PersonalClassifications where a.FolderCode.Contains(GlobalState.UserName) select a;
                if (file_geren.Count() > 0)
                {
                    foreach (var item in file_geren)
                    {
                        TextBlock tb = new TextBlock();
                        tb.FontSize = 12;
                        // Shows the second space-separated token of the trimmed code: "x y" gives
                        // "y", and "x  y", with two spaces, gives an empty token. A code with no
                        // space makes index 1 throw, and the catch drops that entry and every
                        // personal entry after it.
                        tb.Text = item.FolderCode.Trim().Split(' ')[1];

                        this.RecordList.Items.Add(tb);
                    }
                }
            }
            catch { }
            #endregion
        }

        #region 部门处理
        /// <summary>
        /// Rebuilds the top-level choices. It clears the eight combos that depend on Departments,
        /// then puts each distinct Level1 into five of them. Level2Combo is not cleared here, so it
        /// keeps its old entries until Level1Combo's selection changes again.
        /// </summary>
        void BmChange()
        {
            // Projecting to an anonymous type lets Distinct compare by value, so rows that share a
            // Level1, such as {A,B,C} and {A,D,null}, yield one entry "A".
            var bms = from a in Domain.Departments select new { a.Level1 };
            this.PrimaryCombo.Items.Clear();
            this.Level1Combo.Items.Clear();
            this.StatusCombo.Items.Clear();
            this.Level3Combo.Items.Clear();
            this.GroupCombo.Items.Clear();
            this.OwnerCombo.Items.Clear();
            this.ItemCombo.Items.Clear();
            this.DetailCombo.Items.Clear();

            TextBlock tb ;
            foreach (var item in bms.Distinct())
            {
                // A separate TextBlock is created for each combo because one element instance can
                // belong to only one parent; adding the same tb to two combos would fail.
                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = item.Level1;
                this.PrimaryCombo.Items.Add(tb);

                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = item.Level1;
                this.Level1Combo.Items.Add(tb);

                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = item.Level1;
                this.StatusCombo.Items.Add(tb);

                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = item.Level1;
                this.Level3Combo.Items.Add(tb);

                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = item.Level1;
                this.GroupCombo.Items.Add(tb);
            }
        }

        /// <summary>
        /// Fills comboBox with the distinct non-null Level2 values under Level1 bm. With rows
        /// {A,B,C}, {A,B,D} and {A,null,null} and bm "A", it lists only "B".
        /// </summary>
        void BmChange(string bm , ComboBox comboBox)
        {
            var bms = from a in this.Domain.Departments where a.Level1 == bm && a.Level2 != null select new { a.Level2 };
            comboBox.Items.Clear();

            TextBlock tb;
            foreach(var item in bms.Distinct())
            {
                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = item.Level2;
                comboBox.Items.Add(tb);
            }
        }

        /// <summary>
        /// The same one level down: the distinct non-null Level3 values under Level1 bm and Level2
        /// fl.
        /// </summary>
        void BmChange(string bm , string fl, ComboBox comboBox)
        {
            var bms = from a in this.Domain.Departments where a.Level1 == bm && a.Level2 == fl && a.Level3 != null select new { a.Level3 };
            comboBox.Items.Clear();

            TextBlock tb;
            foreach (var item in bms.Distinct())
            {
                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = item.Level3;
                comboBox.Items.Add(tb);
            }
        }

        #endregion

        private void tximg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // On tab 0, a user who is not logged in or whose rights string differs from the
            // decoded value sees StatusText with a decoded message while ContentBorder and
            // OverlayBorder collapse. A user who passes only gets StatusButton shown; the borders
            // are not made visible again here.
            if (this.MainTabs.SelectedIndex == 0)
            {
                if (!GlobalState.IsLogin || GlobalState.UserRights != WebContext.DecodeStringB(946443789))
                {
                    this.StatusText.Visibility = Visibility.Visible;
                    this.StatusText.Text = WebContext.DecodeStringE(1033692198);
                    this.ContentBorder.Visibility = Visibility.Collapsed;
                    this.OverlayBorder.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.StatusButton.Visibility = Visibility.Visible;
                }
            }
        }

        private void tximg_MouseEnter(object sender, MouseEventArgs e)
        {
            if (this.MainTabs.SelectedIndex == 0)
            {
                // Hovering while tab 0 is selected moves a user who fails the login or rights
                // check to tab 3; the rights value comes from its own decode call.
                if (!GlobalState.IsLogin || GlobalState.UserRights != WebContext.DecodeStringD(533876354))
                {
                    this.MainTabs.SelectedIndex = 3;
                }
            }
        }

        //增加部门
        private void AddDepartment_Click(object sender, RoutedEventArgs e)
        {
            // Adds a new Level1 row unless a row with the same trimmed Level1 already exists.
            try
            {
                string bm = "";

                // Whitespace-only input counts as empty because the text is trimmed before the
                // check.
                if (this.KeywordBox.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644828), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                    return;
                }

                // The duplicate check and the stored value both use the ConvertSQL output, so the
                // comparison is made against what would be saved rather than against the typed
                // text.
                bm = this.crypto.ConvertSQL(this.KeywordBox.Text.Trim());

                // A row whose Level1 is null makes Trim throw once Count enumerates the query; the
                // empty catch then ends the handler without any message.
                IEnumerable<NewsItem> filebms = from a in this.Domain.Departments where a.Level1.Trim() == bm select a;

                if (filebms.Count() == 0)
                {
                    // A new top-level entry is a row with only Level1 set; Level2 and Level3 stay
                    // null until AddSecondLevel or AddThirdLevel fill them in.
                    NewsItem bms = new NewsItem();
                    bms.Level1 = bm;
                    this.Domain.Departments.Add(bms);
                    // The callback runs when the server answers. On error the entity is removed
                    // from the set again, so the failed row does not stay in the context or show
                    // up in the next BmChange, and MarkErrorAsHandled keeps the error from being
                    // rethrown.
                    this.Domain.SubmitChanges(submit =>
                    {
                        if (submit.HasError)
                        {
                            submit.MarkErrorAsHandled();
                            this.Domain.Departments.Remove(bms);
                            MessageBox.Show(WebContext.DecodeStringB(946443790) + submit.Error.Message, WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                            return;
                        }
                        MessageBox.Show(WebContext.DecodeStringE(1033692199), WebContext.DecodeStringE(1033692192), MessageBoxButton.OK);
                        // Runs only on success, inside the callback, so the combos are rebuilt
                        // after the row has been saved.
                        BmChange();
                    }, null);
                    return;
                }

                // Reached only when a row with this Level1 already exists.
                MessageBox.Show(WebContext.DecodeStringB(946443788), WebContext.DecodeStringB(946443791), MessageBoxButton.OK);
            }
            catch
            {
            }
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds the combos from what the context already holds; it does not reload from the
            // server.
            BmChange();
            MessageBox.Show(WebContext.DecodeStringD(533876353), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
        }

        private void AddSecondLevel_Click(object sender, RoutedEventArgs e)
        {
            // Adds a Level2 under the Level1 chosen in PrimaryCombo, with the name typed in
            // SecondaryBox.
            try
            {
                string bm = string.Empty;
                string zt = "正常";

                if (this.PrimaryCombo.SelectedIndex < 0)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692193), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    return;
                }

                // The initial value of zt is always replaced here before it is read.
                zt = ((TextBlock)this.PrimaryCombo.SelectedItem).Text.Trim();
                if (zt.Trim() == string.Empty)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692194), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    return;
                }

                bm = this.SecondaryBox.Text.Trim();
                if (bm == string.Empty)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692195), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    return;
                }

                // Rejects an exact duplicate of the Level1 and Level2 pair.
                IEnumerable<NewsItem> file = from a in this.Domain.Departments where a.Level1 == zt && a.Level2 == bm select a;
                if (file.Count() > 0)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692204), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    return;
                }

                // A row under this Level1 whose Level2 is still null is filled before a new row is
                // made. Example: with only {A,null,null}, adding B turns that row into {A,B,null};
                // adding C afterwards finds no empty slot and adds {A,C,null}.
                file = from a in this.Domain.Departments where a.Level1 == zt && a.Level2 == null select a;
                try
                {
                    if (file.Count() > 0)
                    {
                        // Changing the entity in place marks it as modified, and the following
                        // SubmitChanges sends that update.
                        file.First().Level2 = bm;
                        this.Domain.SubmitChanges();
                    }
                    else
                    {
                        NewsItem bmsmodel = new NewsItem();
                        bmsmodel.Level2 = bm;
                        bmsmodel.Level1 = zt;
                        this.Domain.Departments.Add(bmsmodel);
                        this.Domain.SubmitChanges();
                    }
                }
                catch { }

                // SubmitChanges without a callback returns before the server answers, and the
                // inner catch only sees exceptions thrown while starting it, so this message
                // appears whatever the outcome. BmChange is not called, so the Level2 lists
                // refresh only on the next selection change.
                MessageBox.Show(WebContext.DecodeStringA(1598644829), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443790) + ex.Message, WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Passes a Level1 choice down to Level2Combo so AddThirdLevel can pick a Level2 under it.
        /// An empty or missing selection leaves Level2Combo as it was.
        /// </summary>
        private void Level1Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string zt = "正常";
            try
            {
                if (this.Level1Combo.SelectedIndex >= 0)
                {
                    if (((TextBlock)this.Level1Combo.SelectedItem).Text.Trim() != string.Empty)
                    {
                        zt = ((TextBlock)this.Level1Combo.SelectedItem).Text.Trim();
                        BmChange(zt, this.Level2Combo);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The same step for the Level2 rename and clear pair: the Level1 chosen in Level3Combo
        /// fills OwnerCombo with its Level2 values.
        /// </summary>
        private void Level3Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string zt = "正常";
            try
            {
                if (this.Level3Combo.SelectedIndex >= 0)
                {
                    if (((TextBlock)this.Level3Combo.SelectedItem).Text.Trim() != string.Empty)
                    {
                        zt = ((TextBlock)this.Level3Combo.SelectedItem).Text.Trim();
                        BmChange(zt, this.OwnerCombo);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The Level1 chosen in GroupCombo fills ItemCombo with its Level2 values. This is the
        /// first step of the GroupCombo, ItemCombo, DetailCombo chain used to edit Level3.
        /// </summary>
        private void GroupCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string zt = "正常";
            try
            {
                if (this.GroupCombo.SelectedIndex >= 0)
                {
                    if (((TextBlock)this.GroupCombo.SelectedItem).Text.Trim() != string.Empty)
                    {
                        zt = ((TextBlock)this.GroupCombo.SelectedItem).Text.Trim();
                        BmChange(zt, this.ItemCombo);
                    }
                }
            }
            catch { }
        }

        private void AddThirdLevel_Click(object sender, RoutedEventArgs e)
        {
            // Adds the Level3 typed in Level1Input under the Level1 and Level2 chosen in
            // Level1Combo and Level2Combo.
            try
            {
                string zt = "正常";
                string fl, bm;

                // Short-circuiting keeps the cast from running when nothing is selected.
                if (this.Level1Combo.SelectedIndex < 0 || ((TextBlock)this.Level1Combo.SelectedItem).Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644818), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                    return;
                }
                zt = ((TextBlock)this.Level1Combo.SelectedItem).Text.Trim();

                if (this.Level2Combo.SelectedIndex < 0 || ((TextBlock)this.Level2Combo.SelectedItem).Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WebContext.DecodeStringD(533876352), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                    return;
                }
                fl = ((TextBlock)this.Level2Combo.SelectedItem).Text.Trim();

                if (this.Level1Input.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WebContext.DecodeStringA(1598644819), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                    return;
                }
                bm = this.Level1Input.Text.Trim();

                // Rejects an exact duplicate of the whole triple.
                IEnumerable<NewsItem> fileold = from a in this.Domain.Departments where a.Level1 == zt && a.Level2 == fl && a.Level3 == bm select a;
                if (fileold.Count() > 0)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692205), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                    return;
                }

                // As in AddSecondLevel, a row with this Level1 and Level2 whose Level3 is null is
                // filled first; otherwise a new row copies both parents. Example: {A,B,null} plus
                // C becomes {A,B,C}, and adding D afterwards creates {A,B,D}.
                fileold = from a in this.Domain.Departments where a.Level1 == zt && a.Level2 == fl && a.Level3 == null select a;
                try
                {
                    if (fileold.Count() > 0)
                    {
                        fileold.First().Level3 = bm;
                        this.Domain.SubmitChanges();
                    }
                    else
                    {
                        NewsItem filewu = new NewsItem();
                        filewu.Level2 = fl;
                        filewu.Level1 = zt;
                        filewu.Level3 = bm;
                        this.Domain.Departments.Add(filewu);
                        this.Domain.SubmitChanges();
                    }
                }
                catch { }

                // Shown once the inner block finishes or swallows its exception, so it does not
                // confirm that the submit succeeded.
                MessageBox.Show(WebContext.DecodeStringB(946443825), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
            }
            catch
            { }
        }

        /// <summary>
        /// Fills DetailCombo with the Level3 values under the GroupCombo and ItemCombo choices. It
        /// returns early while either combo has no selection, as happens right after BmChange
        /// clears them.
        /// </summary>
        private void ItemCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string zt = "正常";
            string bm = "总经理部";
            try
            {
                if (this.GroupCombo.SelectedIndex < 0 || ((TextBlock)this.GroupCombo.SelectedItem).Text.Trim() == string.Empty)
                {
                    return;
                }
                if (this.ItemCombo.SelectedIndex < 0 || ((TextBlock)this.ItemCombo.SelectedItem).Text.Trim() == string.Empty)
                {
                    return;
                }

                zt = ((TextBlock)this.GroupCombo.SelectedItem).Text.Trim();
                bm = ((TextBlock)this.ItemCombo.SelectedItem).Text.Trim();
                BmChange(zt, bm, this.DetailCombo);
            }
            catch { }
        }

        private void RenameDepartment_Click(object sender, RoutedEventArgs e)
        {
            // Renames a Level1 on every row that carries it and keeps their Level2 and Level3:
            // {A,B,C} and {A,D,null} renamed to X become {X,B,C} and {X,D,null}. There is no try
            // here, so exceptions from the query or submit leave the handler.
            if (this.StatusCombo.SelectedIndex < 0 || ((TextBlock)this.StatusCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644818), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }

            if (this.OwnerInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443824), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                return;
            }

            string bm = this.OwnerInput.Text.Trim();
            // The query is deferred and read once by the foreach; changing Level1 on a row the
            // filter has already passed does not affect the rows still to be visited.
            IEnumerable<NewsItem> files = from A in this.Domain.Departments
                                          where A.Level1 == ((TextBlock)this.StatusCombo.SelectedItem).Text.Trim()
                                          select A;
            foreach (NewsItem item in files)
            {
                item.Level1 = bm;
            }

            // BmChange runs straight after the submit starts and reads the edited in-memory rows,
            // so the combos show the new name before the server confirms it.
            this.Domain.SubmitChanges();
            MessageBox.Show(WebContext.DecodeStringE(1033692206), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
            BmChange();
        }

        private void Level2Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void DeleteDepartment_Click(object sender, RoutedEventArgs e)
        {
            // Deletes every row whose Level1 matches StatusCombo, together with all its Level2 and
            // Level3 entries.
            if (this.StatusCombo.SelectedIndex < 0 || ((TextBlock)this.StatusCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644818), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }

            try
            {
                try
                {
                    IEnumerable<NewsItem> file = from a in this.Domain.Departments
                                                 where a.Level1 == ((TextBlock)this.StatusCombo.SelectedItem).Text.Trim()
                                                 select a;
                    // Because the query is deferred, Count runs it again after each Remove, so the
                    // loop stops once no matching row is left; three matching rows mean three
                    // passes. With no match at all, First throws on the first pass, the inner
                    // catch skips to SubmitChanges, and the success message still appears.
                    do
                    {
                        this.Domain.Departments.Remove(file.First());
                    }
                    while (file.Count() > 0);
                }
                catch { }

                this.Domain.SubmitChanges();
                MessageBox.Show(WebContext.DecodeStringB(946443827), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                BmChange();
            }
            catch (Exception ex)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788082) + ex.Message);
            }
        }

        private void DetailCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void RenameTitle_Click(object sender, RoutedEventArgs e)
        {
            // Renames a Level2 under the Level1 chosen in Level3Combo on every matching row and
            // keeps Level3: {A,B,C} and {A,B,D} renamed to E become {A,E,C} and {A,E,D}.
            if (this.Level3Combo.SelectedIndex < 0 || ((TextBlock)this.Level3Combo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644818), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.OwnerCombo.SelectedIndex < 0 || ((TextBlock)this.OwnerCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692207), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            if (this.Level3Input.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876359), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }

            string zt = ((TextBlock)this.Level3Combo.SelectedItem).Text.Trim();
            string bm = this.Level3Input.Text.Trim();

            IEnumerable<NewsItem> file = from a in this.Domain.Departments
                                         where a.Level1 == zt && a.Level2 == ((TextBlock)this.OwnerCombo.SelectedItem).Text.Trim()
                                         select a;
            foreach (NewsItem item in file)
            {
                item.Level2 = bm;
            }

            this.Domain.SubmitChanges();
            MessageBox.Show(WebContext.DecodeStringC(799788083), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
            BmChange();
        }

        private void ClearTitle_Click(object sender, RoutedEventArgs e)
        {
            // Clears a Level2 and its Level3 values instead of deleting the rows. Each row {A,B,C}
            // under the chosen pair becomes {A,null,null}, which keeps the Level1; AddSecondLevel
            // fills such empty slots before it adds new rows.
            if (this.Level3Combo.SelectedIndex < 0 || ((TextBlock)this.Level3Combo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644818), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.OwnerCombo.SelectedIndex < 0 || ((TextBlock)this.OwnerCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692207), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }

            try
            {
                try
                {
                    IEnumerable<NewsItem> file = from a in this.Domain.Departments
                                                 where a.Level1 == ((TextBlock)this.Level3Combo.SelectedItem).Text.Trim()
                                                    && a.Level2 == ((TextBlock)this.OwnerCombo.SelectedItem).Text.Trim()
                                                 select a;
                    foreach (NewsItem item in file)
                    {
                        item.Level2 = null;
                        item.Level3 = null;
                    }
                    // The submit sits inside the inner try, so a failure to start it is swallowed
                    // and the success message below still shows.
                    this.Domain.SubmitChanges();
                }
                catch { }

                MessageBox.Show(WebContext.DecodeStringA(1598644816), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                BmChange();
            }
            catch (Exception ex)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876358) + ex.Message);
            }
        }

        private void UpdateContent_Click(object sender, RoutedEventArgs e)
        {
            // Renames the Level3 chosen through GroupCombo, ItemCombo and DetailCombo to
            // GroupInput's text on every row holding that exact triple.
            if (this.GroupCombo.SelectedIndex < 0 || ((TextBlock)this.GroupCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788080), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            if (this.ItemCombo.SelectedIndex < 0 || ((TextBlock)this.ItemCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692207), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            if (this.DetailCombo.SelectedIndex < 0 || ((TextBlock)this.DetailCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644817), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.GroupInput.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692200), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }

            string zt = ((TextBlock)this.GroupCombo.SelectedItem).Text.Trim();
            string fl = ((TextBlock)this.ItemCombo.SelectedItem).Text.Trim();
            string bm = ((TextBlock)this.DetailCombo.SelectedItem).Text.Trim();

            IEnumerable<NewsItem> file = from a in this.Domain.Departments where a.Level1 == zt && a.Level2 == fl && a.Level3 == bm select a;
            foreach (NewsItem item in file)
            {
                item.Level3 = this.GroupInput.Text.Trim();
            }

            this.Domain.SubmitChanges();
            MessageBox.Show(WebContext.DecodeStringB(946443826), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
            BmChange();
        }

        private void ClearContent_Click(object sender, RoutedEventArgs e)
        {
            // Sets Level3 to null on rows with the chosen triple, turning {A,B,C} into {A,B,null};
            // AddThirdLevel fills such a slot before it adds new rows.
            if (this.GroupCombo.SelectedIndex < 0 || ((TextBlock)this.GroupCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788080), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            if (this.ItemCombo.SelectedIndex < 0 || ((TextBlock)this.ItemCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443829), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                return;
            }
            if (this.DetailCombo.SelectedIndex < 0 || ((TextBlock)this.DetailCombo.SelectedItem).Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876357), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }

            try
            {
                try
                {
                    IEnumerable<NewsItem> file = from a in this.Domain.Departments
                                                 where a.Level1 == ((TextBlock)this.GroupCombo.SelectedItem).Text.Trim()
                                                    && a.Level2 == ((TextBlock)this.ItemCombo.SelectedItem).Text.Trim()
                                                    && a.Level3 == ((TextBlock)this.DetailCombo.SelectedItem).Text.Trim()
                                                 select a;
                    foreach (NewsItem item in file)
                    {
                        item.Level3 = null;
                    }
                }
                catch { }

                // Runs even if building or walking the query failed in the inner try, and submits
                // whatever changes the shared context holds at that point.
                this.Domain.SubmitChanges();
                MessageBox.Show(WebContext.DecodeStringA(1598644822), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                BmChange();
            }
            catch (Exception ex)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876358) + ex.Message);
            }
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void DetailTab_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // On tab 1, a user who is not logged in or whose rights differ from the decoded value
            // is told so and moved to tab 2.
            if (this.MainTabs.SelectedIndex == 1)
            {
                if (!GlobalState.IsLogin || GlobalState.UserRights != WebContext.DecodeStringC(799788081))
                {
                    MessageBox.Show(WebContext.DecodeStringB(946443828), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                    this.MainTabs.SelectedIndex = 2;
                }
            }
        }

        private void AddCategory_Click(object sender, RoutedEventArgs e)
        {
            // The PropertyChanged handler is removed before any validation, so later context
            // changes, including this submit, no longer rebuild RecordList; the list is rebuilt by
            // hand further down. The handler stays removed even when validation fails and the
            // method returns early.
            this.Domain.PropertyChanged -= qdly_PropertyChanged;

            // Name parts are KeyPart1Box, KeyPart3Box, KeyPart5Box, EditField2 and EditField4, in
            // that order, and the first two are required. Description parts are KeyPart2Box,
            // KeyPart4Box, EditField1, EditField3 and EditField5. The checks make each description
            // part need the name part at the same position; for example EditField3, the fourth
            // description, needs EditField2, the fourth name.
            if (this.KeyPart1Box.Text.Trim() == string.Empty || this.KeyPart3Box.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876356), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.EditField6.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringC(799788086), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                return;
            }
            // Together with the next three checks this keeps gaps out of the last three name
            // parts: EditField4 needs both EditField2 and KeyPart5Box, and EditField2 needs
            // KeyPart5Box.
            if (this.KeyPart5Box.Text.Trim() == string.Empty && this.EditField2.Text.Trim() == string.Empty && this.EditField4.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644823), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.KeyPart5Box.Text.Trim() == string.Empty && this.EditField2.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644823), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.EditField2.Text.Trim() == string.Empty && this.EditField4.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644823), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.KeyPart5Box.Text.Trim() == string.Empty && this.EditField4.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644823), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.KeyPart5Box.Text.Trim() == string.Empty && this.EditField1.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644820), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.EditField2.Text.Trim() == string.Empty && this.EditField3.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644821), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.EditField4.Text.Trim() == string.Empty && this.EditField5.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644842), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }

            try
            {
                // CategoryCode must be unique among public categories; the match is exact, and
                // only the input is trimmed.
                IEnumerable<FileCategory> file = from a in this.Domain.PublicClassifications where a.CategoryCode == this.EditField6.Text.Trim() select a;
                if (file.Count() > 0)
                {
                    MessageBox.Show(WebContext.DecodeStringC(799788087), WebContext.DecodeStringC(799788084), MessageBoxButton.OK);
                    return;
                }

                // The description starts from a decoded prefix. Each of the five description parts
                // then adds either its text followed by a decoded suffix or, when empty, a
                // different decoded value, so the pieces stay in position order.
                string ms = WebContext.DecodeStringA(1598644806);
                if (this.KeyPart2Box.Text.Trim() != string.Empty)
                {
                    ms = ms + this.KeyPart2Box.Text.Trim() + WebContext.DecodeStringA(1598644843);
                }
                else
                {
                    ms = ms + WebContext.DecodeStringB(946443831);
                }
                if (this.KeyPart4Box.Text.Trim() != string.Empty)
                {
                    ms = ms + this.KeyPart4Box.Text.Trim() + WebContext.DecodeStringE(1033692201);
                }
                else
                {
                    ms = ms + WebContext.DecodeStringD(533876363);
                }
                if (this.EditField1.Text.Trim() != string.Empty)
                {
                    ms = ms + this.EditField1.Text.Trim() + WebContext.DecodeStringC(799788085);
                }
                else
                {
                    ms = ms + WebContext.DecodeStringA(1598644840);
                }
                if (this.EditField3.Text.Trim() != string.Empty)
                {
                    ms = ms + this.EditField3.Text.Trim() + WebContext.DecodeStringB(946443830);
                }
                else
                {
                    ms += WebContext.DecodeStringE(1033692202);
                }
                if (this.EditField5.Text.Trim() != string.Empty)
                {
                    ms = ms + this.EditField5.Text.Trim() + WebContext.DecodeStringD(533876362);
                }
                else
                {
                    ms += WebContext.DecodeStringC(799788042);
                }
                // Cuts the string at the last occurrence of the value from this DecodeStringB
                // call, the same call that follows a non-empty EditField3, and drops that
                // occurrence and everything after it. If the value does not occur, LastIndexOf
                // gives -1, Remove throws, and the outer empty catch ends the handler without
                // saving.
                ms = ms.Remove(ms.LastIndexOf(WebContext.DecodeStringB(946443830)));

                FileCategory category = new FileCategory();
                category.CategoryCode = this.EditField6.Text.Trim();
                // RecordList_SelectionChanged splits CategoryName and CategoryDescription on '|'
                // and maps the pieces back to fields by position, so the order of parts and
                // separators built here and in UpdateCategory must match that split.
                category.CategoryName = this.KeyPart1Box.Text.Trim() + WebContext.DecodeStringD(533876362)
                    + this.KeyPart3Box.Text.Trim() + WebContext.DecodeStringB(946443830)
                    + this.KeyPart5Box.Text.Trim() + WebContext.DecodeStringC(799788085)
                    + this.EditField2.Text.Trim() + WebContext.DecodeStringE(1033692201)
                    + this.EditField4.Text.Trim();
                category.CategoryDescription = ms;
                this.Domain.PublicClassifications.Add(category);
                this.Domain.SubmitChanges();
                MessageBox.Show(WebContext.DecodeStringC(799788043), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);

                // The list is rebuilt here because the PropertyChanged handler was removed above.
                // Only public codes are added back, so personal entries shown before drop out of
                // the list.
                try
                {
                    var list = from a in this.Domain.PublicClassifications where a.CategoryCode != null select a;
                    this.RecordList.Items.Clear();
                    if (list.Count() > 0)
                    {
                        foreach (var item in list)
                        {
                            TextBlock tb = new TextBlock();
                            tb.FontSize = 12;
                            tb.Text = item.CategoryCode;
                            this.RecordList.Items.Add(tb);
                        }
                    }
                }
                catch { }
            }
            catch
            {
            }
        }

        private void RecordList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Also removes one PropertyChanged subscription, so once a record is picked the list
            // stops rebuilding on context changes.
            this.Domain.PropertyChanged -= qdly_PropertyChanged;

            // Returns at once when nothing is selected, which includes the selection change raised
            // when the list is cleared for rebuilding.
            if (this.RecordList.SelectedIndex < 0)
            {
                return;
            }

            try
            {
                TextBlock label = (TextBlock)this.RecordList.SelectedItem;
                // The code text is compared untrimmed here, while UpdateCategory and
                // DeleteCategory trim it.
                IEnumerable<FileCategory> file = from a in this.Domain.PublicClassifications where a.CategoryCode == label.Text select a;
                if (file.Count() > 0)
                {
                    // Name pieces go to the odd-numbered fields and description pieces to the even
                    // ones, so field 1 pairs with 2, field 3 with 4, and so on.
                    string[] mc = file.First().CategoryName.Split('|');
                    string[] ms = file.First().CategoryDescription.Split('|');

                    // Each assignment has its own catch, so a string with fewer pieces fills only
                    // what it has. For a name split into three pieces, the assignments to fields 7
                    // and 9 throw and those fields keep their previous text instead of being
                    // cleared.
                    try { this.RecordEditField1.Text = mc[0]; } catch { }
                    try { this.RecordEditField3.Text = mc[1]; } catch { }
                    try { this.RecordEditField5.Text = mc[2]; } catch { }
                    try { this.RecordEditField7.Text = mc[3]; } catch { }
                    try { this.RecordEditField9.Text = mc[4]; } catch { }
                    try { this.RecordEditField2.Text = ms[0]; } catch { }
                    try { this.RecordEditField4.Text = ms[1]; } catch { }
                    try { this.RecordEditField6.Text = ms[2]; } catch { }
                    try { this.RecordEditField8.Text = ms[3]; } catch { }
                    try { this.RecordEditField10.Text = ms[4]; } catch { }
                }
            }
            catch { }
        }

        private void UpdateCategory_Click(object sender, RoutedEventArgs e)
        {
            this.Domain.PropertyChanged -= qdly_PropertyChanged;

            // The checks mirror AddCategory using the record fields: 1 and 3 are required, 5, 7
            // and 9 must be filled without gaps, and description fields 6, 8 and 10 need name
            // fields 5, 7 and 9.
            if (this.RecordEditField1.Text.Trim() == string.Empty || this.RecordEditField3.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644841), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }
            if (this.RecordList.SelectedIndex < 0)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692203), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            if (this.RecordEditField5.Text.Trim() == string.Empty && this.RecordEditField7.Text.Trim() == string.Empty && this.RecordEditField9.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876361), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.RecordEditField5.Text.Trim() == string.Empty && this.RecordEditField7.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876361), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.RecordEditField7.Text.Trim() == string.Empty && this.RecordEditField9.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876361), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.RecordEditField5.Text.Trim() == string.Empty && this.RecordEditField9.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876361), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.RecordEditField5.Text.Trim() == string.Empty && this.RecordEditField6.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876360), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.RecordEditField7.Text.Trim() == string.Empty && this.RecordEditField8.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876367), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }
            if (this.RecordEditField9.Text.Trim() == string.Empty && this.RecordEditField10.Text.Trim() != string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876366), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }

            try
            {
                // Built like AddCategory's description, but from RecordEditField2, 4, 6, 8 and 10
                // and with its own decoded prefix and suffixes.
                string ms = WebContext.DecodeStringB(946443804);
                if (this.RecordEditField2.Text.Trim() != string.Empty)
                {
                    ms = ms + this.RecordEditField2.Text.Trim() + WebContext.DecodeStringB(946443830);
                }
                else
                {
                    ms = ms + WebContext.DecodeStringE(1033692202);
                }
                if (this.RecordEditField4.Text.Trim() != string.Empty)
                {
                    ms = ms + this.RecordEditField4.Text.Trim() + WebContext.DecodeStringD(533876362);
                }
                else
                {
                    ms = ms + WebContext.DecodeStringC(799788042);
                }
                if (this.RecordEditField6.Text.Trim() != string.Empty)
                {
                    ms = ms + this.RecordEditField6.Text.Trim() + WebContext.DecodeStringA(1598644843);
                }
                else
                {
                    ms += WebContext.DecodeStringB(946443831);
                }
                if (this.RecordEditField8.Text.Trim() != string.Empty)
                {
                    ms = ms + this.RecordEditField8.Text.Trim() + WebContext.DecodeStringE(1033692201);
                }
                else
                {
                    ms += WebContext.DecodeStringD(533876363);
                }
                if (this.RecordEditField10.Text.Trim() != string.Empty)
                {
                    ms = ms + this.RecordEditField10.Text.Trim() + WebContext.DecodeStringC(799788085);
                }
                else
                {
                    ms += WebContext.DecodeStringA(1598644840);
                }
                // Cuts at the last occurrence of the value from the DecodeStringE call that also
                // follows a non-empty RecordEditField8. If that value is absent, Remove throws and
                // the empty catch ends the handler without saving.
                ms = ms.Remove(ms.LastIndexOf(WebContext.DecodeStringE(1033692201)));

                // Every category with the selected code is updated, not only the first.
                IEnumerable<FileCategory> file = from a in this.Domain.PublicClassifications
                                                 where a.CategoryCode == ((TextBlock)this.RecordList.SelectedItem).Text.Trim()
                                                 select a;
                if (file.Count() == 0)
                {
                    MessageBox.Show(WebContext.DecodeStringC(799788040), WebContext.DecodeStringC(799788041), MessageBoxButton.OK);
                    return;
                }

                foreach (FileCategory item in file)
                {
                    item.CategoryName = this.RecordEditField1.Text.Trim() + WebContext.DecodeStringE(1033692201)
                        + this.RecordEditField3.Text.Trim() + WebContext.DecodeStringA(1598644843)
                        + this.RecordEditField5.Text.Trim() + WebContext.DecodeStringD(533876362)
                        + this.RecordEditField7.Text.Trim() + WebContext.DecodeStringB(946443830)
                        + this.RecordEditField9.Text.Trim();
                    item.CategoryDescription = ms;
                }

                // RecordList is not rebuilt afterwards, since the codes do not change here.
                this.Domain.SubmitChanges();
                MessageBox.Show(WebContext.DecodeStringC(799788046), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
            }
            catch
            {
            }
        }

        private void DeleteCategory_Click(object sender, RoutedEventArgs e)
        {
            if (this.RecordList.SelectedIndex < 0)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876365), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                return;
            }

            try
            {
                // Only the first matching category is removed, and only after the user confirms
                // with OK; Cancel skips the removal.
                IEnumerable<FileCategory> file = from a in this.Domain.PublicClassifications
                                                 where a.CategoryCode == ((TextBlock)this.RecordList.SelectedItem).Text.Trim()
                                                 select a;
                if (file.Count() == 0)
                {
                    MessageBox.Show(WebContext.DecodeStringE(1033692180), WebContext.DecodeStringE(1033692181), MessageBoxButton.OK);
                    return;
                }

                MessageBoxResult result = MessageBox.Show(WebContext.DecodeStringD(533876364), WebContext.DecodeStringD(533876391), MessageBoxButton.OKCancel);
                if (result == MessageBoxResult.OK)
                {
                    this.Domain.PublicClassifications.Remove(file.First());
                    this.Domain.SubmitChanges();
                    MessageBox.Show(WebContext.DecodeStringA(1598644846), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                }

                // The list is rebuilt even when the user cancels, and, as in AddCategory, only
                // public codes are added back.
                try
                {
                    var list = from a in this.Domain.PublicClassifications where a.CategoryCode != null select a;
                    this.RecordList.Items.Clear();
                    if (list.Count() > 0)
                    {
                        foreach (var item in list)
                        {
                            TextBlock tb = new TextBlock();
                            tb.FontSize = 12;
                            tb.Text = item.CategoryCode;
                            this.RecordList.Items.Add(tb);
                        }
                    }
                }
                catch { }
            }
            catch
            {
            }
        }
    }
}
