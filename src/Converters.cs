/*
 * An empty partial class whose only member is a parameterless constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Controls.Primitives;

namespace WebGarnetra
{
    public partial class Converters
    {
        public Converters()
        { }
    }
}
