// Stand-in for Silverlight 5's element tree and basic controls: plain objects with properties, events and the tree; no drawing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Navigation;
using System.Windows.Threading;

namespace System.Windows.Markup
{
    /// <summary>Names the property that an element's XAML children go to.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace System.Windows
{
    public enum Visibility { Visible = 0, Collapsed = 1 }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; set; }
    }

    public abstract class DependencyObject
    {
        public Dispatcher Dispatcher => Dispatcher.Current;
    }

    public abstract class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
    }

    public abstract class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> NameScope;

        public string Name { get; set; }
        public object Tag { get; set; }
        public object DataContext { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public DependencyObject Parent { get; internal set; }

        /// <summary>Looks the name up in the XAML namescope this element belongs to.</summary>
        public object FindName(string name)
        {
            for (DependencyObject e = this; e is FrameworkElement fe; e = fe.Parent)
            {
                if (fe.NameScope != null)
                    return fe.NameScope.TryGetValue(name, out object found) ? found : null;
            }
            return null;
        }

        internal static void Adopt(FrameworkElement parent, object child)
        {
            if (child is FrameworkElement element) element.Parent = parent;
        }
    }

    public sealed class UIElementCollection : Collection<UIElement>
    {
        private readonly FrameworkElement _owner;
        internal UIElementCollection(FrameworkElement owner) { _owner = owner; }

        protected override void InsertItem(int index, UIElement item)
        {
            FrameworkElement.Adopt(_owner, item);
            base.InsertItem(index, item);
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public abstract class ButtonBase : System.Windows.Controls.ContentControl
    {
        public event RoutedEventHandler Click;
        protected virtual void OnClick() => Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
    }
}

namespace System.Windows.Controls
{
    public abstract class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        private object _content;
        public object Content { get => _content; set { _content = value; Adopt(this, value); } }
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        private UIElement _content;
        public UIElement Content { get => _content; set { _content = value; Adopt(this, value); } }
    }

    public class Page : UserControl
    {
        public string Title { get; set; }
        protected internal virtual void OnNavigatedTo(NavigationEventArgs e) { }
    }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }
        public UIElementCollection Children { get; }
    }

    public class Grid : Panel { }

    public class StackPanel : Panel { }

    public class ScrollViewer : ContentControl { }

    [ContentProperty("Text")]
    public sealed class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
        public bool IsReadOnly { get; set; }

        /// <summary>Nothing is selected and the caret is at the end: setting the selection's text inserts it there.</summary>
        public string SelectedText { get => ""; set => Text += value; }
    }

    public class PasswordBox : Control
    {
        public string Password { get; set; } = "";
    }

    public class Button : System.Windows.Controls.Primitives.ButtonBase { }

    /// <summary>A window over the page: Show opens it on top, DialogResult closes it.</summary>
    public class ChildWindow : ContentControl
    {
        private bool? _dialogResult;

        public object Title { get; set; }
        public event EventHandler Closed;

        public bool? DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                if (SilverlightHost.Windows.Remove(this)) Closed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Show()
        {
            _dialogResult = null;
            SilverlightHost.Windows.Add(this);
        }
    }
}
