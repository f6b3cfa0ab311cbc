// Stand-in for DevExpress Spreadsheet (not served here): a workbook over ClosedXML (load an xlsx,
// read and write cells, formulas evaluated by ClosedXML, save) and a spreadsheet control that shows
// the active sheet in a DataGridView. Indexes are 0-based, addresses A1-style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Xlsx }
    public enum PageOrientation { Default, Portrait, Landscape }
    public enum CellValueType { None, Boolean, Numeric, DateTime, Text, Error }

    public delegate void BeforePrintSheetEventHandler(object sender, BeforePrintSheetEventArgs e);

    public class BeforePrintSheetEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforePrintSheetEventArgs(int index)
        {
            Index = index;
        }

        /// <summary>The 0-based index of the sheet about to print.</summary>
        public int Index { get; }
    }

    /// <summary>A cell's value: empty, a number, a date, text, a truth value or an error.</summary>
    public class CellValue
    {
        readonly object value;

        CellValue(object value, CellValueType type)
        {
            this.value = value;
            Type = type;
        }

        public static readonly CellValue Empty = new CellValue(null, CellValueType.None);

        public CellValueType Type { get; }
        public bool IsEmpty { get { return Type == CellValueType.None; } }
        public bool IsNumeric { get { return Type == CellValueType.Numeric; } }
        public bool IsText { get { return Type == CellValueType.Text; } }
        public double NumericValue { get { return Type == CellValueType.Numeric ? (double)value : Type == CellValueType.DateTime ? ((DateTime)value).ToOADate() : 0; } }
        public string TextValue { get { return Type == CellValueType.Text ? (string)value : null; } }

        public override string ToString()
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public static implicit operator CellValue(string text) { return text == null ? Empty : new CellValue(text, CellValueType.Text); }
        public static implicit operator CellValue(double number) { return new CellValue(number, CellValueType.Numeric); }
        public static implicit operator CellValue(decimal number) { return new CellValue((double)number, CellValueType.Numeric); }
        public static implicit operator CellValue(int number) { return new CellValue((double)number, CellValueType.Numeric); }
        public static implicit operator CellValue(bool truth) { return new CellValue(truth, CellValueType.Boolean); }
        public static implicit operator CellValue(DateTime date) { return new CellValue(date, CellValueType.DateTime); }

        internal static CellValue From(XLCellValue cell)
        {
            switch (cell.Type)
            {
                case XLDataType.Number: return cell.GetNumber();
                case XLDataType.Text: return cell.GetText();
                case XLDataType.Boolean: return cell.GetBoolean();
                case XLDataType.DateTime: return cell.GetDateTime();
                case XLDataType.TimeSpan: return cell.GetTimeSpan().TotalDays;
                case XLDataType.Error: return new CellValue(cell.GetError().ToString(), CellValueType.Error);
                default: return Empty;
            }
        }

        internal XLCellValue ToXL()
        {
            switch (Type)
            {
                case CellValueType.Numeric: return (double)value;
                case CellValueType.Text: return (string)value;
                case CellValueType.Boolean: return (bool)value;
                case CellValueType.DateTime: return (DateTime)value;
                default: return Blank.Value;
            }
        }
    }

    public class SpreadsheetFont
    {
        readonly IXLFont font;

        internal SpreadsheetFont(IXLFont font)
        {
            this.font = font;
        }

        public string Name { get { return font.FontName; } set { font.FontName = value; } }
        public bool Bold { get { return font.Bold; } set { font.Bold = value; } }
    }

    /// <summary>A rectangle of cells (a single cell is a Cell).</summary>
    public class CellRange
    {
        internal CellRange(Worksheet worksheet, IXLRange range)
        {
            Worksheet = worksheet;
            XLRange = range;
        }

        public Worksheet Worksheet { get; }
        internal IXLRange XLRange { get; }
        public int RowIndex { get { return XLRange.RangeAddress.FirstAddress.RowNumber - 1; } }
        public int ColumnIndex { get { return XLRange.RangeAddress.FirstAddress.ColumnNumber - 1; } }
    }

    public class Cell : CellRange
    {
        readonly IXLCell cell;

        internal Cell(Worksheet worksheet, IXLCell cell) : base(worksheet, cell.AsRange())
        {
            this.cell = cell;
        }

        public CellValue Value
        {
            get { return CellValue.From(cell.Value); }
            set { cell.Value = (value ?? CellValue.Empty).ToXL(); Worksheet.Workbook.OnChanged(); }
        }

        public SpreadsheetFont Font { get { return new SpreadsheetFont(cell.Style.Font); } }
        public bool HasData { get { return !cell.Value.IsBlank || cell.HasFormula; } }
    }

    public class Comment
    {
        internal Comment(string reference, string text)
        {
            Reference = reference;
            Text = text;
        }

        /// <summary>The A1 address of the commented cell.</summary>
        public string Reference { get; }
        public string Text { get; }
    }

    public class CommentCollection : IEnumerable<Comment>
    {
        readonly IXLWorksheet sheet;

        internal CommentCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        IEnumerable<IXLCell> Commented { get { return sheet.CellsUsed(XLCellsUsedOptions.Comments).Where(c => c.HasComment).ToList(); } }

        public void Clear()
        {
            foreach (IXLCell cell in Commented)
                cell.Clear(XLClearOptions.Comments);
        }

        /// <summary>The comments, their text without the author line Excel puts first.</summary>
        public IEnumerator<Comment> GetEnumerator()
        {
            foreach (IXLCell cell in Commented)
            {
                IXLComment comment = cell.GetComment();
                string text = comment.Text ?? "";
                if (!string.IsNullOrEmpty(comment.Author) && text.StartsWith(comment.Author + ":"))
                    text = text.Substring(comment.Author.Length + 1);
                yield return new Comment(cell.Address.ToString(), text.Trim());
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CellCollection
    {
        readonly Worksheet worksheet;

        internal CellCollection(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public Cell this[int rowIndex, int columnIndex] { get { return new Cell(worksheet, worksheet.Sheet.Cell(rowIndex + 1, columnIndex + 1)); } }
        public Cell this[string reference] { get { return new Cell(worksheet, worksheet.Sheet.Cell(reference)); } }
    }

    public class RangeCollection
    {
        readonly Worksheet worksheet;

        internal RangeCollection(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public CellRange this[string reference] { get { return new CellRange(worksheet, worksheet.Sheet.Range(reference)); } }
    }

    public class RowOrColumn
    {
        readonly Action hide, unhide;
        readonly Func<bool> hidden;

        internal RowOrColumn(Action hide, Action unhide, Func<bool> hidden)
        {
            this.hide = hide;
            this.unhide = unhide;
            this.hidden = hidden;
        }

        public bool Visible
        {
            get { return !hidden(); }
            set { if (value) unhide(); else hide(); }
        }
    }

    public class RowCollection
    {
        readonly IXLWorksheet sheet;

        internal RowCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public RowOrColumn this[int index]
        {
            get { IXLRow row = sheet.Row(index + 1); return new RowOrColumn(() => row.Hide(), () => row.Unhide(), () => row.IsHidden); }
        }

        /// <summary>The 0-based index of the last row with content, -1 when the sheet is empty.</summary>
        public int LastUsedIndex { get { IXLRow row = sheet.LastRowUsed(); return row == null ? -1 : row.RowNumber() - 1; } }
    }

    public class ColumnCollection
    {
        readonly IXLWorksheet sheet;

        internal ColumnCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public RowOrColumn this[int index]
        {
            get { IXLColumn column = sheet.Column(index + 1); return new RowOrColumn(() => column.Hide(), () => column.Unhide(), () => column.IsHidden); }
        }
    }

    public class PivotCache
    {
        readonly IXLPivotCache cache;

        internal PivotCache(IXLPivotCache cache)
        {
            this.cache = cache;
        }

        public void Refresh()
        {
            cache.Refresh();
        }
    }

    public class PivotTable
    {
        internal PivotTable(IXLPivotTable table)
        {
            Cache = new PivotCache(table.PivotCache);
        }

        public PivotCache Cache { get; }
    }

    public class PivotTableCollection
    {
        readonly IXLWorksheet sheet;

        internal PivotTableCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>The pivot table of that name, or null.</summary>
        public PivotTable this[string name]
        {
            get { IXLPivotTable table = sheet.PivotTables.FirstOrDefault(t => t.Name == name); return table == null ? null : new PivotTable(table); }
        }
    }

    public class Margins
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    public class WorksheetView
    {
        readonly IXLWorksheet sheet;

        internal WorksheetView(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// A detached object: margins set here are kept, but they are never written to the sheet's
        /// page setup or used by Print. DevExpress prints with these margins.
        /// </summary>
        public Margins Margins { get; } = new Margins();

        public PageOrientation Orientation
        {
            get { return sheet.PageSetup.PageOrientation == XLPageOrientation.Landscape ? PageOrientation.Landscape : sheet.PageSetup.PageOrientation == XLPageOrientation.Portrait ? PageOrientation.Portrait : PageOrientation.Default; }
            set { sheet.PageSetup.PageOrientation = value == PageOrientation.Landscape ? XLPageOrientation.Landscape : value == PageOrientation.Portrait ? XLPageOrientation.Portrait : XLPageOrientation.Default; }
        }
    }

    public class WorksheetPrintOptions
    {
        readonly IXLWorksheet sheet;

        internal WorksheetPrintOptions(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public bool BlackAndWhite { get { return sheet.PageSetup.BlackAndWhite; } set { sheet.PageSetup.BlackAndWhite = value; } }
        /// <summary>
        /// Only kept here: it reaches neither the ClosedXML page setup nor Print. In DevExpress it
        /// makes printing scale the sheet to the given page counts.
        /// </summary>
        public bool FitToPage { get; set; }
        public int FitToWidth { get { return sheet.PageSetup.PagesWide; } set { sheet.PageSetup.PagesWide = value; } }
    }

    public class Worksheet
    {
        CellRange selectedCell;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
            Cells = new CellCollection(this);
            Range = new RangeCollection(this);
            Rows = new RowCollection(sheet);
            Columns = new ColumnCollection(sheet);
            Comments = new CommentCollection(sheet);
            PivotTables = new PivotTableCollection(sheet);
            ActiveView = new WorksheetView(sheet);
            PrintOptions = new WorksheetPrintOptions(sheet);
        }

        internal IXLWorksheet Sheet { get; }
        public Workbook Workbook { get; }
        public string Name { get { return Sheet.Name; } }
        public CellCollection Cells { get; }
        public RangeCollection Range { get; }
        public RowCollection Rows { get; }
        public ColumnCollection Columns { get; }
        public CommentCollection Comments { get; }
        public PivotTableCollection PivotTables { get; }
        public WorksheetView ActiveView { get; }
        public WorksheetPrintOptions PrintOptions { get; }

        public bool Visible
        {
            get { return Sheet.Visibility == XLWorksheetVisibility.Visible; }
            set { Sheet.Visibility = value ? XLWorksheetVisibility.Visible : XLWorksheetVisibility.Hidden; Workbook.OnChanged(); }
        }

        /// <summary>The selected cell (or range) of the sheet; the control shows it when the sheet is active.</summary>
        public CellRange SelectedCell
        {
            get { return selectedCell ?? (selectedCell = Cells[0, 0]); }
            set { selectedCell = value; Workbook.OnChanged(); }
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook workbook;
        readonly List<Worksheet> sheets;

        internal WorksheetCollection(Workbook workbook)
        {
            this.workbook = workbook;
            sheets = workbook.XL.Worksheets.Select(s => new Worksheet(workbook, s)).ToList();
        }

        public int Count { get { return sheets.Count; } }
        public Worksheet this[int index] { get { return sheets[index]; } }

        public Worksheet ActiveWorksheet
        {
            get { return sheets.FirstOrDefault(s => s.Sheet.TabActive) ?? sheets.FirstOrDefault(); }
            set
            {
                foreach (Worksheet sheet in sheets)
                    sheet.Sheet.TabActive = sheet.Sheet.TabSelected = sheet == value;
                workbook.OnChanged();
            }
        }

        public IEnumerator<Worksheet> GetEnumerator() { return sheets.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class DocumentSaveOptions
    {
        public string DefaultFileName { get; set; }
    }

    public class DocumentOptions
    {
        public DocumentSaveOptions Save { get; } = new DocumentSaveOptions();
    }

    /// <summary>A workbook: its sheets over a ClosedXML workbook.</summary>
    public class Workbook
    {
        internal Workbook(XLWorkbook workbook)
        {
            XL = workbook;
            Worksheets = new WorksheetCollection(this);
        }

        internal XLWorkbook XL { get; }
        internal event EventHandler Changed;
        public WorksheetCollection Worksheets { get; }
        public DocumentOptions Options { get; } = new DocumentOptions();

        /// <summary>
        /// The format argument is ignored, since ClosedXML always writes xlsx and this stub's
        /// DocumentFormat holds only Xlsx. DevExpress also saves other formats, such as xls and
        /// csv.
        /// </summary>
        public byte[] SaveDocument(DocumentFormat format)
        {
            using (var stream = new MemoryStream())
            {
                XL.SaveAs(stream);
                return stream.ToArray();
            }
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    using DevExpress.Spreadsheet;

    public enum DocumentCapability { Default, Disabled, Enabled }
    public enum CellEditorEnterValueMode { Default }
    public enum CellEditorMode { Default }

    public class SpreadsheetBehaviorOptions
    {
        /// <summary>
        /// These capabilities are kept but never read, because this control has no save commands to
        /// enable or disable. In DevExpress, Disabled turns off the matching commands.
        /// </summary>
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
    }

    public class SpreadsheetControlOptions
    {
        public SpreadsheetBehaviorOptions Behavior { get; } = new SpreadsheetBehaviorOptions();
    }

    /// <summary>Shows the active sheet's used cells in a grid (values as formatted, formulas evaluated); edited cells keep what is typed.</summary>
    public class SpreadsheetControl : UserControl
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 50 };
        readonly ComboBox sheetChooser = new ComboBox { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };
        Workbook document;
        int updateCount;
        bool refreshQueued, showing;

        public SpreadsheetControl()
        {
            Controls.Add(grid);
            Controls.Add(sheetChooser);
            grid.CellEndEdit += (s, e) => OnCellEdited(e.RowIndex, e.ColumnIndex);
            sheetChooser.SelectedIndexChanged += (s, e) =>
            {
                if (!showing && sheetChooser.SelectedItem is SheetChoice choice)
                    Document.Worksheets.ActiveWorksheet = choice.Sheet;
            };
            var empty = new XLWorkbook();
            empty.AddWorksheet("Sheet1");
            SetDocument(empty);
        }

        public event BeforePrintSheetEventHandler BeforePrintSheet;

        public Workbook Document { get { return document; } }
        public Worksheet ActiveWorksheet { get { return document.Worksheets.ActiveWorksheet; } }
        public SpreadsheetControlOptions Options { get; } = new SpreadsheetControlOptions();
        public bool ReadOnly { get { return grid.ReadOnly; } set { grid.ReadOnly = value; } }

        public CellRange SelectedCell
        {
            get { return ActiveWorksheet.SelectedCell; }
            set { ActiveWorksheet.SelectedCell = value; }
        }

        public void LoadDocument(string fileName)
        {
            SetDocument(new XLWorkbook(fileName));
        }

        /// <summary>
        /// The format argument is ignored, and the bytes are always read as xlsx by ClosedXML,
        /// whereas DevExpress reads the format it is given.
        /// </summary>
        public void LoadDocument(byte[] content, DocumentFormat format)
        {
            SetDocument(new XLWorkbook(new MemoryStream(content)));
        }

        public void SaveDocument(string fileName)
        {
            document.XL.SaveAs(fileName);
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
                ShowSheet();
        }

        public void OpenCellEditor(CellEditorMode mode)
        {
            ShowSheet();
            if (grid.CurrentCell != null && !grid.ReadOnly)
                grid.BeginEdit(true);
        }

        /// <summary>Ends the cell editing, keeping the typed value; false when no cell was being edited.</summary>
        public bool CloseCellEditor(CellEditorEnterValueMode mode)
        {
            return grid.IsCurrentCellInEditMode && grid.EndEdit();
        }

        /// <summary>Raises BeforePrintSheet for each sheet and prints the sheets not cancelled.</summary>
        public void Print()
        {
            using (PrintDocument printDocument = CreatePrintDocument())
                printDocument.Print();
        }

        public void ShowRibbonPrintPreview()
        {
            using (PrintDocument printDocument = CreatePrintDocument())
            using (var preview = new PrintPreviewDialog { Document = printDocument })
                preview.ShowDialog(this);
        }

        void SetDocument(XLWorkbook workbook)
        {
            document = new Workbook(workbook);
            document.Changed += (s, e) => QueueRefresh();
            ShowSheet();
        }

        void QueueRefresh()
        {
            if (updateCount > 0 || refreshQueued || !IsHandleCreated)
                return;
            refreshQueued = true;
            BeginInvoke((Action)ShowSheet);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowSheet();
        }

        /// <summary>Fills the grid with the active sheet's used cells.</summary>
        void ShowSheet()
        {
            refreshQueued = false;
            if (updateCount > 0)
                return;
            showing = true;
            try
            {
                Worksheet sheet = ActiveWorksheet;
                sheetChooser.Items.Clear();
                foreach (Worksheet each in document.Worksheets.Where(w => w.Visible))
                    sheetChooser.Items.Add(new SheetChoice(each));
                sheetChooser.SelectedItem = sheetChooser.Items.Cast<SheetChoice>().FirstOrDefault(c => c.Sheet == sheet);
                // Only the block from A1 to the last used row and column is shown, with at least
                // one row and one column, so cells beyond it cannot be typed into. DevExpress lets
                // the user scroll over the whole sheet.
                IXLCell last = sheet?.Sheet.LastCellUsed();
                int rows = sheet == null ? 0 : Math.Max(sheet.Rows.LastUsedIndex + 1, 1);
                int columns = last == null ? 1 : sheet.Sheet.LastColumnUsed().ColumnNumber();
                grid.Rows.Clear();
                grid.ColumnCount = columns;
                for (int c = 0; c < columns; c++)
                {
                    grid.Columns[c].HeaderText = XLHelper.GetColumnLetterFromNumber(c + 1);
                    grid.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                    grid.Columns[c].Visible = !sheet.Sheet.Column(c + 1).IsHidden;
                }
                if (sheet == null)
                    return;
                grid.RowCount = rows;
                for (int r = 0; r < rows; r++)
                {
                    grid.Rows[r].HeaderCell.Value = (r + 1).ToString(CultureInfo.InvariantCulture);
                    grid.Rows[r].Visible = !sheet.Sheet.Row(r + 1).IsHidden;
                    for (int c = 0; c < columns; c++)
                    {
                        IXLCell cell = sheet.Sheet.Cell(r + 1, c + 1);
                        grid.Rows[r].Cells[c].Value = cell.Value.IsBlank ? "" : cell.GetFormattedString(CultureInfo.CurrentCulture);
                        // Formula cells are made read-only and show their evaluated value, so a
                        // formula cannot be edited here. In DevExpress the cell editor opens on
                        // the formula text.
                        grid.Rows[r].Cells[c].ReadOnly = cell.HasFormula;
                    }
                }
                CellRange selected = sheet.SelectedCell;
                if (selected.RowIndex < rows && selected.ColumnIndex < columns && grid.Rows[selected.RowIndex].Visible && grid.Columns[selected.ColumnIndex].Visible)
                    grid.CurrentCell = grid.Rows[selected.RowIndex].Cells[selected.ColumnIndex];
            }
            finally { showing = false; }
        }

        void OnCellEdited(int row, int column)
        {
            if (showing || row < 0 || column < 0)
                return;
            string text = Convert.ToString(grid.Rows[row].Cells[column].Value);
            double number;
            Cell cell = ActiveWorksheet.Cells[row, column];
            // Typed text becomes a number when it parses in the current culture, and plain text
            // otherwise. For example, in an English culture "12.5" gives the number 12.5, while
            // "=A1" gives the text "=A1". Unlike DevExpress, a leading "=" never enters a formula,
            // and a typed date stays text.
            cell.Value = string.IsNullOrEmpty(text) ? CellValue.Empty : double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number) ? number : (CellValue)text;
        }

        PrintDocument CreatePrintDocument()
        {
            var sheets = new Queue<Worksheet>();
            for (int i = 0; i < document.Worksheets.Count; i++)
            {
                var e = new BeforePrintSheetEventArgs(i);
                BeforePrintSheet?.Invoke(this, e);
                if (!e.Cancel)
                    sheets.Enqueue(document.Worksheets[i]);
            }
            var printDocument = new PrintDocument { DocumentName = document.Options.Save.DefaultFileName ?? Text };
            // Each sheet prints as one page of its used, unhidden rows, with cells joined by two
            // spaces in the control's font. Rows past the bottom margin are not carried over to a
            // new page, and no cell formatting or grid lines are drawn. DevExpress lays the sheet
            // out as on screen and paginates it.
            printDocument.PrintPage += (s, e) =>
            {
                Worksheet sheet = sheets.Dequeue();
                float y = e.MarginBounds.Top;
                foreach (IXLRow row in sheet.Sheet.RowsUsed().Where(r => !r.IsHidden))
                {
                    string line = string.Join("  ", row.CellsUsed().Where(c => !c.WorksheetColumn().IsHidden).Select(c => c.GetFormattedString(CultureInfo.CurrentCulture)));
                    e.Graphics.DrawString(line, Font, Brushes.Black, e.MarginBounds.Left, y);
                    y += Font.GetHeight(e.Graphics);
                }
                e.HasMorePages = sheets.Count > 0;
            };
            return printDocument;
        }

        sealed class SheetChoice
        {
            public SheetChoice(Worksheet sheet)
            {
                Sheet = sheet;
            }

            public Worksheet Sheet { get; }

            public override string ToString()
            {
                return Sheet.Name;
            }
        }
    }
}
