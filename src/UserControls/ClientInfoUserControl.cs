using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>The client of the sale at a glance: name, fiscal or VAT code, phone, e-mail and fidelity card.</summary>
    public partial class ClientInfoUserControl : BaseUserControl
    {
        public ClientInfoUserControl()
        {
            InitializeComponent();
            Caption = Resources.GeneralClientInfo;
        }

        /// <summary>Shows the contact; null clears the panel.</summary>
        public void SetParameters(Contact contact)
        {
            lcName.Text = contact?.FullName.Trim();
            lcCode.Text = contact == null ? null : contact.IsLegalPerson
                ? Resources.GeneralVatCode + ": " + contact.VatCode
                : Resources.GeneralFiscalCode + ": " + contact.FiscalCode;
            lcPhone.Text = contact == null ? null : Resources.GeneralPhone + ": " + (contact.Mobile ?? contact.Tel);
            lcEmail.Text = contact == null ? null : Resources.GeneralEmail + ": " + contact.Email;
            lcCard.Text = contact?.FidelityCard == null ? null : Resources.GeneralFidelityCard + ": " + contact.FidelityCard.FidelityCardCode;
        }
    }
}
