// Stand-in for Silverlight 5's media, imaging and shape types that the client creates: they hold their values; no drawing.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Media.Imaging;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public abstract class Brush : DependencyObject { }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public abstract class ImageSource : DependencyObject { }

    /// <summary>Turns the text of a uri into the image found there.</summary>
    public sealed class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            new BitmapImage(new Uri((string)value, UriKind.RelativeOrAbsolute));
    }

    public abstract class Projection : DependencyObject { }

    public sealed class PlaneProjection : Projection
    {
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
    }

    public abstract class GeneralTransform : DependencyObject { }

    public abstract class Transform : GeneralTransform { }

    public sealed class TransformGroup : Transform { }

    public sealed class PointCollection : Collection<Point> { }
}

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource : ImageSource { }

    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
    }

    /// <summary>A bitmap of an element; it keeps the element it was rendered from.</summary>
    public sealed class WriteableBitmap : BitmapSource
    {
        /// <summary>
        /// The transform is ignored and no pixels are made; Silverlight's WriteableBitmap draws the
        /// element into its Pixels through the transform.
        /// </summary>
        public WriteableBitmap(UIElement element, Transform transform) { Element = element; }
        public UIElement Element { get; private set; }
        public void Render(UIElement element, Transform transform) => Element = element;
    }
}

namespace System.Windows.Shapes
{
    public abstract class Shape : FrameworkElement
    {
        public System.Windows.Media.Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
    }

    public sealed class Polyline : Shape
    {
        public System.Windows.Media.PointCollection Points { get; set; } = new System.Windows.Media.PointCollection();
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    /// <summary>The browser window: a script it is asked to run is printed.</summary>
    public sealed class HtmlWindow
    {
        public object Eval(string code)
        {
            System.Windows.Interop.SilverlightHost.Output.WriteLine("Eval: " + code);
            // Returns null whatever the script is; in the browser, Eval runs the script and
            // returns its result.
            return null;
        }
    }
}
