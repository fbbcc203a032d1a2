using System.Windows.Media;

namespace WebGarnetra
{
    public partial class aaConvert
    {
        // The colour of a filter button: the two ints select it (a ^ b == 3: the shown list's button, red; otherwise black).
        public static Color GetStatusColor(int a, int b)
        {
            return (a ^ b) == 3 ? Color.FromArgb(255, 255, 0, 0) : Color.FromArgb(255, 0, 0, 0);
        }
    }
}
