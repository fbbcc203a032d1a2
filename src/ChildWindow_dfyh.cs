/*
 * Two near-identical child dialogs let the user type a message and email it to the peer whose
 * details sit in GlobalState. Each constructor loads its XAML and fills the name, title and email
 * text blocks from GlobalState. FileDelete_Click checks the text box, disables the close button,
 * builds the mail fields and calls the web service asynchronously. client_SendCompleted then
 * reports the outcome, re-enables the button and closes the dialog with DialogResult true. The two
 * classes differ in the decoded strings they pass and the XAML path they load, but look up the
 * same element names.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WebGarnetra.ServiceReference_WebMail;
using WebMail.Views;

namespace WebGarnetra
{
    public class ChildWindow_dfyh : System.Windows.Controls.ChildWindow
    {
        FileListPage2 qxmain;
        internal Grid LayoutGrid;
        internal Button SendButton;
        internal Button CloseButton;
        internal TextBlock NameTextBlock;
        internal TextBlock TitleTextBlock;
        internal TextBlock EmailTextBlock;
        internal TextBox InputTextBox;
        private bool _contentLoaded;
        /// <summary>
        /// Each window owns its own service client, and both the SendCompleted subscription and the
        /// SendAsync call go through this instance.
        /// </summary>
        WebMailServiceSoapClient client = new WebMailServiceSoapClient();
        public ChildWindow_dfyh(FileListPage2 qxmain)
        {
            // InitializeComponent must run first because it fills the TextBlock fields through
            // FindName; the assignments below would otherwise hit null fields.
            InitializeComponent();
            this.qxmain = qxmain;

            this.EmailTextBlock.Text = GlobalState.PeerEmail;
            this.NameTextBlock.Text = GlobalState.PeerUserName;
            this.TitleTextBlock.Text = GlobalState.PeerDisplayName;


        }


        private void FileDelete_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only input counts as empty, so a message made only of spaces is rejected
            // with a dialog and nothing is sent.
            if (InputTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringE(1033692213), WebContext.DecodeStringE(1033692214), MessageBoxButton.OK);
                return;
            }
            // Close stays disabled while the request is in flight; client_SendCompleted re-enables
            // it in both the success and failure branches.
            CloseButton.IsEnabled = false;
            CloseButton.Content = WebContext.DecodeStringB(946443796);
            client.SendCompleted += new EventHandler<SendCompletedEventArgs>(client_SendCompleted);
            string from = WebContext.DecodeStringB(946443799);
            string to = GlobalState.PeerEmail;
            string smtpServer = WebContext.DecodeStringA(1598644812);
            string smtpUserName = WebContext.DecodeStringE(1033692215);
            string smtpPassword = WebContext.DecodeStringC(799788076);
            string subject = WebContext.DecodeStringD(533876384);
            // The body joins fixed text pieces with the peer's user and display names, then the
            // trimmed message, then the sender's user name, display name and email from
            // GlobalState, in that order.
            string body = WebContext.DecodeStringB(946443798) + GlobalState.PeerUserName + WebContext.DecodeStringE(1033692208) + GlobalState.PeerDisplayName + WebContext.DecodeStringD(533876390) + InputTextBox.Text.Trim() + WebContext.DecodeStringB(946443800) + GlobalState.UserName + WebContext.DecodeStringE(1033692208) + GlobalState.DisplayName + WebContext.DecodeStringE(1033692209) + GlobalState.email;
            // SendAsync returns at once, and the outcome arrives later in client_SendCompleted.
            client.SendAsync(from, to, subject, body, smtpServer, smtpUserName, smtpPassword);
        }

        void client_SendCompleted(object sender, SendCompletedEventArgs e)
        {
            // Success needs both no transport error and a true result from the service. Because of
            // the && order, e.Result is only read when e.Error is null, so a failed call never
            // touches the result.
            if (e.Error == null && e.Result)
            {
                MessageBox.Show(WebContext.DecodeStringB(946443793), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                CloseButton.IsEnabled = true;
                CloseButton.Content = WebContext.DecodeStringD(533876386);
            }
            else
            {
                MessageBox.Show(WebContext.DecodeStringC(799788073), WebContext.DecodeStringC(799788078), MessageBoxButton.OK);
                CloseButton.IsEnabled = true;

                CloseButton.Content = WebContext.DecodeStringB(946443794);
            }

            // DialogResult is set after either outcome, so the window closes once the message box
            // is dismissed.
            this.DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes the dialog with DialogResult false without sending anything.
            this.DialogResult = false;
        }

        /// <summary>
        /// The _contentLoaded flag makes repeat calls return early, so the XAML loads and the
        /// element fields are looked up only once per instance.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri(WebContext.DecodeStringD(533876394), UriKind.Relative));
            LayoutGrid = (Grid)this.FindName(WebContext.DecodeStringB(946443803));
            SendButton = (Button)this.FindName(WebContext.DecodeStringA(1598644802));
            CloseButton = (Button)this.FindName(WebContext.DecodeStringC(799788077));
            NameTextBlock = (TextBlock)this.FindName(WebContext.DecodeStringD(533876395));
            TitleTextBlock = (TextBlock)this.FindName(WebContext.DecodeStringE(1033692210));
            EmailTextBlock = (TextBlock)this.FindName(WebContext.DecodeStringB(946443802));
            InputTextBox = (TextBox)this.FindName(WebContext.DecodeStringA(1598644803));
        }

    }

    /// <summary>
    /// Follows the same flow as ChildWindow_dfyh with its own decoded strings and XAML path. Here
    /// DialogResult is set inside each branch of the completion handler rather than after them.
    /// </summary>
    public class ChildWindow_dfzyfb : System.Windows.Controls.ChildWindow
    {
        FileListPage2 qxmain;
        internal Grid LayoutGrid;
        internal Button SendButton;
        internal Button CloseButton;
        internal TextBlock NameTextBlock;
        internal TextBlock TitleTextBlock;
        internal TextBlock EmailTextBlock;
        internal TextBox InputTextBox;
        private bool _contentLoaded;
        WebMailServiceSoapClient client = new WebMailServiceSoapClient();


        public ChildWindow_dfzyfb(FileListPage2 qxmain)
        {
            InitializeComponent();
            this.qxmain = qxmain;

            this.EmailTextBlock.Text = GlobalState.PeerEmail;
            this.NameTextBlock.Text = GlobalState.PeerUserName;
            this.TitleTextBlock.Text = GlobalState.PeerDisplayName;
        }

        private void FileDelete_Click(object sender, RoutedEventArgs e)
        {
            if (InputTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show(WebContext.DecodeStringA(1598644811), WebContext.DecodeStringA(1598644808), MessageBoxButton.OK);
                return;
            }

            CloseButton.IsEnabled = false;
            CloseButton.Content = WebContext.DecodeStringC(799788074);

            client.SendCompleted += new EventHandler<SendCompletedEventArgs>(client_SendCompleted);
            string from = WebContext.DecodeStringC(799788075);
            string to = GlobalState.PeerEmail;
            string smtpServer = WebContext.DecodeStringD(533876387);
            string smtpUserName = WebContext.DecodeStringA(1598644809);
            string smtpPassword = WebContext.DecodeStringE(1033692212);
            string subject = WebContext.DecodeStringB(946443795);
            // The fields follow the same order as the other window's body, and one decoded
            // separator is reused between user name and display name for both the peer and the
            // sender.
            string body = WebContext.DecodeStringC(799788072) + GlobalState.PeerUserName + WebContext.DecodeStringA(1598644814) + GlobalState.PeerDisplayName + WebContext.DecodeStringB(946443797) + InputTextBox.Text.Trim() + WebContext.DecodeStringC(799788079) + GlobalState.UserName + WebContext.DecodeStringA(1598644814) + GlobalState.DisplayName + WebContext.DecodeStringA(1598644815) + GlobalState.email;
            client.SendAsync(from, to, subject, body, smtpServer, smtpUserName, smtpPassword);

        }

        void client_SendCompleted(object sender, SendCompletedEventArgs e)
        {
            // A false result takes the failure branch just as a transport error does; either way
            // the dialog then closes with DialogResult true.
            if (e.Error == null && e.Result)
            {
                MessageBox.Show(WebContext.DecodeStringD(533876385), WebContext.DecodeStringD(533876391), MessageBoxButton.OK);
                CloseButton.IsEnabled = true;
                CloseButton.Content = WebContext.DecodeStringA(1598644813);
                this.DialogResult = true;
            }
            else
            {
                MessageBox.Show(WebContext.DecodeStringB(946443801), WebContext.DecodeStringB(946443792), MessageBoxButton.OK);
                CloseButton.IsEnabled = true;
                CloseButton.Content = WebContext.DecodeStringD(533876389);
                this.DialogResult = true;
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// This looks up the same element names as ChildWindow_dfyh. FindName returns null for a
        /// missing name, and the cast keeps that null, so the loaded XAML must define all of them.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri(WebContext.DecodeStringD(533876388), UriKind.Relative));
            LayoutGrid = (Grid)this.FindName(WebContext.DecodeStringB(946443803));
            SendButton = (Button)this.FindName(WebContext.DecodeStringA(1598644802));
            CloseButton = (Button)this.FindName(WebContext.DecodeStringC(799788077));
            NameTextBlock = (TextBlock)this.FindName(WebContext.DecodeStringD(533876395));
            TitleTextBlock = (TextBlock)this.FindName(WebContext.DecodeStringE(1033692210));
            EmailTextBlock = (TextBlock)this.FindName(WebContext.DecodeStringB(946443802));
            InputTextBox = (TextBox)this.FindName(WebContext.DecodeStringA(1598644803));
        }

    }
}
