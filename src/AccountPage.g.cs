namespace WebMail.Views
{
    public partial class AccountPage
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/AccountPage.xaml", System.UriKind.Relative));
        }
    }
}
