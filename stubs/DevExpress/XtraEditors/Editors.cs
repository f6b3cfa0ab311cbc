// Stand-in for DevExpress XtraEditors (not served here): the editors. Each is a UserControl that
// keeps its EditValue, shows it in a hosted WinForms control and raises EditValueChanging (which a
// handler may cancel or change) and EditValueChanged; its settings are its Properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors: keeps the edited value and raises the change events.</summary>
    public abstract partial class BaseEdit : UserControl, ISupportInitialize
    {
        static readonly Image errorImage = new Icon(SystemIcons.Error, 16, 16).ToBitmap();
        readonly PictureBox errorIcon = new PictureBox { Size = new Size(16, 16), Image = errorImage, SizeMode = PictureBoxSizeMode.Zoom, Anchor = AnchorStyles.Right, Visible = false };
        object editValue;
        string errorText;
        readonly RepositoryItem properties;

        protected BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public RepositoryItem Properties { get { return properties; } }
        public IStyleController StyleController { get; set; }

        /// <summary>A validation message, shown while it is not empty as an error icon inside the editor (at the end of its value).</summary>
        public string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value;
                int right = EditorControl == this ? ClientSize.Width : EditorControl.Right;
                errorIcon.Location = new Point(right - errorIcon.Width - 2, (ClientSize.Height - errorIcon.Height) / 2);
                errorIcon.BackColor = EditorControl.BackColor;
                // Only the icon appears here and the message itself is never shown; in DevExpress
                // the error text appears as a tooltip over the icon.
                errorIcon.Visible = !string.IsNullOrEmpty(value);
                Controls.Add(errorIcon);
                errorIcon.BringToFront();
            }
        }

        /// <summary>The WinForms control that shows the value (its colours follow Properties.Appearance).</summary>
        protected virtual Control EditorControl { get { return this; } }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                var changing = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, changing);
                if (changing.Cancel)
                {
                    OnEditValueShown();
                    return;
                }
                editValue = changing.NewValue;
                OnEditValueShown();
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return properties.GetDisplayText(EditValue); }
            set { EditValue = value; }
        }

        protected abstract RepositoryItem CreateRepositoryItem();

        /// <summary>Shows the current value in the hosted control.</summary>
        protected virtual void OnEditValueShown()
        {
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        /// <summary>Applies the settings: font and colours here, the rest in the editors.</summary>
        protected virtual void OnPropertiesChanged()
        {
            AppearanceObject appearance = properties.Appearance;
            if (appearance.Font != null)
                Font = appearance.Font;
            if (!appearance.ForeColor.IsEmpty)
                EditorControl.ForeColor = appearance.ForeColor;
            if (!appearance.BackColor.IsEmpty)
                EditorControl.BackColor = appearance.BackColor;
            OnEditValueShown();
        }

        void ISupportInitialize.BeginInit()
        {
            properties.BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            properties.EndInit();
        }
    }

    /// <summary>A one-line text editor: a WinForms TextBox whose text is the edit value.</summary>
    public partial class TextEdit : BaseEdit
    {
        protected readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        bool showing, typing;

        public TextEdit()
        {
            Height = textBox.PreferredHeight;
            Controls.Add(textBox);
            textBox.TextChanged += (s, e) =>
            {
                if (!showing)
                    OnTextTyped();
            };
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.Click += (s, e) => OnClick(e);
            textBox.Leave += (s, e) => OnEditValueShown();
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        protected override Control EditorControl { get { return textBox; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        [Browsable(true)]
        public override string Text
        {
            get { return textBox.Text; }
            set
            {
                object parsed = Properties.ParseEditText(value);
                EditValue = parsed == RepositoryItemDateEdit.InvalidText ? null : parsed;
            }
        }

        /// <summary>Typed text becomes the edit value (a number under a numeric mask); text that is not a value yet is left alone.</summary>
        void OnTextTyped()
        {
            object parsed = Properties.ParseEditText(textBox.Text);
            if (parsed == RepositoryItemDateEdit.InvalidText)
                return;
            typing = true;
            try { EditValue = parsed; }
            finally { typing = false; }
            if (!Equals(EditValue, parsed))
                OnEditValueShown();
        }

        protected override void OnEditValueShown()
        {
            if (typing)
                return;
            showing = true;
            try { textBox.Text = Properties.GetDisplayText(EditValue); }
            finally { showing = false; }
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemTextEdit p = Properties;
            textBox.ReadOnly = p.ReadOnly || IsTextEditorDisabled;
            textBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            textBox.PasswordChar = p.PasswordChar;
            // A MaxLength of 0 or less caps the text at 32767 characters here, which is the
            // TextBox default, while DevExpress treats 0 as no limit.
            textBox.MaxLength = p.MaxLength <= 0 ? 32767 : p.MaxLength;
            textBox.CharacterCasing = p.CharacterCasing;
            HorzAlignment align = p.Appearance.TextOptions.HAlignment;
            textBox.TextAlign = align == HorzAlignment.Far ? HorizontalAlignment.Right : align == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            base.OnPropertiesChanged();
        }

        /// <summary>True where the text cannot be typed (read-only look-ups, DisableTextEditor).</summary>
        internal virtual bool IsTextEditorDisabled { get { return false; } }

        public void SelectAll()
        {
            textBox.SelectAll();
        }

        public void Select(int start, int length)
        {
            textBox.Select(start, length);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }
    }

    /// <summary>A text editor with buttons beside the text; a click raises Properties.ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> shownButtons = new List<Button>();

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        internal override bool IsTextEditorDisabled { get { return Properties.TextEditStyle == TextEditStyles.DisableTextEditor; } }

        internal virtual IEnumerable<EditorButton> ShownButtons { get { return Properties.Buttons.Where(b => b.Visible); } }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            List<EditorButton> wanted = ShownButtons.ToList();
            if (wanted.SequenceEqual(shownButtons.Select(b => (EditorButton)b.Tag)))
                return;
            foreach (Button old in shownButtons)
            {
                Controls.Remove(old);
                old.Dispose();
            }
            shownButtons.Clear();
            foreach (EditorButton editorButton in wanted)
            {
                EditorButton current = editorButton;
                // Only Combo and Ellipsis get a symbol here, and other predefined kinds such as
                // Plus or Delete show their Caption, while DevExpress draws an image for each
                // predefined kind.
                var button = new Button
                {
                    Tag = current,
                    Dock = current.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = current.Width > 0 ? current.Width : 20,
                    Enabled = current.Enabled,
                    Image = current.ImageOptions.Image,
                    Text = current.ImageOptions.Image != null ? "" : current.Kind == ButtonPredefines.Combo ? "\u25BC" : current.Kind == ButtonPredefines.Ellipsis ? "..." : current.Caption,
                    TabStop = false,
                    FlatStyle = FlatStyle.Flat,
                };
                button.Click += (s, e) => OnEditorButtonClick(current);
                shownButtons.Add(button);
                Controls.Add(button);
            }
            textBox.BringToFront();
        }

        protected virtual void OnEditorButtonClick(EditorButton button)
        {
            Properties.RaiseButtonClick(button);
        }
    }

    /// <summary>A number editor on a NumericUpDown; EditValue is a decimal. MinValue = MaxValue = 0 means no limits.</summary>
    public class SpinEdit : BaseEdit
    {
        readonly NumericUpDown upDown = new NumericUpDown { Dock = DockStyle.Fill, Minimum = -1000000000m, Maximum = 1000000000m };
        bool showing;

        public SpinEdit()
        {
            Height = upDown.PreferredHeight;
            Controls.Add(upDown);
            EditValue = 0m;
            upDown.ValueChanged += (s, e) =>
            {
                if (!showing)
                    EditValue = upDown.Value;
            };
            OnPropertiesChanged();
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected override Control EditorControl { get { return upDown; } }

        public decimal Value
        {
            get { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override void OnPropertiesChanged()
        {
            bool unlimited = Properties.MinValue == 0 && Properties.MaxValue == 0;
            showing = true;
            try
            {
                // When MinValue and MaxValue are both 0, the value is still held between minus and
                // plus one billion here, while DevExpress sets no limit in that case.
                upDown.Minimum = unlimited ? -1000000000m : Properties.MinValue;
                upDown.Maximum = unlimited ? 1000000000m : Math.Max(Properties.MinValue, Properties.MaxValue);
            }
            finally { showing = false; }
            upDown.ReadOnly = Properties.ReadOnly;
            // The step is always 1 here (0 when read-only), while DevExpress takes it from
            // Properties.Increment.
            upDown.Increment = Properties.ReadOnly ? 0 : 1;
            base.OnPropertiesChanged();
        }

        protected override void OnEditValueShown()
        {
            if (upDown == null)
                return;
            showing = true;
            try { upDown.Value = Math.Min(upDown.Maximum, Math.Max(upDown.Minimum, Value)); }
            finally { showing = false; }
        }
    }

    /// <summary>A check box; EditValue is true, false or null (grayed), Text is Properties.Caption.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox checkBox = new CheckBox { Dock = DockStyle.Fill };
        bool showing;

        public CheckEdit()
        {
            Height = 19;
            Controls.Add(checkBox);
            EditValue = false;
            EventHandler boxChanged = (s, e) =>
            {
                if (!showing)
                    CheckState = checkBox.CheckState;
            };
            checkBox.CheckStateChanged += boxChanged;
            checkBox.CheckedChanged += boxChanged;
            OnPropertiesChanged();
        }

        public event EventHandler CheckedChanged;

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        protected override Control EditorControl { get { return checkBox; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { EditValue = value; }
        }

        public CheckState CheckState
        {
            get
            {
                // Values map only to and from bool or null here, while DevExpress maps the three
                // states through Properties.ValueChecked, ValueUnchecked and ValueGrayed.
                object value = EditValue;
                if (value == null || value is DBNull)
                    return CheckState.Indeterminate;
                return Convert.ToBoolean(value) ? CheckState.Checked : CheckState.Unchecked;
            }
            set { EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked); }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            CheckedChanged?.Invoke(this, e);
        }

        protected override void OnEditValueShown()
        {
            if (checkBox == null)
                return;
            showing = true;
            try { checkBox.CheckState = CheckState; }
            finally { showing = false; }
        }

        protected override void OnPropertiesChanged()
        {
            checkBox.Text = Properties.Caption;
            checkBox.AutoCheck = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>
    /// Radio buttons for Properties.Items, laid out in Properties.Columns columns (0: all in one row).
    /// EditValue is the chosen item's Value; SelectedIndex its index (-1 when the value is no item's).
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        bool showing;
        int shownIndex = -1;

        public RadioGroup()
        {
            OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        public int SelectedIndex
        {
            get { return Properties.IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            int index = SelectedIndex;
            if (index != shownIndex)
            {
                shownIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPropertiesChanged()
        {
            RadioGroupItemCollection items = Properties.Items;
            while (buttons.Count > items.Count)
            {
                Controls.Remove(buttons[buttons.Count - 1]);
                buttons[buttons.Count - 1].Dispose();
                buttons.RemoveAt(buttons.Count - 1);
            }
            while (buttons.Count < items.Count)
            {
                var button = new RadioButton { AutoSize = false, Tag = buttons.Count };
                button.CheckedChanged += (s, e) =>
                {
                    if (!showing && button.Checked)
                        SelectedIndex = (int)button.Tag;
                };
                buttons.Add(button);
                Controls.Add(button);
            }
            for (int i = 0; i < items.Count; i++)
            {
                buttons[i].Text = string.IsNullOrEmpty(items[i].Description) ? Convert.ToString(items[i].Value) : items[i].Description;
                buttons[i].Enabled = items[i].Enabled && !Properties.ReadOnly;
            }
            shownIndex = SelectedIndex;
            PerformLayout();
            base.OnPropertiesChanged();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (buttons.Count == 0)
                return;
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, buttons.Count) : buttons.Count;
            int rows = (buttons.Count + columns - 1) / columns;
            int width = Math.Max(1, ClientSize.Width / columns), height = Math.Max(1, ClientSize.Height / rows);
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].Bounds = new Rectangle(i % columns * width, i / columns * height, width, height);
        }

        protected override void OnEditValueShown()
        {
            int index = SelectedIndex;
            showing = true;
            try
            {
                for (int i = 0; i < buttons.Count; i++)
                    buttons[i].Checked = i == index;
            }
            finally { showing = false; }
        }
    }

    /// <summary>Shows an image; EditValue is an Image or the bytes of one.</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill };

        public PictureEdit()
        {
            Controls.Add(pictureBox);
            OnPropertiesChanged();
        }

        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        protected override Control EditorControl { get { return pictureBox; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        public Image Image
        {
            get
            {
                if (EditValue is Image image)
                    return image;
                if (EditValue is byte[] bytes && bytes.Length > 0)
                {
                    try { return Image.FromStream(new MemoryStream(bytes)); }
                    catch (ArgumentException) { }
                }
                return null;
            }
            set { EditValue = value; }
        }

        protected override void OnEditValueShown()
        {
            if (pictureBox != null)
                pictureBox.Image = Image;
        }

        protected override void OnPropertiesChanged()
        {
            // Every size mode other than Zoom shows the image unscaled here, while DevExpress also
            // stretches or squeezes the image in modes such as Stretch and Squeeze.
            pictureBox.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
            pictureBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            base.OnPropertiesChanged();
        }
    }
}
