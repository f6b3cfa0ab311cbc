// Stand-in for DevExpress XtraGrid (not served here): the grid view (its cell-style, click and
// editor events, hit tests, options and appearances) and the card (layout) view. Options and
// appearances are plain settings; the row font, header font, row height, header/indicator
// visibility, column auto width, multi-select and footer are applied when the view shows its rows.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the DevExpress grid view and card view on top of ColumnView. GridView raises its
    /// row-style, custom-draw, click and custom-editor events from hooks the base view calls while
    /// it styles a cell, handles a click or picks an editor. Hit tests and row visibility are
    /// answered from the hosting DataGridView's own hit test and scroll position.
    /// </summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum RowVisibleState { Hidden, Visible, Partially }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }

    /// <summary>A click on a cell; Location is in the grid control's coordinates.</summary>
    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public bool Handled { get; set; }
    }

    /// <summary>Lets a handler give one cell other editor settings (RepositoryItem).</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridView : ColumnView
    {
        public GridView()
        {
            // Changes to group summaries call an empty action, so group summaries are stored but
            // never shown. DevExpress shows them in group rows.
            GroupSummary = new GridGroupSummaryItemCollection(() => this, () => { });
        }

        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        /// <summary>Kept only: rows are sorted by SortInfo but not shown in groups.</summary>
        public int GroupCount { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string PaintStyleName { get; set; }
        public int DetailHeight { get; set; }

        /// <summary>What lies at a point of the grid control: a cell, a row indicator, a header or the empty area.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point };
            DataGridView table = Table;
            if (table == null)
                return info;
            Point inTable = new Point(point.X - table.Left, point.Y - table.Top);
            if (!table.ClientRectangle.Contains(inTable))
                return info;
            DataGridView.HitTestInfo hit = table.HitTest(inTable.X, inTable.Y);
            // Only cells, row headers and column headers are told apart. Any other point, such as
            // a scroll bar, falls through to EmptyRow. DevExpress reports those areas with hit
            // kinds of their own.
            if (hit.Type == DataGridViewHitTestType.Cell && IsValidRowHandle(hit.RowIndex))
            {
                info.HitTest = GridHitTest.RowCell;
                info.RowHandle = hit.RowIndex;
                info.Column = (GridColumn)table.Columns[hit.ColumnIndex].Tag;
            }
            else if (hit.Type == DataGridViewHitTestType.RowHeader && IsValidRowHandle(hit.RowIndex))
            {
                info.HitTest = GridHitTest.RowIndicator;
                info.RowHandle = hit.RowIndex;
            }
            else if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                info.HitTest = GridHitTest.Column;
                info.Column = hit.ColumnIndex >= 0 ? (GridColumn)table.Columns[hit.ColumnIndex].Tag : null;
            }
            else
                info.HitTest = GridHitTest.EmptyRow;
            return info;
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            DataGridView table = Table;
            if (table == null || !IsValidRowHandle(rowHandle) || rowHandle >= table.Rows.Count || !table.Rows[rowHandle].Displayed)
                return RowVisibleState.Hidden;
            int first = table.FirstDisplayedScrollingRowIndex;
            return rowHandle < first + table.DisplayedRowCount(false) ? RowVisibleState.Visible : RowVisibleState.Partially;
        }

        public void MakeRowVisible(int rowHandle)
        {
            DataGridView table = Table;
            if (table == null || !IsValidRowHandle(rowHandle) || rowHandle >= table.Rows.Count || IsRowVisible(rowHandle) == RowVisibleState.Visible)
                return;
            int first = table.FirstDisplayedScrollingRowIndex, shown = Math.Max(1, table.DisplayedRowCount(false));
            try { table.FirstDisplayedScrollingRowIndex = rowHandle < first ? rowHandle : Math.Max(0, rowHandle - shown + 1); }
            catch (InvalidOperationException) { }
        }

        internal override void StyleCell(int rowHandle, GridColumn column, AppearanceObject appearance, object value, string text, Rectangle bounds)
        {
            // RowStyle is raised once for every cell, with that cell's appearance. DevExpress
            // raises it once per row.
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, appearance));
            CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs(rowHandle, column, appearance, value, text, bounds));
        }

        internal override void OnCellClick(MouseEventArgs e, int rowHandle, GridColumn column)
        {
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(e, rowHandle, column, GetRowCellValue(rowHandle, column)));
            RowClick?.Invoke(this, new RowClickEventArgs(e, rowHandle));
        }

        internal override RepositoryItem EditorOf(int rowHandle, GridColumn column)
        {
            RepositoryItem item = base.EditorOf(rowHandle, column);
            if (CustomRowCellEdit == null || column == null)
                return item;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, EmptyRow, RowCell, RowIndicator, Column }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }

        /// <summary>Always false: rows are not shown in groups here.</summary>
        public bool InGroupRow { get { return false; } }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A card view; as a grid's MainView it shows its rows like a grid view.</summary>
    public class LayoutView : ColumnView
    {
        public LayoutViewCard TemplateCard { get; set; }
    }

    public class LayoutViewCard : XtraLayout.LayoutControlGroup
    {
        public GroupElementLocation HeaderButtonsLocation { get; set; }
    }

    public class LayoutViewField : XtraLayout.LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
    }
}
