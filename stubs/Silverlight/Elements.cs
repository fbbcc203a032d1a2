// Stand-in for Silverlight 5's element tree and basic controls: plain objects with properties, events and the tree; no drawing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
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

    public class RoutedEventArgs : EventArgs { }

    public abstract class DependencyObject
    {
        public Dispatcher Dispatcher => Dispatcher.Current;
    }

    public abstract class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public System.Windows.Media.Projection Projection { get; set; }

        public event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonDown;
        public event System.Windows.Input.MouseEventHandler MouseEnter;

        protected virtual void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            MouseLeftButtonDown?.Invoke(this, e);
        }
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

        internal FrameworkElement NameScopeRoot()
        {
            FrameworkElement e = this;
            while (e.NameScope == null && e.Parent is FrameworkElement parent) e = parent;
            return e;
        }

        /// <summary>The elements below this one: children, content, child and items.</summary>
        internal IEnumerable<object> Descendants()
        {
            IEnumerable<object> children = this switch
            {
                Panel panel => panel.Children,
                ContentControl control => new[] { control.Content },
                UserControl control => new[] { control.Content },
                Border border => new[] { border.Child },
                ItemsControl items => items.Items,
                _ => Enumerable.Empty<object>(),
            };
            foreach (object child in children.Where(c => c != null))
            {
                yield return child;
                if (child is FrameworkElement element)
                    foreach (object below in element.Descendants()) yield return below;
            }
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
            // Adopt overwrites any earlier Parent, and removing an item leaves its Parent set;
            // Silverlight throws when the element already has a parent, and it clears the parent
            // on removal.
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
        protected virtual void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Controls
{
    public abstract class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
        public System.Windows.Media.Brush Foreground { get; set; }
        /// <summary>
        /// Always reports success here; Silverlight's Focus returns false when the control cannot
        /// take focus, for instance when it is disabled, collapsed or not a tab stop.
        /// </summary>
        public bool Focus() => true;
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
        public double FontSize { get; set; } = 11;
        public TextAlignment TextAlignment { get; set; }
        public System.Windows.Media.Brush Foreground { get; set; }
    }

    public class TextBox : Control
    {
        private string _text = "";
        private int _selectionStart, _selectionLength;

        public string Text { get => _text; set { _text = value ?? ""; _selectionStart = _selectionLength = 0; } }
        public bool IsReadOnly { get; set; }

        public string SelectedText
        {
            get => _text.Substring(_selectionStart, _selectionLength);
            set
            {
                _text = _text.Remove(_selectionStart, _selectionLength).Insert(_selectionStart, value ?? "");
                _selectionLength = (value ?? "").Length;
            }
        }

        public void SelectAll()
        {
            _selectionStart = 0;
            _selectionLength = _text.Length;
        }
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
                // Only Closed is raised here, with no Closing event that could cancel the close;
                // Silverlight's ChildWindow raises Closing first and stays open when a handler
                // cancels it.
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
