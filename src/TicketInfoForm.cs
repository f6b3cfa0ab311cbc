/*
 * Asks for a check number and returns OK only when the editor holds non-blank text; teCheckNo is
 * public, so its text is reachable by the code that opened the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik
{
    public partial class TicketInfoForm : XtraForm
    {
        public TicketInfoForm()
        {
            InitializeComponent();
            SetCaptions();
        }


        /// <summary>
        /// Null, empty or whitespace-only text shows a message and leaves DialogResult unset, so
        /// the dialog stays open; "  " is rejected while " 12" is accepted untrimmed.
        /// </summary>
        private void sbOK_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(teCheckNo.Text))
            {
                Messages.ShowMessageExclamation(Resources.ErrorMessageTicketRequired);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SetCaptions()
        {
            lcCheckNo.Text = Resources.GeneralCheckNo;
            this.Text = Resources.TicketInfo;
            sbCancel.Text = Resources.GeneralCancel;
        }

    }
}
