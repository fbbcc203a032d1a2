// Stand-in for the Silverlight SDK's DataGridCheckBoxColumn (the upload page's permission grids).
namespace System.Windows.Controls
{
    public class DataGridCheckBoxColumn : DataGridColumn
    {
        public string Binding { get; set; }
    }
}
