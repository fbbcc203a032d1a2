namespace WebGarnetra
{
    public partial class About
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/About.xaml", System.UriKind.Relative));
        }
    }
}
