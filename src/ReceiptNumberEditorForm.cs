/*
 * A small modal dialog where the operator types the receipt number; its OK button closes it only
 * for a number above zero, and the caller reads ReceiptNumber afterwards.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik
{
    /// <summary>Asks the operator for the number the printer gave the receipt; OK only with a number above 0.</summary>
    public class ReceiptNumberEditorForm : XtraForm
    {
        private readonly SpinEdit seReceiptNumber = new SpinEdit { Name = "seReceiptNumber", Dock = DockStyle.Top };

        public ReceiptNumberEditorForm()
        {
            Text = Resources.GeneralReceiptNumber;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 110);
            SimpleButton ok = new SimpleButton { Name = "sbOk", Text = Resources.GeneralOk, Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                // Zero or less leaves the dialog open with no message.
                if (ReceiptNumber > 0)
                    DialogResult = DialogResult.OK;
            };
            // Docking follows reverse add order: the button takes the bottom, the label the top,
            // and the spin edit sits below the label.
            Controls.Add(seReceiptNumber);
            Controls.Add(new LabelControl { Name = "lcMessage", Text = Resources.ReceiptNumberEditorFormMes1, Dock = DockStyle.Top });
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public int ReceiptNumber => (int)seReceiptNumber.Value;
    }
}
