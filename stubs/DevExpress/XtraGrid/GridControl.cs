// Stand-in for DevExpress XtraGrid (not served here): the grid control, its views collection, level
// tree, navigator and summary items. The grid shows its MainView in a WinForms DataGridView (see
// ColumnView.cs); mouse events on the rows are raised by the grid control itself.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Data
{
    /// <summary>
    /// Imitates the DevExpress grid control and the collections it owns. The control hosts a
    /// WinForms DataGridView and a footer label. It asks its MainView to rebind when the data
    /// source, data member, main view or initialization changes. It forwards the table's mouse and
    /// click events, shifted into its own coordinates. The real XtraGrid draws its views itself and
    /// uses no DataGridView.
    /// </summary>
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
}

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid's table. What a click on a cell does in the view (RowCellClick, the editor) runs once
    /// the table is done with the click, so that a handler may remove the row it was raised for.
    /// </summary>
    class GridTable : DataGridView
    {
        Action afterClick;
        bool clicking;

        /// <summary>Runs the action at the end of the click the table is handling, or now.</summary>
        internal void AfterClick(Action action)
        {
            if (clicking)
                afterClick += action;
            else
                action();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            clicking = true;
            try
            {
                base.OnMouseClick(e);
            }
            finally
            {
                clicking = false;
                Action run = afterClick;
                afterClick = null;
                run?.Invoke();
            }
        }
    }

    /// <summary>Shows its MainView's rows of DataSource (with DataMember) in a DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        object dataSource;
        string dataMember = "";
        BaseView mainView;
        int initCount;

        public GridControl()
        {
            Table = new GridTable
            {
                Dock = DockStyle.Fill, ReadOnly = true, EditMode = DataGridViewEditMode.EditProgrammatically,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None,
            };
            // The footer is a single right-aligned label under the table. DevExpress instead draws
            // footer cells lined up under each column.
            Footer = new Label { Dock = DockStyle.Bottom, Visible = false, AutoSize = false, TextAlign = ContentAlignment.MiddleRight, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(Table);
            Controls.Add(Footer);
            ViewCollection = new ViewCollection(this);
            Table.MouseDown += (s, e) => OnMouseDown(Translate(e));
            Table.MouseUp += (s, e) => OnMouseUp(Translate(e));
            Table.MouseClick += (s, e) => OnMouseClick(Translate(e));
            Table.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            Table.Click += (s, e) => { OnClick(e); mainView?.RaiseClick(e); };
            Table.DoubleClick += (s, e) => { OnDoubleClick(e); mainView?.RaiseDoubleClick(e); };
        }

        /// <summary>The table the main view is shown in.</summary>
        internal DataGridView Table { get; }
        internal Label Footer { get; }
        internal bool IsInitializing { get { return initCount > 0; } }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; mainView?.Rebind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; mainView?.Rebind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                    return;
                BaseView old = mainView;
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value))
                        ViewCollection.Add(value);
                }
                old?.Rebind();
                value?.Rebind();
            }
        }

        /// <summary>
        /// This stub always returns the main view. In DevExpress, FocusedView is the view that
        /// holds focus, which can be a detail view.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } }
        public ViewCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        /// <summary>
        /// The navigator here keeps only a margin, and this flag only stores its value. In
        /// DevExpress, setting it true shows a navigator bar at the bottom of the grid.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>Reads the data source again and shows it.</summary>
        public void RefreshDataSource()
        {
            mainView?.Rebind();
        }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Table.Left, e.Y + Table.Top, e.Delta);
        }

        void ISupportInitialize.BeginInit()
        {
            initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                mainView?.Rebind();
        }
    }

    public class ViewCollection : Collection<BaseView>
    {
        readonly GridControl owner;

        internal ViewCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                if (!Contains(view))
                    Add(view);
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item.GridControl == null)
                item.GridControl = owner;
        }
    }

    /// <summary>Detail levels (a view shown for a relation); kept, master-detail rows are not shown.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes)
                Add(node);
        }
    }

    public class GridLevelTree : GridLevelNode
    {
    }

    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>A total over the view's rows: SummaryValue is worked out from the rows each time it is read.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem()
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }

        /// <summary>The view whose rows are summed (set when the item is added to a column or view).</summary>
        internal ColumnView View { get; set; }

        public object SummaryValue
        {
            get { return View == null ? null : View.ComputeSummary(SummaryType, FieldName); }
        }

        /// <summary>The value formatted with DisplayFormat ("{0:C2}", "Sum={0}", or a plain format like "N2").</summary>
        public string SummaryText
        {
            get { return FormatText(SummaryValue); }
        }

        internal string FormatText(object value)
        {
            if (value == null)
                return "";
            string format = DisplayFormat;
            if (string.IsNullOrEmpty(format))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (format.Contains("{"))
                return string.Format(CultureInfo.CurrentCulture, format, value);
            return value is IFormattable formattable ? formattable.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem()
        {
        }

        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, Columns.GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        public Columns.GridColumn ShowInGroupColumnFooter { get; set; }
    }

    /// <summary>Summary items of a column or view; each item sums the rows of the owner's view.</summary>
    public class GridSummaryItemCollection<T> : Collection<T> where T : GridSummaryItem
    {
        readonly Func<ColumnView> view;
        readonly Action changed;

        internal GridSummaryItemCollection(Func<ColumnView> view, Action changed)
        {
            this.view = view;
            this.changed = changed;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        internal void Attach()
        {
            foreach (T item in this)
                item.View = view();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.View = view();
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    public class GridColumnSummaryItemCollection : GridSummaryItemCollection<GridSummaryItem>
    {
        internal GridColumnSummaryItemCollection(Func<ColumnView> view, Action changed) : base(view, changed)
        {
        }

        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            var item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat);
            Add(item);
            return item;
        }
    }

    public class GridGroupSummaryItemCollection : GridSummaryItemCollection<GridGroupSummaryItem>
    {
        internal GridGroupSummaryItemCollection(Func<ColumnView> view, Action changed) : base(view, changed)
        {
        }
    }
}

// Imported by the program with no type named from it.
namespace DevExpress.XtraGrid.Localization { internal static class NamespaceMarker { } }
