/*
 * Every standard box goes through the private Show, which gives XtraMessageBox the product name as
 * its caption. The public methods differ only in the buttons and icon they pass.
 * ShowCustomMessageQuestionYesNo instead builds a modal form of its own to carry the caller's
 * button texts. Each call blocks until the user answers.
 */
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BbcCore
{
    /// <summary>
    /// The program's message boxes, captioned with the product name. Each returns the button the
    /// user chose.
    /// </summary>
    public static class Messages
    {
        public static DialogResult ShowMessageInfo(string message)
        {
            return Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowMessageWarning(string message)
        {
            return Show(message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowMessageExclamation(string message)
        {
            return Show(message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>Beeps first, for conditions the cashier must not miss (such as the paper running out).</summary>
        public static DialogResult ShowMessageExclamationAndBeep(string message)
        {
            // The sound is played before the box opens, since Show does not return until the user
            // closes it.
            SystemSounds.Exclamation.Play();
            return ShowMessageExclamation(message);
        }

        public static DialogResult ShowMessageError(string message)
        {
            return Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Asks with Yes and No, or with the buttons given.</summary>
        public static DialogResult ShowMessageQuestion(string message, MessageBoxButtons buttons = MessageBoxButtons.YesNo)
        {
            // Callers may pass other buttons, such as YesNoCancel; the return is the button
            // pressed.
            return Show(message, buttons, MessageBoxIcon.Question);
        }

        public static DialogResult ShowMessageQuestionOKCancel(string message)
        {
            return Show(message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Asks with two buttons labelled yesText and noText, which answer Yes and No; closing the
        /// box answers Cancel.
        /// </summary>
        public static DialogResult ShowCustomMessageQuestionYesNo(string message, string yesText, string noText)
        {
            using (XtraForm form = new XtraForm())
            {
                form.Text = Application.ProductName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                // One chained assignment turns off all three, so the dialog cannot be minimized or
                // maximized and does not appear on the taskbar.
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Padding = new Padding(12);
                // A button with a DialogResult closes the modal form and makes that value
                // ShowDialog's result, so no click handlers are needed.
                SimpleButton yes = new SimpleButton { Text = yesText, DialogResult = DialogResult.Yes, AutoSize = true };
                SimpleButton no = new SimpleButton { Text = noText, DialogResult = DialogResult.No, AutoSize = true };
                FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right };
                // Right-to-left flow puts the first control at the right: No ends rightmost, with
                // Yes to its left.
                buttons.Controls.AddRange(new Control[] { no, yes });
                TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, Location = new Point(12, 12) };
                // A maximum width of 480 with height 0 wraps long messages at 480 pixels while the
                // height grows freely.
                layout.Controls.Add(new LabelControl { Text = message, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(3, 3, 3, 12) });
                layout.Controls.Add(buttons);
                form.Controls.Add(layout);
                // Enter answers Yes.
                form.AcceptButton = yes;
                return form.ShowDialog();
            }
        }

        private static DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(message, Application.ProductName, buttons, icon);
        }
    }
}
