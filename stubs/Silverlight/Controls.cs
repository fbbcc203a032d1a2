// Stand-in for the Silverlight 5 controls (runtime, SDK and Toolkit) that the client's pages use: plain objects whose
// selection, checking and clicking raise the events the pages handle, as Silverlight raises them; no drawing.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public enum TextAlignment { Center = 0, Left = 1, Right = 2, Justify = 3 }

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; }
        public T NewValue { get; }
    }

    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    /// <summary>The system clipboard, kept in this process.</summary>
    public static class Clipboard
    {
        private static string _text = "";
        public static string GetText() => _text;
        public static void SetText(string text) => _text = text;
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs { }

    public sealed class MouseButtonEventArgs : MouseEventArgs { }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Controls
{
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems) { RemovedItems = removedItems; AddedItems = addedItems; }
        public IList AddedItems { get; }
        public IList RemovedItems { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>An ItemsControl's items; elements among them get the control as Parent, and a Selector follows their changes.</summary>
    public sealed class ItemCollection : Collection<object>
    {
        private readonly ItemsControl _owner;
        internal ItemCollection(ItemsControl owner) { _owner = owner; }

        protected override void InsertItem(int index, object item)
        {
            FrameworkElement.Adopt(_owner, item);
            base.InsertItem(index, item);
            _owner.OnItemsChanged();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); _owner.OnItemsChanged(); }
        protected override void ClearItems() { base.ClearItems(); _owner.OnItemsChanged(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); _owner.OnItemsChanged(); }
    }

    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public ItemsControl() { Items = new ItemCollection(this); }
        public ItemCollection Items { get; }
        internal virtual void OnItemsChanged() { }
    }

    public class HeaderedItemsControl : ItemsControl
    {
        public object Header { get; set; }
    }

    public class ComboBox : Selector { }

    public class ComboBoxItem : ContentControl { }

    public class ListBox : Selector { }

    public class ListBoxItem : ContentControl { }

    /// <summary>Selects its first tab once it has one, as Silverlight's TabControl does.</summary>
    public class TabControl : Selector
    {
        internal override void OnItemsChanged() { base.OnItemsChanged(); if (SelectedIndex < 0 && Items.Count > 0) SelectedIndex = 0; }
    }

    public class TabItem : ContentControl
    {
        public object Header { get; set; }

        /// <summary>Pressing a tab selects it, then its MouseLeftButtonDown handlers run.</summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (Parent is TabControl tabs) tabs.SelectedItem = this;
            base.OnMouseLeftButtonDown(e);
        }
    }

    public class TreeView : ItemsControl
    {
        public object SelectedItem { get; private set; }
        public event RoutedPropertyChangedEventHandler<object> SelectedItemChanged;

        internal void Select(TreeViewItem item)
        {
            object old = SelectedItem;
            if (old == item) return;
            SelectedItem = item;
            if (old is TreeViewItem previous) previous.IsSelected = false;
            SelectedItemChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<object>(old, item));
        }
    }

    public class TreeViewItem : HeaderedItemsControl
    {
        private bool _isSelected;

        /// <summary>Selecting an item makes it its TreeView's SelectedItem.</summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                if (!value) return;
                DependencyObject up = Parent;
                while (up is TreeViewItem item) up = item.Parent;
                (up as TreeView)?.Select(this);
            }
        }
    }

    [ContentProperty("Child")]
    public sealed class Border : FrameworkElement
    {
        private UIElement _child;
        public UIElement Child { get => _child; set { _child = value; Adopt(this, value); } }
    }

    public class Canvas : Panel
    {
        /// <summary>
        /// Both setters ignore their arguments in this stub, so no element gets a position;
        /// Silverlight stores these values as the Canvas.Left and Canvas.Top attached properties,
        /// which place the element on its Canvas.
        /// </summary>
        public static void SetLeft(UIElement element, double length) { }
        public static void SetTop(UIElement element, double length) { }
    }

    public sealed class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public sealed class PasswordBox : Control
    {
        public string Password { get; set; } = "";
    }

    public class ProgressBar : RangeBase { }

    public class CheckBox : ToggleButton { }

    /// <summary>Checking one unchecks the others of its group: the same GroupName under the same namescope, or without a GroupName the same parent.</summary>
    public class RadioButton : ToggleButton
    {
        public string GroupName { get; set; }

        protected override void OnChecked()
        {
            IEnumerable<object> others = GroupName == null
                ? (Parent as Panel)?.Children ?? Enumerable.Empty<object>()
                : NameScopeRoot().Descendants().Where(e => e is RadioButton r && r.GroupName == GroupName);
            foreach (RadioButton other in others.OfType<RadioButton>().Where(r => r != this && r.IsChecked == true).ToList())
                other.IsChecked = false;
            base.OnChecked();
        }
    }

    public sealed class Separator : Control { }

    public class MenuItem : HeaderedItemsControl
    {
        public object Icon { get; set; }
        public event RoutedEventHandler Click;
        protected virtual void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class ContextMenu : ItemsControl
    {
        public bool IsOpen { get; set; }
    }

    public static class ContextMenuService
    {
        // No right-click reaches an element here, so nothing opens the menu it is given.
        public static void SetContextMenu(DependencyObject element, ContextMenu value) { }
    }

    /// <summary>The file dialog: ShowDialog returns the files the host queued for it (false when none).</summary>
    public sealed class OpenFileDialog
    {
        public string Filter { get; set; }
        public bool Multiselect { get; set; }
        public FileInfo File => Files?.FirstOrDefault();
        public IEnumerable<FileInfo> Files { get; private set; }

        /// <summary>
        /// Nothing checks that the call comes from a user-initiated event handler, and Filter and
        /// Multiselect are ignored; Silverlight throws a SecurityException when ShowDialog is
        /// called outside such a handler.
        /// </summary>
        public bool? ShowDialog()
        {
            Files = SilverlightHost.Files.Count > 0 ? SilverlightHost.Files.Dequeue() : null;
            return Files != null && Files.Any();
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    /// <summary>Setting SelectedIndex or SelectedItem raises SelectionChanged; removing the selected item clears the selection.</summary>
    public abstract class Selector : ItemsControl
    {
        private int _selectedIndex = -1;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get => _selectedIndex;
            set => Select(value >= 0 && value < Items.Count ? value : -1);
        }

        public object SelectedItem
        {
            get => _selectedIndex >= 0 && _selectedIndex < Items.Count ? Items[_selectedIndex] : null;
            set => Select(Items.IndexOf(value));
        }

        private void Select(int index)
        {
            if (index == _selectedIndex) return;
            object old = SelectedItem;
            _selectedIndex = index;
            object added = SelectedItem;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(old == null ? new object[0] : new[] { old }, added == null ? new object[0] : new[] { added }));
        }

        internal override void OnItemsChanged()
        {
            if (_selectedIndex >= Items.Count) Select(-1);
        }
    }

    public abstract class RangeBase : Control
    {
        public double Maximum { get; set; } = 1;
        public double Value { get; set; }
    }

    /// <summary>Clicking toggles IsChecked; setting IsChecked raises Checked or Unchecked.</summary>
    public class ToggleButton : ButtonBase
    {
        private bool? _isChecked = false;

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        public bool? IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value) return;
                _isChecked = value;
                // Setting IsChecked to null raises Unchecked in this stub; Silverlight raises
                // Indeterminate for null.
                if (value == true) OnChecked(); else Unchecked?.Invoke(this, new RoutedEventArgs());
            }
        }

        protected virtual void OnChecked() => Checked?.Invoke(this, new RoutedEventArgs());

        protected override void OnClick()
        {
            // A CheckBox here only alternates between true and false, since this stub has no
            // IsThreeState; Silverlight's three-state toggle also passes through null.
            IsChecked = this is RadioButton || IsChecked != true;
            base.OnClick();
        }
    }
}
