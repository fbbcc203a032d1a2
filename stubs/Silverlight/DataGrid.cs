// Stand-in for the Silverlight SDK's DataGrid, DataPager and PagedCollectionView: rows, columns, selection and paging; no drawing.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Windows.Controls
{
    public struct DataGridLength
    {
        public DataGridLength(double value) { Value = value; }
        public double Value { get; }
    }

    public abstract class DataGridColumn : DependencyObject
    {
        public object Header { get; set; }
        public DataGridLength Width { get; set; }
        public Visibility Visibility { get; set; }
    }

    public class DataGridTextColumn : DataGridColumn
    {
        public string Binding { get; set; }
    }

    public class DataGridCheckBoxColumn : DataGridColumn
    {
        public string Binding { get; set; }
    }

    public class DataGridRowEventArgs : EventArgs { }

    /// <summary>Rows are the items of ItemsSource (the current page of a PagedCollectionView); selecting a row raises SelectionChanged.</summary>
    [Markup.ContentProperty("Columns")]
    public class DataGrid : Control
    {
        private IEnumerable _itemsSource;
        private int _selectedIndex = -1;

        public ObservableCollection<DataGridColumn> Columns { get; } = new ObservableCollection<DataGridColumn>();
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler<DataGridRowEventArgs> LoadingRow;

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                _itemsSource = value;
                _selectedIndex = -1;
                // LoadingRow fires once for every item here, all at once and with empty arguments;
                // Silverlight's DataGrid raises it as each row is prepared for display and passes
                // that row, so only realized rows get it.
                foreach (object row in Rows) LoadingRow?.Invoke(this, new DataGridRowEventArgs());
            }
        }

        private List<object> Rows => _itemsSource?.Cast<object>().ToList() ?? new List<object>();

        public object SelectedItem => _selectedIndex >= 0 && _selectedIndex < Rows.Count ? Rows[_selectedIndex] : null;

        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                int index = value >= 0 && value < Rows.Count ? value : -1;
                if (index == _selectedIndex) return;
                object old = SelectedItem;
                _selectedIndex = index;
                object added = SelectedItem;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(old == null ? new object[0] : new[] { old }, added == null ? new object[0] : new[] { added }));
            }
        }
    }

    /// <summary>Choosing a page (PageIndex) moves its PagedCollectionView there.</summary>
    public class DataPager : Control
    {
        public IEnumerable Source { get; set; }
        public int PageIndex { get => (Source as Data.PagedCollectionView)?.PageIndex ?? 0; set => (Source as Data.PagedCollectionView)?.MoveToPage(value); }
    }
}

namespace System.Windows.Data
{
    /// <summary>Shows one page (PageSize items; all when 0) of its source.</summary>
    public sealed class PagedCollectionView : IEnumerable
    {
        private readonly IEnumerable _source;

        public PagedCollectionView(IEnumerable source) { _source = source; }

        public int PageSize { get; set; }
        public int PageIndex { get; private set; }

        /// <summary>
        /// Does nothing in this stub; Silverlight's PagedCollectionView rebuilds its view from the
        /// source and reapplies sorting, filtering and grouping.
        /// </summary>
        public void Refresh() { }

        public bool MoveToPage(int pageIndex)
        {
            if (pageIndex < 0 || pageIndex > 0 && pageIndex * PageSize >= _source.Cast<object>().Count()) return false;
            PageIndex = pageIndex;
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            IEnumerable<object> items = _source.Cast<object>();
            return (PageSize == 0 ? items : items.Skip(PageIndex * PageSize).Take(PageSize)).GetEnumerator();
        }
    }
}
