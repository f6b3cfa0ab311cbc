/*
 * Asks how an invoice should be delivered (preview, print or mail) while showing client details in
 * an embedded client-info control, and reports the choice through DialogResult and the three
 * Is...Checked properties. The choices are kept only in the check buttons; the properties read and
 * write them directly, and every change runs cbMail_CheckedChanged, which enables the email editor
 * only while mail is checked. OK validates client data and email before returning OK, while
 * eliminating the invoice returns OK with all three flags cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using BbcCore;
using BbcCore.Utilities.HotButtonUtils;
using NorvoVik.Properties;
using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class SendInvoiceForm : Form
    {
        public InvoiceClientInfoUserControl ClientControl { get { return invoiceClientInfoUserControl1; } }
        readonly decimal totalAmountToPay;
        readonly Contact contact;

        /// <summary>
        /// Each assignment goes through a setter that changes a check button, so
        /// cbMail_CheckedChanged runs here and the email editor is left enabled only if
        /// isEmailChecked is true; InitializeComponent must run first so the buttons exist.
        /// </summary>
        public SendInvoiceForm(bool isEmailChecked, bool isPrintChecked, bool isPreviewChecked, string emailAddress)
        {
            InitializeComponent();

            Text = "";

            IsEmailChecked = isEmailChecked;
            IsPrintChecked = isPrintChecked;
            IsPreviewChecked = isPreviewChecked;
            EmailAddress = emailAddress;

            SetCaptions();
        }

        /// <summary>
        /// Both branches initialise the client control with the same contact and data; "Disabled"
        /// editing mode only adds making the whole control read-only. The comparison is an exact,
        /// case-sensitive string match.
        /// </summary>
        public SendInvoiceForm(bool isEmailChecked, bool isPrintChecked, bool isPreviewChecked, string emailAddress, decimal totalAmountToPay, Contact contact, InvoiceClientInfoData invoiceClientInfoData = null) : this(isEmailChecked, isPrintChecked, isPreviewChecked, emailAddress)
        {
            if (PosApp.PosInvoiceContactEditingMode != "Disabled")
            {
                invoiceClientInfoUserControl1.Init(contact, invoiceClientInfoData);
            }
            else
            {
                invoiceClientInfoUserControl1.Init(contact, invoiceClientInfoData);
                invoiceClientInfoUserControl1.Enabled = false;
            }

            this.totalAmountToPay = totalAmountToPay;
            this.contact = contact;
        }

        private void SetCaptions()
        {
            // The value is upper-cased before comparing, so "b" and "B" both choose the bill
            // wording; a null value falls through to the invoice wording through the
            // null-conditional call.
            if (PosApp.InvoiceCaptionType?.ToUpper() == "B")
                lcQuestion.Text = Resources.SendInvoiceFormRequestBill;
            else
                lcQuestion.Text = Resources.SendInvoiceFormRequestInvoice;

            cbPreview.Text = Resources.GeneralPreview;
            cbPrint.Text = Resources.GeneralPrint;
            sbCancelInvoice.Text = Resources.GeneralCancelInvoice; 
            sbCancel.Text = Resources.GeneralCancel;
        }
        public bool IsEmailChecked
        {
            get { return cbMail.Checked; }
            set { cbMail.Checked = value; }
        }

        public bool IsPreviewChecked
        {
            get { return cbPreview.Checked; }
            set { cbPreview.Checked = value; }
        }

        public bool IsPrintChecked
        {
            get { return cbPrint.Checked; }
            set { cbPrint.Checked = value; }
        }

        /// <summary>
        /// The address is not stored on the form; it lives only in the client control's email
        /// editor.
        /// </summary>
        public string EmailAddress
        {
            get { return ClientControl.teEmail.Text; }
            set { ClientControl.teEmail.EditValue = value; }
        }

        /// <summary>
        /// Checks run in order: client-info validation (a null IsLegalPerson counts as false, and
        /// the mail state is passed as the second argument), then the default to preview, then the
        /// email check. A failed check returns without setting DialogResult, so the dialog stays
        /// open.
        /// </summary>
        private void sbOk_Click(object sender, EventArgs e)
        {
            var invData = ClientControl.GetInvoiceClientInfoData();

            if (!ClientControl.ValidateClientInfo(invData.IsLegalPerson.GetValueOrDefault(), cbMail.Checked))
            {
                // Outside "Disabled" mode a failed validation returns with no message from this
                // form.
                if (PosApp.PosInvoiceContactEditingMode == "Disabled")
                    Messages.ShowMessageExclamation(Resources.ErrorMessageInvalidHighlightedFields);

                return;
            }

            // With nothing chosen, OK falls back to preview: all three off makes IsPreviewChecked
            // true, and the mail check below is then skipped.
            if (cbMail.Checked == false && cbPreview.Checked == false && cbPrint.Checked == false)
            {
                IsPreviewChecked = true;
            }

            // Null or empty text blocks OK; whitespace-only text passes this check.
            if (cbMail.Checked && (ClientControl.teEmail.Text == null || ClientControl.teEmail.Text == string.Empty))
            {
                Messages.ShowMessageExclamation(Resources.GeneralInsertEmail);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shared by all three check buttons, but only cbMail's state is read, so toggling preview
        /// or print just reapplies the current email-editor state.
        /// </summary>
        private void cbMail_CheckedChanged(object sender, EventArgs e)
        {
            if (cbMail.Checked)
            {
                ClientControl.lcgContact.Expanded = true;
                ClientControl.teEmail.Enabled = true;

                ClientControl.teEmail.Focus();
            }
            else
            {
                ClientControl.teEmail.Enabled = false;
            }
        }

        /// <summary>
        /// Returns OK, not Cancel; it differs from a normal OK only in that all three flags are
        /// false, which the OK handler never produces because it defaults to preview.
        /// </summary>
        private void sbEliminateInvoice_Click(object sender, EventArgs e)
        {
            IsEmailChecked = false;
            IsPreviewChecked = false;
            IsPrintChecked = false;
            DialogResult = DialogResult.OK;
        }
    }
}
