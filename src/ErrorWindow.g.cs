namespace WebGarnetra
{
    public partial class ErrorWindow
    {
        internal System.Windows.Controls.TextBox detailsBox;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/WebGarnetra;component/ErrorWindow.xaml", System.UriKind.Relative));
            this.detailsBox = (System.Windows.Controls.TextBox)this.FindName("detailsBox");
        }
    }
}
