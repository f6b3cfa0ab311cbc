// Stand-in for DevExpress XtraReports (not served here): renders a report as text. It raises the
// report's BeforePrint, reads the rows of DataSource/DataMember (sorted by the group fields), and
// prints report header (first row), group headers when their fields change, the detail band once
// per row (once in all when there is no data source), group footers, report footer (last row), with
// page header/footer and margin bands on each page. For each control it evaluates the bindings,
// formatting rules and calculated fields on the current row, raises BeforePrint (e.Cancel or
// Visible = false hides it) and places its text on a character grid by its position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Only the text of controls and one bold flag per line come out of rendering, unlike
    /// DevExpress XtraReports, which builds a graphical document that keeps fonts, colors, borders,
    /// images and drawn shapes.
    /// </summary>
    internal sealed class RenderedLine
    {
        public string Text;
        public bool Bold;
    }

    internal sealed class ReportRenderer
    {
        const string PageMark = "\u0001", TotalMark = "\u0002";

        sealed class Item
        {
            public float X, Y, W, H;
            public string Text;
            public XtraPrinting.TextAlignment Alignment;
            public bool Bold;
        }

        readonly XtraReport report;
        readonly HashSet<CalculatedField> evaluating = new HashSet<CalculatedField>();
        List<List<RenderedLine>> pages;
        List<RenderedLine> page;
        float used, available;
        bool bodyOnPage, pageHeaderDone;
        int pageNumber;
        DataSet dataSet;
        string tableName;

        public ReportRenderer(XtraReport report)
        {
            this.report = report;
        }

        public object CurrentRow { get; private set; }

        public List<List<RenderedLine>> Render()
        {
            ReportRenderer previous = report.ActiveRenderer;
            report.ActiveRenderer = this;
            pages = new List<List<RenderedLine>>();
            try
            {
                var start = new PrintEventArgs();
                report.OnBeforePrint(start);
                if (start.Cancel) return pages;

                var bands = report.Bands.OfType<Band>().ToList();
                var headers = bands.OfType<GroupHeaderBand>().ToList();
                var footers = bands.OfType<GroupFooterBand>().ToList();
                var detail = bands.OfType<DetailBand>().FirstOrDefault();
                int levels = Math.Max(headers.Count, footers.Count);
                var groupFields = headers.SelectMany(h => h.GroupFields).ToList();
                List<object> rows = LoadRows(groupFields);

                CurrentRow = rows != null && rows.Count > 0 ? rows[0] : null;
                StartPage();
                foreach (var band in bands.OfType<ReportHeaderBand>()) Emit(band);

                if (rows == null)
                {
                    for (int i = 0; i < levels; i++) Emit(At(headers, i));
                    Emit(detail);
                    for (int i = levels - 1; i >= 0; i--) Emit(At(footers, i));
                }
                else if (rows.Count > 0)
                {
                    for (int r = 0; r < rows.Count; r++)
                    {
                        int first = r == 0 ? 0 : -1;
                        for (int i = 0; r > 0 && i < levels && first < 0; i++)
                            if (!SameKey(GroupKey(headers, i, rows[r]), GroupKey(headers, i, rows[r - 1]))) first = i;
                        if (first >= 0)
                        {
                            if (r > 0)
                            {
                                CurrentRow = rows[r - 1];
                                for (int i = levels - 1; i >= first; i--) Emit(At(footers, i));
                            }
                            CurrentRow = rows[r];
                            for (int i = first; i < levels; i++) Emit(At(headers, i));
                        }
                        CurrentRow = rows[r];
                        Emit(detail);
                    }
                    CurrentRow = rows[rows.Count - 1];
                    for (int i = levels - 1; i >= 0; i--) Emit(At(footers, i));
                }

                foreach (var band in bands.OfType<ReportFooterBand>()) Emit(band);
                EndPage();
                string total = pages.Count.ToString(CultureInfo.CurrentCulture);
                foreach (var p in pages)
                    foreach (var line in p) line.Text = line.Text.Replace(TotalMark, total);
                return pages;
            }
            finally
            {
                CurrentRow = null;
                report.ActiveRenderer = previous;
            }
        }

        static T At<T>(List<T> list, int index) where T : class
        {
            return index < list.Count ? list[index] : null;
        }

        // ---- pages ----

        void StartPage()
        {
            pageNumber++;
            page = new List<RenderedLine>();
            pages.Add(page);
            used = 0;
            bodyOnPage = false;
            pageHeaderDone = false;
            var margins = report.EffectiveMargins;
            var pageFooter = report.Bands.OfType<PageFooterBand>().FirstOrDefault(b => b.Visible);
            available = report.EffectivePageHeight - margins.Top - margins.Bottom - (pageFooter?.HeightF ?? 0);
            AddLines(RenderBand(report.Bands.OfType<TopMarginBand>().FirstOrDefault()));
        }

        /// <summary>The page header follows the report header on the first page and opens the others.</summary>
        void PageHeader()
        {
            pageHeaderDone = true;
            var pageHeader = report.Bands.OfType<PageHeaderBand>().FirstOrDefault();
            var lines = RenderBand(pageHeader);
            if (lines == null) return;
            AddLines(lines);
            used += pageHeader.HeightF;
        }

        void EndPage()
        {
            if (page == null) return;
            if (!pageHeaderDone) PageHeader();
            AddLines(RenderBand(report.Bands.OfType<PageFooterBand>().FirstOrDefault()));
            AddLines(RenderBand(report.Bands.OfType<BottomMarginBand>().FirstOrDefault()));
            page = null;
        }

        void Emit(Band band)
        {
            if (band == null) return;
            if (page == null) StartPage();
            if (!pageHeaderDone && !(band is ReportHeaderBand)) PageHeader();
            var lines = RenderBand(band);
            if (lines == null) return;
            if (bodyOnPage && used + band.HeightF > available)
            {
                EndPage();
                StartPage();
                PageHeader();
            }
            AddLines(lines);
            used += band.HeightF;
            bodyOnPage = true;
        }

        void AddLines(List<RenderedLine> lines)
        {
            if (lines == null) return;
            string number = pageNumber.ToString(CultureInfo.CurrentCulture);
            foreach (var line in lines)
            {
                line.Text = line.Text.Replace(PageMark, number);
                page.Add(line);
            }
        }

        // ---- bands and controls ----

        List<RenderedLine> RenderBand(Band band)
        {
            if (band == null) return null;
            var e = new PrintEventArgs();
            band.OnBeforePrint(e);
            if (e.Cancel || !band.Visible) return null;
            var items = new List<Item>();
            foreach (XRControl control in band.Controls.ToList()) Collect(control, 0, 0, items);
            return Layout(items);
        }

        void Collect(XRControl control, float ox, float oy, List<Item> items)
        {
            // Cross-band controls are skipped entirely in this stub, while DevExpress draws them
            // as lines or boxes that span the bands between their start and end bands.
            if (control is XRCrossBandControl || control is Band) return;
            float x = ox + control.LocationFloat.X, y = oy + control.LocationFloat.Y;
            if (control is XRTable table)
            {
                if (Process(table, x, y, table.WidthF, table.HeightF) == null) return;
                var rows = table.Rows.ToList();
                double rowWeights = rows.Sum(r => r.Weight > 0 ? r.Weight : 1);
                float ry = y;
                foreach (XRTableRow row in rows)
                {
                    float rh = (float)(table.HeightF * (row.Weight > 0 ? row.Weight : 1) / rowWeights);
                    if (Process(row, x, ry, table.WidthF, rh) != null)
                    {
                        var cells = row.Cells.ToList();
                        double cellWeights = cells.Sum(c => c.Weight > 0 ? c.Weight : 1);
                        float cx = x;
                        foreach (XRTableCell cell in cells)
                        {
                            float cw = (float)(table.WidthF * (cell.Weight > 0 ? cell.Weight : 1) / cellWeights);
                            Add(items, Process(cell, cx, ry, cw, rh));
                            cx += cw;
                        }
                    }
                    ry += rh;
                }
                return;
            }
            Item item = Process(control, x, y, control.WidthF, control.HeightF);
            if (item == null) return;
            Add(items, item);
            foreach (XRControl child in control.Controls.ToList()) Collect(child, x, y, items);
        }

        static void Add(List<Item> items, Item item)
        {
            if (item != null && !string.IsNullOrEmpty(item.Text)) items.Add(item);
        }

        /// <summary>Binds, formats and raises BeforePrint for one control; null when it is hidden.</summary>
        Item Process(XRControl control, float x, float y, float w, float h)
        {
            if (control.HasBindings)
                foreach (XRBinding binding in control.DataBindings) ApplyBinding(control, binding);
            bool bold = control.Font != null && control.Font.Bold;
            // Of a control's font only Bold is kept, and of a formatting rule only Font.Bold is
            // applied; in DevExpress a formatting rule can also change colors, borders and
            // visibility.
            if (control.HasRules)
                foreach (FormattingRule rule in control.FormattingRules)
                    if (rule.Formatting.Font != null && ExpressionEvaluator.IsTrue(EvaluateFor(rule.Condition, rule.DataMember)))
                        bold = rule.Formatting.Font.Bold;
            var e = new PrintEventArgs();
            control.OnBeforePrint(e);
            if (e.Cancel || !control.Visible) return null;

            string text;
            // A bar code becomes bracketed text, a picture gives no text, and a line becomes
            // dashes only when it is at least as wide as it is tall, so vertical lines disappear;
            // DevExpress draws the bars, the image and lines in any direction.
            if (control is XRPageInfo info)
                text = string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(info.Format) ? "{0}" : info.Format, PageMark, TotalMark);
            else if (control is XRBarCode barCode)
                text = string.IsNullOrEmpty(barCode.Text) ? null : "[" + (barCode.Symbology?.SymbologyName ?? "BarCode") + ": " + barCode.Text + "]";
            else if (control is XRLine)
                text = w >= h ? new string('-', Math.Max(1, (int)Math.Round(w / CharWidth))) : null;
            else if (control is XRPictureBox || control is XRTableRow || control is XRTable)
                text = null;
            else
                text = control.Text;
            return new Item { X = x, Y = y, W = w, H = h, Text = text, Alignment = control.TextAlignment, Bold = bold };
        }

        void ApplyBinding(XRControl control, XRBinding binding)
        {
            object value = binding.Parameter != null ? binding.Parameter.Value
                : binding.DataSource != null && !ReferenceEquals(binding.DataSource, report.DataSource)
                    ? ResolveForeign(binding.DataSource, binding.DataMember)
                    : Resolve(binding.DataMember, CurrentRow, tableName);
            if (value is DBNull) value = null;
            string property = binding.PropertyName ?? "Text";
            if (property == "Text")
            {
                // A label's Summary lends only its format string here, and the bound value stays
                // the current row's value; DevExpress's XRSummary instead computes an aggregate
                // such as a sum or count over the group, page or report.
                control.Text = FormatValue(value, !string.IsNullOrEmpty(binding.FormatString) ? binding.FormatString : (control as XRLabel)?.Summary?.FormatString);
                return;
            }
            if (control is XRPictureBox picture && property == "Image")
            {
                picture.Image = ToImage(value);
                return;
            }
            var descriptor = TypeDescriptor.GetProperties(control).Find(property, false);
            if (descriptor == null || descriptor.IsReadOnly) return;
            try
            {
                if (value != null && !descriptor.PropertyType.IsInstanceOfType(value))
                    value = descriptor.Converter.CanConvertFrom(value.GetType()) ? descriptor.Converter.ConvertFrom(value) : Convert.ChangeType(value, descriptor.PropertyType, CultureInfo.InvariantCulture);
                descriptor.SetValue(control, value);
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is NotSupportedException)
            {
            }
        }

        static Image ToImage(object value)
        {
            if (value is Image image) return image;
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try { return Image.FromStream(new MemoryStream(bytes)); }
                catch (ArgumentException) { }
            }
            return null;
        }

        static string FormatValue(object value, string format)
        {
            if (value == null) return "";
            if (value is byte[]) return "";
            if (!string.IsNullOrEmpty(format))
            {
                try
                {
                    if (format.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, format, value);
                    if (value is IFormattable formattable) return formattable.ToString(format, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        // ---- text layout ----

        float CharWidth { get { return 7.5f * report.Scale; } }

        List<RenderedLine> Layout(List<Item> items)
        {
            var result = new List<RenderedLine>();
            float unit = CharWidth;
            var ordered = items.OrderBy(i => i.Y).ThenBy(i => i.X).ToList();
            int index = 0;
            while (index < ordered.Count)
            {
                Item first = ordered[index];
                float limit = first.Y + Math.Max(first.H, 1f) / 2f;
                var row = new List<Item>();
                while (index < ordered.Count && (row.Count == 0 || ordered[index].Y < limit)) row.Add(ordered[index++]);
                var lines = new List<StringBuilder>();
                foreach (Item item in row.OrderBy(i => i.X))
                {
                    string[] parts = item.Text.Replace("\r\n", "\n").Split('\n');
                    for (int k = 0; k < parts.Length; k++)
                    {
                        while (lines.Count <= k) lines.Add(new StringBuilder());
                        Place(lines[k], parts[k], item, unit);
                    }
                }
                bool bold = row.Any(i => i.Bold);
                foreach (var sb in lines)
                {
                    string text = sb.ToString().TrimEnd();
                    if (text.Length > 0) result.Add(new RenderedLine { Text = text, Bold = bold });
                }
            }
            return result;
        }

        static void Place(StringBuilder line, string text, Item item, float unit)
        {
            text = text.TrimEnd();
            if (text.Length == 0) return;
            int col = Math.Max(0, (int)Math.Round(item.X / unit));
            int width = Math.Max(1, (int)Math.Round(item.W / unit));
            string alignment = item.Alignment.ToString();
            if (alignment.EndsWith("Right", StringComparison.Ordinal)) col += width - text.Length;
            else if (alignment.EndsWith("Center", StringComparison.Ordinal)) col += (width - text.Length) / 2;
            col = Math.Max(0, col);
            if (line.Length > 0 && col <= line.Length) col = line.Length + 1;
            line.Append(' ', col - line.Length).Append(text);
        }

        // ---- data ----

        List<object> LoadRows(List<GroupField> groupFields)
        {
            object source = report.DataSource;
            if (source == null) return null;
            string member = report.DataMember ?? "";
            DataTable table = null;
            DataView view = null;
            IEnumerable list = null;
            dataSet = null;
            tableName = member;
            if (source is BindingSource bindingSource) list = bindingSource.List;
            else if (source is DataSet set)
            {
                dataSet = set;
                table = member.Length == 0 ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[member];
                if (table == null) return new List<object>();
            }
            else if (source is DataTable dt) table = dt;
            else if (source is DataView dv) view = dv;
            else if (source is IListSource listSource) list = listSource.GetList();
            else if (source is IEnumerable enumerable && !(source is string)) list = enumerable;
            else list = new[] { source };

            if (table != null)
            {
                tableName = table.TableName;
                dataSet = dataSet ?? table.DataSet;
                view = new DataView(table);
            }
            if (view != null)
            {
                if (table == null)
                {
                    tableName = view.Table.TableName;
                    dataSet = view.Table.DataSet;
                }
                var columns = view.Table.Columns;
                string sort = string.Join(", ", groupFields
                    .Where(f => f.SortOrder != XRColumnSortOrder.None && columns.Contains(f.FieldName))
                    .Select(f => "[" + f.FieldName + "]" + (f.SortOrder == XRColumnSortOrder.Descending ? " DESC" : " ASC")));
                if (!string.IsNullOrEmpty(view.Sort)) sort = sort.Length > 0 ? sort + ", " + view.Sort : view.Sort;
                var sorted = new DataView(view.Table, view.RowFilter, sort, view.RowStateFilter);
                return sorted.Cast<object>().ToList();
            }

            var rows = list.Cast<object>().ToList();
            var first = rows.FirstOrDefault() as DataRowView;
            if (first != null)
            {
                tableName = member.Length > 0 ? member : first.Row.Table.TableName;
                dataSet = first.Row.Table.DataSet;
            }
            IOrderedEnumerable<object> ordered = null;
            foreach (GroupField field in groupFields.Where(f => f.SortOrder != XRColumnSortOrder.None))
            {
                Func<object, object> key = row => ReadField(row, field.FieldName);
                var comparer = Comparer<object>.Create(CompareValues);
                bool descending = field.SortOrder == XRColumnSortOrder.Descending;
                ordered = ordered == null
                    ? (descending ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer))
                    : (descending ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer));
            }
            return ordered != null ? ordered.ToList() : rows;
        }

        static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.CompareOrdinal(a.ToString(), b.ToString()); }
        }

        object[] GroupKey(List<GroupHeaderBand> headers, int level, object row)
        {
            var key = new List<object>();
            for (int i = 0; i <= level && i < headers.Count; i++)
                foreach (GroupField field in headers[i].GroupFields) key.Add(ReadField(row, field.FieldName));
            return key.ToArray();
        }

        static bool SameKey(object[] a, object[] b)
        {
            for (int i = 0; i < a.Length; i++)
                if (!Equals(a[i] is DBNull ? null : a[i], b[i] is DBNull ? null : b[i])) return false;
            return true;
        }

        /// <summary>A data member on <paramref name="row"/> (a row of <paramref name="table"/>): "Field", "Table.Field", a calculated field, "Parameters.Name", or a field of another table of the data set (its first row).</summary>
        object Resolve(string member, object row, string table)
        {
            if (string.IsNullOrEmpty(member)) return null;
            if (member.StartsWith("Parameters.", StringComparison.OrdinalIgnoreCase))
                return report.Parameters[member.Substring("Parameters.".Length)]?.Value;
            string rest = StripPrefix(member, table) ?? StripPrefix(member, report.DataMember);
            if (rest != null) return ResolveInRow(rest, row, table);
            int dot = member.IndexOf('.');
            if (dot > 0 && dataSet != null && dataSet.Tables.Contains(member.Substring(0, dot)))
            {
                string other = member.Substring(0, dot);
                return ResolveInRow(member.Substring(dot + 1), FirstRow(dataSet.Tables[other]), other);
            }
            return ResolveInRow(member, row, table);
        }

        object ResolveInRow(string field, object row, string table)
        {
            CalculatedField calc = report.CalculatedFields.FirstOrDefault(c => c.Name == field && (string.IsNullOrEmpty(c.DataMember) || SameName(c.DataMember, table)))
                ?? report.CalculatedFields.FirstOrDefault(c => c.Name == field);
            if (calc != null)
            {
                if (!evaluating.Add(calc)) throw new InvalidOperationException("Calculated field " + calc.Name + " refers to itself.");
                try { return ExpressionEvaluator.Evaluate(calc.Expression, f => Resolve(f, row, table)); }
                finally { evaluating.Remove(calc); }
            }
            return ReadField(row, field);
        }

        /// <summary>Evaluates a rule condition on the current row, or on the first row of another table named by <paramref name="dataMember"/>.</summary>
        object EvaluateFor(string expression, string dataMember)
        {
            if (string.IsNullOrEmpty(dataMember) || SameName(dataMember, tableName) || SameName(dataMember, report.DataMember) || dataSet == null || !dataSet.Tables.Contains(dataMember))
                return ExpressionEvaluator.Evaluate(expression, f => Resolve(f, CurrentRow, tableName));
            object row = FirstRow(dataSet.Tables[dataMember]);
            return ExpressionEvaluator.Evaluate(expression, f => Resolve(f, row, dataMember));
        }

        object ResolveForeign(object source, string member)
        {
            if (source is BindingSource bindingSource) return ReadField(bindingSource.Current, member);
            if (source is DataSet set)
            {
                int dot = member.IndexOf('.');
                DataTable table = dot > 0 ? set.Tables[member.Substring(0, dot)] : (set.Tables.Count > 0 ? set.Tables[0] : null);
                return table == null ? null : ReadField(FirstRow(table), dot > 0 ? member.Substring(dot + 1) : member);
            }
            if (source is DataTable dt) return ReadField(FirstRow(dt), StripPrefix(member, dt.TableName) ?? member);
            if (source is DataView dv) return ReadField(dv.Count > 0 ? dv[0] : null, StripPrefix(member, dv.Table.TableName) ?? member);
            if (source is IListSource listSource) source = listSource.GetList();
            if (source is IList items) return ReadField(items.Count > 0 ? items[0] : null, member);
            return ReadField(source, member);
        }

        static object FirstRow(DataTable table)
        {
            DataView view = table.DefaultView;
            return view.Count > 0 ? view[0] : null;
        }

        static string StripPrefix(string member, string prefix)
        {
            if (string.IsNullOrEmpty(prefix) || member.Length <= prefix.Length + 1 || member[prefix.Length] != '.') return null;
            return member.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? member.Substring(prefix.Length + 1) : null;
        }

        static bool SameName(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A column of a DataRowView/DataRow or a (dotted) property path of any object; null when absent.</summary>
        static object ReadField(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            DataRow dataRow = (row as DataRowView)?.Row ?? row as DataRow;
            if (dataRow != null)
            {
                if (!dataRow.Table.Columns.Contains(field))
                {
                    // "Relation.Field" reads the field of the row's first child row through that relation.
                    int dot = field.IndexOf('.');
                    DataRelation relation = dot > 0 ? dataRow.Table.ChildRelations[field.Substring(0, dot)] : null;
                    return relation == null ? null : ReadField(dataRow.GetChildRows(relation).FirstOrDefault(), field.Substring(dot + 1));
                }
                DataRowVersion version = dataRow.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                object value = dataRow[field, version];
                return value is DBNull ? null : value;
            }
            object current = row;
            foreach (string part in field.Split('.'))
            {
                if (current == null) return null;
                var property = TypeDescriptor.GetProperties(current).Find(part, true);
                if (property == null) return null;
                current = property.GetValue(current);
            }
            return current is DBNull ? null : current;
        }
    }
}
