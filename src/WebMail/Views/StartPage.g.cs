namespace WebMail.Views
{
    public partial class StartPage
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/Views/StartPage.xaml", System.UriKind.Relative));
        }
    }
}
