// Stand-in for DevExpress XtraEditors (not served here): the repository items an editor keeps as
// its Properties, and the buttons, items, columns, events and enums around them. A repository item
// is a plain settings object: it tells its owner when it changes and turns values into display
// text, so a grid can use it as a column editor too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        int initCount;

        public RepositoryItem()
        {
            foreach (AppearanceObject appearance in new[] { Appearance, AppearanceDisabled, AppearanceFocused, AppearanceReadOnly })
                appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>Raised when a setting the owning editor shows has changed.</summary>
        internal event EventHandler PropertiesChanged;

        /// <summary>The editor these settings belong to (the sender of their events).</summary>
        internal object OwnerEdit { get; set; }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }

        /// <summary>The text shown for a value.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return DisplayFormat.GetDisplayText(editValue);
        }

        protected internal void OnPropertiesChanged()
        {
            if (initCount == 0)
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                OnPropertiesChanged();
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }

    /// <summary>An edit mask: the format the value is typed and, if asked, shown in.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    /// <summary>The mask as named settings ("mask", "valueType", "MaskManagerType").</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> settings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void Set(string name, object value)
        {
            settings[name] = value;
        }

        internal object Get(string name)
        {
            object value;
            return settings.TryGetValue(name, out value) ? value : null;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        bool useSystemPasswordChar;
        char passwordChar;
        int maxLength;
        CharacterCasing characterCasing;

        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool UseMaskAsDisplayFormat { get { return Mask.UseMaskAsDisplayFormat; } set { Mask.UseMaskAsDisplayFormat = value; } }
        public string NullValuePrompt { get; set; }
        public string NullText { get; set; } = "";
        public bool BeepOnError { get; set; }
        public Padding Padding { get; set; }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; OnPropertiesChanged(); } }

        /// <summary>The mask's format string, from the mask settings or the older Mask.EditMask.</summary>
        internal string MaskString
        {
            get { return MaskSettings.Get("mask") as string ?? Mask.EditMask; }
        }

        internal bool IsNumericMask
        {
            get { return Mask.MaskType == MaskType.Numeric || Equals(MaskSettings.Get("MaskManagerType"), typeof(Data.Mask.NumericMaskManager)); }
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull)
                return "";
            string mask = MaskString;
            if (!string.IsNullOrEmpty(mask) && editValue is IFormattable formattable && (Mask.UseMaskAsDisplayFormat || DisplayFormat.FormatType == FormatType.None))
            {
                try { return formattable.ToString(mask, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return base.GetDisplayText(editValue);
        }

        /// <summary>The edit value for typed text: a number under a numeric mask (null when empty), else the text.</summary>
        internal virtual object ParseEditText(string text)
        {
            if (!IsNumericMask)
                return text;
            decimal number;
            if (string.IsNullOrWhiteSpace(text) || !decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
                return null;
            Type valueType = MaskSettings.Get("valueType") as Type ?? typeof(decimal);
            return Convert.ChangeType(number, valueType, CultureInfo.CurrentCulture);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public int LinesCount { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection(OnPropertiesChanged);
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public EditorButtonCollection Buttons { get; }
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        /// <summary>
        /// Both events fire from this one call, ButtonPressed first and ButtonClick right after,
        /// each with the same arguments. In DevExpress, ButtonPressed comes when the button goes
        /// down and ButtonClick only after a full click, so they can come apart there, but never in
        /// this stub.
        /// </summary>
        internal void RaiseButtonClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(OwnerEdit, e);
            ButtonClick?.Invoke(OwnerEdit, e);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;

        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public int PopupWidth { get; set; }
    }

    public class CalendarAppearance
    {
        public AppearanceObject DayCellHighlighted { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderHighlighted { get; } = new AppearanceObject();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public CalendarAppearance AppearanceCalendar { get; } = new CalendarAppearance();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHeaderHighlight { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHighlight { get; } = new AppearanceObject();
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();

        /// <summary>The date format: the mask if there is one, else the display format, else the short date.</summary>
        internal string DateFormat
        {
            get
            {
                string mask = MaskString;
                if (!string.IsNullOrEmpty(mask))
                    return mask;
                return DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(DisplayFormat.FormatString) ? DisplayFormat.FormatString : "d";
            }
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime date)
                return date.ToString(DateFormat, CultureInfo.CurrentCulture);
            return base.GetDisplayText(editValue);
        }

        internal override object ParseEditText(string text)
        {
            DateTime date;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            if (DateTime.TryParseExact(text, DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return date;
            return InvalidText;
        }

        /// <summary>What ParseEditText answers for text that is not (yet) a date.</summary>
        internal static readonly object InvalidText = new object();
    }

    /// <summary>Items of a combo box: any objects, shown by their text.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal Action Changed;

        public void AddRange(object[] items)
        {
            foreach (object item in items)
                Add(item);
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            ItemCollection = CreateItems();
            ItemCollection.Changed = OnPropertiesChanged;
        }

        internal ComboBoxItemCollection ItemCollection { get; }
        public ComboBoxItemCollection Items { get { return ItemCollection; } }
        public int DropDownRows { get; set; } = 7;

        internal virtual ComboBoxItemCollection CreateItems()
        {
            return new ComboBoxItemCollection();
        }

        /// <summary>The edit value an item stands for.</summary>
        internal virtual object ValueOf(object item)
        {
            return item;
        }

        internal virtual string TextOf(object item)
        {
            return Convert.ToString(item, CultureInfo.CurrentCulture);
        }

        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < ItemCollection.Count; i++)
                if (Equals(ValueOf(ItemCollection[i]), value))
                    return i;
            return -1;
        }

        public override string GetDisplayText(object editValue)
        {
            int index = IndexOfValue(editValue);
            return index >= 0 ? TextOf(ItemCollection[index]) : base.GetDisplayText(editValue);
        }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index]
        {
            get { return (ImageComboBoxItem)base[index]; }
            set { base[index] = value; }
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)ItemCollection; } }
        public HorzAlignment GlyphAlignment { get; set; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }

        internal override ComboBoxItemCollection CreateItems()
        {
            return new ImageComboBoxItemCollection();
        }

        internal override object ValueOf(object item)
        {
            return item is ImageComboBoxItem image ? image.Value : item;
        }

        internal override string TextOf(object item)
        {
            return item is ImageComboBoxItem image ? image.Description : base.TextOf(item);
        }
    }

    /// <summary>
    /// Settings of the look-up editors: the rows come from DataSource (a DataTable, DataView,
    /// BindingSource or list of objects); a row's ValueMember field is the edit value, its
    /// DisplayMember field the text.
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string valueMember = "", displayMember = "";
        IBindingList boundList;

        public object DataSource { get { return dataSource; } set { dataSource = value; Rebind(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public BestFitMode BestFitMode { get; set; }

        void Rebind()
        {
            if (boundList != null)
                boundList.ListChanged -= OnListChanged;
            boundList = Rows as IBindingList;
            if (boundList != null)
                boundList.ListChanged += OnListChanged;
            OnPropertiesChanged();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertiesChanged();
        }

        internal IList Rows
        {
            get { return dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList; }
        }

        internal object FieldOf(object row, string field)
        {
            if (row == null)
                return null;
            if (string.IsNullOrEmpty(field))
                return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(field, true);
            return property == null ? null : property.GetValue(row);
        }

        internal object ValueOf(object row)
        {
            return FieldOf(row, valueMember);
        }

        internal string TextOf(object row)
        {
            object text = FieldOf(row, string.IsNullOrEmpty(displayMember) ? valueMember : displayMember);
            return text == null || text is DBNull ? "" : Convert.ToString(text, CultureInfo.CurrentCulture);
        }

        /// <summary>The row whose ValueMember value equals the value (as such or as text), or null.</summary>
        internal object RowOf(object value)
        {
            IList rows = Rows;
            if (rows == null || value == null || value is DBNull)
                return null;
            foreach (object row in rows)
            {
                object rowValue = ValueOf(row);
                if (Equals(rowValue, value) || (rowValue != null && !(rowValue is DBNull) && Convert.ToString(rowValue, CultureInfo.InvariantCulture) == Convert.ToString(value, CultureInfo.InvariantCulture)))
                    return row;
            }
            return null;
        }

        public override string GetDisplayText(object editValue)
        {
            object row = RowOf(editValue);
            return row != null ? TextOf(row) : editValue == null || editValue is DBNull ? NullText : "";
        }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo column in columns)
                Add(column);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int DropDownRows { get; set; } = 7;
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        /// <summary>The grid view of the popup (a grid type, kept as given).</summary>
        public object PopupView { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
        public Image ImageGrayed { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); item.Changed = Changed; Changed?.Invoke(); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); item.Changed = Changed; Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;

        public RepositoryItemRadioGroup()
        {
            Items.Changed = OnPropertiesChanged;
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }

        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Equals(Items[i].Value, value))
                    return i;
            return -1;
        }

        public override string GetDisplayText(object editValue)
        {
            int index = IndexOfValue(editValue);
            return index >= 0 ? Items[index].Description : base.GetDisplayText(editValue);
        }
    }

    /// <summary>An image drop-down editor; grids show its column's value as an image.</summary>
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
    }

    /// <summary>A progress bar that runs without a value (grid columns and bar items).</summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool Stopped { get; set; }
        public bool ShowTitle { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;

        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public PictureStoreMode PictureStoreMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        /// <summary>The values an edit value such as "1, 3" checks.</summary>
        internal string[] CheckedValues(object editValue)
        {
            return (Convert.ToString(editValue, CultureInfo.InvariantCulture) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToArray();
        }

        public override string GetDisplayText(object editValue)
        {
            string[] values = CheckedValues(editValue);
            return string.Join(", ", Items.Where(i => values.Contains(Convert.ToString(i.Value, CultureInfo.InvariantCulture))).Select(i => i.Description));
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only None and Numeric exist in this stub, while DevExpress's MaskType also has date-time,
    /// regular-expression and simple masks, among others, so code that names those will not compile
    /// against it.
    /// </summary>
    public enum MaskType { None, Numeric }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Named by the mask settings to ask for a numeric mask.</summary>
    public class NumericMaskManager
    {
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// This stub has only three of the button kinds; DevExpress's ButtonPredefines has many more,
    /// such as Close, Clear, Search, OK, Plus, Minus and the arrow directions.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo, Glyph }
    /// <summary>
    /// DevExpress also has HideTextEditor here, which this stub lacks.
    /// </summary>
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum CheckStyles { Standard, UserDefined }
    /// <summary>
    /// DevExpress also has Stretch, Squeeze, StretchHorizontal and StretchVertical, which this stub
    /// leaves out.
    /// </summary>
    public enum PictureSizeMode { Clip, Zoom }
    /// <summary>
    /// DevExpress also has an Image store mode, which this stub leaves out.
    /// </summary>
    public enum PictureStoreMode { Default, ByteArray }
    /// <summary>
    /// DevExpress also has Always and Never, which this stub leaves out.
    /// </summary>
    public enum CameraMenuItemVisibility { Auto }
    /// <summary>
    /// DevExpress also has BestFit, which this stub leaves out.
    /// </summary>
    public enum BestFitMode { None, BestFitResizePopup }

    public class EditorButtonImageOptions : ImageOptions
    {
    }

    /// <summary>A button shown inside a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>
        /// enableImageTransparency is ignored in this stub, and the other arguments go to the long
        /// constructor, which drops several more of them.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, new EditorButtonImageOptions { Image = image, Location = imageLocation }, shortcut, appearance, null, null, null, toolTip, tag, superTip, ToolTipAnchor.Default)
        {
        }

        /// <summary>
        /// appearanceHovered, appearancePressed, appearanceDisabled, superTip and toolTipAnchor are
        /// ignored in this stub, so the button keeps none of them. DevExpress stores them on the
        /// button, where they can be read back.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind;
            Caption = caption ?? "";
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Shortcut = shortcut;
            Appearance = appearance ?? new SerializableAppearanceObject();
            ToolTip = toolTip;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public SerializableAppearanceObject Appearance { get; private set; } = new SerializableAppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        readonly Action changed;

        internal EditorButtonCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                Add(button);
        }

        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); changed(); }
        protected override void SetItem(int index, EditorButton item) { base.SetItem(index, item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class RadioGroupItem
    {
        string description;
        bool enabled = true;
        internal Action Changed;

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            this.description = description;
        }

        public RadioGroupItem(object value, string description, bool enabled, object tag, string name) : this(value, description)
        {
            this.enabled = enabled;
            Tag = tag;
            Name = name;
        }

        public object Value { get; set; }
        public object Tag { get; set; }
        public string Name { get; set; }
        public string Description { get { return description; } set { description = value; Changed?.Invoke(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(); } }
    }

    /// <summary>A column of a look-up editor's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption)
        {
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment,
            Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment)
        {
            SortOrder = sortOrder;
            AllowSort = allowSort;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public Data.ColumnSortOrder SortOrder { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    /// <summary>An item of a checked list: the value it stands for and its text.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public void Add(object value, string description)
        {
            Add(new CheckedListBoxItem(value, description));
        }
    }
}
