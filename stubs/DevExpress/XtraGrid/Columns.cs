// Stand-in for DevExpress XtraGrid (not served here): grid columns, their options, sort infos and
// collections. A column shows the field FieldName of the view's rows (or, when it is unbound, the
// value CustomUnboundColumnData gives); Visible/VisibleIndex place it among the shown columns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Keeps column settings and passes their changes to the owning ColumnView, whose change
    /// handlers run when the caption, width, editor or field name is set. The visible index is kept
    /// on the column while it has no view or the view initializes, and the sort order while it has
    /// no view; otherwise both are read from and written to the view's visible order and sort list.
    /// The column and sort collections report each insert, replace, remove and clear to the view. A
    /// sort info added for a column already in the list takes the old entry's place.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        int width = 75, visibleIndex = -1;
        RepositoryItem columnEdit;
        ColumnSortOrder pendingSort;

        public GridColumn()
        {
            Summary = new GridColumnSummaryItemCollection(() => View, () => View?.OnSummaryChanged());
        }

        /// <summary>The view the column belongs to.</summary>
        public ColumnView View { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItemCollection Summary { get; }
        public int MinWidth { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; View?.OnColumnsChanged(true); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        /// <summary>The first summary item (made when there is none).</summary>
        public GridSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0)
                    Summary.Add(new GridColumnSummaryItem());
                return Summary[0];
            }
        }

        public string SummaryText { get { return Summary.Count == 0 ? "" : Summary[0].SummaryText; } }

        /// <summary>Place among the shown columns, -1 when hidden. Setting it moves the column there.</summary>
        public int VisibleIndex
        {
            get { return View != null && !View.IsInitializing ? View.VisibleOrder.IndexOf(this) : visibleIndex; }
            set
            {
                if (View != null && !View.IsInitializing)
                    View.MoveVisible(this, value);
                else
                    visibleIndex = value < 0 ? -1 : value;
            }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value == Visible)
                    return;
                VisibleIndex = value ? (View != null && !View.IsInitializing ? View.VisibleOrder.Count : int.MaxValue) : -1;
            }
        }

        public ColumnSortOrder SortOrder
        {
            get
            {
                if (View == null)
                    return pendingSort;
                GridColumnSortInfo info = View.SortInfo.FirstOrDefault(s => s.Column == this);
                return info == null ? ColumnSortOrder.None : info.SortOrder;
            }
            set
            {
                if (View == null)
                {
                    pendingSort = value;
                    return;
                }
                View.SortInfo.SetSort(this, value);
            }
        }

        public int SortIndex
        {
            get { return View == null ? -1 : View.SortInfo.IndexOf(View.SortInfo.FirstOrDefault(s => s.Column == this)); }
        }

        /// <summary>The header text: the caption, or the field name split into words.</summary>
        public string GetCaption()
        {
            if (!string.IsNullOrEmpty(caption))
                return caption;
            var text = new StringBuilder();
            for (int i = 0; i < fieldName.Length; i++)
            {
                if (i > 0 && char.IsUpper(fieldName[i]) && char.IsLower(fieldName[i - 1]))
                    text.Append(' ');
                text.Append(fieldName[i]);
            }
            return text.ToString();
        }

        public override string ToString()
        {
            return GetCaption();
        }

        /// <summary>The requested visible index kept while the column is outside a view or the view initializes.</summary>
        internal int RequestedVisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }

        internal ColumnSortOrder TakePendingSort()
        {
            ColumnSortOrder sort = pendingSort;
            pendingSort = ColumnSortOrder.None;
            return sort;
        }

        void Changed()
        {
            View?.OnColumnsChanged(false);
        }
    }

    /// <summary>A column of a card view; its field is placed on the template card.</summary>
    public class LayoutViewColumn : GridColumn
    {
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public GridColumn ColumnByName(string name)
        {
            return this.FirstOrDefault(c => c.Name == name);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            view.OnColumnAdded(item);
        }

        protected override void SetItem(int index, GridColumn item)
        {
            view.OnColumnRemoved(this[index]);
            base.SetItem(index, item);
            view.OnColumnAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            GridColumn column = this[index];
            base.RemoveItem(index);
            view.OnColumnRemoved(column);
        }

        protected override void ClearItems()
        {
            List<GridColumn> columns = this.ToList();
            base.ClearItems();
            foreach (GridColumn column in columns)
                view.OnColumnRemoved(column);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    /// <summary>The columns the rows are sorted by, first one first; the view sorts again when it changes.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos)
                Add(info);
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos)
        {
            Clear();
            AddRange(infos);
        }

        internal void SetSort(GridColumn column, ColumnSortOrder order)
        {
            int index = IndexOf(this.FirstOrDefault(s => s.Column == column));
            if (index >= 0 && order == ColumnSortOrder.None)
                RemoveAt(index);
            else if (index >= 0)
                this[index] = new GridColumnSortInfo(column, order);
            else if (order != ColumnSortOrder.None)
                Add(new GridColumnSortInfo(column, order));
        }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            GridColumnSortInfo old = this.FirstOrDefault(s => s.Column == item.Column);
            if (old != null)
            {
                int oldIndex = IndexOf(old);
                base.RemoveItem(oldIndex);
                if (oldIndex < index)
                    index--;
            }
            base.InsertItem(index, item);
            view.OnSortChanged();
        }

        protected override void SetItem(int index, GridColumnSortInfo item) { base.SetItem(index, item); view.OnSortChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.OnSortChanged(); }
        protected override void ClearItems() { base.ClearItems(); view.OnSortChanged(); }
    }
}
