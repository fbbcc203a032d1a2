namespace WebGarnetra
{
    public partial class MainPage
    {
        internal System.Windows.Controls.Frame ContentFrame;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/MainPage.xaml", System.UriKind.Relative));
            this.ContentFrame = (System.Windows.Controls.Frame)this.FindName("ContentFrame");
        }
    }
}
