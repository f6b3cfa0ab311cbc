// Stand-in for DevExpress XtraGrid (not served here): the base views. A column view reads the rows
// of its grid's DataSource/DataMember (DataTable, DataView, DataSet + member, BindingSource or any
// list), keeps them in its own sorted order (a row handle is the index of a row in that order),
// tracks the focused row (moving the BindingSource's position, and following it), reads and writes
// cells (unbound columns through CustomUnboundColumnData) and, as its grid's MainView, shows the
// rows in the grid's DataGridView and edits a cell in a TextEdit laid over it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    /// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound column in one row.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }

    /// <summary>Raised while a cell is formatted: the colours and font set on Appearance are used for it.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, object cellValue, string displayText, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
            CellValue = cellValue;
            DisplayText = displayText;
            Bounds = bounds;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int initCount;

        public event EventHandler Click;
        public event EventHandler DoubleClick;

        public string Name { get; set; }
        public object Tag { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                    return;
                gridControl = value;
                Rebind();
            }
        }

        internal bool IsInitializing { get { return initCount > 0; } }

        /// <summary>True when the view is its grid's MainView and nothing is initializing.</summary>
        internal bool IsShown
        {
            get { return initCount == 0 && gridControl != null && gridControl.MainView == this && !gridControl.IsInitializing; }
        }

        internal abstract void Rebind();

        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }

        /// <summary>Reads the rows again and shows them.</summary>
        public void RefreshData()
        {
            Rebind();
        }

        /// <summary>
        /// The rows are read and sorted again here, just as RefreshData does. In DevExpress,
        /// LayoutChanged only recalculates and redraws the view's layout and does not reload data.
        /// </summary>
        public void LayoutChanged()
        {
            Rebind();
        }

        public virtual void BeginInit()
        {
            if (initCount++ == 0)
                OnBeginInit();
        }

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                OnEndInit();
        }

        internal virtual void OnBeginInit() { }
        internal virtual void OnEndInit() { Rebind(); }
    }

    public class ColumnView : BaseView
    {
        IList list;
        IBindingList notifyingList;
        BindingSource bindingSource;
        PropertyDescriptorCollection properties;
        readonly List<int> order = new List<int>();
        readonly Dictionary<GridColumn, Dictionary<object, object>> unboundValues = new Dictionary<GridColumn, Dictionary<object, object>>();
        int focusedHandle = GridControl.InvalidRowHandle;
        object focusedRow;
        GridColumn focusedColumn;
        bool syncingPosition, filling, closingEditor;
        DataGridView table;
        TextEdit editor;
        int editorRow;
        GridColumn editorColumn;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public int RowHeight { get; set; } = -1;

        /// <summary>The rows the view reads (the list behind the grid's DataSource), or null.</summary>
        public object DataSource { get { return list; } }
        /// <summary>
        /// RowCount and DataRowCount are always equal here because this stub neither groups nor
        /// filters rows. In DevExpress, RowCount also counts group rows.
        /// </summary>
        public int RowCount { get { return order.Count; } }
        public int DataRowCount { get { return order.Count; } }
        public IList<GridColumn> VisibleColumns { get { return VisibleOrder.AsReadOnly(); } }
        internal List<GridColumn> VisibleOrder { get; } = new List<GridColumn>();

        // ---- rows and cells ----

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < order.Count;
        }

        public bool IsDataRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle);
        }

        /// <summary>The handle of the row at this index of the data source, or InvalidRowHandle.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            int handle = order.IndexOf(dataSourceIndex);
            return handle < 0 ? GridControl.InvalidRowHandle : handle;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? order[rowHandle] : GridControl.InvalidRowHandle;
        }

        /// <summary>The row object (a DataRowView for tables and views, the item for lists).</summary>
        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? list[order[rowHandle]] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            return row is DataRowView view ? view.Row : row as DataRow;
        }

        public object GetFocusedRow() { return GetRow(focusedHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(focusedHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return IsValidRowHandle(rowHandle) && column != null ? ValueOf(order[rowHandle], column) : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null)
                return GetRowCellValue(rowHandle, column);
            PropertyDescriptor property = Property(fieldName);
            return IsValidRowHandle(rowHandle) && property != null ? property.GetValue(GetRow(rowHandle)) : null;
        }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedHandle, fieldName); }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return IsValidRowHandle(rowHandle) && column != null ? DisplayText(rowHandle, column, GetRowCellValue(rowHandle, column)) : "";
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        }

        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(focusedHandle, column); }

        /// <summary>Writes the value into the row (converted to the field's type) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValidRowHandle(rowHandle) || column == null)
                return;
            int index = order[rowHandle];
            object row = list[index];
            if (IsUnbound(column))
            {
                UnboundStore(column)[row] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, index, row, value, false));
            }
            else
            {
                PropertyDescriptor property = Property(column.FieldName);
                if (property == null || property.IsReadOnly)
                    return;
                bool dataRow = row is DataRowView || row is DataRow;
                object converted = ConvertTo(value, property.PropertyType, dataRow);
                if (row is DataRowView rowView)
                    rowView.Row[property.Name] = converted;
                else
                    property.SetValue(row, converted);
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (notifyingList == null && rowHandle < (table?.Rows.Count ?? 0))
                ShowRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(focusedHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(focusedHandle, fieldName, value); }

        // ---- focus and selection ----

        public int FocusedRowHandle
        {
            get { return focusedHandle; }
            set
            {
                if (order.Count == 0 || value < 0)
                    return;
                SetFocus(Math.Min(value, order.Count - 1), true);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { CloseEditor(); focusedColumn = value; ShowFocus(); }
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = order.Count - 1; }
        public void MoveNext() { FocusedRowHandle = focusedHandle + 1; }
        public void MovePrev() { FocusedRowHandle = Math.Max(0, focusedHandle - 1); }

        public void SelectRow(int rowHandle)
        {
            // The row is selected whatever OptionsSelection.MultiSelect says, while DevExpress
            // SelectRow does nothing when multiple row selection is off.
            if (table != null && rowHandle >= 0 && rowHandle < table.Rows.Count)
                table.Rows[rowHandle].Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            if (table != null && rowHandle >= 0 && rowHandle < table.Rows.Count)
                table.Rows[rowHandle].Selected = false;
        }

        public void ClearSelection()
        {
            table?.ClearSelection();
        }

        /// <summary>Handles of the selected rows in order; the focused row when none is selected.</summary>
        public int[] GetSelectedRows()
        {
            int[] selected = table == null ? new int[0] : table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return selected.Length > 0 || !IsValidRowHandle(focusedHandle) ? selected : new[] { focusedHandle };
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public void ClearSorting()
        {
            SortInfo.Clear();
        }

        /// <summary>Makes a visible column for each field of the rows.</summary>
        public void PopulateColumns()
        {
            BeginInit();
            Columns.Clear();
            foreach (PropertyDescriptor property in properties ?? new PropertyDescriptorCollection(null))
                Columns.Add(new GridColumn { FieldName = property.Name, Name = "col" + property.Name, Visible = true });
            EndInit();
        }

        // ---- the in-place editor ----

        public BaseEdit ActiveEditor { get { return editor; } }

        public object EditingValue
        {
            get { return editor?.EditValue; }
            set { if (editor != null) editor.EditValue = value; }
        }

        /// <summary>Opens a TextEdit over the focused cell when the view, column and field can be edited.</summary>
        public void ShowEditor()
        {
            if (editor != null || table == null || !CanEdit(focusedHandle, focusedColumn))
                return;
            RepositoryItem item = EditorOf(focusedHandle, focusedColumn);
            if (IsCheckColumn(focusedColumn, item))
                return;
            var showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel)
                return;
            // The in-place editor is always a TextEdit, taking only the mask of a
            // RepositoryItemTextEdit. DevExpress opens the kind of editor the cell's repository
            // item describes, such as a combo box or date editor.
            var edit = new TextEdit();
            if (item is RepositoryItemTextEdit text)
            {
                edit.Properties.Mask.MaskType = text.Mask.MaskType;
                edit.Properties.Mask.EditMask = text.Mask.EditMask;
                edit.Properties.Mask.UseMaskAsDisplayFormat = text.Mask.UseMaskAsDisplayFormat;
                foreach (string key in new[] { "mask", "valueType", "MaskManagerType" })
                    if (text.MaskSettings.Get(key) != null)
                        edit.Properties.MaskSettings.Set(key, text.MaskSettings.Get(key));
            }
            edit.EditValue = GetRowCellValue(focusedHandle, focusedColumn);
            int column = TableColumnOf(focusedColumn);
            edit.Bounds = table.GetCellDisplayRectangle(column, focusedHandle, false);
            edit.Font = table.Columns[column].DefaultCellStyle.Font ?? table.DefaultCellStyle.Font ?? table.Font;
            editor = edit;
            editorRow = focusedHandle;
            editorColumn = focusedColumn;
            edit.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseEditor(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { HideEditor(); e.Handled = true; }
            };
            edit.Leave += (s, e) => CloseEditor();
            table.Controls.Add(edit);
            edit.Focus();
            edit.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the editor's value into its cell when it differs.</summary>
        public bool PostEditor()
        {
            if (editor == null)
                return false;
            object value = editor.EditValue;
            if (!Equals(value, GetRowCellValue(editorRow, editorColumn)))
                SetRowCellValue(editorRow, editorColumn, value);
            // This returns true whenever an editor is open, because no validation runs. DevExpress
            // PostEditor returns false when the editor's value fails validation and is not saved.
            return true;
        }

        /// <summary>Closes the editor without saving its value.</summary>
        public void HideEditor()
        {
            if (editor == null)
                return;
            TextEdit edit = editor;
            editor = null;
            bool hadFocus = edit.ContainsFocus;
            table?.Controls.Remove(edit);
            edit.Dispose();
            if (hadFocus)
                table?.Focus();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        public void CloseEditor()
        {
            if (editor == null || closingEditor)
                return;
            closingEditor = true;
            try
            {
                PostEditor();
                HideEditor();
            }
            finally
            {
                closingEditor = false;
            }
        }

        // ---- hooks for GridView ----

        /// <summary>Sets the colours of a cell while it is formatted (GridView: RowStyle, CustomDrawCell).</summary>
        internal virtual void StyleCell(int rowHandle, GridColumn column, AppearanceObject appearance, object value, string text, Rectangle bounds) { }

        /// <summary>A click on a cell (GridView: RowCellClick, RowClick).</summary>
        internal virtual void OnCellClick(MouseEventArgs e, int rowHandle, GridColumn column) { }

        /// <summary>The editor settings of a cell (GridView: CustomRowCellEdit may change them).</summary>
        internal virtual RepositoryItem EditorOf(int rowHandle, GridColumn column)
        {
            return column?.ColumnEdit;
        }

        internal DataGridView Table { get { return table; } }

        // ---- binding ----

        internal override void Rebind()
        {
            if (notifyingList != null)
                notifyingList.ListChanged -= OnListChanged;
            if (bindingSource != null)
                bindingSource.PositionChanged -= OnPositionChanged;
            bool main = GridControl != null && GridControl.MainView == this;
            list = main ? ListOf(GridControl.DataSource, GridControl.DataMember) : null;
            notifyingList = list as IBindingList;
            bindingSource = main ? GridControl.DataSource as BindingSource : null;
            if (notifyingList != null)
                notifyingList.ListChanged += OnListChanged;
            if (bindingSource != null)
                bindingSource.PositionChanged += OnPositionChanged;
            AttachTable(main ? GridControl.Table : null);
            Reload(true);
        }

        static IList ListOf(object dataSource, string dataMember)
        {
            if (dataSource == null)
                return null;
            if (dataSource is DataSet set && !string.IsNullOrEmpty(dataMember) && set.Tables.Contains(dataMember))
                return set.Tables[dataMember].DefaultView;
            return ListBindingHelper.GetList(dataSource, dataMember ?? "") as IList;
        }

        void Reload(bool columnsToo)
        {
            if (IsInitializing || (GridControl != null && GridControl.IsInitializing))
                return;
            if (!closingEditor)
                HideEditor();
            properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (Columns.Count == 0 && properties != null && properties.Count > 0)
                PopulateColumns();
            BuildOrder();
            if (table != null && IsShown)
            {
                if (columnsToo)
                    BuildTableColumns();
                FillTable();
            }
            RestoreFocus();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (table != null && table.IsHandleCreated && table.InvokeRequired)
            {
                table.BeginInvoke((Action)(() => Reload(true)));
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && order.Count == list.Count && e.NewIndex >= 0 && e.NewIndex < order.Count)
            {
                // A changed row that keeps its place is only shown again.
                List<int> before = order.ToList();
                BuildOrder();
                if (order.SequenceEqual(before))
                {
                    int handle = GetRowHandle(e.NewIndex);
                    if (table != null && IsShown && handle < table.Rows.Count)
                        ShowRow(handle);
                    return;
                }
            }
            Reload(e.ListChangedType == ListChangedType.Reset || e.ListChangedType >= ListChangedType.PropertyDescriptorAdded);
        }

        void OnPositionChanged(object sender, EventArgs e)
        {
            if (syncingPosition || list == null || order.Count != list.Count)
                return;
            int handle = bindingSource.Position >= 0 ? GetRowHandle(bindingSource.Position) : GridControl.InvalidRowHandle;
            if (handle >= 0 || order.Count == 0)
                SetFocus(handle, false);
        }

        void BuildOrder()
        {
            order.Clear();
            if (list == null)
                return;
            for (int i = 0; i < list.Count; i++)
                order.Add(i);
            if (SortInfo.Count == 0)
                return;
            var keys = SortInfo.Select(s => order.Select(i => ValueOf(i, s.Column)).ToArray()).ToArray();
            var directions = SortInfo.Select(s => s.SortOrder == ColumnSortOrder.Descending ? -1 : 1).ToArray();
            order.Sort((a, b) =>
            {
                for (int k = 0; k < keys.Length; k++)
                {
                    int c = CompareValues(keys[k][a], keys[k][b]) * directions[k];
                    if (c != 0)
                        return c;
                }
                return a.CompareTo(b);
            });
        }

        static int CompareValues(object a, object b)
        {
            bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
            if (noA || noB)
                return noA == noB ? 0 : noA ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable comparable)
                return comparable.CompareTo(b);
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture)); }
                catch (Exception) { }
            }
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        void RestoreFocus()
        {
            int handle;
            int index = focusedRow == null || list == null ? -1 : list.IndexOf(focusedRow);
            if (order.Count == 0)
                handle = GridControl.InvalidRowHandle;
            else if (bindingSource != null && bindingSource.Position >= 0 && bindingSource.Position < order.Count)
                handle = GetRowHandle(bindingSource.Position);
            else if (index >= 0)
                handle = GetRowHandle(index);
            else
                handle = Math.Max(0, Math.Min(focusedHandle, order.Count - 1));
            SetFocus(handle, bindingSource == null);
        }

        /// <summary>Moves the focus to the row (moving the BindingSource there too) and raises FocusedRowChanged.</summary>
        void SetFocus(int handle, bool moveSource)
        {
            int previous = focusedHandle;
            if (previous != handle)
                CloseEditor();
            focusedHandle = handle;
            focusedRow = GetRow(handle);
            if (moveSource && bindingSource != null && IsValidRowHandle(handle) && bindingSource.Position != order[handle])
            {
                syncingPosition = true;
                try { bindingSource.Position = order[handle]; }
                finally { syncingPosition = false; }
            }
            ShowFocus();
            if (previous != handle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        // ---- cells ----

        PropertyDescriptor Property(string fieldName)
        {
            return properties == null || string.IsNullOrEmpty(fieldName) ? null : properties.Find(fieldName, true);
        }

        /// <summary>Unbound: UnboundType set, or a field the rows do not have.</summary>
        bool IsUnbound(GridColumn column)
        {
            return column.UnboundType != UnboundColumnType.Bound || (properties != null && Property(column.FieldName) == null);
        }

        Dictionary<object, object> UnboundStore(GridColumn column)
        {
            Dictionary<object, object> store;
            if (!unboundValues.TryGetValue(column, out store))
                unboundValues[column] = store = new Dictionary<object, object>();
            return store;
        }

        object ValueOf(int listIndex, GridColumn column)
        {
            object row = list[listIndex];
            if (!IsUnbound(column))
                return Property(column.FieldName).GetValue(row);
            object value;
            UnboundStore(column).TryGetValue(row, out value);
            var e = new CustomColumnDataEventArgs(column, listIndex, row, value, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        static object ConvertTo(object value, Type type, bool dataRow)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s && s.Length == 0 && target != typeof(string)))
                return dataRow ? DBNull.Value : null;
            if (target == typeof(object) || target.IsInstanceOfType(value))
                return value;
            if (target == typeof(Guid))
                return new Guid(value.ToString());
            if (target.IsEnum)
                return value is string name ? Enum.Parse(target, name) : Enum.ToObject(target, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        string DisplayText(int rowHandle, GridColumn column, object value)
        {
            RepositoryItem item = EditorOf(rowHandle, column);
            string text = item == null || column.DisplayFormat.FormatType != FormatType.None ? column.DisplayFormat.GetDisplayText(value) : item.GetDisplayText(value);
            if (CustomColumnDisplayText == null)
                return text;
            var e = new CustomColumnDisplayTextEventArgs(column, value, text, GetDataSourceRowIndex(rowHandle));
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        Type FieldType(GridColumn column)
        {
            PropertyDescriptor property = IsUnbound(column) ? null : Property(column.FieldName);
            return property == null ? typeof(object) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        }

        bool IsCheckColumn(GridColumn column, RepositoryItem item)
        {
            return item is RepositoryItemCheckEdit || (item == null && FieldType(column) == typeof(bool));
        }

        bool IsImageColumn(GridColumn column, RepositoryItem item)
        {
            Type type = FieldType(column);
            return item is RepositoryItemPictureEdit || item is RepositoryItemImageEdit || (item == null && (type == typeof(byte[]) || typeof(Image).IsAssignableFrom(type)));
        }

        bool CanEdit(int rowHandle, GridColumn column)
        {
            if (!IsValidRowHandle(rowHandle) || column == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly
                || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
                return false;
            RepositoryItem item = EditorOf(rowHandle, column);
            return (item == null || !item.ReadOnly) && (IsUnbound(column) || !Property(column.FieldName).IsReadOnly);
        }

        // ---- summaries ----

        internal object ComputeSummary(SummaryItemType type, string fieldName)
        {
            if (type == SummaryItemType.None || type == SummaryItemType.Custom)
                return null;
            if (type == SummaryItemType.Count)
                return order.Count;
            var values = Enumerable.Range(0, order.Count).Select(h => GetRowCellValue(h, fieldName)).Where(v => v != null && !(v is DBNull)).ToList();
            switch (type)
            {
                case SummaryItemType.Sum:
                    return values.Sum(v => Convert.ToDecimal(v, CultureInfo.CurrentCulture));
                case SummaryItemType.Average:
                    return values.Count == 0 ? (object)null : values.Average(v => Convert.ToDecimal(v, CultureInfo.CurrentCulture));
                case SummaryItemType.Min:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => CompareValues(a, b) <= 0 ? a : b);
                default:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => CompareValues(a, b) >= 0 ? a : b);
            }
        }

        internal void OnSummaryChanged()
        {
            ShowFooter();
        }

        // ---- columns ----

        internal void OnColumnAdded(GridColumn column)
        {
            column.View?.Columns.Remove(column);
            column.View = this;
            column.Summary.Attach();
            ColumnSortOrder sort = column.TakePendingSort();
            if (sort != ColumnSortOrder.None)
                SortInfo.SetSort(column, sort);
            if (IsInitializing)
                return;
            if (column.RequestedVisibleIndex >= 0)
                VisibleOrder.Insert(Math.Min(column.RequestedVisibleIndex, VisibleOrder.Count), column);
            Reload(true);
        }

        internal void OnColumnRemoved(GridColumn column)
        {
            column.RequestedVisibleIndex = VisibleOrder.IndexOf(column);
            VisibleOrder.Remove(column);
            column.View = null;
            unboundValues.Remove(column);
            foreach (GridColumnSortInfo info in SortInfo.Where(s => s.Column == column).ToList())
                SortInfo.Remove(info);
            Reload(true);
        }

        internal void MoveVisible(GridColumn column, int index)
        {
            VisibleOrder.Remove(column);
            if (index >= 0)
                VisibleOrder.Insert(Math.Min(index, VisibleOrder.Count), column);
            OnColumnsChanged(false);
        }

        internal void OnColumnsChanged(bool fieldChanged)
        {
            if (fieldChanged)
                Reload(true);
            else if (table != null && IsShown)
            {
                if (!closingEditor)
                    HideEditor();
                BuildTableColumns();
                FillTable();
                ShowFocus();
            }
        }

        internal void OnSortChanged()
        {
            Reload(false);
        }

        internal override void OnBeginInit()
        {
            foreach (GridColumn column in Columns)
                column.RequestedVisibleIndex = VisibleOrder.IndexOf(column);
        }

        /// <summary>Places the shown columns by their requested VisibleIndex (ties keep the collection order).</summary>
        internal override void OnEndInit()
        {
            VisibleOrder.Clear();
            VisibleOrder.AddRange(Columns.Where(c => c.RequestedVisibleIndex >= 0).OrderBy(c => c.RequestedVisibleIndex));
            base.OnEndInit();
        }

        // ---- the table ----

        void AttachTable(DataGridView newTable)
        {
            if (table == newTable)
                return;
            if (table != null)
            {
                HideEditor();
                table.CurrentCellChanged -= OnTableCurrentCellChanged;
                table.CellFormatting -= OnTableCellFormatting;
                table.CellMouseClick -= OnTableCellMouseClick;
                table.ColumnHeaderMouseClick -= OnTableHeaderClick;
                table.KeyDown -= OnTableKeyDown;
                table.Scroll -= OnTableScroll;
            }
            table = newTable;
            if (table != null)
            {
                table.CurrentCellChanged += OnTableCurrentCellChanged;
                table.CellFormatting += OnTableCellFormatting;
                table.CellMouseClick += OnTableCellMouseClick;
                table.ColumnHeaderMouseClick += OnTableHeaderClick;
                table.KeyDown += OnTableKeyDown;
                table.Scroll += OnTableScroll;
            }
        }

        int TableColumnOf(GridColumn column)
        {
            return Columns.IndexOf(column);
        }

        void BuildTableColumns()
        {
            filling = true;
            try
            {
                table.Rows.Clear();
                table.Columns.Clear();
                if (Appearance.Row.Font != null)
                    table.DefaultCellStyle.Font = Appearance.Row.Font;
                if (!Appearance.Row.BackColor.IsEmpty && Appearance.Row.BackColor.A == 255)
                    table.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
                if (!Appearance.Row.ForeColor.IsEmpty)
                    table.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
                if (Appearance.HeaderPanel.Font != null)
                    table.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
                table.RowTemplate.Height = Math.Max(RowHeight > 0 ? RowHeight : table.RowTemplate.Height, FittingHeight(table.DefaultCellStyle.Font ?? table.Font, Columns.Select(c => c.AppearanceCell.Font)));
                table.ColumnHeadersHeight = Math.Max(table.ColumnHeadersHeight, FittingHeight(table.ColumnHeadersDefaultCellStyle.Font ?? table.Font, Columns.Select(c => c.AppearanceHeader.Font)));
                table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                table.RowHeadersVisible = OptionsView.ShowIndicator;
                table.MultiSelect = OptionsSelection.MultiSelect;
                table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                foreach (GridColumn column in Columns)
                {
                    RepositoryItem item = column.ColumnEdit;
                    DataGridViewColumn shown = IsCheckColumn(column, item) ? new DataGridViewCheckBoxColumn()
                        : IsImageColumn(column, item) ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    shown.Tag = column;
                    shown.Name = column.Name;
                    shown.HeaderText = column.GetCaption();
                    shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                    shown.MinimumWidth = Math.Max(2, column.MinWidth);
                    shown.Width = Math.Max(shown.MinimumWidth, column.Width);
                    shown.FillWeight = Math.Max(1, Math.Min(column.Width, 65000 / Columns.Count));
                    if (column.OptionsColumn.FixedWidth)
                        shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    if (shown is DataGridViewImageColumn)
                        shown.DefaultCellStyle.NullValue = null;
                    if (column.AppearanceCell.Font != null)
                        shown.DefaultCellStyle.Font = column.AppearanceCell.Font;
                    if (column.AppearanceHeader.Font != null)
                        shown.HeaderCell.Style.Font = column.AppearanceHeader.Font;
                    Type type = FieldType(column);
                    if (type.IsPrimitive && type != typeof(bool) || type == typeof(decimal))
                        shown.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    shown.Visible = VisibleOrder.Contains(column);
                    table.Columns.Add(shown);
                }
                for (int i = 0; i < VisibleOrder.Count; i++)
                    table.Columns[TableColumnOf(VisibleOrder[i])].DisplayIndex = i;
                foreach (GridColumnSortInfo info in SortInfo)
                    table.Columns[TableColumnOf(info.Column)].HeaderCell.SortGlyphDirection = info.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
            }
            finally
            {
                filling = false;
            }
        }

        /// <summary>A height that shows a line of the highest of the fonts: Mono draws no text in a cell that it does not fit.</summary>
        static int FittingHeight(Font font, IEnumerable<Font> fonts)
        {
            return fonts.Where(f => f != null).Aggregate(font.Height, (height, f) => Math.Max(height, f.Height)) + 6;
        }

        void FillTable()
        {
            filling = true;
            try
            {
                if (table.Columns.Count == 0)
                    BuildTableColumns();
                filling = true;
                table.Rows.Clear();
                if (order.Count > 0 && table.Columns.Count > 0)
                    table.Rows.Add(order.Count);
                for (int h = 0; h < table.Rows.Count; h++)
                    FillRow(h);
            }
            finally
            {
                filling = false;
            }
            ShowFooter();
        }

        void FillRow(int rowHandle)
        {
            DataGridViewRow row = table.Rows[rowHandle];
            foreach (DataGridViewColumn shown in table.Columns)
            {
                var column = (GridColumn)shown.Tag;
                object value = GetRowCellValue(rowHandle, column);
                if (shown is DataGridViewCheckBoxColumn)
                    row.Cells[shown.Index].Value = value is bool b ? b : value != null && !(value is DBNull) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                else if (shown is DataGridViewImageColumn)
                    row.Cells[shown.Index].Value = ImageOf(value);
                else
                    row.Cells[shown.Index].Value = DisplayText(rowHandle, column, value);
            }
        }

        void ShowRow(int rowHandle)
        {
            bool wasFilling = filling;
            filling = true;
            try { FillRow(rowHandle); }
            finally { filling = wasFilling; }
            ShowFooter();
        }

        static Image ImageOf(object value)
        {
            if (value is Image image)
                return image;
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try { return Image.FromStream(new MemoryStream(bytes)); }
                catch (ArgumentException) { }
            }
            return null;
        }

        void ShowFooter()
        {
            Label footer = GridControl?.Footer;
            if (footer == null || table == null || !IsShown)
                return;
            footer.Visible = OptionsView.ShowFooter;
            footer.Font = Appearance.FooterPanel.Font ?? table.Font;
            footer.Height = footer.Font.Height + 8;
            footer.Text = string.Join("    ", VisibleOrder.SelectMany(c => c.Summary).Where(s => s.SummaryType != SummaryItemType.None).Select(s => s.SummaryText));
        }

        /// <summary>Shows the focused row and column as the table's current cell.</summary>
        void ShowFocus()
        {
            if (table == null || filling || !IsShown)
                return;
            filling = true;
            try
            {
                if (!IsValidRowHandle(focusedHandle) || focusedHandle >= table.Rows.Count)
                {
                    if (table.Rows.Count == 0)
                        table.CurrentCell = null;
                    return;
                }
                GridColumn column = focusedColumn != null && VisibleOrder.Contains(focusedColumn) ? focusedColumn : VisibleOrder.FirstOrDefault();
                DataGridViewCell cell = column == null ? null : table.Rows[focusedHandle].Cells[TableColumnOf(column)];
                if (cell != null && table.CurrentCell != cell)
                    table.CurrentCell = cell;
            }
            finally
            {
                filling = false;
            }
        }

        void OnTableCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = table.CurrentCell;
            if (filling || cell == null)
                return;
            if (focusedColumn != (GridColumn)table.Columns[cell.ColumnIndex].Tag)
                CloseEditor();
            focusedColumn = (GridColumn)table.Columns[cell.ColumnIndex].Tag;
            if (cell.RowIndex != focusedHandle)
                SetFocus(cell.RowIndex, true);
        }

        void OnTableCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !IsValidRowHandle(e.RowIndex))
                return;
            var column = (GridColumn)table.Columns[e.ColumnIndex].Tag;
            var appearance = new AppearanceObject();
            StyleCell(e.RowIndex, column, appearance, GetRowCellValue(e.RowIndex, column), e.Value as string, table.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false));
            if (!appearance.BackColor.IsEmpty)
                e.CellStyle.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Font != null)
                e.CellStyle.Font = appearance.Font;
        }

        void OnTableCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !IsValidRowHandle(e.RowIndex))
                return;
            var column = (GridColumn)table.Columns[e.ColumnIndex].Tag;
            Rectangle cell = table.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var click = new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X + table.Left, cell.Y + e.Y + table.Top, e.Delta);
            ((GridTable)table).AfterClick(() => OnCellClicked(click, e.RowIndex, column));
        }

        /// <summary>The view's part of a click on a cell: RowCellClick, then the editor of a row the handlers left.</summary>
        void OnCellClicked(MouseEventArgs e, int rowHandle, GridColumn column)
        {
            OnCellClick(e, rowHandle, column);
            if (e.Button != MouseButtons.Left || !IsValidRowHandle(rowHandle) || !CanEdit(rowHandle, column))
                return;
            RepositoryItem item = EditorOf(rowHandle, column);
            if (IsCheckColumn(column, item))
            {
                object value = GetRowCellValue(rowHandle, column);
                SetRowCellValue(rowHandle, column, !(value is bool b && b));
            }
            else if (item is RepositoryItemButtonEdit buttons && buttons.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                EditorButton button = buttons.Buttons.FirstOrDefault(x => x.Visible);
                if (button != null)
                    buttons.RaiseButtonClick(button);
            }
            else if (focusedHandle == rowHandle && focusedColumn == column)
                ShowEditor();
        }

        void OnTableHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.Button != MouseButtons.Left)
                return;
            var column = (GridColumn)table.Columns[e.ColumnIndex].Tag;
            if (!OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
                return;
            ColumnSortOrder next = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // Ctrl is not checked, so a Ctrl-click sorts like a plain click. In DevExpress, a
            // Ctrl-click on a header removes that column's sorting instead.
            if ((Control.ModifierKeys & Keys.Shift) == 0)
                SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(column, next) });
            else
                SortInfo.SetSort(column, next);
        }

        void OnTableKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) && CanEdit(focusedHandle, focusedColumn))
            {
                ShowEditor();
                e.Handled = editor != null;
            }
        }

        void OnTableScroll(object sender, ScrollEventArgs e)
        {
            CloseEditor();
        }
    }
}
