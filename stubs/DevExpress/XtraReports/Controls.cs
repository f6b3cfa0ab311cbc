// Stand-in for DevExpress XtraReports (not served here): report controls, bindings, summaries,
// formatting rules, calculated fields, group fields and parameters, as the program's report
// designers set them. Layout and appearance values are plain properties; the renderer in
// Rendering.cs evaluates the bindings, rules and calculated fields row by row and writes the text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public delegate void BeforePrintEventHandler(object sender, CancelEventArgs e);

    public enum XRColumnSortOrder { None, Ascending, Descending }

    /// <summary>A collection whose AddRange skips items already in it and records their owner.</summary>
    public class XRCollection<T> : Collection<T> where T : class
    {
        readonly XRControl owner;

        internal XRCollection(XRControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                if (item != null && !Contains(item))
                    Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (owner != null && item is XRControl control) control.Parent = owner;
        }
    }

    public class XRControlCollection : XRCollection<XRControl>
    {
        internal XRControlCollection(XRControl owner) : base(owner)
        {
        }

        public void SetChildIndex(XRControl control, int index)
        {
            if (!Remove(control)) return;
            Insert(Math.Max(0, Math.Min(index, Count)), control);
        }
    }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseBorderDashStyle { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    /// <summary>Base of bands and controls: position, size, appearance, bindings and BeforePrint.</summary>
    public class XRControl : Component
    {
        DXFont font;
        XRControlCollection controls;
        XRBindingCollection dataBindings;
        FormattingRuleCollection formattingRules;

        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public float Dpi { get; set; } = 100f;
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public virtual float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        /// <summary>The control's own font, or its parent's when none is set.</summary>
        public DXFont Font { get { return font ?? Parent?.Font; } set { font = value; } }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public BorderDashStyle BorderDashStyle { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool KeepTogether { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRControlCollection Controls { get { return controls ?? (controls = new XRControlCollection(this)); } }
        public XRBindingCollection DataBindings { get { return dataBindings ?? (dataBindings = new XRBindingCollection()); } }
        public FormattingRuleCollection FormattingRules { get { return formattingRules ?? (formattingRules = new FormattingRuleCollection()); } }
        public XRControl Parent { get; internal set; }

        public event BeforePrintEventHandler BeforePrint;

        internal bool HasBindings { get { return dataBindings != null && dataBindings.Count > 0; } }
        internal bool HasRules { get { return formattingRules != null && formattingRules.Count > 0; } }

        /// <summary>The report this control belongs to.</summary>
        public XtraReport Report
        {
            get
            {
                for (XRControl c = this; c != null; c = c.Parent)
                    if (c is XtraReport report) return report;
                return null;
            }
        }

        protected internal virtual void OnBeforePrint(CancelEventArgs e)
        {
            BeforePrint?.Invoke(this, e);
        }
    }

    public class XRLabel : XRControl
    {
        public bool AutoWidth { get; set; }
        public bool Multiline { get; set; }
        public XRSummary Summary { get; set; }
    }

    public class XRSummary
    {
        public string FormatString { get; set; }
    }

    public class XRPageInfo : XRLabel
    {
        /// <summary>Composite format: {0} is the page number, {1} the page count.</summary>
        public string Format { get; set; }
    }

    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1f;
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRBarCode : XRControl
    {
        public bool AutoModule { get; set; }
        public float Module { get; set; } = 2f;
        public BarCodeGeneratorBase Symbology { get; set; }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        XRCollection<XRTableRow> rows;

        public XRCollection<XRTableRow> Rows { get { return rows ?? (rows = new XRCollection<XRTableRow>(this)); } }

        /// <summary>
        /// Both calls do nothing here; in XtraReports they hold back the table's layout updates
        /// until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XRTableRow : XRControl
    {
        XRCollection<XRTableCell> cells;

        public double Weight { get; set; } = 1d;
        public XRCollection<XRTableCell> Cells { get { return cells ?? (cells = new XRCollection<XRTableCell>(this)); } }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1d;
    }

    /// <summary>A box or line drawn across bands; it has no text.</summary>
    public class XRCrossBandControl : XRControl
    {
        public Band StartBand { get; set; }
        public Band EndBand { get; set; }
        public PointFloat StartPointFloat { get; set; }
        public PointFloat EndPointFloat { get; set; }
    }

    public class XRCrossBandBox : XRCrossBandControl
    {
    }

    /// <summary>
    /// Binds a control property to a data member ("Table.Field", "Field", a calculated field's name,
    /// "Parameters.Name") of the report's data source (when <see cref="DataSource"/> is null) or of
    /// its own source, or to a parameter.
    /// </summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, null)
        {
        }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember ?? ""; FormatString = formatString;
        }

        public XRBinding(Parameter parameter, string propertyName, string formatString)
        {
            Parameter = parameter; PropertyName = propertyName; DataMember = ""; FormatString = formatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
        public Parameter Parameter { get; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public void AddRange(XRBinding[] bindings)
        {
            foreach (XRBinding binding in bindings) Add(binding);
        }
    }

    /// <summary>Appearance applied to a control while the rule's condition is true.</summary>
    public class Formatting
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public DXFont Font { get; set; }
    }

    public class FormattingRule
    {
        public string Name { get; set; }
        /// <summary>An expression (see <see cref="CalculatedField.Expression"/>) read on the current row.</summary>
        public string Condition { get; set; }
        public string DataMember { get; set; }
        public Formatting Formatting { get; } = new Formatting();
    }

    public class FormattingRuleCollection : Collection<FormattingRule>
    {
        public void AddRange(FormattingRule[] rules)
        {
            foreach (FormattingRule rule in rules)
                if (!Contains(rule)) Add(rule);
        }
    }

    /// <summary>
    /// A field whose value is an expression over the row of <see cref="DataMember"/>: field refs
    /// [Field] / [Table.Field] / [Parameters.Name] / ?Name, other calculated fields, numbers,
    /// 'strings', True/False/Null, + - * / %, comparisons, And/Or/Not, and the functions Iif,
    /// ToStr, IsNull, IsNullOrEmpty, Concat, Round, Abs.
    /// </summary>
    public class CalculatedField
    {
        public string Name { get; set; }
        public string DataMember { get; set; }
        public string Expression { get; set; }
    }

    public class CalculatedFieldCollection : Collection<CalculatedField>
    {
        public void AddRange(CalculatedField[] fields)
        {
            foreach (CalculatedField field in fields)
                if (!Contains(field)) Add(field);
        }
    }

    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName; SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public class GroupFieldCollection : Collection<GroupField>
    {
        public void AddRange(GroupField[] fields)
        {
            foreach (GroupField field in fields) Add(field);
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name]
        {
            get
            {
                foreach (Parameter p in this)
                    if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return p;
                return null;
            }
        }

        public void AddRange(Parameter[] parameters)
        {
            foreach (Parameter p in parameters)
                if (!Contains(p)) Add(p);
        }
    }
}
