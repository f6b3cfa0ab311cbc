/*
 * Edits one individual contact through a layout of DevExpress editors, either blank for a new
 * contact or filled from an existing Contact. A caller picks the mode with one of the
 * SetParameters overloads; each clears the editors, fills the country and fidelity-card-type
 * lookups, then calls New or copies the contact into the editors. On Accept, the
 * ContactsValidationProvider checks the editors it was given at construction, and
 * ReadValuesFromControls copies them back into the contact field. A new contact must then pass
 * fidelity card registration, and SaveContact persists it and raises ContactSelected with the
 * reloaded contact. Field visibility and the '*' mandatory marks come from PosApp requirement
 * settings applied once in the constructor.
 */
using BackOffice;
using BbcCore;
using BbcCore.UserControls;
using DevExpress.Xpo;
using PromoEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.AIIntegration.WinForms;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraEditors.Controls;
using NorvoVik.DataSources;

namespace NorvoVik.UserControls
{
    public partial class ContactsEditorUserControlLoyalty : BaseUserControl
    {
        /// <summary>
        /// Raised after a successful save with the contact reloaded by barcode, and when the user
        /// picks a duplicate offered by the validation provider.
        /// </summary>
        public event ContactSelectedEventHandler ContactSelected;

        /// <summary>
        /// Raised with null event args when the user cancels. Also raised, with the looked-up
        /// contact, when the validation provider reports an existing contact.
        /// </summary>
        public event ContactSelectedEventHandler EditorClosed;

        public delegate void OpenInvoiceWithNewContactUserControlEvent(object sender, Contact newContact);

        public enum FieldRequirement
        {
            Hidden,
            Optional,
            Mandatory
        }

        private ContactsValidationProvider contactsValidationProvider;

        /// <summary>
        /// The contact being edited. It is null for a new contact until ReadValuesFromControls
        /// creates one on Accept. It is also what GetPrivacyContact and RegisterFidelityCard read.
        /// </summary>
        private Contact contact;

        public CardStatus? fidelityCardStatus;

        public OpenInvoiceWithNewContactUserControlEvent OpenInvoiceControlEvent;

        public bool IsInvoiceModeOn
        {
            get { return isInvoiceModeOn; }

            set { isInvoiceModeOn = value; }
        }

        private bool isInvoiceModeOn = false;

        /// <summary>
        /// Created once in InitContactsValidationProvider on the remote connection string.
        /// SaveContact uses it to fetch the persisted XPO contact by the barcode Guid.
        /// </summary>
        private UnitOfWork UnitOfWork;

        /// <summary>
        /// True after New and false after loading an existing contact. On Accept it chooses between
        /// fidelity registration and updating the fidelity customer. In SaveContact it decides
        /// whether a welcome voucher is generated.
        /// </summary>
        private bool isNewContact = false;

        public ContactsEditorUserControlLoyalty()
        {
            // Every later step reads or changes designer-created items, so this call has to come
            // first.
            InitializeComponent();
            // The duplicate-contacts button stays hidden until the validation provider finds
            // matches; ClearControls hides it again.
            lciAlreadyExistingContacts.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            SetCaptions();
            SetPrivacyPanelVisibility();
            // The provider must exist before the "H" checks below read its settings. At
            // construction the contact field is still null, so the provider starts with no
            // ContactId.
            InitContactsValidationProvider();
            // These four checks can hide a privacy item only until ApplyRequirements runs. An
            // "Optional" or "Mandatory" PosApp setting for the same item makes it visible again.
            if (contactsValidationProvider.authThirdPartiesAnalysis.Requirements == "H")
                lciMarketingThirdParties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (contactsValidationProvider.authSensitiveDataSettings.Requirements == "H")
                lciSensitiveData.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (contactsValidationProvider.authMarketingAnalysisSettings.Requirements == "H")
                lciMarketingAnalysis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (contactsValidationProvider.authMarketingNotificationsSettings.Requirements == "H")
                lciMarkNotification.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            ApplyRequirements();
            // Runs after ApplyRequirements, so the privacy items may be visible yet disabled when
            // privacy is signed externally.
            SetPrivacyPanelLayout();
            // Smart paste is attached only when AI features are on and an API key is configured.
            // Otherwise the designer's country handler stays as the only subscription.
            if (PosApp.AIFeaturesEnabled && !string.IsNullOrWhiteSpace(PosApp.OpenAIApiKey))
            {
                InitializeSmartPaste();
            }
        }

        private void InitializeSmartPaste()
        {
            // Attaches the AI smart-paste behavior to the whole layout, so pasted clipboard text
            // or images fill the editors through their layout items. The prompt asks for country
            // codes as ISO2 and for privacy answers as the radio group captions.
            behaviorManager1.Attach<SmartPasteBehavior>(layoutControl1, behavior =>
            {
                behavior.Properties.ProcessClipboardImage = DevExpress.Utils.DefaultBoolean.True;
                behavior.Properties.PromptAugmentation = "You are filling a customer contact form for an individual person. Use only values explicitly present in the clipboard content. Do not invent missing fields. Fill fields in a logical order, prioritizing location data first. If country is present, ALWAYS set the country field first before FisaclCode. For country return the country CodeISO2. For region return a short region/province code when present. For gender use only 'M' or 'F'. For privacy/authorization fields use only 'Accept' or 'Deny'. Split address into street name, street number, apartment number, postal code, city, region, and country.";

                // Clearing before AddRange keeps the descriptions from piling up if this method
                // runs more than once on the same behavior.
                behavior.Properties.ItemDescriptions.Clear();
                behavior.Properties.ItemDescriptions.AddRange(new[]
                {
            new AIItemDescription(lciQuickInsert, "Autocomplete text. Use it only if the source text is a compact customer profile or address block."),
            new AIItemDescription(lciLastName, "Customer LAST NAME (family name / surname) ONLY. Do NOT include first name. If a full name is provided (e.g. 'Doe John'), extract only 'Doe'."),
            new AIItemDescription(lciFirstName, "Customer FIRST NAME (given name) ONLY. Do NOT include last name. If a full name is provided (e.g. 'Doe John'), extract only 'John'."),
            new AIItemDescription(lciBirthDate, "Birth date, gender, and birth place of the individual customer."),
            new AIItemDescription(lciFiscalCode, "Italian fiscal code or tax code of the customer."),
            new AIItemDescription(lciStreetName, "Street name, street number, and apartment number."),
            new AIItemDescription(lciPostalCode, "Postal code, city, region code, and country."),
            new AIItemDescription(lciMobile, "Mobile phone, telephone number, and fax number."),
            new AIItemDescription(lciEmail, "Customer email address."),
            new AIItemDescription(lciCard, "Loyalty or fidelity card code and card type if explicitly present."),
            new AIItemDescription(lciContactClusters, "Customer segmentation or contact clusters if explicitly present."),
            new AIItemDescription(lciSensitiveData, "Sensitive data authorization. Allowed values: Accept or Deny."),
            new AIItemDescription(lciMarkNotification, "Marketing notifications authorization. Allowed values: Accept or Deny."),
            new AIItemDescription(lciMarketingAnalysis, "Marketing analysis authorization. Allowed values: Accept or Deny."),
            new AIItemDescription(lciMarketingThirdParties, "Third parties analysis authorization. Allowed values: Accept or Deny."),
            new AIItemDescription(lciNotes, "Free text notes related to the customer."),
            new AIItemDescription(lciBirthdateChild, "Birth dates for child 1, child 2 and child 3 if explicitly present.")
                });

                // These three items show a status label, the duplicate-contacts button and the
                // register button, so smart paste is told not to fill them.
                behavior.Properties.ExcludedItems.Add(lciItemInfo);
                behavior.Properties.ExcludedItems.Add(lciAlreadyExistingContacts);
                behavior.Properties.ExcludedItems.Add(lciRegisterFidelityCard);
            });

            // Removing before adding leaves exactly one subscription even though the designer
            // already wired this handler. Pasted ISO2 country codes are turned into lookup ids by
            // that handler before the value is stored.
            lueCountry.EditValueChanging -= lueCountry_EditValueChanging;
            lueCountry.EditValueChanging += lueCountry_EditValueChanging;
        }

        /// <summary>
        /// Any PosApp.PrivacySignedExternally value other than "N" locks the four authorization
        /// items, including when it is null or empty. Their current values stay shown.
        /// </summary>
        private void SetPrivacyPanelLayout()
        {
            if (PosApp.PrivacySignedExternally != "N")
            {
                lciSensitiveData.Enabled = false;
                lciMarkNotification.Enabled = false;
                lciMarketingAnalysis.Enabled = false;
                lciMarketingThirdParties.Enabled = false;
            }
        }


        /// <summary>
        /// Forces all four privacy items visible as a baseline, before the "H" checks and
        /// ApplyRequirements can hide them.
        /// </summary>
        private void SetPrivacyPanelVisibility()
        {
            lciMarketingAnalysis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciMarkNotification.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciSensitiveData.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciMarketingThirdParties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }


        /// <summary>
        /// Maps a requirement string to the item's visibility and caption. Only the exact strings
        /// "Hidden", "Optional" and "Mandatory" change anything; any other value, including null,
        /// leaves the item as it is.
        /// </summary>
        private void ApplyRequirement(
            DevExpress.XtraLayout.LayoutControlItem layoutItem,
            string requirement)
        {
            switch (requirement)
            {
                case "Hidden":
                    // Size constraints are reset to default and emptied, so a hidden item stops
                    // reserving custom minimum or maximum space in the layout.
                    layoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    layoutItem.MinSize = System.Drawing.Size.Empty;
                    layoutItem.MaxSize = System.Drawing.Size.Empty;
                    layoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;

                case "Optional":
                    layoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;

                case "Mandatory":
                    layoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    // The prefix check makes the call idempotent. Applying "Mandatory" twice to
                    // "Email" gives "* Email", not "* * Email".
                    if (!layoutItem.Text.StartsWith("* "))
                        layoutItem.Text = "* " + layoutItem.Text;

                    break;
            }
        }

        /// <summary>
        /// Runs once in the constructor and after SetCaptions, so the "* " prefix lands on the
        /// localized captions. Changing a caption afterwards would drop the mandatory mark.
        /// </summary>
        private void ApplyRequirements()
        {
            ApplyRequirement(lciLastName, PosApp.LastNameRequirement);
            ApplyRequirement(lciFirstName, PosApp.FirstNameRequirement);
            ApplyRequirement(lciBirthDate, PosApp.BirthDateRequirement);
            ApplyRequirement(lciBirthPlace, PosApp.BirthPlaceRequirement);
            ApplyRequirement(lciBirthdateChild, PosApp.BirthDateChild1Requirement);
            ApplyRequirement(lciBirthdateChild2, PosApp.BirthDateChild2Requirement);
            ApplyRequirement(lciBirthdateChild3, PosApp.BirthDateChild3Requirement);
            ApplyRequirement(lciSex, PosApp.SexRequirement);
            ApplyRequirement(lciFiscalCode, PosApp.FiscalCodeRequirement);
            ApplyRequirement(lciStreetName, PosApp.StreetNameRequirement);
            ApplyRequirement(lciStreetNumber, PosApp.StreetNumberRequirement);
            ApplyRequirement(lciApartmentNumber, PosApp.ApartmemntRequirement);
            ApplyRequirement(lciPostalCode, PosApp.PostCodeRequirement);
            ApplyRequirement(lciCity, PosApp.CityRequirement);
            ApplyRequirement(lciRegion, PosApp.RegioneRequirement);
            ApplyRequirement(lciCountry, PosApp.CountryRequirement);
            ApplyRequirement(lciMobile, PosApp.MobileRequirement);
            ApplyRequirement(lciTel, PosApp.TelRequirement);
            ApplyRequirement(lciFax, PosApp.FaxRequirement);
            ApplyRequirement(lciEmail, PosApp.EmailRequirement);
            ApplyRequirement(lciContactClusters, PosApp.ContactClustersRequirement);
            ApplyRequirement(lciSensitiveData, PosApp.SensitiveDataRequirement);
            ApplyRequirement(lciMarkNotification, PosApp.MarkNotificationsRequirement);
            ApplyRequirement(lciMarketingAnalysis, PosApp.MarkAnalysisRequirement);
            ApplyRequirement(lciMarketingThirdParties, PosApp.Mark3DPartiesAnalysisRequirement);
            ApplyRequirement(lciQuickInsert, PosApp.AutocompleteRequirement);
            ApplyRequirement(lciNotes, PosApp.NotesRequirement);
        }

        /// <summary>
        /// Loads both lookups on every SetParameters call. A failure is reported through
        /// ErrorHandling and not rethrown, so the editor still opens with whatever rows loaded.
        /// </summary>
        private void FillLookupEdits()
        {
            try
            {
                // Country
                countriesTableAdapter.Fill(contactsEditorDataSet.Countries);

                // Fidelity Card Types
                fidelityCardTypesTableAdapter.Connection = new System.Data.SqlClient.SqlConnection(PosApp.RemoteConnectionString);
                // Fidelity card types are filtered by the current store and cash register. They
                // are read through a new connection on the remote connection string rather than
                // the adapter's designer connection.
                fidelityCardTypesTableAdapter.Fill(contactsEditorDataSet.FidelityCardTypes, PosApp.StoreId, (int)PosApp.CashRegister);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Hands the validation provider references to the live editors, so its checks and
        /// fiscal-code decoding read and write those controls directly. InitValidation is called
        /// last, after every editor and event has been assigned.
        /// </summary>
        private void InitContactsValidationProvider()
        {
            contactsValidationProvider = new ContactsValidationProvider();
            if (this.contact != null)
                contactsValidationProvider.ContactId = this.contact.ContactId;
            else
                contactsValidationProvider.ContactId = null; // ContactId will be set after contact creation               
            // The unit of work is created only once, so later calls reuse the same session.
            if (UnitOfWork == null)
                UnitOfWork = new UnitOfWork(XpoDefault.GetDataLayer(PosApp.RemoteConnectionString,
                                                        DevExpress.Xpo.DB.AutoCreateOption.SchemaAlreadyExists));
            contactsValidationProvider.PersonType = ContactsValidationProvider.PersonTypes.Customer;
            contactsValidationProvider.ConnectionString = PosApp.RemoteConnectionString;
            contactsValidationProvider.FirstName = teFirstName;
            contactsValidationProvider.LastName = teLastName;
            contactsValidationProvider.FiscalCode = teFiscalCode;
            contactsValidationProvider.Country = lueCountry;
            contactsValidationProvider.QuickInsert = teQuickInsert;
            contactsValidationProvider.BirthPlace = teBirthPlace;
            contactsValidationProvider.City = teCity;
            contactsValidationProvider.BirthDate = deBirthDate;
            contactsValidationProvider.RegionCode = teRegionCode;
            contactsValidationProvider.RbGender = rbGender;
            contactsValidationProvider.Mobile = teMobile;
            contactsValidationProvider.Email = teEmail;
            contactsValidationProvider.Card = teCard;
            contactsValidationProvider.StreetName = teStreetName;
            contactsValidationProvider.StreetNumber = teStreetNumber;
            contactsValidationProvider.PostalCode = tePostalCode;
            contactsValidationProvider.BirthDateChild1 = deBirthdateChild1;
            contactsValidationProvider.BirthDateChild2 = deBirthdateChild2;
            contactsValidationProvider.BirthDateChild3 = deBirthdateChild3;
            contactsValidationProvider.MarkAnalysis = rgMarketingAnalysis;
            contactsValidationProvider.MarkNotification = rgMarkNotification;
            contactsValidationProvider.SensitiveData = rgSensitiveData;
            contactsValidationProvider.ThirdPartiesAnalysis = rgAuthThirdPartiesAnalysis;
            // Both handlers turn a duplicate found by the provider into a contact and pass it to
            // the host through an event.
            contactsValidationProvider.ExistingContactFound += new ContactsValidationProvider.ExistingContactFoundEventHandler(ContactsValidationProvider_ExistingContactFound);
            contactsValidationProvider.SelectedExistingContact += new ContactsValidationProvider.SelectedAlreadyExistingContactEventHandler(ContactsValidationProvider_SelectedExistingContact);
            contactsValidationProvider.AlreadyExistingContacts = sbAlreadyExistingContacts;
            contactsValidationProvider.lciExistingContacts = lciAlreadyExistingContacts;
            contactsValidationProvider.InitValidation();
        }


        /// <summary>
        /// The Guid is turned into its string form because contacts are looked up by barcode. The
        /// found contact is sent through EditorClosed rather than ContactSelected.
        /// </summary>
        private void ContactsValidationProvider_ExistingContactFound(object sender, Guid contactId, UnitOfWork unitOfWork)
        {
            string guidString = contactId.ToString();
            Contact contact = Contact.GetContactByBarcode(guidString);
            EditorClosed(this, new ContactSelectedEventArgs(contact));
        }

        /// <summary>
        /// Captions come from localized resources, with the privacy captions taken from
        /// CustomResources. Index 0 and 1 of each authorization radio group match the true/false
        /// items created in the designer.
        /// </summary>
        private void SetCaptions()
        {
            lciLastName.Text = Properties.Resources.LastName;
            lciFirstName.Text = Properties.Resources.FirstName;
            lciBirthDate.Text = Properties.Resources.GeneralBirthDate;
            lciSex.Text = Properties.Resources.ContactsEditorUserControl_labelControl4_Text;
            lciFiscalCode.Text = Properties.Resources.ContactsEditorFormFiscalCode;
            lciStreetName.Text = Properties.Resources.GeneralStreetName;
            lciStreetNumber.Text = Properties.Resources.GeneralStreetNumber;
            lciPostalCode.Text = Properties.Resources.GeneralPostalCode;
            lciCity.Text = Properties.Resources.GeneralCity;
            lciRegion.Text = Properties.Resources.GeneralRegion;
            lciCountry.Text = Properties.Resources.GeneralCountry;
            lciMobile.Text = Properties.Resources.GeneralMobile;
            lciTel.Text = Properties.Resources.GeneralTel;
            lciFax.Text = Properties.Resources.GeneralFax;
            lciEmail.Text = Properties.Resources.ContactsEditorUserControl_labelControl16_Text;
            lciNotes.Text = Properties.Resources.GeneralNotes;
            lciCard.Text = Properties.Resources.ContactsEditorUserControl_labelControl18_Text;
            lciItemInfo.Text = Properties.Resources.ContactsEditorLoyaltyFormInfoMessage;
            lciQuickInsert.Text = Properties.Resources.GeneralAutoComplete;
            teQuickInsert.Properties.NullValuePrompt = Properties.Resources.ContactsEditorFormInsertAddress;
            rgMarketingAnalysis.Properties.Items[0].Description = Properties.Resources.GeneralAccept;
            rgMarketingAnalysis.Properties.Items[1].Description = Properties.Resources.GeneralDeny;
            rgMarkNotification.Properties.Items[0].Description = Properties.Resources.GeneralAccept;
            rgMarkNotification.Properties.Items[1].Description = Properties.Resources.GeneralDeny;
            rgAuthThirdPartiesAnalysis.Properties.Items[0].Description = Properties.Resources.GeneralAccept;
            rgAuthThirdPartiesAnalysis.Properties.Items[1].Description = Properties.Resources.GeneralDeny;
            rgSensitiveData.Properties.Items[0].Description = Properties.Resources.GeneralAccept;
            rgSensitiveData.Properties.Items[1].Description = Properties.Resources.GeneralDeny;
            lciContactClusters.Text = Properties.Resources.GeneralContactClusters;
            sbRegisterFidelity.Text = Properties.Resources.GeneralRegister;
            lciSensitiveData.Text = CustomResources.AuthSensitiveData;
            lciMarketingAnalysis.Text = CustomResources.AuthMarketingAnalysis;
            lciMarkNotification.Text = CustomResources.AuthMarketingNotifications;
            lciMarketingThirdParties.Text = CustomResources.Auth3dPartiesAnalysis;
            // The three child captions share one resource string with the child number appended,
            // for example resource text + "2".
            lciBirthdateChild.Text = Properties.Resources.BirthDateChild + "1";
            lciBirthdateChild2.Text = Properties.Resources.BirthDateChild + "2";
            lciBirthdateChild3.Text = Properties.Resources.BirthDateChild + "3";
        }

        /// <summary>
        /// For a null contact this starts a new one; otherwise it loads the given contact with
        /// editing rights applied. Contact clusters are loaded only when a contact is set, and a
        /// new contact leaves this.contact null, so they are skipped.
        /// </summary>
        public void SetParameters(Contact contact)
        {
            ClearControls();
            FillLookupEdits();
            if (contact == null)
                New();
            else
            {
                this.contact = contact;
                isNewContact = false;
                LoadData();
            }
            if (this.contact != null)
                contactClustersUserControl1.LoadData(this.contact.ContactId.Value);
        }

        /// <summary>
        /// Calls the single-argument overload and then decodes the fiscal code into the editors
        /// through the validation provider. It always reloads clusters with a fresh Guid
        /// afterwards, which replaces any clusters loaded for an existing contact.
        /// </summary>
        public void SetParameters(Contact contact, string fiscalCode)
        {
            SetParameters(contact);

            if (fiscalCode != null)
                DecodeFiscalCode(fiscalCode);

            contactClustersUserControl1.LoadData(Guid.NewGuid());

        }

        /// <summary>
        /// Starts a new contact and, when a barcode is given, pre-fills the disabled card editor
        /// with it.
        /// </summary>
        public void SetParameters(string payBackBarcode)
        {
            SetParameters();
            if (payBackBarcode != null)
                teCard.Text = payBackBarcode;
        }

        /// <summary>
        /// Same clear, fill and New sequence as the null-contact case. Clusters are loaded for a
        /// fresh Guid so the cluster editor starts with no saved selection.
        /// </summary>
        public void SetParameters()
        {
            ClearControls();
            FillLookupEdits();
            New();
            contactClustersUserControl1.LoadData(Guid.NewGuid());
        }

        private void DecodeFiscalCode(string fiscalCode)
        {
            contactsValidationProvider.DecodeFiscalCode(fiscalCode);
        }

        /// <summary>
        /// Resets every editor, error text and the provider's ContactId, so nothing from a previous
        /// contact reaches validation or saving. The provider's stored authorization values are
        /// reset too, so later authorization checks do not compare against the previous contact.
        /// </summary>
        private void ClearControls()
        {
            contactsValidationProvider.ContactId = null;
            teFirstName.ErrorText = null;
            teLastName.ErrorText = null;
            teFiscalCode.ErrorText = null;
            rgMarketingAnalysis.ErrorText = null;
            rgMarkNotification.ErrorText = null;
            rgAuthThirdPartiesAnalysis.ErrorText = null;
            teFirstName.EditValue = null;
            teLastName.EditValue = null;
            rbGender.EditValue = null;
            deBirthDate.EditValue = null;
            teBirthPlace.EditValue = null;
            teFiscalCode.EditValue = null;
            teStreetName.EditValue = null;
            teStreetNumber.EditValue = null;
            teAppartmentNumber.EditValue = null;
            tePostalCode.EditValue = null;
            teCity.EditValue = null;
            teRegionCode.EditValue = null;
            lueCountry.EditValue = null;
            teTel.EditValue = null;
            teMobile.EditValue = null;
            teFax.EditValue = null;
            teEmail.EditValue = null;
            meNotes.EditValue = null;
            teCard.EditValue = null;
            lueFidelityCardType.EditValue = null;
            rgMarketingAnalysis.EditValue = null;
            rgMarkNotification.EditValue = null;
            rgSensitiveData.EditValue = null;
            rgAuthThirdPartiesAnalysis.EditValue = null;
            contactClustersUserControl1.pceContactClusters.EditValue = null;
            deBirthdateChild1.EditValue = null;
            deBirthdateChild2.EditValue = null;
            deBirthdateChild3.EditValue = null;
            lciAlreadyExistingContacts.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            contactsValidationProvider.ResetAutorizationsOriginalValue();
        }

        /// <summary>
        /// Country defaults to PosApp.CountryId, and the register item is shown, because a new
        /// contact must go through fidelity registration on Accept.
        /// </summary>
        private void New()
        {
            contact = null;
            Enabled = true;
            SetControlsEnabled(true);
            lueCountry.EditValue = PosApp.CountryId;
            lciRegisterFidelityCard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            isNewContact = true;
        }

        public override void LoadUserControl()
        {
            // Moves the caret to the start of last name before focusing, so typing begins in that
            // field.
            teLastName.Select(0, 0);
            teLastName.Focus();
        }

        /// <summary>
        /// Any load failure is reported and swallowed, so the editors may stay partly filled and
        /// keep the enabled state set by ClearControls.
        /// </summary>
        private void LoadData()
        {
            try
            {
                LoadContact();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void LoadContact()
        {
            InitData();
            // The setting is read from the database with "Disabled" as its default, so only the
            // exact value "Enabled" turns on the email verification check below.
            var isEmailVerificationEnabled = SettingsHelper.GetSettingFromDataBase("EmailVerificationService", null, "Specifies if the Email Verification Service is enabled", "Disabled", true);

            if (isEmailVerificationEnabled == "Enabled")
                IsEmailVerified(contact.Email);
            // Without edit rights every editor is disabled and the method returns. The card editor
            // and card type lookup are not touched by SetControlsEnabled; they keep their designer
            // state.
            if (!PosApp.CanEditContact(contact))
            {
                SetControlsEnabled(false);
                return;
            }
            // In "WhenCityIsNull" mode a contact that already has a city can only change mobile,
            // e-mail and phone. The other editors are disabled, and the early return skips
            // SetControlsEnabled(true).
            if (PosApp.ContactEditingMode == "WhenCityIsNull" && !string.IsNullOrEmpty(contact.City))
            {
                SetControlsEnabled(false);
                teMobile.Enabled = true;
                teEmail.Enabled = true;
                teTel.Enabled = true;
                return;
            }
            SetControlsEnabled(true);
        }

        /// <summary>
        /// Copies the contact into the editors and records the authorization values the provider
        /// later compares with. Empty names become null so the editors show their empty state.
        /// </summary>
        private void InitData()
        {
            string firstName = null;
            string lastName = null;
            // With "FN/LN" the stored names are swapped into the opposite editors: a contact with
            // FirstName A and LastName B shows B in first name and A in last name.
            // ReadValuesFromControls swaps them back the same way.
            if (PosApp.ContactsNamePriority == "FN/LN")
            {
                firstName = contact.LastName == string.Empty ? null : contact.LastName;
                lastName = contact.FirstName == string.Empty ? null : contact.FirstName;
            }
            else
            {
                firstName = contact.FirstName == string.Empty ? null : contact.FirstName;
                lastName = contact.LastName == string.Empty ? null : contact.LastName;
            }
            contactsValidationProvider.ContactId = contact.ContactId;
            teFirstName.EditValue = firstName;
            teLastName.EditValue = lastName;
            rbGender.EditValue = contact.Gender;
            // Birth dates before the year 1800 count as not set, so a placeholder such as
            // 01/01/0001 shows as empty instead of an actual date.
            deBirthDate.EditValue = GetValidDateOrNull(contact.BirthDate);
            teBirthPlace.EditValue = contact.BirthCity;
            teFiscalCode.EditValue = contact.FiscalCode;
            teStreetName.EditValue = contact.StreetName;
            teStreetNumber.EditValue = contact.StreetNumber;
            teAppartmentNumber.EditValue = contact.ApartmentNumber;
            tePostalCode.EditValue = contact.PostalCode;
            teCity.EditValue = contact.City;
            teRegionCode.EditValue = contact.RegionCode;
            lueCountry.EditValue = contact.CountryId;
            teTel.EditValue = contact.Tel;
            teMobile.EditValue = contact.Mobile;
            teFax.EditValue = contact.Fax;
            teEmail.EditValue = contact.Email;
            meNotes.EditValue = contact.Notes;
            deBirthdateChild1.EditValue = GetValidDateOrNull(contact.BirthDateChild1);
            deBirthdateChild2.EditValue = GetValidDateOrNull(contact.BirthDateChild2);
            deBirthdateChild3.EditValue = GetValidDateOrNull(contact.BirthDateChild3);
            if (contact.FidelityCard != null)
            {
                teCard.EditValue = contact.FidelityCard.FidelityCardCode;
                // A card type id of 0 is treated as "no type", so the lookup keeps the null set by
                // ClearControls.
                if (contact.FidelityCard.FidelityCardType.FidelityCardTypeId != 0)
                    lueFidelityCardType.EditValue = contact.FidelityCard.FidelityCardType.FidelityCardTypeId;
            }
            else
            {
                teCard.EditValue = null;
                lueFidelityCardType.EditValue = null;
            }
            rgMarketingAnalysis.EditValue = contact.AuthMarketingAnalysis;
            rgMarkNotification.EditValue = contact.AuthMarketingNotifications;
            rgSensitiveData.EditValue = contact.AuthSensitiveData;
            rgAuthThirdPartiesAnalysis.EditValue = contact.AuthThirdPartyAnalysis;
            // These four values are the baseline the provider uses when checking authorizations on
            // Accept.
            this.contactsValidationProvider.SetAuthorizationsOriginalValue(contact.AuthMarketingAnalysis, contact.AuthMarketingNotifications, contact.AuthSensitiveData, contact.AuthThirdPartyAnalysis);
            //enable the register button only for contacts without a fidelity card
            //or with a fidelity card belonging to payback
            if (string.IsNullOrEmpty(teCard.Text) || (!string.IsNullOrEmpty(teCard.Text) && PosApp.IsPaybackEnabled && PosApp.IsPayBackFidelityCard(teCard.Text)))
                lciRegisterFidelityCard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else
                lciRegisterFidelityCard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Returns null for a missing date or any year below 1800. For example, a year of 1799
        /// gives null, while 1800 is kept.
        /// </summary>
        private DateTime? GetValidDateOrNull(DateTime? date)
        {
            if (!date.HasValue || date.Value.Year < 1800)
                return null;
            return date;
        }

        /// <summary>
        /// Toggles every data editor except the card editor and the card type lookup, which the
        /// designer leaves disabled. Those two are filled only by code.
        /// </summary>
        private void SetControlsEnabled(bool isEnabled)
        {
            teFirstName.Enabled = isEnabled;
            teLastName.Enabled = isEnabled;
            deBirthDate.Enabled = isEnabled;
            rbGender.Enabled = isEnabled;
            teFiscalCode.Enabled = isEnabled;

            teStreetName.Enabled = isEnabled;
            teStreetNumber.Enabled = isEnabled;
            teAppartmentNumber.Enabled = isEnabled;
            teCity.Enabled = isEnabled;
            tePostalCode.Enabled = isEnabled;
            teRegionCode.Enabled = isEnabled;
            lueCountry.Enabled = isEnabled;
            teTel.Enabled = isEnabled;
            teMobile.Enabled = isEnabled;
            teFax.Enabled = isEnabled;
            teEmail.Enabled = isEnabled;
            meNotes.Enabled = isEnabled;

            // quick insert
            teQuickInsert.Enabled = isEnabled;
            //additional
            teBirthPlace.Enabled = isEnabled;
            contactClustersUserControl1.Enabled = isEnabled;
            rgSensitiveData.Enabled = isEnabled;
            rgMarkNotification.Enabled = isEnabled;
            rgMarketingAnalysis.Enabled = isEnabled;
            rgAuthThirdPartiesAnalysis.Enabled = isEnabled;
            deBirthdateChild1.Enabled = isEnabled;
            deBirthdateChild2.Enabled = isEnabled;
            deBirthdateChild3.Enabled = isEnabled;
        }

        /// <summary>
        /// Gives a contact with NumericId 0 the next progressive number before saving. It then
        /// reloads the saved contact both as an XPO object and as a Contact, using the barcode that
        /// SaveContact returns. Any failure is reported and swallowed, so ContactSelected is raised
        /// only on full success.
        /// </summary>
        private void SaveContact()
        {
            try
            {
                if (contact.NumericId == 0)
                {
                    // The counter is incremented here, before the save. A save that fails
                    // afterwards still uses up that number.
                    int nextProgressive = PosApp.GetContactsNextProgressiveAndIncrement();
                    LogHandling.LogMessageToDisk("Next Progressive: " + (nextProgressive).ToString());
                    contact.NumericId = nextProgressive;
                }
                string barcode = contact.SaveContact();
                if (contact.GenerateVoucher)
                    contact.GenerateVoucherForContact();
                // The barcode returned by the save is parsed as a Guid key. The XPO lookup is
                // required to find the object, and printing and the welcome voucher both need that
                // XPO record.
                IPosXPO.Contacts xpoContact = UnitOfWork.GetObjectByKey<IPosXPO.Contacts>(new Guid(barcode), true);
                TryShowAuthorizationsReports(xpoContact);
                // Only new contacts get a welcome voucher; edits to existing contacts skip it.
                if (isNewContact)
                    GenerateWelcomeVoucher(xpoContact);
                Contact contactSaved = Contact.GetContactByBarcode(barcode);
                if (ContactSelected != null)
                    ContactSelected(this, new ContactSelectedEventArgs(contactSaved));
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Keeps retrying voucher generation until it succeeds or the user answers anything but Yes
        /// to the retry question. Each failure is logged to disk first.
        /// </summary>
        private void GenerateWelcomeVoucher(IPosXPO.Contacts xpoContact)
        {
            IPosXPO.Vouchers wellcomeVoucher = null;
            bool stopFlow = false;
            while (!stopFlow)
            {
                try
                {
                    wellcomeVoucher = ContactOperations.GenerateWelcomeVoucherForContact(xpoContact.ContactId);
                    stopFlow = true;
                }
                catch (Exception ex)
                {
                    ErrorHandling.WriteExceptionToDisk(ex);
                    if (Messages.ShowMessageQuestion(Properties.Resources.ContactsEditorCouldNotGenerateWelcomeVoucher) != DialogResult.Yes)
                        stopFlow = true;
                }
            }

            // When the user gave up, no voucher exists and nothing is sent.
            if (wellcomeVoucher == null)
                return;

            string messageSend = "";
            try
            {
                bool success, successSMS;
                // Email and SMS results are reported separately. The error text collects one line
                // per failed channel and is shown only if at least one failed.
                ContactOperations.SendWelcomeVoucher(xpoContact, wellcomeVoucher, out success, out successSMS);
                if (!success)
                    messageSend += Properties.Resources.ContactsEditorCouldNotSendEmailWithWelcomeVoucher + "\n";
                if (!successSMS)
                    messageSend += Properties.Resources.ContactsEditorCouldNotSendSMSWithWelcomeVoucher + "";

                if (messageSend != "")
                    Messages.ShowMessageError(messageSend);

            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Copies the editors into the contact field, creating a new contact with a fresh Guid and
        /// the current time when none exists. Text fields are stored as typed, except names
        /// (trimmed, empty becomes null) and fiscal code (empty becomes null).
        /// </summary>
        private void ReadValuesFromControls()
        {
            if (contact == null)
            {
                contact = new Contact();
                contact.ContactId = Guid.NewGuid();
                contact.CreateTime = DateTime.Now;
            }
            // A ContactId held by the validation provider overrides the fresh Guid. This keeps the
            // id that InitData set for an existing contact.
            if (contactsValidationProvider.ContactId.HasValue)
                contact.ContactId = contactsValidationProvider.ContactId;
            // The creating store is set only once, so editing a contact from another store keeps
            // its original CreateStoreId.
            if (contact.CreateStoreId == null)
                contact.CreateStoreId = PosApp.StoreId;
            string firstName = null;
            string lastName = null;
            if (PosApp.ContactsNamePriority == "FN/LN")
            {
                firstName = teLastName.Text.Trim() == string.Empty ? null : teLastName.Text.Trim();
                lastName = teFirstName.Text.Trim() == string.Empty ? null : teFirstName.Text.Trim();
            }
            else
            {
                firstName = teFirstName.Text.Trim() == string.Empty ? null : teFirstName.Text.Trim();
                lastName = teLastName.Text.Trim() == string.Empty ? null : teLastName.Text.Trim();
            }
            contact.FirstName = firstName;
            contact.LastName = lastName;
            // Gender and country are written only when chosen, so clearing them in the editor
            // leaves the contact's previous value unchanged.
            if (rbGender.EditValue != null)
                contact.Gender = rbGender.EditValue.ToString();
            contact.BirthDate = (DateTime?)deBirthDate.EditValue;
            contact.BirthCity = teBirthPlace.Text;
            contact.FiscalCode = teFiscalCode.Text == "" ? null : teFiscalCode.Text;
            contact.StreetName = teStreetName.Text;
            contact.StreetNumber = teStreetNumber.Text;
            contact.ApartmentNumber = teAppartmentNumber.Text;
            contact.City = teCity.Text;
            contact.PostalCode = tePostalCode.Text;
            contact.RegionCode = teRegionCode.Text;
            if (lueCountry.EditValue != null)
                contact.CountryId = (int)lueCountry.EditValue;
            contact.Tel = teTel.Text;
            contact.Mobile = teMobile.Text;
            contact.Fax = teFax.Text;
            contact.Email = teEmail.Text;
            contact.Notes = meNotes.Text;
            // Unselected radio groups give null, so each authorization is stored as true, false or
            // not answered.
            contact.AuthMarketingAnalysis = (bool?)rgMarketingAnalysis.EditValue;
            contact.AuthThirdPartyAnalysis = (bool?)rgAuthThirdPartiesAnalysis.EditValue;
            contact.AuthMarketingNotifications = (bool?)rgMarkNotification.EditValue;
            contact.AuthSensitiveData = (bool?)rgSensitiveData.EditValue;
            contact.IsLegalPerson = false;
            contact.BirthDateChild1 = (DateTime?)deBirthdateChild1.EditValue;
            contact.BirthDateChild2 = (DateTime?)deBirthdateChild2.EditValue;
            contact.BirthDateChild3 = (DateTime?)deBirthdateChild3.EditValue;
            if (teCard.EditValue != null && teCard.Text != string.Empty)
            {
                string fidelityCard = (string)teCard.EditValue;
                // A FidelityCard object is created only when the contact has none and a card type
                // is selected. An existing card keeps its type and only gets the new code.
                if (contact.FidelityCard == null && lueFidelityCardType.EditValue != null)
                {
                    ContactsEditorDataSet.FidelityCardTypesRow row = contactsEditorDataSet.FidelityCardTypes.FindById((int)lueFidelityCardType.EditValue);
                    contact.FidelityCard = new FidelityCard
                    {
                        FidelityCardType = new FidelityCardType
                        {
                            FidelityCardTypeId = (int)lueFidelityCardType.EditValue,
                            FidelityCardTypeName = row.Name
                        }
                    };
                    // A welcome voucher flag is set only when the card type row has both a voucher
                    // generator id and a positive voucher value. For example, VoucherValue 0
                    // leaves GenerateVoucher unchanged.
                    if (row.IsVoucherGeneratorIdNull() == false && row.IsVoucherValueNull() == false && row.VoucherValue > 0)
                        contact.GenerateVoucher = true;
                }
                contact.FidelityCard.FidelityCardCode = fidelityCard;
            }
        }

        /// <summary>
        /// Printing errors are reported but not rethrown, so a failed authorization report does not
        /// stop the voucher step or the ContactSelected event.
        /// </summary>
        private void TryShowAuthorizationsReports(IPosXPO.Contacts xpoContact)
        {
            try
            {
                contactsValidationProvider.PrintAuthorizationsReports(xpoContact);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// CancelEdit drops any pending edit on the contacts binding source before the host is told
        /// the editor closed, with null args meaning no contact was chosen.
        /// </summary>
        private void RejectChanges()
        {
            contactsBindingSource.CancelEdit();
            if (EditorClosed != null)
                EditorClosed(this, null);
        }

        private void countrySearchLookUpEdit_Popup(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns true only when the user confirms, completes the registration dialog and, for
        /// "IPOS" card types, the data still validates. A false result makes Accept stop without
        /// saving.
        /// </summary>
        private bool RegisterFidelityCard()
        {
            if (Messages.ShowMessageQuestion(Properties.Resources.ContactsEditorUserControlAreYouSureYouWantToRegisterFidelity) != DialogResult.Yes)
                return false;
            // Called after ReadValuesFromControls on Accept, so this.contact is already the new
            // contact object the dialog works on.
            using (FidelityRegistrationForm f = new FidelityRegistrationForm(this.contact))
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return false;

                ContactsEditorDataSet.FidelityCardTypesRow selectedCardType = f.GetSelectedCardType();

                teCard.Text = f.GetCardBarcode();
                lueFidelityCardType.EditValue = selectedCardType.Id;
                this.contact.FidelityCustomerId = f.GetFidelityCustomerId();

                // For "IPOS" cards the editors are validated again now that a card is set. On
                // failure the card, type and fidelity customer id set just above are cleared, so
                // no partial registration is kept.
                if (selectedCardType.RepositoryType == "IPOS" && !contactsValidationProvider.ValidateData())
                {
                    teCard.Text = null;
                    lueFidelityCardType.EditValue = null;
                    this.contact.FidelityCustomerId = null;
                    return false;
                }
                // The second read copies the registered card and type into the contact. The first
                // read ran before any card type was selected.
                ReadValuesFromControls();
                return true;

            }
        }

        /// <summary>
        /// Order matters here: validate, copy the editors into the contact, register or update the
        /// fidelity card, then save. Any exception is reported and the editor stays open.
        /// </summary>
        private void acceptCancelUserControl1_OnAcceptClicked(object sender, EventArgs e)
        {
            try
            {
                LogHandling.LogMessageToDisk("Validating contact changes..");
                // GetPrivacyContact reads the contact field before ReadValuesFromControls runs. It
                // gives the values as they were before this edit, or null for a new contact.
                if (!contactsValidationProvider.ValidateData() || !contactsValidationProvider.ValidateAuthorizations(this.GetPrivacyContact()))
                    return;

                ReadValuesFromControls();

                if (isNewContact)
                {
                    bool? confirmRegisterFidelity = RegisterFidelityCard();
                    if (!confirmRegisterFidelity.Value)
                        return;
                }
                else
                {
                    // Update failures are reported inside UpdateClientFidelity and not rethrown,
                    // so the save below still runs.
                    UpdateClientFidelity();
                }

                SaveChanges();

                if (isNewContact)
                {
                    // For a new contact the verification service is constructed with the saved
                    // email and the "EMAIL_VER" code. This construction is the only use made of it
                    // here.
                    var email = new EmailVerificationService(contact.Email, "EMAIL_VER", null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns null when no contact object exists yet. Otherwise it is a snapshot of the names,
        /// email, mobile and street fields used for the authorization check.
        /// </summary>
        public ContactsValidationProvider.PrivacyContact GetPrivacyContact()
        {
            if (contact == null)
                return null;
            return new ContactsValidationProvider.PrivacyContact
            {
                FirstName = contact.FirstName,
                LastName = contact.LastName,
                Email = contact.Email,
                Mobile = contact.Mobile,
                StreetName = contact.StreetName,
                StreetNumber = contact.StreetNumber
            };
        }

        /// <summary>
        /// Clusters are saved under the contact's id after SaveContact, even when SaveContact
        /// reported an error internally.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                SaveContact();
                if (contact != null)
                    contactClustersUserControl1.SaveSelectedContactClusters((Guid)contact.ContactId);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void acceptCancelUserControl1_OnCancelClicked(object sender, EventArgs e)
        {
            try
            {
                RejectChanges();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Counts contacts with IsEmailVerified = 1 and the given email through a parameterized
        /// query on the back-office connection. More than zero means verified. Any database error
        /// is reported and treated as not verified.
        /// </summary>
        public bool IsEmailVerified(string email)
        {
            try
            {
                using (var sqlConnection = new System.Data.SqlClient.SqlConnection(BOApp.RemoteConnectionString))
                {
                    string query = "SELECT COUNT(*) FROM Contacts WHERE IsEmailVerified = 1 AND Email = @Email";

                    sqlConnection.Open();

                    using (var command = new System.Data.SqlClient.SqlCommand(query, sqlConnection))
                    {
                        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.NVarChar) { Value = email });
                        int result = (int)command.ExecuteScalar();
                        return result > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
                return false; // Assumem ca nu este validat in caz de eroare
            }
        }

        /// <summary>
        /// Converts the chosen list entry into a contact id, loads the contact by barcode and hands
        /// it to the host.
        /// </summary>
        private void ContactsValidationProvider_SelectedExistingContact(object sender, string selectedContact)
        {
            string selectedContactIdParsed = ExtractContactIdFromSelectedValue(selectedContact);
            Contact contact = Contact.GetContactByBarcode(selectedContactIdParsed);

            if (ContactSelected != null)
                ContactSelected(this, new ContactSelectedEventArgs(contact));
        }

        /// <summary>
        /// Takes the 36 characters after the first "&lt;", the length of a Guid in its hyphenated
        /// form, so "Name &lt;Guid&gt;" yields the Guid. Without "&lt;", IndexOf gives -1 and
        /// extraction starts at index 0. Fewer than 36 remaining characters makes Substring throw.
        /// </summary>
        private string ExtractContactIdFromSelectedValue(string selectedValue)
        {
            var guid = selectedValue.Substring(selectedValue.IndexOf("<") + 1, 36);
            return guid;
        }

        /// <summary>
        /// Copies the text between parentheses in the birth place into the region code. For "Milano
        /// (MI)", splitting on "(" and ")" gives "Milano ", "MI" and "", so the region becomes
        /// "MI".
        /// </summary>
        private void teBirthPlace_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Because the text contains "(", the split yields at least two parts, so index 1
                // below always exists.
                if (teBirthPlace.Text.Contains("(") && teBirthPlace.Text.Split('(', ')').Length != 0)
                {
                    var region = teBirthPlace.Text.Split('(', ')')[1];
                    teRegionCode.Text = region;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void sbRegisterFidelity_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pushes the edited contact to an external fidelity service. It runs only when a card, a
        /// card type with a repository type and a fidelity customer id are all present, and only
        /// when that repository's engine supports customer updates. A service error is turned into
        /// an exception, logged to disk and shown to the user, not rethrown.
        /// </summary>
        private void UpdateClientFidelity()
        {
            try
            {
                if (string.IsNullOrEmpty(teCard.Text) || lueFidelityCardType.EditValue is null || string.IsNullOrEmpty(contact.FidelityCustomerId))
                    return;

                var fidelityCardTypeRow = contactsEditorDataSet.FidelityCardTypes.FindById((int)lueFidelityCardType.EditValue);
                if (fidelityCardTypeRow is null || fidelityCardTypeRow.IsRepositoryTypeNull())
                    return;

                var engineType = FidelityEngine.GetEngineTypeByRepository(fidelityCardTypeRow.RepositoryType);
                // Engines that do not implement IUpdateCustomer are skipped silently, so the cast
                // below cannot fail for the engine type checked here.
                if (!engineType.GetInterfaces().Any(x => x == typeof(PromoEngine.Fidelity.FidelityInterfaces.IUpdateCustomer)))
                    return;
                var request = this.contact.GetEnrollRequest(null);
                FidelityEngine fidelityEngine = FidelityEngine.CreateFidelityEngineByRepository(fidelityCardTypeRow.RepositoryType);

                LogHandling.LogMessageToDisk($"Calling update client WS with the following params: ContactId: '{request.contactId}' " +
                            $"FiscalCode: {request.fiscalCode} MarketingContent: {request.marketingContent} ProfilingContent: {request.profilingContent} " +
                            $"SensitiveData: {request.sensitiveData}");

                var updateResponse = ((PromoEngine.Fidelity.FidelityInterfaces.IUpdateCustomer)fidelityEngine).Update(request);
                if (updateResponse.Error != null)
                    throw new Exception(updateResponse.Error.SystemErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
                string txt = $"{Properties.Resources.GeneralRegisterClientError}({ex.Message}).";
                Messages.ShowMessageError(txt);
            }
        }

        private void simpleButton11_Click(object sender, EventArgs e)
        {

        }

        private void xtraScrollableControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks the user to confirm with wording that depends on whether the email is already
        /// verified. On Yes it constructs the verification service for the contact's email, and any
        /// exception from that construction is shown in a message box.
        /// </summary>
        private void resendEmailButton_Click(object sender, EventArgs e)
        {
            string message = IsEmailVerified(contact.Email)
                ? "Email is already verified. Do you still want to resend the email?"
                : "Email is not verified. Do you want to resend the verification email?";

            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(message, "Confirm Resend", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                try
                {
                    var emailService = new EmailVerificationService(contact.Email, "EMAIL_VER", null);
                    System.Windows.Forms.MessageBox.Show("Email has been resent successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("An error occurred while resending the email: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Turns a country given as text, such as an ISO2 code from smart paste, into the lookup's
        /// integer Id before the editor accepts it. Null, integers, blank text and an empty country
        /// table pass through unchanged; text matching nothing cancels the change, so the previous
        /// country stays.
        /// </summary>
        private void lueCountry_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                if (e.NewValue == null)
                    return;

                // deja e IDul valid
                if (e.NewValue is int)
                    return;

                // Surrounding spaces are trimmed, so " DE " is matched as "DE".
                string incoming = Convert.ToString(e.NewValue)?.Trim();

                if (string.IsNullOrWhiteSpace(incoming))
                    return;

                // When the countries table is not loaded yet, no match is possible, so the text is
                // let through instead of being rejected.
                var countriesTable = contactsEditorDataSet.Countries;
                if (countriesTable == null || countriesTable.Rows.Count == 0)
                    return;

                ContactsEditorDataSet.CountriesRow row;

                // match ISO2
                row = contactsEditorDataSet.Countries
                    .FirstOrDefault(x => x.CodeISO2 == incoming);

                // The ISO2 comparison is exact and case-sensitive; a lowercase code falls through
                // to the Code check below.
                if (row != null)
                {
                    e.NewValue = row.Id;
                    return;
                }

                // fallback Code
                row = contactsEditorDataSet.Countries.AsEnumerable()
                    .FirstOrDefault(r => string.Equals(
                        Convert.ToString(r["Code"])?.Trim(),
                        incoming,
                        StringComparison.OrdinalIgnoreCase));

                // The Code comparison ignores case, and the id comes from the row's CountryId
                // column.
                if (row != null)
                {
                    e.NewValue = Convert.ToInt32(row["CountryId"]);
                    return;
                }

                // Unmatched text cancels the change, and so does any exception in the catch below.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
                e.Cancel = true;
            }
        }
    }
}
