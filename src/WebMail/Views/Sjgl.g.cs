namespace WebMail.Views
{
    public partial class MainPage2
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/Views/Sjgl.xaml", System.UriKind.Relative));
        }
    }
}
