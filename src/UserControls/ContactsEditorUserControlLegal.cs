/*
 * Edits a contact as a legal person. SetParameters loads the countries and the contact, or the
 * store's country for a new one, and enables the fields only when PosApp.CanEditContact allows it.
 * Accept copies the fields back into the contact and marks it as a legal person. It then runs
 * Contact.Validate and gives the contact a progressive number if it has none. Finally it saves the
 * contact and raises ContactSelected with the contact read back by the id SaveContact returned.
 * Cancel raises EditorClosed with null arguments.
 */
using System;
using BbcCore;
using NorvoVik.DataSources;
using NorvoVik.DataSources.ContactsEditorDataSetTableAdapters;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Creates or edits a legal-person contact (a company): its name, VAT number and fiscal code,
    /// address, phone, e-mail and e-invoice destination code. Accept checks it as Contact.Validate
    /// does for legal persons, saves it and raises ContactSelected with the contact as stored;
    /// Cancel raises EditorClosed with no contact.
    /// </summary>
    public partial class ContactsEditorUserControlLegal : BaseUserControl
    {
        /// <summary>
        /// Null until SetParameters supplies a contact or the first accept creates one; later
        /// accepts update this same object.
        /// </summary>
        private Contact contact;

        public event ContactSelectedEventHandler ContactSelected;

        public event ContactSelectedEventHandler EditorClosed;

        public ContactsEditorUserControlLegal()
        {
            InitializeComponent();
            Caption = Resources.GeneralLegalPerson1;
            lcCompanyName.Text = "*" + Resources.ContactsEditorFormCompanyName;
            lcVatCode.Text = "*" + Resources.ContactsEditorFormVatNumberFiscalCode;
            lcStreetName.Text = "*" + Resources.ContactsEditorFormStreetNameNumberApp;
            lcPostalCode.Text = "*" + Resources.ContactsEditorFormPostalCodeCityRegCountry;
            lcTel.Text = Resources.GeneralTel;
            lcEmail.Text = Resources.GeneralEmail;
            lcDestinationCode.Text = Resources.GeneralDestinationCodePECAddress;
            lcInfo.Text = Resources.ContactsEditorFormInfoMessage;
        }

        /// <summary>Loads the contact into the editor; null starts a new one in the store's country.</summary>
        public void SetParameters(Contact contact)
        {
            try
            {
                // The country list is loaded again on every call to SetParameters.
                ContactsEditorDataSet.CountriesDataTable countries = new ContactsEditorDataSet.CountriesDataTable();
                new CountriesTableAdapter().Fill(countries);
                lueCountry.Properties.DataSource = countries;

                this.contact = contact;
                // The company name travels in FirstName, as on invoices.
                teCompanyName.Text = contact == null ? null : (contact.FirstName + " " + contact.LastName).Trim();
                teVatCode.Text = contact?.VatCode;
                teFiscalCode.Text = contact?.FiscalCode;
                teStreetName.Text = contact?.StreetName;
                teStreetNumber.Text = contact?.StreetNumber;
                teApartmentNumber.Text = contact?.ApartmentNumber;
                tePostalCode.Text = contact?.PostalCode;
                teCity.Text = contact?.City;
                teRegionCode.Text = contact?.RegionCode;
                // A new contact defaults to the store's country.
                lueCountry.EditValue = contact == null ? PosApp.CountryId : contact.CountryId;
                teTel.Text = contact?.Tel;
                teEmail.Text = contact?.Email;
                teDestinationCode.Text = contact?.EIDestinationCode;
                // When editing is not allowed, the fields are shown but locked.
                panelControlFields.Enabled = PosApp.CanEditContact(contact);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void ReadValuesFromControls()
        {
            // The id and creation time are set only for a new contact; an existing one keeps its
            // own.
            if (contact == null)
                contact = new Contact { ContactId = Guid.NewGuid(), CreateTime = DateTime.Now };
            // The creating store is filled only when missing, so a contact made elsewhere keeps
            // its origin.
            if (!contact.CreateStoreId.HasValue)
                contact.CreateStoreId = PosApp.StoreId;
            contact.IsLegalPerson = true;
            contact.FirstName = Value(teCompanyName);
            contact.LastName = null;
            contact.VatCode = Value(teVatCode);
            contact.FiscalCode = Value(teFiscalCode);
            contact.StreetName = Value(teStreetName);
            contact.StreetNumber = Value(teStreetNumber);
            contact.ApartmentNumber = Value(teApartmentNumber);
            contact.PostalCode = Value(tePostalCode);
            contact.City = Value(teCity);
            contact.RegionCode = Value(teRegionCode);
            // An empty country lookup gives a null CountryId.
            contact.CountryId = lueCountry.EditValue == null ? (int?)null : Convert.ToInt32(lueCountry.EditValue);
            contact.Tel = Value(teTel);
            contact.Email = Value(teEmail);
            contact.EIDestinationCode = Value(teDestinationCode);
        }

        /// <summary>
        /// Blank or whitespace-only text becomes null; other text is trimmed.
        /// </summary>
        private static string Value(DevExpress.XtraEditors.TextEdit edit)
        {
            return string.IsNullOrWhiteSpace(edit.Text) ? null : edit.Text.Trim();
        }

        private void acceptCancelUserControl1_OnAcceptClicked(object sender, EventArgs e)
        {
            try
            {
                ReadValuesFromControls();
                // When validation fails, nothing is saved and the editor stays open.
                if (!contact.Validate())
                    return;

                // A contact without a number gets the store's next one before it is saved.
                if (contact.NumericId == 0)
                    contact.NumericId = PosApp.GetContactsNextProgressiveAndIncrement();
                // The saved contact is read back by the id SaveContact returns, so listeners get
                // it as stored.
                string contactId = contact.SaveContact();
                ContactSelected?.Invoke(this, new ContactSelectedEventArgs(Contact.GetContactByBarcode(contactId)));
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void acceptCancelUserControl1_OnCancelClicked(object sender, EventArgs e)
        {
            // No contact is passed on cancel.
            EditorClosed?.Invoke(this, null);
        }
    }
}
