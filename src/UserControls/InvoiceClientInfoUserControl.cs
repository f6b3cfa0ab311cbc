/*
 * Backs a WinForms panel that collects an invoice client's billing details, either as a private
 * person or as a business, and returns them as an InvoiceClientInfoData. Init fills the editors
 * from a stored InvoiceClientInfoData or, when none is given, from a Contact, and keeps that
 * record as the baseline the business checkbox falls back to. Each checkbox change or layout
 * refresh shows one identity group, hides the other and rebuilds the ContactsValidationProvider
 * bound to the visible editors. ValidateClientInfo writes ErrorText on every failing editor and
 * returns the combined result. GetInvoiceClientInfoData then reads the trimmed values back out.
 * Country id 1 and the France country id, read from the Countries table, switch on extra field
 * rules and layout changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using IPosXPO;
using BackOffice;
using Dojo.Main;
using Dojo.Main.HabilitationManagement;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.ComponentModel;
using System.Text.RegularExpressions;
using BbcCore;

namespace NorvoVik.UserControls
{
    public partial class InvoiceClientInfoUserControl : UserControl
    {
        /// <summary>
        /// Every text accessor trims the editor's text, so a field holding only spaces reads as an
        /// empty string.
        /// </summary>
        public bool IsLegalPerson => cbIsLegalPerson.Checked;
        public string FirstName => teFirstName.Text.Trim();
        public string LastName => teLastName.Text.Trim();
        public string FiscalCode => teFiscalCode.Text.Trim();
        public string CompanyName => teCompanyName.Text.Trim();
        public string VatNumber => teVatNumber.Text.Trim();
        public string FiscalCodeCompany => teFiscalCodeCompany.Text.Trim();
        public string EstablishmentFiscalCode => teEstablishmentFiscalCodeCompany.Text.Trim();
        public string DestinationCode => teDestinationCode.Text.Trim();
        public string StreetName => teStreetName.Text.Trim();
        public string StreetNumber => teStreetNumber.Text.Trim();
        public string AppartmentNumber => teAppartmentNumber.Text.Trim();
        public string PostalCode => tePostalCode.Text.Trim();
        public string City => teCity.Text.Trim();
        public string Region => teRegionCode.Text.Trim();
        /// <summary>
        /// The lookup's ValueMember is CountryId, so EditValue holds the selected country's id;
        /// null means no selection, and any other value is converted to int.
        /// </summary>
        public int? CountryId => lueCountry.EditValue != null ? Convert.ToInt32(lueCountry.EditValue) : (int?)null;
        public string Email => teEmail.Text.Trim();
        public string Mobile => teMobile.Text.Trim();
        public string Phone => teTel.Text.Trim();
        public string Notes => teNotes.Text.Trim();


        #region Variables
        /// <summary>
        /// Baseline record set by Init; CheckBox1_CheckedChanged reloads it when the checkbox
        /// returns to its stored kind, and reads it on every toggle, so Init has to run before the
        /// user can toggle the checkbox.
        /// </summary>
        private InvoiceClientInfoData invoiceClientInfoData = null;
        #endregion

        #region Constructor
        /// <summary>
        /// The countries lookup is filled before captions and the handler is attached, and the
        /// handler is attached before the first layout update, which builds the validation provider
        /// that the Validate methods need.
        /// </summary>
        public InvoiceClientInfoUserControl()
        {
            InitializeComponent();
            CreateCountriesLookupEdit();
            SetCaption();
            cbIsLegalPerson.CheckedChanged += CheckBox1_CheckedChanged;
            UpdateLayoutBasedOnIsLegalPersonCheckbox();
        }
        #endregion
        #region Methods

        /// <summary>
        /// A leading "*" marks a required field in the caption. In a FRA install the personal
        /// fiscal code and destination code lose the star and the company fiscal code gains it;
        /// elsewhere it is the reverse.
        /// </summary>
        private void SetCaption()
        {
            layoutControlItemLastName.Text = "*" + NorvoVik.Properties.Resources.LastName;
            layoutControlItemFirstName.Text = "*" + NorvoVik.Properties.Resources.FirstName;
            layoutControlItemFiscalCode.Text = PosApp.CountryCode == "FRA" ? NorvoVik.Properties.Resources.GeneralFiscalCode : "*" + NorvoVik.Properties.Resources.GeneralFiscalCode;
            layoutControlItemCompanyName.Text = "*" + NorvoVik.Properties.Resources.GeneralCompanyName;
            layoutControlItemFiscalCodeCompany.Text = PosApp.CountryCode == "FRA"? "*"+NorvoVik.Properties.Resources.InvoiceClientFiscalCode : NorvoVik.Properties.Resources.GeneralFiscalCode;
            layoutControlItemEstablishmentFiscalCodeCompany.Text = "*" + NorvoVik.Properties.Resources.InvoiceClientEstablishmentFiscalCode;
            layoutControlItemVATNumber.Text = "*" + NorvoVik.Properties.Resources.GeneralVATNumber;
            layoutControlItemDestinationCode.Text = PosApp.CountryCode == "FRA" ? NorvoVik.Properties.Resources.GeneralDestinationCode : "*" + NorvoVik.Properties.Resources.GeneralDestinationCode;
            lciStreetName.Text = "*" + NorvoVik.Properties.Resources.GeneralStreetName;
            lciStreetNumber.Text = "*" + NorvoVik.Properties.Resources.GeneralStreetNumber;
            lciPostalCode.Text = "*" + NorvoVik.Properties.Resources.GeneralPostalCode;
            lciAppartmentNumber.Text = NorvoVik.Properties.Resources.GeneralAppartmNo;
            lciRegionCode.Text = "*" + NorvoVik.Properties.Resources.GeneralRegion;
            lciCity.Text = "*" + NorvoVik.Properties.Resources.GeneralCity;
            lciCountry.Text = "*" + NorvoVik.Properties.Resources.GeneralCountry;
            lciMobile.Text = NorvoVik.Properties.Resources.GeneralMobile;
            lciTel.Text = NorvoVik.Properties.Resources.GeneralTel;
            lciEmail.Text = NorvoVik.Properties.Resources.GeneralEmail;
            lciNotes.Text = NorvoVik.Properties.Resources.GeneralNotes;
            cbIsLegalPerson.Text = NorvoVik.Properties.Resources.GeneralImABusiness;
            lcgInfoClientBillingInformation.Text = NorvoVik.Properties.Resources.GeneralClientBillingInformation;
            lcgPersonalInfo.Text = NorvoVik.Properties.Resources.GeneralPersonalInfo;
            lcgCompanyInfo.Text = NorvoVik.Properties.Resources.GeneralBusinessInfo;
            lcgAdress.Text = NorvoVik.Properties.Resources.GeneralAdress;
            lcgContact.Text = NorvoVik.Properties.Resources.GeneralContact;
            sbCheck.Text = NorvoVik.Properties.Resources.GeneralCheckVat;
        }
        /// <summary>
        /// Binds the lookup to an XPCollection of Countries on a new store-server unit of work,
        /// showing Name and CodeISO2 columns and storing CountryId as the edit value.
        /// </summary>
        public void CreateCountriesLookupEdit()
        {
            lueCountry.Properties.DataSource = new DevExpress.Xpo.XPCollection(BbcCore.Defaults.CreateStoreServerUnitOfWork(), typeof(IPosXPO.Countries));
            lueCountry.Properties.DisplayMember = "Name";
            lueCountry.Properties.ValueMember = "CountryId";
            lueCountry.Properties.Columns.Clear();
            lueCountry.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Country Name"));
            lueCountry.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodeISO2", "Code"));
            lueCountry.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            lueCountry.Properties.DropDownRows = 10;
        }

        /// <summary>
        /// The stored record wins over the contact; the layout refresh runs at the end because
        /// loading sets the checkbox, which chooses the visible group.
        /// </summary>
        public void Init(Contact contact, InvoiceClientInfoData invoiceClientInfoData)
        {
            if (invoiceClientInfoData != null)
            {
                this.invoiceClientInfoData = invoiceClientInfoData;
                LoadFromInvoiceClientInfo(invoiceClientInfoData);
            }
            else
            {
                // With no stored record, a baseline is built from the contact so that toggling the
                // checkbox back can still restore the contact's data.
                this.invoiceClientInfoData = CreateInvoiceClientInfoDataFromContact(contact);
                LoadFromInvoiceClientInfo(this.invoiceClientInfoData);
            }
            UpdateLayoutBasedOnIsLegalPersonCheckbox();
        }

        /// <summary>
        /// A business keeps its company name in FirstName, and LastName is null for it, matching
        /// how LoadFromInvoiceClientInfo reads the company name back from FirstName.
        /// </summary>
        private InvoiceClientInfoData CreateInvoiceClientInfoDataFromContact(Contact contact)
        {
            return new InvoiceClientInfoData
            {
                IsLegalPerson = contact.IsLegalPerson,
                FirstName = contact.FirstName,
                LastName = contact.IsLegalPerson ? null : contact.LastName,
                FiscalCode = contact.FiscalCode,
                VatCode = contact.VatCode,
                EIDestinationCode = contact.EIDestinationCode,
                StreetName = contact.StreetName,
                StreetNumber = contact.StreetNumber,
                AppartmentNumber = contact.ApartmentNumber,
                PostalCode = contact.PostalCode,
                City = contact.City,
                RegionCode = contact.RegionCode,
                CountryId = contact.CountryId,
                Email = contact.Email,
                Mobile = contact.Mobile,
                Tel = contact.Tel,
                Notes = contact.Notes
            };
        }

        /// <summary>
        /// Fills only the identity editors of the stored kind and leaves the other kind's editors
        /// untouched. A null IsLegalPerson counts as a private person. Setting Checked raises
        /// CheckBox1_CheckedChanged when the value changes, and that handler can call this method
        /// once more with the same record; by then Checked already matches, so it does not recurse
        /// further.
        /// </summary>
        private void LoadFromInvoiceClientInfo(InvoiceClientInfoData invoiceClientInfoData)
        {

            if (invoiceClientInfoData == null)
                return;
            if (invoiceClientInfoData.IsLegalPerson.GetValueOrDefault())
            {
                // The company name comes from FirstName, the same field
                // CreateInvoiceClientInfoDataFromContact and GetInvoiceClientInfoData use for it.
                teCompanyName.Text = invoiceClientInfoData.FirstName;
                teVatNumber.Text = invoiceClientInfoData.VatCode;
                teFiscalCodeCompany.Text = invoiceClientInfoData.FiscalCode;
                teDestinationCode.Text = invoiceClientInfoData.EIDestinationCode;
                teEstablishmentFiscalCodeCompany.Text = invoiceClientInfoData.EstablishmentFiscalCode;
                cbIsLegalPerson.Checked = true;
            }
            else
            {
                teFirstName.Text = invoiceClientInfoData.FirstName;
                teLastName.Text = invoiceClientInfoData.LastName;
                teFiscalCode.Text = invoiceClientInfoData.FiscalCode;
                cbIsLegalPerson.Checked = false;
            }
            teStreetName.Text = invoiceClientInfoData.StreetName;
            teStreetNumber.Text = invoiceClientInfoData.StreetNumber;
            teAppartmentNumber.Text = invoiceClientInfoData.AppartmentNumber;
            tePostalCode.Text = invoiceClientInfoData.PostalCode;
            teCity.Text = invoiceClientInfoData.City;
            teRegionCode.Text = invoiceClientInfoData.RegionCode;
            // Assigning EditValue raises lueCountry_EditValueChanged, which adjusts the
            // France-specific items for the loaded country.
            lueCountry.EditValue = invoiceClientInfoData.CountryId;
            teEmail.Text = invoiceClientInfoData.Email;
            teMobile.Text = invoiceClientInfoData.Mobile;
            teTel.Text = invoiceClientInfoData.Tel;
            teNotes.Text = invoiceClientInfoData.Notes;
        }


        /// <summary>
        /// Toggling back to the stored kind restores the stored values; toggling to the other kind
        /// wipes all inputs, the address included. When the stored IsLegalPerson is null, the
        /// lifted comparison is never true, so any toggle clears the input.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIsLegalPerson.Checked == invoiceClientInfoData.IsLegalPerson)
            {
                ResetErrorTexts();
                LoadFromInvoiceClientInfo(invoiceClientInfoData);
            }
            else
            {
                ResetErrorTexts();
                ClearInput();
            }
            // Runs after the data change so the visible group, focus and validation bindings
            // follow the new checkbox state.
            UpdateLayoutBasedOnIsLegalPersonCheckbox();
        }
        /// <summary>
        /// Clears the error marks on every editor so messages from the previous kind of client do
        /// not linger after a toggle.
        /// </summary>
        private void ResetErrorTexts()
        {
            teCompanyName.ErrorText = null;
            teVatNumber.ErrorText = null;
            teFiscalCodeCompany.ErrorText = null;
            teEstablishmentFiscalCodeCompany.ErrorText = null;
            teDestinationCode.ErrorText = null;
            teFirstName.ErrorText = null;
            teLastName.ErrorText = null;
            teFiscalCode.ErrorText = null;
            teStreetName.ErrorText = null;
            teStreetNumber.ErrorText = null;
            teAppartmentNumber.ErrorText = null;
            tePostalCode.ErrorText = null;
            teCity.ErrorText = null;
            teRegionCode.ErrorText = null;
            lueCountry.ErrorText = null;
            teEmail.ErrorText = null;
            teMobile.ErrorText = null;
            teTel.ErrorText = null;
            teNotes.ErrorText = null;
        }
        /// <summary>
        /// Shows exactly one of the personal and business groups, moves focus to that group's first
        /// editor, and rebuilds the validation provider for it.
        /// </summary>
        private void UpdateLayoutBasedOnIsLegalPersonCheckbox()
        {
            bool isLegalPerson = cbIsLegalPerson.Checked;

            lcgPersonalInfo.Visibility = isLegalPerson ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcgCompanyInfo.Visibility = isLegalPerson ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Outside a FRA install the establishment fiscal code is hidden here unless the selected
            // country is France. lueCountry_EditValueChanged can show it again when the selected country is France.
            if (PosApp.CountryCode != "FRA" && CountryId != GetFranceCountryId())
                layoutControlItemEstablishmentFiscalCodeCompany.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (isLegalPerson)
                teVatNumber.Focus();
            else
                teLastName.Focus();
            // The validation provider is recreated on every layout update so it is bound to the
            // editors of the group now visible.
            InitContactsValidationData(isLegalPerson);
        }
        /// <summary>
        /// Unlike Init, this sets no baseline record, and it leaves the notes editor as it is.
        /// </summary>
        public void LoadFromContact(Contact contact)
        {
            // Map contact properties to the corresponding fields in the user control
            if (contact.IsLegalPerson)
            {
                teCompanyName.Text = contact.FirstName;
                teVatNumber.Text = contact.VatCode;
                teFiscalCodeCompany.Text = contact.FiscalCode;
                teDestinationCode.Text = contact.EIDestinationCode;
            }
            else
            {
                teFirstName.Text = contact.FirstName;
                teLastName.Text = contact.LastName;
                teFiscalCode.Text = contact.FiscalCode;
            }
            teStreetName.Text = contact.StreetName;
            teStreetNumber.Text = contact.StreetNumber;
            teAppartmentNumber.Text = contact.ApartmentNumber;
            tePostalCode.Text = contact.PostalCode;
            teCity.Text = contact.City;
            teRegionCode.Text = contact.RegionCode;
            lueCountry.EditValue = contact.CountryId;
            teEmail.Text = contact.Email;
            teMobile.Text = contact.Mobile;
            teTel.Text = contact.Tel;
            // The checkbox changes only for a business contact; for a private contact its current
            // state and layout are kept.
            if(contact.IsLegalPerson)
            {
                // The handler is detached while Checked is set so the toggle logic does not clear
                // or reload the fields just filled from the contact; the layout is then refreshed
                // by hand.
                cbIsLegalPerson.CheckedChanged -= CheckBox1_CheckedChanged;
                cbIsLegalPerson.Checked = true;
                cbIsLegalPerson.CheckedChanged += CheckBox1_CheckedChanged;
                UpdateLayoutBasedOnIsLegalPersonCheckbox();
            }

        }
        /// <summary>
        /// Rebuilt by InitContactsValidationData; ValidateBusinessClient and ValidatePersonalClient
        /// call it, so it has to be built before they run.
        /// </summary>
        private ContactsValidationProvider contactsValidationProvider;
        /// <summary>
        /// Each call builds a new provider with its own store-server unit of work and binds the
        /// shared address and contact editors, then the identity editors of the chosen kind.
        /// </summary>
        public void InitContactsValidationData(bool isBusiness)
        {
            // Unhooks the previous provider's handler from the Check VAT button so one click does
            // not run several providers.
            if (contactsValidationProvider != null)
                sbCheck.Click -= contactsValidationProvider.CheckButton_Click;
            contactsValidationProvider = new ContactsValidationProvider
            {
                ConnectionString = BOApp.RemoteConnectionString,
                UnitOfWork = BbcCore.Defaults.CreateStoreServerUnitOfWork(),
                Country = lueCountry,
                City = teCity,
                RegionCode = teRegionCode,
                Mobile = teMobile,
                Tel = teTel,
                Email = teEmail,
                StreetName = teStreetName,
                StreetNumber = teStreetNumber,
                PostalCode = tePostalCode,
                Notes = teNotes,
            };

            if (isBusiness)
            {
                // For a business both FirstName and LastName point at the company name editor, so
                // the provider sees the company name for either.
                contactsValidationProvider.FirstName = teCompanyName;
                contactsValidationProvider.LastName = teCompanyName;
                contactsValidationProvider.VatNumber = teVatNumber;
                contactsValidationProvider.FiscalCode = teFiscalCodeCompany;
                contactsValidationProvider.EIDestinationCode = teDestinationCode;
                contactsValidationProvider.Check = sbCheck;
                contactsValidationProvider.QuickInsert = new AutoCompleteTextBox();
                // The click handler is attached only in business mode; in personal mode the button
                // has no provider handler after the unhook above.
                contactsValidationProvider.Check.Click += contactsValidationProvider.CheckButton_Click;

            }
            else
            {
                contactsValidationProvider.FirstName = teFirstName;
                contactsValidationProvider.LastName = teLastName;
                contactsValidationProvider.FiscalCode = teFiscalCode;
            }
        }
        /// <summary>
        /// Country is reset to id 1 rather than null, so after a clear the country-1 rules in
        /// ValidateClientInfo apply until another country is picked. Setting it raises
        /// lueCountry_EditValueChanged.
        /// </summary>
        public void ClearInput()
        {
            teFirstName.EditValue = null;
            teLastName.EditValue = null;
            teFiscalCode.EditValue = null;
            teCompanyName.EditValue = null;
            teVatNumber.EditValue = null;
            teFiscalCodeCompany.EditValue = null;
            teEstablishmentFiscalCodeCompany.EditValue = null;
            teDestinationCode.EditValue = null;
            teStreetName.EditValue = null;
            teStreetNumber.EditValue = null;
            teAppartmentNumber.EditValue = null;
            tePostalCode.EditValue = null;
            teCity.EditValue = null;
            teRegionCode.EditValue = null;
            lueCountry.EditValue = 1;
            teEmail.EditValue = null;
            teMobile.EditValue = null;
            teTel.EditValue = null;
            teNotes.EditValue = null;

        }
        /// <summary>
        /// Runs every check instead of stopping at the first failure, so each failing editor gets
        /// its own message. It only sets ErrorText on failure and does not clear marks from earlier
        /// calls.
        /// </summary>
        public bool ValidateClientInfo(bool isBusiness, bool isEmailSent)
        {
            bool valid = true;
            if (isBusiness)
                valid = ValidateBusinessClient();
            else
                valid = ValidatePersonalClient();

            if (string.IsNullOrWhiteSpace(StreetName))
            {
                teStreetName.ErrorText = NorvoVik.Properties.Resources.ErrorMessageStreetRequired;
                valid = false;
            }
            if (string.IsNullOrWhiteSpace(StreetNumber))
            {
                teStreetNumber.ErrorText = NorvoVik.Properties.Resources.ErrorMessageStreetNumberRequired;
                valid = false;
            }
            if (string.IsNullOrWhiteSpace(Region))
            {
                teRegionCode.ErrorText = NorvoVik.Properties.Resources.ErrorMessageRegionRequired;
                valid = false;
            }
            // For country 1 a region must be exactly two letters: "MI" passes, "M1" or "MIL"
            // fails. The empty case is left to the required check above.
            if (CountryId.GetValueOrDefault() == 1 && !string.IsNullOrWhiteSpace(Region) && (Region.Length != 2 || !Region.All(char.IsLetter)))
            {
                teRegionCode.ErrorText = NorvoVik.Properties.Resources.ErrorMessageRegionCodeInvalid;
                valid = false;
            }
            if(string.IsNullOrWhiteSpace(City))
            {
                teCity.ErrorText = NorvoVik.Properties.Resources.ErrorMessageCityRequired;
                valid = false;
            }
            if (string.IsNullOrWhiteSpace(PostalCode))
            {
                tePostalCode.ErrorText = NorvoVik.Properties.Resources.ErrorMessagePostalCodeRequired;
                valid = false;
            }
            // For country 1 a postal code must be exactly five digits: "20121" passes, "2012" or
            // "2012A" fails.
            if (CountryId.GetValueOrDefault() == 1 && !string.IsNullOrWhiteSpace(PostalCode) && (PostalCode.Length != 5 || !PostalCode.All(char.IsDigit)))
            {
                tePostalCode.ErrorText = NorvoVik.Properties.Resources.ErrorMessagePostalCodeInvalidItaly;
                valid = false;
            }
            if (isEmailSent)
            {
                if (!Regex.IsMatch(Email, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$"))
                {
                    valid = false;
                    teEmail.ErrorText = NorvoVik.Properties.Resources.GeneralInsertEmail;
                }
            }
            // A missing country also makes every country-specific check above skip, because
            // GetValueOrDefault yields 0 and the lifted comparisons with null are false.
            if (!CountryId.HasValue)
            {
                lueCountry.ErrorText = NorvoVik.Properties.Resources.ErrorMessageCountryRequired;
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Opens a new connection to PosApp.RemoteConnectionString on every call, and it is called
        /// from the layout update, the country change handler and business validation. It returns
        /// -1 when no row has Code "FRA", and no CountryId equals -1.
        /// </summary>
        private int GetFranceCountryId()
        {

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(PosApp.RemoteConnectionString))
            {
                conn.Open();
                var cmd = new System.Data.SqlClient.SqlCommand(
                    "SELECT CountryId FROM Countries WHERE Code = @Code", conn);
                cmd.Parameters.AddWithValue("@Code", "FRA");
                var result = cmd.ExecuteScalar();
                return result == null ? -1 : Convert.ToInt32(result);
            }
        }
        private bool ValidateBusinessClient()
        {
            bool valid = true;
            if (string.IsNullOrWhiteSpace(teCompanyName.Text))
            {
                teCompanyName.ErrorText = NorvoVik.Properties.Resources.ErrorMessageCompanyNameRequired;
                valid = false;
            }
            if (string.IsNullOrWhiteSpace(teVatNumber.Text))
            {
                teVatNumber.ErrorText = NorvoVik.Properties.Resources.ErrorMessageVatNumberRequired;
                valid = false;
            }
            // The Italian VAT check runs even when the number is empty, so an empty VAT number for
            // country 1 can have its required message replaced by the invalid one.
            if (CountryId == 1 && !contactsValidationProvider.ValidateItalianVatNumber(teVatNumber.Text))
            {
                teVatNumber.ErrorText = NorvoVik.Properties.Resources.ErrorMessageVatNumberItalyInvalid;
                valid = false;
            }

            if (CountryId == 1 && string.IsNullOrWhiteSpace(teDestinationCode.Text))
            {
                teDestinationCode.ErrorText = NorvoVik.Properties.Resources.ErrorMessageDestinationCodeRequired;
                valid = false;
            }

            // France-only rules: the establishment code and the company fiscal code are both
            // required and format-checked, and the VAT number must fit the French pattern.
            if (CountryId == GetFranceCountryId())
            {
                if (string.IsNullOrWhiteSpace(teEstablishmentFiscalCodeCompany.Text))
                {
                    teEstablishmentFiscalCodeCompany.ErrorText = NorvoVik.Properties.Resources.ErrorMessageEstablishmentFiscalCodeRequired;
                    valid = false;
                }
                else if (!IsValidEstablishmentFiscalCode(teEstablishmentFiscalCodeCompany.Text))
                {
                    teEstablishmentFiscalCodeCompany.ErrorText = NorvoVik.Properties.Resources.ErrorMessageEstablishmentFiscalCodeInvalid;
                    valid = false;
                }

                if (string.IsNullOrWhiteSpace(teFiscalCodeCompany.Text))
                {
                    teFiscalCodeCompany.ErrorText = NorvoVik.Properties.Resources.ErrorMessageFiscalCodeCompanyRequired;
                    valid = false;
                }
                else if (!IsValidFiscalCode(teFiscalCodeCompany.Text))
                {
                    teFiscalCodeCompany.ErrorText = NorvoVik.Properties.Resources.ErrorMessageFiscalCodeCompanyInvalid;
                    valid = false;
                }
                if (!IsValidFrenchVatNumber(teVatNumber.Text))
                {
                    teVatNumber.ErrorText = NorvoVik.Properties.Resources.ErrorMessageVatNumberInvalid;
                    valid = false;
                }
            }
            // The provider validates the destination code through the editor bound to it in
            // InitContactsValidationData, so the business binding must be current.
            if (CountryId == 1 && !contactsValidationProvider.ValidateEIDestinationCode())
            {
                teDestinationCode.ErrorText = NorvoVik.Properties.Resources.ErrorMessageDestinationCodeInvalid;
                valid = false;
            }
            return valid;
        }

        private bool ValidatePersonalClient()
        {
            bool valid = true;
            if (string.IsNullOrWhiteSpace(teFirstName.Text))
            {
                teFirstName.ErrorText = NorvoVik.Properties.Resources.ErrorMessageNameRequired;
                valid = false;
            }
            if (string.IsNullOrWhiteSpace(teLastName.Text))
            {
                teLastName.ErrorText = NorvoVik.Properties.Resources.ErrorMessageLastNameRequired;
                valid = false;
            }
            if (string.IsNullOrWhiteSpace(teFiscalCode.Text))
            {
                teFiscalCode.ErrorText = NorvoVik.Properties.Resources.ErrorMessageFiscalCodeRequired;
                valid = false;
            }
            // The provider's fiscal code check is given null; this method adds no message of its
            // own when that check fails.
            if (CountryId.GetValueOrDefault() == 1 && !contactsValidationProvider.ValidateFiscalCode(null))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Fields not used by the current kind still feed the result: FirstName falls back to the
        /// company name and FiscalCode to the company fiscal code only when the personal value is
        /// empty. With company "Acme" and an empty first name, FirstName is "Acme"; a non-empty
        /// first name wins whatever IsLegalPerson says.
        /// </summary>
        public InvoiceClientInfoData GetInvoiceClientInfoData()
        {
            return new InvoiceClientInfoData
            {
                IsLegalPerson = IsLegalPerson,
                FirstName = string.IsNullOrEmpty(FirstName) ? CompanyName: FirstName,
                LastName = LastName,
                FiscalCode = string.IsNullOrEmpty(FiscalCode) ? FiscalCodeCompany : FiscalCode,
                VatCode = VatNumber,
                EIDestinationCode = DestinationCode,
                EstablishmentFiscalCode = EstablishmentFiscalCode,
                StreetName = StreetName,
                StreetNumber = StreetNumber,
                AppartmentNumber = AppartmentNumber,
                PostalCode = PostalCode,
                City = City,
                RegionCode = Region,
                CountryId = CountryId,
                Email = Email,
                Mobile = Mobile,
                Tel = Phone,
                Notes = Notes
            };
        }

        /// <summary>
        /// Example: fiscal code "123456789" with establishment code "12345678900012" passes, since
        /// it is 14 digits and its first 9 match.
        /// </summary>
        private bool IsValidEstablishmentFiscalCode(string value)
        {
            // French establishment SIRET: must be exactly 14 digits and first 9 digits must match SIREN (fiscal code)
            return !string.IsNullOrEmpty(value) && value.Length == 14 && value.All(char.IsDigit) &&
                   value.Substring(0, 9) == teFiscalCodeCompany.Text;
        }

        private bool IsValidFiscalCode(string value)
        {
            // French SIREN: must be exactly 9 digits
            return !string.IsNullOrEmpty(value) && value.Length == 9 && value.All(char.IsDigit);
        }

        /// <summary>
        /// Returns true in any install other than FRA, even when the selected country is France.
        /// </summary>
        private bool IsValidFrenchVatNumber(string value)
        {
            if (PosApp.CountryCode != "FRA")
                return true;

            // French VAT: must start with FR, followed by 2 alphanumeric chars and 9 digits
            if (!System.Text.RegularExpressions.Regex.IsMatch(value, @"^FR[A-Z0-9]{2}[0-9]{9}$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                return false;
            // The last 9 digits must match the fiscal code
            return value.Substring(value.Length - 9) == teFiscalCodeCompany.Text;
        }

        private void teFiscalCode_Validating(object sender, CancelEventArgs e)
        {
        }

        private void teFiscalCodeCompany_Validating(object sender, CancelEventArgs e)
        {
        }

        private void teVatNumber_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every EditValue change, including those made by loading and ClearInput, and
        /// queries the database each time. For France the Check VAT button is hidden and the
        /// company fiscal code is starred as required; any other country restores the button and
        /// hides the establishment code.
        /// </summary>
        private void lueCountry_EditValueChanged(object sender, EventArgs e)
        {
            // Check if the selected country is France
            if (CountryId == GetFranceCountryId())
            {
                layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                sbCheck.Visible = false;
                layoutControlItemFiscalCodeCompany.Text = "*" + NorvoVik.Properties.Resources.InvoiceClientFiscalCode;
                layoutControlItemFiscalCodeCompany.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemEstablishmentFiscalCodeCompany.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            else
            {
                layoutControlItemFiscalCodeCompany.Text = NorvoVik.Properties.Resources.GeneralFiscalCode;
                layoutControlItemEstablishmentFiscalCodeCompany.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                sbCheck.Visible = true;
            }
        }
        #endregion

    }
}
