using System;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The client an invoice is made out to: shows the contact given, Search asks the main window
    /// for the contact search, and OK confirms the contact once it has what an invoice needs
    /// (Contact.Validate).
    /// </summary>
    public partial class InvoiceContactUserControl : BaseUserControl
    {
        public event SearchSelectedEventHandler SearchSelected;

        public event SelectInvoiceContactEventHandler SelectInvoiceContact;

        /// <summary>The contact shown, which OK confirms.</summary>
        public Contact Contact { get; private set; }

        public InvoiceContactUserControl()
        {
            InitializeComponent();
            Caption = Resources.GeneralSelectContactForInvoice;
            labelControlName.Text = Resources.GeneralName;
            labelControlVatCode.Text = Resources.InvoiceContactUserControl_labelControlVatCode_Text;
            labelControlStreetName.Text = Resources.InvoiceContactUserControl_labelControlStreetName_Text;
            labelControl3.Text = Resources.InvoiceContactUserControl_labelControl3_Text;
            simpleButton1.Text = Resources.InvoiceContactUserControl_simpleButton1_Text;
            sbOk.Text = Resources.GeneralOk;
        }

        public void SetParameters(Contact contact)
        {
            Contact = contact;
            teName.Text = contact?.FullName.Trim();
            teVatCode.Text = contact == null ? null : contact.VatCode ?? contact.FiscalCode;
            teStreetName.Text = contact?.Address.Trim();
            teCity.Text = contact?.City;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            SearchSelected?.Invoke(this);
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (Contact == null)
            {
                Messages.ShowMessageExclamation(Resources.InvoiceContactClientNotSelected);
                return;
            }
            if (Contact.Validate())
                SelectInvoiceContact?.Invoke(this, EventArgs.Empty);
        }
    }
}
