namespace WebMail.Views
{
    public partial class InboxPage
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/InboxPage.xaml", System.UriKind.Relative));
        }
    }
}
