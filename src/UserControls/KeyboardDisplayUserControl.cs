using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorvoVik.UserControls
{
    /// <summary>Shows what the numeric keypad asks for and the value typed on it.</summary>
    public class KeyboardDisplayUserControl : BaseUserControl
    {
        public KeyboardDisplayUserControl()
        {
            InputValue = new TextEdit { Name = "teInputValue", Dock = DockStyle.Top };
            Message = new LabelControl { Name = "lcMessage", Dock = DockStyle.Top };
            Controls.Add(InputValue);
            Controls.Add(Message);
            Height = 60;
        }

        internal LabelControl Message { get; }

        internal TextEdit InputValue { get; }
    }
}
