// Stand-in for DevExpress XtraEditors (not served here): the base form, label, button, panel,
// text editor and message box, each on the matching WinForms control.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
    }

    public partial class LabelControl : Label
    {
    }

    public partial class SimpleButton : Button
    {
    }

    public partial class PanelControl : Panel
    {
    }

    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>Base of the editors: keeps the edited value and raises the change events.</summary>
    public abstract partial class BaseEdit : UserControl
    {
        object editValue;
        public event EventHandler EditValueChanged;
        public event Controls.ChangingEventHandler EditValueChanging;

        public string ErrorText { get; set; }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                var changing = new Controls.ChangingEventArgs(editValue, value);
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

        protected virtual void OnEditValueShown()
        {
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A one-line text editor: a WinForms TextBox whose text is the edit value.</summary>
    public partial class TextEdit : BaseEdit
    {
        protected readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        bool showing;

        public TextEdit()
        {
            Height = textBox.PreferredHeight;
            Controls.Add(textBox);
            textBox.TextChanged += (s, e) =>
            {
                if (!showing)
                    EditValue = textBox.Text;
            };
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.Click += (s, e) => OnClick(e);
            Properties = CreateProperties();
        }

        public Repository.RepositoryItemTextEdit Properties { get; }

        protected virtual Repository.RepositoryItemTextEdit CreateProperties()
        {
            return new Repository.RepositoryItemTextEdit(textBox);
        }

        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get { return textBox.Text; }
            set { EditValue = value; }
        }

        protected override void OnEditValueShown()
        {
            showing = true;
            try { textBox.Text = Convert.ToString(EditValue); }
            finally { showing = false; }
        }

        public void SelectAll()
        {
            textBox.SelectAll();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        readonly TextBox textBox;

        public RepositoryItemTextEdit() : this(null)
        {
        }

        internal RepositoryItemTextEdit(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public bool UseSystemPasswordChar
        {
            get { return textBox != null && textBox.UseSystemPasswordChar; }
            set { if (textBox != null) textBox.UseSystemPasswordChar = value; }
        }

        public char PasswordChar
        {
            get { return textBox == null ? '\0' : textBox.PasswordChar; }
            set { if (textBox != null) textBox.PasswordChar = value; }
        }

        public bool ReadOnly
        {
            get { return textBox != null && textBox.ReadOnly; }
            set { if (textBox != null) textBox.ReadOnly = value; }
        }

        public string NullValuePrompt { get; set; }
        public int MaxLength
        {
            get { return textBox == null ? 0 : textBox.MaxLength; }
            set { if (textBox != null) textBox.MaxLength = value == 0 ? 32767 : value; }
        }
    }
}
