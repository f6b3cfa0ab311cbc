// Stand-in for DevExpress XtraEditors (not served here): the editors with a drop-down (date,
// combo box, image combo box, look-ups). The text box shows the value's text; the drop-down button,
// F4 or Alt+Down opens a WinForms popup (calendar or list), and Up/Down step through list items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class PopupBaseEdit : ButtonEdit
    {
        readonly EditorButton dropDownButton = new EditorButton(ButtonPredefines.Combo);
        ToolStripDropDown dropDown;

        protected PopupBaseEdit()
        {
            textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
                    ShowPopup();
                else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    Step(e.KeyCode == Keys.Up ? -1 : 1);
                else
                    return;
                e.Handled = true;
            };
            textBox.Click += (s, e) =>
            {
                if (IsTextEditorDisabled)
                    ShowPopup();
            };
        }

        /// <summary>Raised when the drop-down opens.</summary>
        public event EventHandler Popup;

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        internal override IEnumerable<EditorButton> ShownButtons
        {
            get
            {
                List<EditorButton> buttons = base.ShownButtons.ToList();
                if (!buttons.Any(b => b.Kind == ButtonPredefines.Combo))
                    buttons.Add(dropDownButton);
                return buttons;
            }
        }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            base.OnEditorButtonClick(button);
            if (button.Kind == ButtonPredefines.Combo)
                ShowPopup();
        }

        /// <summary>The control shown in the drop-down, made anew each time it opens.</summary>
        internal abstract Control CreatePopupControl();

        /// <summary>Moves to the previous or next item (list editors).</summary>
        internal virtual void Step(int delta)
        {
        }

        internal void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled)
                return;
            ClosePopup();
            Control content = CreatePopupControl();
            if (Properties.AppearanceDropDown.Font != null)
                content.Font = Properties.AppearanceDropDown.Font;
            // One drop-down per editor, kept until the editor goes: Mono's modal dialog loop
            // still reaches a drop-down closed in it, so it must not be disposed before.
            if (dropDown == null)
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            foreach (ToolStripItem item in dropDown.Items.Cast<ToolStripItem>().ToList())
                item.Dispose();
            dropDown.Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
            dropDown.Show(this, new Point(0, Height));
            Popup?.Invoke(this, EventArgs.Empty);
        }

        internal void ClosePopup()
        {
            dropDown?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dropDown?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A date editor; EditValue is a DateTime (null when empty), shown in the mask's or display format.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        /// <summary>The value as a date; DateTime.MinValue when there is none.</summary>
        public DateTime DateTime
        {
            get
            {
                object value = EditValue;
                if (value is DateTime date)
                    return date;
                return value == null || value is DBNull ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
            }
            set { EditValue = value; }
        }

        internal override Control CreatePopupControl()
        {
            // This calendar has no Clear or Today button, so the drop-down cannot empty the value,
            // while the DevExpress calendar offers both.
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue != null && !(EditValue is DBNull))
                calendar.SetDate(DateTime);
            calendar.DateSelected += (s, e) =>
            {
                DateTime = e.Start.Date;
                ClosePopup();
            };
            calendar.Size = calendar.PreferredSize;
            return calendar;
        }
    }

    /// <summary>A combo box: EditValue is the chosen item (or typed text), SelectedIndex its place in Properties.Items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        int shownIndex = -1;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public int SelectedIndex
        {
            get { return Properties.IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.ItemCollection.Count ? Properties.ValueOf(Properties.ItemCollection[value]) : null; }
        }

        public object SelectedItem
        {
            get { int index = SelectedIndex; return index < 0 ? null : Properties.ItemCollection[index]; }
            set { EditValue = Properties.ValueOf(value); }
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
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void Step(int delta)
        {
            int count = Properties.ItemCollection.Count;
            if (count > 0 && !Properties.ReadOnly)
                SelectedIndex = Math.Max(0, Math.Min(count - 1, SelectedIndex + delta));
        }

        internal override Control CreatePopupControl()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            foreach (object item in Properties.ItemCollection)
                list.Items.Add(Properties.TextOf(item));
            list.SelectedIndex = SelectedIndex;
            list.Size = new Size(Math.Max(Width, 60), list.ItemHeight * Math.Max(1, Math.Min(Properties.DropDownRows, list.Items.Count)) + 4);
            list.Click += (s, e) => Choose(list.SelectedIndex);
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Choose(list.SelectedIndex); };
            return list;
        }

        void Choose(int index)
        {
            ClosePopup();
            if (index >= 0)
                SelectedIndex = index;
        }
    }

    /// <summary>A combo box of ImageComboBoxItems: EditValue is the chosen item's Value, the text its Description.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageComboBox();
        }
    }

    /// <summary>
    /// Base of the look-up editors. EditValue is the ValueMember field of the chosen row of
    /// Properties.DataSource, the text its DisplayMember field; a value that no row has shows no text.
    /// The text cannot be typed: a row is chosen in the drop-down list or with Up/Down.
    /// </summary>
    public abstract class LookUpEditBase : PopupBaseEdit
    {
        protected LookUpEditBase()
        {
            textBox.BackColor = SystemColors.Window;
        }

        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        /// <summary>
        /// Typing is always off here, while DevExpress look-ups accept typed text by default and
        /// use it to search the rows.
        /// </summary>
        internal override bool IsTextEditorDisabled { get { return true; } }

        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get { return Properties.RowOf(EditValue) == null ? "" : Properties.TextOf(Properties.RowOf(EditValue)); }
            set
            {
                IList rows = Properties.Rows;
                object row = rows == null ? null : rows.Cast<object>().FirstOrDefault(r => Properties.TextOf(r) == value);
                EditValue = row == null ? null : Properties.ValueOf(row);
            }
        }

        /// <summary>The columns of the drop-down list (the display field when none are given).</summary>
        internal virtual IEnumerable<LookUpColumnInfo> PopupColumns
        {
            get { return new[] { new LookUpColumnInfo(Properties.DisplayMember, Properties.DisplayMember) }; }
        }

        internal override void Step(int delta)
        {
            IList rows = Properties.Rows;
            if (rows == null || rows.Count == 0 || Properties.ReadOnly)
                return;
            int index = rows.IndexOf(Properties.RowOf(EditValue));
            index = index < 0 ? (delta > 0 ? 0 : rows.Count - 1) : Math.Max(0, Math.Min(rows.Count - 1, index + delta));
            EditValue = Properties.ValueOf(rows[index]);
        }

        internal override Control CreatePopupControl()
        {
            var view = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            List<LookUpColumnInfo> columns = PopupColumns.Where(c => c.Visible).ToList();
            foreach (LookUpColumnInfo column in columns)
                view.Columns.Add(column.Caption ?? column.FieldName, Math.Max(60, column.Width * 3));
            object current = Properties.RowOf(EditValue);
            IList rows = Properties.Rows;
            if (rows != null)
            {
                foreach (object row in rows)
                {
                    string[] cells = columns.Select(c =>
                    {
                        object field = Properties.FieldOf(row, c.FieldName);
                        return field is IFormattable f && !string.IsNullOrEmpty(c.FormatString) ? f.ToString(c.FormatString, CultureInfo.CurrentCulture) : Convert.ToString(field, CultureInfo.CurrentCulture);
                    }).ToArray();
                    var item = new ListViewItem(cells) { Tag = row, Selected = row == current };
                    view.Items.Add(item);
                }
            }
            if (columns.Count == 1)
                view.Columns[0].Width = Math.Max(Width, Properties.PopupWidth) - 24;
            view.Size = new Size(Math.Max(Width, Properties.PopupWidth), 24 + 18 * Math.Max(1, Math.Min(7, view.Items.Count)));
            view.MouseClick += (s, e) => Choose(view.GetItemAt(e.X, e.Y));
            view.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && view.SelectedItems.Count > 0) Choose(view.SelectedItems[0]); };
            return view;
        }

        void Choose(ListViewItem item)
        {
            ClosePopup();
            if (item != null)
                EditValue = Properties.ValueOf(item.Tag);
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        internal override IEnumerable<LookUpColumnInfo> PopupColumns
        {
            get { return Properties.Columns.Count > 0 ? Properties.Columns : base.PopupColumns; }
        }
    }

    /// <summary>A look-up whose drop-down lists the display field (the grid view of the popup is not shown).</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGridLookUpEdit();
        }
    }

    /// <summary>A drop-down of check boxes: EditValue is the checked items' values joined by ", " (null when none is checked).</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        internal override bool IsTextEditorDisabled { get { return true; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        internal override Control CreatePopupControl()
        {
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            string[] values = Properties.CheckedValues(EditValue);
            foreach (CheckedListBoxItem item in Properties.Items)
                list.Items.Add(item.Description, values.Contains(Convert.ToString(item.Value, CultureInfo.InvariantCulture)));
            list.Size = new Size(Math.Max(Width, 60), list.ItemHeight * Math.Max(1, Math.Min(7, list.Items.Count)) + 6);
            // Each check changes EditValue at once here, while DevExpress applies the checks when
            // the drop-down closes with OK, and its list also has a Select All item.
            list.ItemCheck += (s, e) =>
            {
                var checkedValues = Properties.Items.Where((item, i) => i == e.Index ? e.NewValue == CheckState.Checked : list.GetItemChecked(i))
                    .Select(item => Convert.ToString(item.Value, CultureInfo.InvariantCulture)).ToList();
                EditValue = checkedValues.Count == 0 ? null : string.Join(", ", checkedValues);
            };
            return list;
        }
    }
}
