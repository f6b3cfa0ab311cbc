using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The on-screen keyboard of QwertyKeyboardXtraForm: a key types its character into the focused
    /// control of the active form, as the character message of a real key (so KeyPress handlers, such
    /// as the barcode box's Enter, run too). The keyboard's own window is never the target: while it
    /// is active, the last other form open gets the key. SendKeys is not used: under Mono it needs the
    /// window manager's active window, which a bare Xvfb display lacks.
    /// </summary>
    public partial class QwertyKeyboardUserControl : BaseUserControl
    {
        private const int WM_CHAR = 0x0102;
        private static readonly string[] rows = { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm,.-" };
        private bool shift;

        public QwertyKeyboardUserControl()
        {
            InitializeComponent();
            foreach (string row in rows)
            {
                foreach (char key in row)
                    AddKey(key.ToString(), key);
                flowLayoutPanelKeys.SetFlowBreak(flowLayoutPanelKeys.Controls[flowLayoutPanelKeys.Controls.Count - 1], true);
            }
            AddKey("⇧", null).Click += (s, e) => SetShift(!shift);
            AddKey(" ", ' ').Width = 300;
            AddKey("←", '\b');
            AddKey("↵", '\r');
        }

        private SimpleButton AddKey(string caption, char? key)
        {
            SimpleButton button = new SimpleButton { Name = "sbKey" + caption, Text = caption, Width = 66, Height = 36, TabStop = false };
            if (key != null)
                button.Click += (s, e) => Type(shift ? char.ToUpper(key.Value) : key.Value);
            flowLayoutPanelKeys.Controls.Add(button);
            return button;
        }

        private void SetShift(bool value)
        {
            shift = value;
            foreach (SimpleButton key in flowLayoutPanelKeys.Controls.OfType<SimpleButton>().Where(b => b.Text.Length == 1 && char.IsLetter(b.Text[0])))
                key.Text = value ? key.Text.ToUpper() : key.Text.ToLower();
        }

        private void Type(char key)
        {
            Form own = FindForm();
            Form form = Form.ActiveForm != null && Form.ActiveForm != own ? Form.ActiveForm
                : Application.OpenForms.Cast<Form>().LastOrDefault(f => f != own && f.Visible);
            Control target = form?.ActiveControl;
            while (target is ContainerControl container && container.ActiveControl != null)
                target = container.ActiveControl;
            if (target == null)
                return;
            Message message = Message.Create(target.Handle, WM_CHAR, (IntPtr)key, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { message });
            // A capital letter is typed once; the next key is small again.
            if (shift)
                SetShift(false);
        }
    }
}
