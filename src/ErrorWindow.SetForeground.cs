/*
 * Assigns the brush as the control's Foreground, replacing any local value.
 */
namespace WebGarnetra
{
    public partial class ErrorWindow
    {
        internal static void SetForeground(System.Windows.Controls.Control control, System.Windows.Media.Brush brush, int key1, int key2)
        {
            control.Foreground = brush;
        }
    }
}
