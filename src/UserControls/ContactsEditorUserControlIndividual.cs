/*
 * Provides a WinForms editor for an individual (non-legal) contact. Callers pick a mode through
 * one of the SetParameters overloads, which clear the editors, fill the country and
 * fidelity-card-type lookups, and then either prepare a blank entry or copy an existing Contact
 * into the editors. The editor instances are handed to a ContactsValidationProvider, which
 * validates input and reports matching existing contacts back through two events. On Accept, the
 * handler validates, copies editor values into the contact field, pushes updates to a fidelity
 * engine, saves the contact and its clusters, prints authorization reports, issues vouchers and
 * raises ContactSelected; Cancel raises EditorClosed. An optional AI smart-paste behavior fills
 * the form from the clipboard, and a country handler converts pasted codes into lookup ids.
 */
using BackOffice;
using BbcCore;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using IPosXPO;
using Microsoft.PointOfService;
using PromoEngine;
using PromoEngine.Fidelity.FidelityInterfaces;
using NorvoVik.DataSources;
using NorvoVik.DataSources.ContactsEditorDataSetTableAdapters;
using NorvoVik.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// User control for editing contacts.
    /// </summary>
    public class ContactsEditorUserControlIndividual : BaseUserControl
    {
        /// <summary>
        /// Current contact for editing.
        /// </summary>
        Contact contact;

        /// <summary>
        /// Fidelity card status.
        /// </summary>
        public CardStatus? fidelityCardStatus;

        /// <summary>
        /// Validation provider for contacts.
        /// </summary>
        BbcCore.ContactsValidationProvider contactsValidationProvider;

        /// <summary>
        /// Event to trigger when a new contact is selected.
        /// </summary>
        public event ContactSelectedEventHandler ContactSelected;

        /// <summary>
        /// Event to trigger when the contact editor is closed.
        /// </summary>
        public event ContactSelectedEventHandler EditorClosed;

        /// <summary>
        /// Event delegate for opening invoice control with new contact.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="newContact">The new contact object.</param>
        public delegate void OpenInvoiceWithNewContactUserControlEvent(object sender, Contact newContact);

        /// <summary>
        /// Event to trigger when the contact editor is opened directly from invoice grid.
        /// </summary>
        public OpenInvoiceWithNewContactUserControlEvent OpenInvoiceControlEvent;

        /// <summary>
        /// Indicates whether the invoice mode is on.
        /// </summary>
        bool isInvoiceModeOn;

        /// <summary>
        /// Gets or sets a value indicating whether the invoice mode is on.
        /// </summary>
        public bool IsInvoiceModeOn { get => isInvoiceModeOn; set => isInvoiceModeOn = value; }

        /// <summary>
        /// Unit of work for database operations.
        /// </summary>
        private DevExpress.Xpo.UnitOfWork UnitOfWork;

        /// <summary>
        /// Indicates whether the contact is new.
        /// </summary>
        private bool isNewContact;

        /// <summary>
        /// Typed dataset shared by the bindings and lookups. Its Countries and FidelityCardTypes
        /// tables are filled by FillLookupEdits and searched by ReadValuesFromControls,
        /// UpdateClientFidelity and the country changing handler, so those tables are empty until a
        /// SetParameters overload has run.
        /// </summary>
        private ContactsEditorDataSet contactsEditorDataSet;
        /// <summary>
        /// The designer binds most editors' EditValue to columns of this source's Contacts member.
        /// The code moves data by setting EditValue directly, and RejectChanges only calls
        /// CancelEdit on this source.
        /// </summary>
        private BindingSource contactsBindingSource;
        /// <summary>
        /// Card barcode editor. The designer disables it and SetControlsEnabled never touches it,
        /// so only code fills it: InitData, the payback-barcode SetParameters overload and the
        /// fidelity registration flow.
        /// </summary>
        private TextEdit teCard;
        private TextEdit teFirstName;

        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lciFirstName;
        private LayoutControlItem lciLastName;
        private LayoutControlItem lciBirthDate;
        private LayoutControlItem lciSex;
        private LayoutControlItem lciFiscalCode;
        private LayoutControlItem lciFax;
        private LayoutControlItem lciEmail;
        private LayoutControlItem lciTel;
        private LayoutControlItem lciMobile;
        private LayoutControlItem lciStreetName;
        private LayoutControlItem lciApartmentNumber;
        private LayoutControlItem lciCity;
        private LayoutControlItem lciPostalCode;
        private LayoutControlItem lciRegion;
        private LayoutControlItem lciCountry;
        private LayoutControlItem lciCard;
        private LayoutControlItem lciStreetNumber;
        private LayoutControlItem lciNotes;
        private TextEdit teTel;
        private TextEdit teFax;
        private TextEdit teEmail;
        private TextEdit teCity;
        private TextEdit tePostalCode;
        private TextEdit teStreetName;
        private TextEdit teFiscalCode;
        private TextEdit teLastName;
        private BindingSource countriesBindingSource;
        private CountriesTableAdapter countriesTableAdapter;
        private TextEdit teStreetNumber;
        private TextEdit teRegionCode;
        private TextEdit teAppartmentNumber;
        private AcceptCancelUserControl acceptCancelUserControl1;
        private DateEdit deBirthDate;
        private RadioGroup rbGender;
        private TextEdit teMobile;
        private MemoEdit meNotes;
        private TextEdit teBirthPlace;
        private LayoutControlItem lciBirthPlace;
        private LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private EmptySpaceItem emptySpaceItem2;
        private AutoCompleteTextBox teQuickInsert;
        private LayoutControlItem lciQuickInsert;
        /// <summary>
        /// Country lookup whose value is the Id column of the Countries table.
        /// lueCountry_EditValueChanging turns text values such as ISO2 codes into that integer
        /// before the edit is accepted.
        /// </summary>
        private LookUpEdit lueCountry;
        /// <summary>
        /// The four authorization radio groups hold true for the first item (Accept) and false for
        /// the second (Deny). ReadValuesFromControls casts their EditValue to bool?, so null means
        /// no choice was made.
        /// </summary>
        private RadioGroup rgMarkNotification;
        private RadioGroup rgAuthThirdPartiesAnalysis;
        private LayoutControlItem lciMarketingThirdParties;
        private LayoutControlItem lciMarkNotification;
        private RadioGroup rgSensitiveData;
        private LayoutControlItem lciSensitiveData;
        private DevExpress.XtraEditors.LabelControl lciInfo;
        private LayoutControlItem layoutControlItemInfo;
        private LabelControl lcItemInfo;
        private LayoutControlItem lciItemInfo;
        private SimpleButton sbAlreadyExistingContacts;
        private LayoutControlItem lciAlreadyExistingContacts;
        /// <summary>
        /// Fidelity card type lookup valued by the Id column of FidelityCardTypes. It is disabled
        /// in the designer and left out of SetControlsEnabled, so only code sets it.
        /// </summary>
        private LookUpEdit lueFidelityCardType;
        private LayoutControlItem layoutControlItem2;
        private BindingSource fidelityCardTypesBindingSource;
        private FidelityCardTypesTableAdapter fidelityCardTypesTableAdapter;
        private RadioGroup rgMarketingAnalysis;
        private LayoutControlItem lciMarketingAnalysis;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem3;
        private BbcCore.UserControls.ContactClustersUserControl contactClustersUserControl1;
        private LayoutControlItem lciContactClusters;
        private SimpleButton sbRegisterFidelity;
        private LayoutControlItem lciRegisterFidelityCard;
        private DateEdit deBirthdateChild2;
        private DateEdit deBirthdateChild3;
        private LayoutControlItem lciBirthdateChild2;
        private LayoutControlItem lciBirthdateChild3;
        private EmptySpaceItem emptySpaceItem5;
        private EmptySpaceItem emptySpaceItem6;
        public DateEdit deBirthdateChild1;
        public LayoutControlItem lciBirthdateChild;
        /// <summary>
        /// Hosts the SmartPasteBehavior attached by InitializeSmartPaste; it is created with the
        /// components container, so it is disposed together with the control.
        /// </summary>
        private BehaviorManager behaviorManager1;

        /// <summary>
        /// Designer components container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactsEditorUserControlIndividual"/> class.
        /// </summary>
        public ContactsEditorUserControlIndividual()
        {
            // Designer setup must run first, because every later step reads or changes controls
            // created here.
            InitializeComponent();

            // Hidden at start and hidden again by ClearControls; the layout item is handed to the
            // validation provider in InitContactsValidationProvider.
            lciAlreadyExistingContacts.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            SetCaptions();
            // Forces the four privacy items visible. This must run before the Requirements checks
            // below, which can then hide each item individually.
            SetPrivacyPanelVisibility();

            // Creates the provider that the Requirements checks read. At this point contact is
            // still null, so the provider starts with no ContactId.
            InitContactsValidationProvider();

            // Each authorization whose Requirements value is "H" gets its layout item hidden; any
            // other value leaves the item visible.
            if (contactsValidationProvider.authThirdPartiesAnalysis.Requirements == "H")
                lciMarketingThirdParties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (contactsValidationProvider.authSensitiveDataSettings.Requirements == "H")
                lciSensitiveData.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (contactsValidationProvider.authMarketingAnalysisSettings.Requirements == "H")
                lciMarketingAnalysis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (contactsValidationProvider.authMarketingNotificationsSettings.Requirements == "H")
                lciMarkNotification.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Runs after visibility is settled. Disabling is separate from hiding, so a visible
            // privacy item can still be read-only.
            SetPrivacyPanelLayout();

            // Initialize smart paste after all controls are set up
            if (PosApp.AIFeaturesEnabled && !string.IsNullOrWhiteSpace(PosApp.OpenAIApiKey))
            {
                // Smart paste is attached only when AI features are on and an OpenAI key is
                // configured. Otherwise the country changing handler sees only values set by code
                // or picked in the lookup.
                InitializeSmartPaste();
            }
        }

        /// <summary>
        /// Initializes the AI clipboard autofill behavior.
        /// </summary>
        private void InitializeSmartPaste()
        {
            // Attached to the whole layout control, so every layout item is a possible target
            // unless it is listed in ExcludedItems below.
            behaviorManager1.Attach<DevExpress.AIIntegration.WinForms.SmartPasteBehavior>(layoutControl1, behavior =>
            {
                // Images on the clipboard are processed as well as text.
                behavior.Properties.ProcessClipboardImage = DevExpress.Utils.DefaultBoolean.True;

                // Extra instructions sent with each request. Asking for the ISO2 country code
                // pairs with lueCountry_EditValueChanging, which maps an ISO2 string to the
                // country Id before the value is stored.
                behavior.Properties.PromptAugmentation =
                    "You are filling a customer contact form for an individual person. " +
                    "Use only values explicitly present in the clipboard content. " +
                    "Do not invent missing fields. " +
                    "Fill fields in a logical order, prioritizing location data first. " +
                    "If country is present, ALWAYS set the country field first before FisaclCode. " +
                    "For country return the country CodeISO2. " +
                    "For region return a short region/province code when present. " +
                    "For gender use only 'M' or 'F'. " +
                    "For privacy/authorization fields use only 'Accept' or 'Deny'. " +
                    "Split address into street name, street number, apartment number, postal code, city, region, and country.";

                // Clears any existing descriptions first, so the list holds exactly the entries
                // added below.
                behavior.Properties.ItemDescriptions.Clear();

                // Several descriptions name more than their own editor: lciBirthDate also covers
                // gender and birth place, and lciPostalCode also covers city, region and country.
                // Those editors share a row with the described item and mostly sit in caption-less
                // layout items.
                behavior.Properties.ItemDescriptions.AddRange(new[]
                {
                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciQuickInsert,
                        "Autocomplete text. Use it only if the source text is a compact customer profile or address block."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciLastName,
                        "Customer LAST NAME (family name / surname) ONLY. Do NOT include first name. If a full name is provided (e.g. 'Doe John'), extract only 'Doe'."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciFirstName,
                        "Customer FIRST NAME (given name) ONLY. Do NOT include last name. If a full name is provided (e.g. 'Doe John'), extract only 'John'."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciBirthDate,
                        "Birth date, gender, and birth place of the individual customer."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciFiscalCode,
                        "Italian fiscal code or tax code of the customer."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciStreetName,
                        "Street name, street number, and apartment number."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciPostalCode,
                        "Postal code, city, region code, and country."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciMobile,
                        "Mobile phone, telephone number, and fax number."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciEmail,
                        "Customer email address."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciCard,
                        "Loyalty or fidelity card code and card type if explicitly present."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciContactClusters,
                        "Customer segmentation or contact clusters if explicitly present."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciSensitiveData,
                        "Sensitive data authorization. Allowed values: Accept or Deny."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciMarkNotification,
                        "Marketing notifications authorization. Allowed values: Accept or Deny."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciMarketingAnalysis,
                        "Marketing analysis authorization. Allowed values: Accept or Deny."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciMarketingThirdParties,
                        "Third parties analysis authorization. Allowed values: Accept or Deny."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciNotes,
                        "Free text notes related to the customer."),

                    new DevExpress.AIIntegration.WinForms.AIItemDescription(
                        lciBirthdateChild,
                        "Birth dates for child 1, child 2 and child 3 if explicitly present.")
                });

                // The info label, the duplicate-contacts button and the register button are
                // excluded, so smart paste never targets them.
                behavior.Properties.ExcludedItems.Add(lciItemInfo);
                behavior.Properties.ExcludedItems.Add(lciAlreadyExistingContacts);
                behavior.Properties.ExcludedItems.Add(lciRegisterFidelityCard);
            },
            Array.Empty<object>());

            // Safety-net fallback
            lueCountry.EditValueChanging -= lueCountry_EditValueChanging;
            // The designer already subscribes this handler. Removing it first and adding it back
            // leaves exactly one subscription, so each change is converted only once.
            lueCountry.EditValueChanging += lueCountry_EditValueChanging;
        }

        /// <summary>
        /// Sets the layout of the privacy panel based on privacy signed externally.
        /// </summary>
        private void SetPrivacyPanelLayout()
        {
            // Any value other than "N" disables the four privacy items, so their radio groups keep
            // whatever InitData or ClearControls put in them.
            if (PosApp.PrivacySignedExternally != "N")
            {
                lciSensitiveData.Enabled = false;
                lciMarkNotification.Enabled = false;
                lciMarketingAnalysis.Enabled = false;
                lciMarketingThirdParties.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the visibility of the privacy panel.
        /// </summary>
        private void SetPrivacyPanelVisibility()
        {
            // Resets the four privacy items to always visible. The constructor calls this before
            // the Requirements checks that may hide them.
            lciMarketingAnalysis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciMarkNotification.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciSensitiveData.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciMarketingThirdParties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Fills the lookup edits with data.
        /// </summary>
        private void FillLookupEdits()
        {
            // Both fills run inside one try, so a failure in the countries fill also skips the
            // card-type fill. The error is handled here, and the editor opens with whatever the
            // tables hold.
            try
            {
                // Countries
                countriesTableAdapter.Fill(contactsEditorDataSet.Countries);

                // Fidelity Card Types
                fidelityCardTypesTableAdapter.Connection = new SqlConnection(PosApp.RemoteConnectionString);
                // Card types are read over a new connection to the remote database and filtered by
                // store and cash register. ClearBeforeFill is set in the designer, so repeated
                // SetParameters calls replace rows instead of appending them.
                fidelityCardTypesTableAdapter.Fill(this.contactsEditorDataSet.FidelityCardTypes, PosApp.StoreId, (int)PosApp.CashRegister);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Initializes the contact validation provider.
        /// </summary>
        private void InitContactsValidationProvider()
        {
            // A fresh provider is built on each call. Its ContactId is later cleared by
            // ClearControls and set by InitData.
            contactsValidationProvider = new ContactsValidationProvider();
            if (contact != null)
                contactsValidationProvider.ContactId = contact.ContactId;
            else
                contactsValidationProvider.ContactId = null;

            // The unit of work is created once over the remote connection and reused by
            // SaveContact and GetContactAsIposXpo. SchemaAlreadyExists means XPO will not create
            // tables.
            if (UnitOfWork == null)
                UnitOfWork = new DevExpress.Xpo.UnitOfWork(
                    DevExpress.Xpo.XpoDefault.GetDataLayer(PosApp.RemoteConnectionString,
                                                           DevExpress.Xpo.DB.AutoCreateOption.SchemaAlreadyExists));

            // Marks the provider for an individual person; ReadValuesFromControls likewise stores
            // IsLegalPerson as false.
            contactsValidationProvider.PersonType = ContactsValidationProvider.PersonTypes.Individual;
            contactsValidationProvider.ConnectionString = PosApp.RemoteConnectionString;
            // The provider receives the editor instances themselves, so it works on the live
            // editors rather than on copies of their values.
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
            // Handlers for the provider's duplicate-detection events. One reports a found contact
            // and the other reports the contact chosen from the list.
            contactsValidationProvider.ExistingContactFound += ContactsValidationProvider_ExistingContactFound;
            contactsValidationProvider.SelectedExistingContact += ContactsValidationProvider_SelectedExistingContact;
            contactsValidationProvider.AlreadyExistingContacts = sbAlreadyExistingContacts;
            contactsValidationProvider.lciExistingContacts = lciAlreadyExistingContacts;
            // Called last, once every editor reference above has been assigned.
            contactsValidationProvider.InitValidation();
        }

        /// <summary>
        /// Event handler for when an existing contact is found.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="contactId">The contact ID.</param>
        /// <param name="unitOfWork">The unit of work instance.</param>
        private void ContactsValidationProvider_ExistingContactFound(object sender, Guid contactId, DevExpress.Xpo.UnitOfWork unitOfWork)
        {
            // The Guid is turned into its string form and used as the barcode key for the lookup.
            string barcode = contactId.ToString();

            Contact contact = Contact.GetContactByBarcode(barcode);
            // Raises EditorClosed with the found contact, so the host receives the existing record
            // instead of a new entry.
            this.EditorClosed(this, new ContactSelectedEventArgs(contact));
        }

        /// <summary>
        /// Sets the captions for controls based on resources.
        /// </summary>
        private void SetCaptions()
        {
            // The left name editor is teLastName. Under "FN/LN" its caption asks for first name
            // then last name, which matches the name swap in InitData and ReadValuesFromControls.
            if (PosApp.ContactsNamePriority == "FN/LN")
                lciLastName.Text = "*" + Resources.ContactsEditorFormFirstNameLastName; // FIRST NAME LAST NAME
            else
                lciLastName.Text = "*" + Resources.ContactsEditorFormLastNameFirstName; // LAST NAME FIRST NAME


            lciBirthDate.Text = Resources.ContactsEditorFormBirthDateSexBirthPlace;

            // The asterisk prefix matches the marked captions set in the designer, such as
            // "*Fiscal Code".
            lciFiscalCode.Text = "*" + Resources.ContactsEditorFormFiscalCode;

            lciStreetName.Text = "*" + Resources.ContactsEditorFormStreetNameNumberApp;

            lciPostalCode.Text = "*" + Resources.ContactsEditorFormPostalCodeCityRegCountry;

            lciMobile.Text = Resources.ContactsEditorFormMobileTelFax;

            lciEmail.Text = Resources.ContactsEditorUserControl_labelControl16_Text;
            lciNotes.Text = Resources.GeneralNotes;

            lciCard.Text = Resources.ContactsEditorUserControl_labelControl18_Text;

            // INFO
            lciItemInfo.Text = Resources.ContactsEditorFormInfoMessage;

            lciQuickInsert.Text = Resources.GeneralAutoComplete;
            teQuickInsert.Properties.NullValuePrompt = Resources.ContactsEditorFormInsertAddress;

            // Marketing Analysis
            rgMarketingAnalysis.Properties.Items[0].Description = Resources.GeneralAccept;
            // In the designer, item 0 holds true and item 1 holds false, so these lines give the
            // true option the localized Accept text and the false option the Deny text.
            rgMarketingAnalysis.Properties.Items[1].Description = Resources.GeneralDeny;

            // Marketing notification
            rgMarkNotification.Properties.Items[0].Description = Resources.GeneralAccept;
            rgMarkNotification.Properties.Items[1].Description = Resources.GeneralDeny;

            // Marketing 3rd Parties
            rgAuthThirdPartiesAnalysis.Properties.Items[0].Description = Resources.GeneralAccept;
            rgAuthThirdPartiesAnalysis.Properties.Items[1].Description = Resources.GeneralDeny;

            // Sensitive Data
            rgSensitiveData.Properties.Items[0].Description = Resources.GeneralAccept;
            rgSensitiveData.Properties.Items[1].Description = Resources.GeneralDeny;

            // Contact Clusters
            lciContactClusters.Text = Resources.GeneralContactClusters;

            //Fidelity button
            sbRegisterFidelity.Text = Resources.GeneralRegister;

            // Privacy Panel
            lciSensitiveData.Text = CustomResources.AuthSensitiveData;
            // The privacy captions come from CustomResources rather than Resources.
            lciMarketingAnalysis.Text = CustomResources.AuthMarketingAnalysis;
            lciMarkNotification.Text = CustomResources.AuthMarketingNotifications;
            lciMarketingThirdParties.Text = CustomResources.Auth3dPartiesAnalysis;

            // Birthdate Child
            lciBirthdateChild.Text = Resources.BirthDateChild;
        }

        /// <summary>
        /// Sets parameters for the user control.
        /// </summary>
        /// <param name="contact">The contact object.</param>
        public void SetParameters(Contact contact)
        {
            // Clearing comes first so values and error texts from a previous contact never carry
            // over. The lookups are filled next, so the country and card-type ids set later find
            // their rows and display.
            ClearControls();

            FillLookupEdits();

            // A null contact starts a blank entry through New; otherwise the contact is kept and
            // copied into the editors.
            if (contact == null)
                New();
            else
            {
                this.contact = contact;
                this.isNewContact = false;
                this.LoadData();
            }

            // Clusters load by the contact's id only when a contact exists, and that contact must
            // have a ContactId, since .Value is read.
            if (this.contact != null)
                this.contactClustersUserControl1.LoadData(this.contact.ContactId.Value);
        }

        /// <summary>
        /// Sets parameters for the user control with a fiscal code.
        /// </summary>
        /// <param name="contact">The contact object.</param>
        /// <param name="fiscalCode">The fiscal code.</param>
        public void SetParameters(Contact contact, string fiscalCode)
        {
            // With a null contact this call ends in New, so the fiscal code below is decoded into
            // an empty form.
            SetParameters(contact);
            // Decoding is delegated to the validation provider, which holds the editor references.
            if (fiscalCode != null)
                this.DecodeFiscalCode(fiscalCode);
            // A contact that is still null marks a new entry, so clusters load under a fresh Guid.
            // That Guid is not the id ReadValuesFromControls later assigns.
            if (this.contact == null)
                this.contactClustersUserControl1.LoadData(Guid.NewGuid());
        }

        /// <summary>
        /// Sets parameters for the user control with a payback barcode.
        /// </summary>
        /// <param name="payBackBarcode">The payback barcode.</param>
        public void SetParameters(string payBackBarcode)
        {
            // Starts a blank new contact, then pre-fills the card editor with the given barcode; a
            // null barcode leaves it empty.
            SetParameters();

            if (payBackBarcode != null)
                teCard.Text = payBackBarcode;
        }

        /// <summary>
        /// Sets default parameters for the user control.
        /// </summary>
        public void SetParameters()
        {
            // Same sequence as the contact overload with a null contact, followed by loading
            // clusters under a fresh Guid.
            ClearControls();

            FillLookupEdits();

            New();
            this.contactClustersUserControl1.LoadData(Guid.NewGuid());
        }

        /// <summary>
        /// Decodes the fiscal code.
        /// </summary>
        /// <param name="fiscalCode">The fiscal code.</param>
        private void DecodeFiscalCode(string fiscalCode)
        {
            this.contactsValidationProvider.DecodeFiscalCode(fiscalCode);
        }

        /// <summary>
        /// Clears all editor controls.
        /// </summary>
        private void ClearControls()
        {
            // Drops any id the provider still holds from the previous contact, so
            // ReadValuesFromControls does not copy it onto the next one.
            this.contactsValidationProvider.ContactId = null;

            // Only these six editors have their error text reset here.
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
            this.deBirthdateChild1.EditValue = null;
            this.deBirthdateChild2.EditValue = null;
            this.deBirthdateChild3.EditValue = null;
            // Hides the duplicate-contacts button so a match found for the last contact is not
            // offered again.
            lciAlreadyExistingContacts.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Resets the provider's stored authorization values; InitData stores them again when
            // an existing contact is loaded.
            contactsValidationProvider.ResetAutorizationsOriginalValue();
        }

        /// <summary>
        /// Prepares the editor for a new contact.
        /// </summary>
        private void New()
        {
            // A null contact makes ReadValuesFromControls build a new Contact with a new Guid at
            // save time.
            contact = null;
            // Re-enables the control and its editors in case a previous read-only contact switched
            // them off.
            this.Enabled = true;
            this.SetControlsEnabled(true);
            // Pre-selects the configured default country; FillLookupEdits must already have filled
            // Countries for the name to display.
            lueCountry.EditValue = PosApp.CountryId;
            // The register button is always offered for a new contact.
            lciRegisterFidelityCard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Set last. It later decides whether SaveContact issues a welcome voucher and whether
            // the accept handler starts email verification.
            isNewContact = true;
        }

        /// <summary>
        /// Loads the user control.
        /// </summary>
        public override void LoadUserControl()
        {
            // Puts the caret at the start of teLastName, the left name editor on the first name
            // row.
            this.teLastName.Select(0, 0);
            teLastName.Focus();
        }

        /// <summary>
        /// Loads data from the contact object.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Any failure while filling editors or applying permissions is handled here, which
                // can leave the editors partly filled.
                LoadContact();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Loads contact data from the contact object.
        /// </summary>
        private void LoadContact()
        {
            // Editors are filled before permissions are applied, so disabled editors still show
            // the stored values.
            this.InitData();

            // Read whether the Email Verification Service is enabled
            string isEmailVerified = SettingsHelper.GetSettingFromDataBase(
                keyName: "EmailVerificationService",
                storeId: null,
                description: "Specifies if the Email Verification Service is enabled",
                defaultValue: "Disabled",
                isGlobal: true,
                identityUser: null,
                prefix: null,
                machineName: null);

            // Only the exact value "Enabled" switches the check on; the call passes "Disabled" as
            // its default.
            if (isEmailVerified == "Enabled")
            {
                if (!IsEmailVerified(contact.Email))
                {
                }
            }

            // There are three outcomes. The form is read-only when the user may not edit this
            // contact. Only mobile, e-mail and phone are editable when the mode is
            // "WhenCityIsNull" and a city is stored. Otherwise every editor is enabled.
            if (!PosApp.CanEditContact(contact))
            {
                this.SetControlsEnabled(false);
            }
            else if (PosApp.ContactEditingMode == "WhenCityIsNull" && !string.IsNullOrEmpty(contact.City))
            {
                // With a city already stored, only mobile, e-mail and phone are switched on. The
                // other editors are disabled.
                this.SetControlsEnabled(false);
                teMobile.Enabled = true;
                teEmail.Enabled = true;
                teTel.Enabled = true;
            }
            else
            {
                this.SetControlsEnabled(true);
            }
        }

        /// <summary>
        /// Initializes data for the user control.
        /// </summary>
        private void InitData()
        {
            string firstName = null, lastName = null;

            // Under "FN/LN" the stored first name goes into teLastName and the stored last name
            // into teFirstName. For example, FirstName "John" and LastName "Doe" show "John" in
            // the left editor and "Doe" in the right one; ReadValuesFromControls swaps them back
            // the same way.
            if (PosApp.ContactsNamePriority == "FN/LN")
            {
                // Empty stored names become null, so the editors show no value instead of an empty
                // string.
                lastName = contact.FirstName == string.Empty ? null : contact.FirstName;
                firstName = contact.LastName == string.Empty ? null : contact.LastName;
            }
            else
            {
                firstName = contact.FirstName == string.Empty ? null : contact.FirstName;
                lastName = contact.LastName == string.Empty ? null : contact.LastName;
            }


            // Sets the provider's id to this contact's id; ReadValuesFromControls copies it back
            // onto the contact when saving.
            this.contactsValidationProvider.ContactId = contact.ContactId;
            teFirstName.EditValue = firstName;
            teLastName.EditValue = lastName;
            rbGender.EditValue = contact.Gender;
            // Dates pass through GetValidDateOrNull, so a stored year before 1800 shows as an
            // empty date.
            deBirthDate.EditValue = GetValidDateOrNull(contact.BirthDate);
            teBirthPlace.EditValue = contact.BirthCity;
            teFiscalCode.EditValue = contact.FiscalCode;
            teStreetName.EditValue = contact.StreetName;
            teStreetNumber.EditValue = contact.StreetNumber;
            teAppartmentNumber.EditValue = contact.ApartmentNumber;
            tePostalCode.EditValue = contact.PostalCode;
            teCity.EditValue = contact.City;
            teRegionCode.EditValue = contact.RegionCode;
            // Set after FillLookupEdits so the Id finds its Countries row. The value also passes
            // through lueCountry_EditValueChanging, which lets int values through unchanged.
            lueCountry.EditValue = contact.CountryId;
            teTel.EditValue = contact.Tel;
            teMobile.EditValue = contact.Mobile;
            teFax.EditValue = contact.Fax;
            teEmail.EditValue = contact.Email;
            meNotes.EditValue = contact.Notes;
            this.deBirthdateChild1.EditValue = GetValidDateOrNull(contact.BirthDateChild1);
            this.deBirthdateChild2.EditValue = GetValidDateOrNull(contact.BirthDateChild2);
            this.deBirthdateChild3.EditValue = GetValidDateOrNull(contact.BirthDateChild3);

            if (contact.FidelityCard != null)
            {
                teCard.EditValue = contact.FidelityCard.FidelityCardCode;
                // A card type id of 0 leaves the type lookup as ClearControls left it.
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

            // Stores the authorizations as loaded; ClearControls resets these for the next
            // contact.
            contactsValidationProvider.SetAuthorizationsOriginalValue(
                contact.AuthMarketingAnalysis,
                contact.AuthMarketingNotifications,
                contact.AuthSensitiveData,
                contact.AuthThirdPartyAnalysis);

            // Register is shown when no card is stored, or when the stored card is a PayBack card
            // and PayBack is enabled; any other card hides it. For example, an empty teCard shows
            // the button, and a non-PayBack card code hides it.
            if (string.IsNullOrEmpty(teCard.Text) || (!string.IsNullOrEmpty(teCard.Text) && PosApp.IsPaybackEnabled &&
                PosApp.IsPayBackFidelityCard(teCard.Text)))
                lciRegisterFidelityCard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else
                lciRegisterFidelityCard.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Gets a valid date or null if the date is not valid.
        /// </summary>
        /// <param name="date">The date.</param>
        private DateTime? GetValidDateOrNull(DateTime? date)
        {
            // Null values and years before 1800 map to null, so DateTime.MinValue (year 1)
            // displays as empty; 1800-01-01 and later dates pass through unchanged.
            if (!date.HasValue || date.Value.Year < 1800)
                return null;
            return date;
        }

        /// <summary>
        /// Sets the enabled state of controls.
        /// </summary>
        /// <param name="isEnabled">A boolean indicating if the controls are enabled.</param>
        private void SetControlsEnabled(bool isEnabled)
        {
            // Covers every input except teCard and lueFidelityCardType, which stay disabled from
            // the designer in every mode.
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
            teQuickInsert.Enabled = isEnabled;
            teBirthPlace.Enabled = isEnabled;
            contactClustersUserControl1.Enabled = isEnabled;
            rgSensitiveData.Enabled = isEnabled;
            rgMarkNotification.Enabled = isEnabled;
            rgMarketingAnalysis.Enabled = isEnabled;
            rgAuthThirdPartiesAnalysis.Enabled = isEnabled;
            this.deBirthdateChild1.Enabled = isEnabled;
            this.deBirthdateChild2.Enabled = isEnabled;
            this.deBirthdateChild3.Enabled = isEnabled;
        }

        /// <summary>
        /// Saves the contact to the database.
        /// </summary>
        private void SaveContact()
        {
            try
            {
                // A NumericId of 0 means none has been assigned. The next progressive number is
                // fetched and incremented, logged and assigned before saving, so an existing
                // number is never replaced.
                if (contact.NumericId == 0)
                {
                    int progressiveNumber = PosApp.GetContactsNextProgressiveAndIncrement();
                    LogHandling.LogMessageToDisk("Next Progressive: " + progressiveNumber.ToString());
                    contact.NumericId = progressiveNumber;
                }

                // Returns the contact id as a string, which is reused below both as the XPO key
                // and as the barcode for reloading.
                string contactId = contact.SaveContact();

                // Set by ReadValuesFromControls only when a new card was created with a type that
                // has a voucher generator and a positive voucher value.
                if (contact.GenerateVoucher)
                    contact.GenerateVoucherForContact(); // Generates voucher for fidelity card

                // Loads the saved row through the shared unit of work; passing true asks XPO to
                // read it from the database rather than from its cache.
                Contacts xpoContact = this.UnitOfWork.GetObjectByKey<Contacts>(new Guid(contactId), true);

                // Report failures are handled inside, so a printing error does not stop the
                // voucher and event steps below.
                TryShowAuthorizationsReports(xpoContact); //PRINT AUTHORIZATION REPORT

                // Welcome vouchers are issued only on a first save, never on later edits.
                if (isNewContact)
                    GenerateWelcomeVoucher(xpoContact); //WELCOME VOUCHER

                // Re-reads the contact so the event carries the stored state, including values set
                // during saving.
                Contact tempContact = Contact.GetContactByBarcode(contactId);

                // Raised only when the whole sequence succeeds; any exception above skips it and
                // is handled below.
                if (ContactSelected != null)
                    ContactSelected(this, new ContactSelectedEventArgs(tempContact));
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Generates a welcome voucher for the contact.
        /// </summary>
        /// <param name="xpoContact">The Xpo contact.</param>
        private void GenerateWelcomeVoucher(Contacts xpoContact)
        {
            // Look for existing welcome vouchers
            Vouchers xpoVoucher = null;
            // Loops until a voucher is made or the user declines a retry. Each failure is written
            // to disk and asks a Yes/No question: Yes tries again, and No leaves xpoVoucher null.
            bool done = false;
            while (!done)
            {
                try
                {
                    xpoVoucher = ContactOperations.GenerateWelcomeVoucherForContact(xpoContact.ContactId);
                    done = true;
                }
                catch (Exception ex)
                {
                    ErrorHandling.WriteExceptionToDisk(ex);
                    if (Messages.ShowMessageQuestion(Resources.ContactsEditorCouldNotGenerateWelcomeVoucher) ==
                        System.Windows.Forms.DialogResult.Yes)
                        done = false;
                    else
                        done = true;
                }
            }

            // A null voucher, whether after a declined retry or a null result, means there is
            // nothing to send.
            if (xpoVoucher == null)
                return;

            try
            {
                bool emailSent, smsSent;
                // Each channel reports its own outcome through the out flags.
                ContactOperations.SendWelcomeVoucher(xpoContact, xpoVoucher, out emailSent, out smsSent);

                // Messages for failed channels are joined. For example, if both fail, one error
                // box shows the email text, a newline, then the SMS text.
                string message = "";
                if (!emailSent)
                    message += Resources.ContactsEditorCouldNotSendEmailWithWelcomeVoucher + "\n";
                if (!smsSent)
                    message += Resources.ContactsEditorCouldNotSendSMSWithWelcomeVoucher;

                if (message != "")
                    Messages.ShowMessageError(message);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Reads values from controls and updates the contact.
        /// </summary>
        private void ReadValuesFromControls()
        {
            // A new contact gets its Guid and creation time here, at the moment of saving.
            if (contact == null)
            {
                contact = new Contact();
                contact.ContactId = Guid.NewGuid();
                contact.CreateTime = DateTime.Now;
            }

            // An id held by the validation provider overrides the contact's own id. ClearControls
            // empties it, and InitData sets it to the loaded contact's id.
            if (contactsValidationProvider.ContactId.HasValue)
                contact.ContactId = contactsValidationProvider.ContactId;

            // The creating store is stamped only once and kept on later edits.
            if (!contact.CreateStoreId.HasValue)
                contact.CreateStoreId = PosApp.StoreId;

            string firstName = null, lastName = null;

            // Inverse of the InitData mapping: under "FN/LN" the left editor's text becomes
            // FirstName. Texts are trimmed and whitespace-only names become null. For example,
            // teLastName "  John " and teFirstName "Doe" save as FirstName "John" and LastName
            // "Doe".
            if (PosApp.ContactsNamePriority == "FN/LN")
            {
                lastName = teFirstName.Text.Trim() == string.Empty ? null : teFirstName.Text.Trim();
                firstName = teLastName.Text.Trim() == string.Empty ? null : teLastName.Text.Trim();
            }
            else
            {
                firstName = teFirstName.Text.Trim() == string.Empty ? null : teFirstName.Text.Trim();
                lastName = teLastName.Text.Trim() == string.Empty ? null : teLastName.Text.Trim();
            }
            contact.FirstName = firstName;
            contact.LastName = lastName;

            // With no gender chosen, the contact keeps its previous value.
            if (rbGender.EditValue != null)
                contact.Gender = rbGender.EditValue.ToString();

            // The date editors hold a DateTime or null, so the casts keep null for empty dates.
            contact.BirthDate = (DateTime?)deBirthDate.EditValue;
            contact.BirthCity = teBirthPlace.Text;
            // Only the fiscal code maps empty text to null; the other text fields store the text
            // as read.
            contact.FiscalCode = teFiscalCode.Text == "" ? null : teFiscalCode.Text;
            contact.StreetName = teStreetName.Text;
            contact.StreetNumber = teStreetNumber.Text;
            contact.ApartmentNumber = teAppartmentNumber.Text;
            contact.City = teCity.Text;
            contact.PostalCode = tePostalCode.Text;
            contact.RegionCode = teRegionCode.Text;
            // A cleared country keeps the previous CountryId instead of clearing it.
            if (lueCountry.EditValue != null)
                contact.CountryId = (int)lueCountry.EditValue;
            contact.Tel = teTel.Text;
            contact.Mobile = teMobile.Text;
            contact.Fax = teFax.Text;
            contact.Email = teEmail.Text;
            contact.Notes = meNotes.Text;
            contact.AuthMarketingAnalysis = (bool?)rgMarketingAnalysis.EditValue;
            contact.AuthThirdPartyAnalysis = (bool?)rgAuthThirdPartiesAnalysis.EditValue;
            contact.AuthMarketingNotifications = (bool?)rgMarkNotification.EditValue;
            contact.AuthSensitiveData = (bool?)rgSensitiveData.EditValue;
            // Contacts saved by this editor are always individuals, never legal persons.
            contact.IsLegalPerson = false;
            contact.BirthDateChild1 = (DateTime?)this.deBirthdateChild1.EditValue;
            contact.BirthDateChild2 = (DateTime?)this.deBirthdateChild2.EditValue;
            contact.BirthDateChild3 = (DateTime?)this.deBirthdateChild3.EditValue;

            // Card data is touched only when the card editor has text; with no text, any existing
            // FidelityCard is left as it is.
            if (teCard.EditValue != null && teCard.Text != string.Empty)
            {
                string cardCode = (string)teCard.EditValue;
                // A card object is created only when the contact has none and a type is selected.
                // The type row is looked up in the FidelityCardTypes table filled by
                // FillLookupEdits.
                if (contact.FidelityCard == null && lueFidelityCardType.EditValue != null)
                {
                    ContactsEditorDataSet.FidelityCardTypesRow fidelityCardTypeRow = contactsEditorDataSet.FidelityCardTypes
                    .FindById((int)lueFidelityCardType.EditValue);

                    contact.FidelityCard = new FidelityCard
                    {
                        FidelityCardType = new FidelityCardType
                        {
                            FidelityCardTypeId = (int)lueFidelityCardType.EditValue,
                            FidelityCardTypeName = fidelityCardTypeRow.Name
                        }
                    };

                    // Voucher generation is flagged only when the type has a voucher generator and
                    // a voucher value above 0. For example, a value of 0 or a null generator
                    // leaves GenerateVoucher unchanged.
                    if (!fidelityCardTypeRow.IsVoucherGeneratorIdNull() && !fidelityCardTypeRow.IsVoucherValueNull() && fidelityCardTypeRow.VoucherValue > 0)
                        contact.GenerateVoucher = true;
                }

                // With a card present, its code is always refreshed; with no card and no type
                // selected, the code is not stored anywhere.
                if (contact.FidelityCard != null)
                    contact.FidelityCard.FidelityCardCode = cardCode;
            }
        }

        /// <summary>
        /// Tries to show authorization reports.
        /// </summary>
        /// <param name="xpoContact">The Xpo contact.</param>
        private void TryShowAuthorizationsReports(Contacts xpoContact)
        {
            try
            {
                // Report creation and printing are delegated to the validation provider; failures
                // are handled here so saving continues.
                contactsValidationProvider.PrintAuthorizationsReports(xpoContact);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Prints a preview of the report.
        /// </summary>
        /// <param name="report">The report to print.</param>
        private void PrintPreview(DevExpress.XtraReports.UI.XtraReport report)
        {
            try
            {
                // The print tool is disposed once the modal ribbon preview closes.
                using (DevExpress.XtraReports.UI.ReportPrintTool printool = new DevExpress.XtraReports.UI.ReportPrintTool(report, false))
                {
                    printool.ShowRibbonPreviewDialog();
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Gets the contact as IposXpo.
        /// </summary>
        private IPosXPO.Contacts GetContactAsIposXpo()
        {
            // Builds a new XPO Contacts object in the shared unit of work and copies fields one by
            // one. CountryId, Notes, AuthThirdPartyAnalysis and the fidelity card are not copied,
            // and this method does not commit the unit of work.
            IPosXPO.Contacts xpoContact = new IPosXPO.Contacts(UnitOfWork);
            xpoContact.CreateTime = contact.CreateTime;
            xpoContact.FirstName = contact.FirstName;
            xpoContact.LastName = contact.LastName;
            xpoContact.VatCode = contact.VatCode;
            xpoContact.FiscalCode = contact.FiscalCode;
            xpoContact.StreetName = contact.StreetName;
            xpoContact.StreetNumber = contact.StreetNumber;
            xpoContact.ApartmentNumber = contact.ApartmentNumber;
            xpoContact.PostalCode = contact.PostalCode;
            xpoContact.City = contact.City;
            xpoContact.RegionCode = contact.RegionCode;
            xpoContact.Tel = contact.Tel;
            xpoContact.Mobile = contact.Mobile;
            xpoContact.Fax = contact.Fax;
            xpoContact.Email = contact.Email;
            xpoContact.BirthDate = contact.BirthDate;
            xpoContact.BirthCity = contact.BirthCity;
            xpoContact.Gender = contact.Gender;
            xpoContact.AuthMarketingAnalysis = contact.AuthMarketingAnalysis;
            xpoContact.AuthMarketingNotifications = contact.AuthMarketingNotifications;
            xpoContact.AuthSensitiveData = contact.AuthSensitiveData;
            xpoContact.BirthDateChild1 = contact.BirthDateChild1;
            xpoContact.BirthDateChild2 = contact.BirthDateChild2;
            xpoContact.BirthDateChild3 = contact.BirthDateChild3;

            return xpoContact;
        }

        /// <summary>
        /// Cancels all changes and closes the editor.
        /// </summary>
        private void RejectChanges()
        {
            // Abandons any pending edit on the bound Contacts row, then raises EditorClosed with
            // null arguments, so the host receives no contact.
            contactsBindingSource.CancelEdit();
            if (EditorClosed != null)
                EditorClosed(this, null);
        }

        /// <summary>
        /// Event handler for the country search lookup edit popup.
        /// </summary>
        private void countrySearchLookUpEdit_Popup(object sender, EventArgs e)
        { }

        /// <summary>
        /// Event handler for the AcceptCancelUserControl accept button click.
        /// </summary>
        private void acceptCancelUserControl1_OnAcceptClicked(object sender, EventArgs e)
        {
            try
            {
                LogHandling.LogMessageToDisk("Validating contact changes..");

                // Validation reads the editors. The authorization check gets a PrivacyContact
                // built from the contact field before ReadValuesFromControls updates it, so it is
                // null for a new contact and holds stored values for an existing one. Either
                // failure returns without saving.
                if (!contactsValidationProvider.ValidateData() || !contactsValidationProvider.ValidateAuthorizations(GetPrivacyContact()))
                    return;

                // Copies editor values into contact, creating it for a new entry; both calls below
                // need the updated contact.
                ReadValuesFromControls();

                // The fidelity update runs before the local save. Its errors are shown but do not
                // stop saving.
                UpdateClientFidelity();
                SaveChanges();

                // Send verification email only if isNewContact is true
                if (isNewContact)
                {
                    // Constructing the service is the whole send step. It runs only after the
                    // first save of a new contact and uses the e-mail just entered.
                    new EmailVerificationService(contact.Email, "EMAIL_VER", null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds the fields the authorization check needs from the contact field, not from the
        /// editors.
        /// </summary>
        public ContactsValidationProvider.PrivacyContact GetPrivacyContact()
        {
            // Returns null for a new contact, before ReadValuesFromControls has created one.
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
        /// Saves changes to the contact and cluster.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                // SaveContact handles its own exceptions, so the cluster save below runs
                // afterwards whether or not the contact save succeeded. The contact is non-null
                // here once ReadValuesFromControls has run.
                SaveContact();
                if (contact != null)
                    this.contactClustersUserControl1.SaveSelectedContactClusters(contact.ContactId.Value);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Event handler for the AcceptCancelUserControl cancel button click.
        /// </summary>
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
        /// Checks if the email is verified in the database.
        /// </summary>
        /// <param name="email">The email to check.</param>
        /// <returns>True if the email is verified, otherwise false.</returns>
        public bool IsEmailVerified(string email)
        {
            try
            {
                // Uses BOApp.RemoteConnectionString rather than PosApp's and counts contacts with
                // this e-mail flagged as verified; any match returns true.
                using (SqlConnection connection = new SqlConnection(BOApp.RemoteConnectionString))
                {
                    string query = "SELECT COUNT(*) FROM Contacts WHERE IsEmailVerified = 1 AND Email = @Email";
                    connection.Open();
                    using (SqlCommand command = new SqlCommand(query, connection))
                    {
                        // The e-mail is passed as a parameter, not joined into the SQL text.
                        command.Parameters.Add(new SqlParameter("@Email", SqlDbType.NVarChar) { Value = email });
                        int verifiedCount = (int)command.ExecuteScalar();
                        if (verifiedCount > 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            // Reached when nothing matches and also after a handled exception, so false can also
            // mean the check failed.
            return false;
        }

        /// <summary>
        /// Event handler for when an existing contact is selected.
        /// </summary>
        private void ContactsValidationProvider_SelectedExistingContact(object sender, string selectedContact)
        {
            // The selected list value carries the contact id after a "<"; the id is cut out and
            // used as the barcode key.
            string contactId = ExtractContactIdFromSelectedValue(selectedContact);

            Contact contact = Contact.GetContactByBarcode(contactId);
            if (ContactSelected != null)
                ContactSelected(this, new ContactSelectedEventArgs(contact));
        }

        /// <summary>
        /// Extracts the contact ID from the selected value.
        /// </summary>
        /// <param name="selectedValue">The selected value.</param>
        /// <returns>The extracted contact ID.</returns>
        private string ExtractContactIdFromSelectedValue(string selectedValue)
        {
            // Takes the 36 characters after the first "<", which is the length of a Guid in its
            // hyphenated form. With no "<", IndexOf returns -1 and the cut starts at index 0.
            return selectedValue.Substring(selectedValue.IndexOf("<") + 1, 36);
        }

        /// <summary>
        /// Event handler for when the birth place edit value changes.
        /// </summary>
        private void teBirthPlace_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Text containing "(" splits into at least two parts, so index 1 exists. For
                // "Milano (MI)" the parts are "Milano ", "MI" and "", and "MI" goes into the
                // region code.
                if (teBirthPlace.Text.Contains("(") && teBirthPlace.Text.Split('(', ')').Length > 0)
                {
                    string region = teBirthPlace.Text.Split('(', ')')[1];
                    teRegionCode.Text = region;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Event handler for the fidelity card registration button click.
        /// </summary>
        private void sbRegisterFidelity_Click(object sender, EventArgs e)
        {
            try
            {
                // The short-circuit order matters: data is validated first, then the user
                // confirms, and only then are authorizations checked. A No answer skips the
                // authorization check.
                if (contactsValidationProvider.ValidateData() && Messages.ShowMessageQuestion(Resources.ContactsEditorUserControlAreYouSureYouWantToRegisterFidelity) == DialogResult.Yes &&
                    contactsValidationProvider.ValidateAuthorizations(GetPrivacyContact()))
                {
                    // Fills contact from the editors so the registration form receives current
                    // data. If teCard is still empty, no FidelityCard is created at this point.
                    ReadValuesFromControls();

                    using (FidelityRegistrationForm form = new FidelityRegistrationForm(contact))
                    {
                        // On OK, the form's barcode, card type and fidelity customer id are copied
                        // into the editors and the contact.
                        if (DialogResult.OK == form.ShowDialog())
                        {
                            ContactsEditorDataSet.FidelityCardTypesRow fidelityTypeRow = form.GetSelectedCardType();

                            teCard.Text = form.GetCardBarcode();
                            lueFidelityCardType.EditValue = fidelityTypeRow.Id;
                            contact.FidelityCustomerId = form.GetFidelityCustomerId();

                            form.Dispose();

                            // For the "IPOS" repository the data is validated again with the new
                            // card. On failure the three values are cleared and nothing is saved.
                            if (fidelityTypeRow.RepositoryType == "IPOS" && !contactsValidationProvider.ValidateData())
                            {
                                teCard.Text = null;
                                lueFidelityCardType.EditValue = null;
                                contact.FidelityCustomerId = null;
                                return;
                            }

                            // The second read now sees card text and a type, so a FidelityCard is
                            // created before saving. UpdateClientFidelity is not called on this
                            // path.
                            ReadValuesFromControls();
                            SaveChanges();
                        }
                        else
                        {
                            form.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Updates the contact's fidelity information on the fidelity card payment system.
        /// </summary>
        private void UpdateClientFidelity()
        {
            try
            {
                // Nothing is sent unless a card code, a card type and a fidelity customer id are
                // all present.
                if (string.IsNullOrEmpty(teCard.Text) || lueFidelityCardType.EditValue == null || string.IsNullOrEmpty(contact.FidelityCustomerId))
                    return;

                ContactsEditorDataSet.FidelityCardTypesRow fidelityTypeRow = contactsEditorDataSet.FidelityCardTypes
                    .FindById((int)lueFidelityCardType.EditValue);

                // A missing type row or a null repository type also returns without calling any
                // engine.
                if (fidelityTypeRow == null || fidelityTypeRow.IsRepositoryTypeNull())
                    return;

                Type engineType = FidelityEngine.GetEngineTypeByRepository(fidelityTypeRow.RepositoryType);
                // Only engines whose type implements IUpdateCustomer are called; other
                // repositories are skipped without a message.
                if (engineType.GetInterfaces().Any(x => x == typeof(IUpdateCustomer)))
                {
                    EnrollRequest request = contact.GetEnrollRequest(null);

                    FidelityEngine engine = FidelityEngine.CreateFidelityEngineByRepository(fidelityTypeRow.RepositoryType);

                    // The request parameters are logged before the call.
                    LogHandling.LogMessageToDisk($"Calling update client WS with the following params: ContactId: '{request.contactId}' " +
                    $"FiscalCode: {request.fiscalCode} MarketingContent: {request.marketingContent} ProfilingContent: {request.profilingContent} " +
                    $"SensitiveData: {request.sensitiveData}");

                    FidelityResponse response = ((IUpdateCustomer)engine).Update(request);
                    // A response error becomes an exception, so it takes the same path as a failed
                    // call.
                    if (response.Error != null)
                        throw new Exception(response.Error.SystemErrorMessage);
                }
            }
            catch (Exception ex)
            {
                // Errors are written to disk and shown with their message in parentheses after the
                // register error text. They are not rethrown, so the save in the accept handler
                // still runs.
                ErrorHandling.WriteExceptionToDisk(ex);
                string message = string.Format("{0}({1}).", Resources.GeneralRegisterClientError, ex.Message);
                Messages.ShowMessageError(message);
            }
        }

        private void simpleButton11_Click(object sender, EventArgs e)
        {

        }

        private void xtraScrollableControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation, worded by the current verification state, and resends on Yes. It
        /// reads contact.Email, so a contact must be loaded or saved first.
        /// </summary>
        private void resendEmailButton_Click(object sender, EventArgs e)
        {
            // Check if the email is already verified
            string message = IsEmailVerified(contact.Email) ? "Email is already verified. Do you still want to resend the email?" : "Email is not verified. Do you want to resend the verification email?";

            DialogResult dialogResult = XtraMessageBox.Show(message, "Confirm Resend", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // User chose YES - Resend the email
                try
                {
                    // Constructing the service sends the email, as in the accept handler. Errors
                    // here appear in a message box rather than through ErrorHandling.
                    new EmailVerificationService(contact.Email, "EMAIL_VER", null);
                    System.Windows.Forms.MessageBox.Show("Email has been resent successfully.", "Success", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("An error occurred while resending the email: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Converts non-integer values into a country Id before they are accepted. Null and int
        /// values pass unchanged. Trimmed text is matched first against CodeISO2 and then against
        /// the Code column. Anything unmatched, and any error, cancels the change and keeps the
        /// previous value.
        /// </summary>
        private void lueCountry_EditValueChanging(object sender,
    DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
               
                if (e.NewValue == null)
                    return;

              
                // Ids from the lookup, InitData, New or an earlier conversion are ints and need no
                // mapping.
                if (e.NewValue is int)
                    return;

                string text = Convert.ToString(e.NewValue)?.Trim();
                if (string.IsNullOrWhiteSpace(text))
                    return;

                var table = contactsEditorDataSet.Countries;

                // While the Countries table is unfilled, the text value is let through unchanged,
                // neither mapped nor cancelled.
                if (table == null || table.Rows.Count == 0)
                    return;

                // 🔹 Caso principale: ISO2 -> Id
                var matchedRow = contactsEditorDataSet.Countries.FirstOrDefault(x => x.CodeISO2 == text);

                // The ISO2 comparison is exact and case-sensitive: a trimmed "IT" matches only a
                // row whose CodeISO2 is "IT", and that row's Id replaces the text.
                if (matchedRow != null)
                {
                    e.NewValue = matchedRow.Id;
                    return;
                }

                // 🔹 Fallback: cerca per Code
                var matchedDynamicRow = table
    .AsEnumerable()
    .FirstOrDefault(r =>
        string.Equals(Convert.ToString(r["Code"])?.Trim(), text, StringComparison.OrdinalIgnoreCase) );

                // The fallback compares the Code column ignoring case and returns the CountryId
                // column. Reading a column by a name the table lacks throws, and the catch turns
                // that into a cancel.
                if (matchedDynamicRow != null)
                {
                    e.NewValue = Convert.ToInt32(matchedDynamicRow["CountryId"]);
                    return;
                }

                // Se AI restituisce qualcosa di non riconoscibile
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // The error is handled and the change cancelled, so a failed conversion never
                // leaves text as the lookup's value.
                ErrorHandling.HandleException(ex);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, such as the binding sources and behavior manager,
            // only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsEditorUserControlIndividual));
            this.layoutControl1 = new LayoutControl();
            this.lueFidelityCardType = new LookUpEdit();
            this.fidelityCardTypesBindingSource = new BindingSource(this.components);
            this.contactsEditorDataSet = new ContactsEditorDataSet();
            this.sbAlreadyExistingContacts = new SimpleButton();
            this.lcItemInfo = new LabelControl();
            this.rgSensitiveData = new RadioGroup();
            this.rgMarkNotification = new RadioGroup();
            this.rgAuthThirdPartiesAnalysis = new RadioGroup();
            this.teBirthPlace = new TextEdit();
            this.contactsBindingSource = new BindingSource(this.components);
            this.meNotes = new MemoEdit();
            this.teCard = new TextEdit();
            this.teTel = new TextEdit();
            this.teFirstName = new TextEdit();
            this.deBirthDate = new DateEdit();
            this.teLastName = new TextEdit();
            this.teMobile = new TextEdit();
            this.teFiscalCode = new TextEdit();
            this.teStreetName = new TextEdit();
            this.teStreetNumber = new TextEdit();
            this.teAppartmentNumber = new TextEdit();
            this.teCity = new TextEdit();
            this.tePostalCode = new TextEdit();
            this.teRegionCode = new TextEdit();
            this.teFax = new TextEdit();
            this.teEmail = new TextEdit();
            this.rbGender = new RadioGroup();
            this.lueCountry = new LookUpEdit();
            this.countriesBindingSource = new BindingSource(this.components);
            this.rgMarketingAnalysis = new RadioGroup();
            this.sbRegisterFidelity = new SimpleButton();
            this.deBirthdateChild1 = new DateEdit();
            this.deBirthdateChild2 = new DateEdit();
            this.deBirthdateChild3 = new DateEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lciEmail = new LayoutControlItem();
            this.lciTel = new LayoutControlItem();
            this.lciLastName = new LayoutControlItem();
            this.lciBirthDate = new LayoutControlItem();
            this.lciFiscalCode = new LayoutControlItem();
            this.lciStreetName = new LayoutControlItem();
            this.lciCity = new LayoutControlItem();
            this.lciStreetNumber = new LayoutControlItem();
            this.lciApartmentNumber = new LayoutControlItem();
            this.lciFax = new LayoutControlItem();
            this.lciBirthPlace = new LayoutControlItem();
            this.lciSex = new LayoutControlItem();
            this.lciPostalCode = new LayoutControlItem();
            this.lciRegion = new LayoutControlItem();
            this.lciCountry = new LayoutControlItem();
            this.lciMobile = new LayoutControlItem();
            this.lciCard = new LayoutControlItem();
            this.lciFirstName = new LayoutControlItem();
            this.lciNotes = new LayoutControlItem();
            this.lciMarkNotification = new LayoutControlItem();
            this.lciItemInfo = new LayoutControlItem();
            this.lciAlreadyExistingContacts = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.lciMarketingThirdParties = new LayoutControlItem();
            this.lciSensitiveData = new LayoutControlItem();
            this.lciMarketingAnalysis = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.lciRegisterFidelityCard = new LayoutControlItem();
            this.lciBirthdateChild = new LayoutControlItem();
            this.emptySpaceItem5 = new EmptySpaceItem();
            this.emptySpaceItem6 = new EmptySpaceItem();
            this.lciBirthdateChild2 = new LayoutControlItem();
            this.lciBirthdateChild3 = new LayoutControlItem();
            this.lciInfo = new DevExpress.XtraEditors.LabelControl();
            this.acceptCancelUserControl1 = new AcceptCancelUserControl();
            this.layoutControlItem1 = new LayoutControlItem();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.countriesTableAdapter = new CountriesTableAdapter();
            this.fidelityCardTypesTableAdapter = new FidelityCardTypesTableAdapter();
            this.behaviorManager1 = new BehaviorManager(this.components);
            this.contactClustersUserControl1 = new BbcCore.UserControls.ContactClustersUserControl();
            this.teQuickInsert = new AutoCompleteTextBox();
            this.lciQuickInsert = new LayoutControlItem();
            this.lciContactClusters = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueFidelityCardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fidelityCardTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsEditorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSensitiveData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarkNotification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuthThirdPartiesAnalysis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBirthPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppartmentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRegionCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countriesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarketingAnalysis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFiscalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApartmentNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlreadyExistingContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingThirdParties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSensitiveData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegisterFidelityCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teQuickInsert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuickInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContactClusters)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.contactClustersUserControl1);
            this.layoutControl1.Controls.Add(this.lueFidelityCardType);
            this.layoutControl1.Controls.Add(this.sbAlreadyExistingContacts);
            this.layoutControl1.Controls.Add(this.lcItemInfo);
            this.layoutControl1.Controls.Add(this.rgSensitiveData);
            this.layoutControl1.Controls.Add(this.rgMarkNotification);
            this.layoutControl1.Controls.Add(this.rgAuthThirdPartiesAnalysis);
            this.layoutControl1.Controls.Add(this.teQuickInsert);
            this.layoutControl1.Controls.Add(this.teBirthPlace);
            this.layoutControl1.Controls.Add(this.meNotes);
            this.layoutControl1.Controls.Add(this.teCard);
            this.layoutControl1.Controls.Add(this.teTel);
            this.layoutControl1.Controls.Add(this.teFirstName);
            this.layoutControl1.Controls.Add(this.deBirthDate);
            this.layoutControl1.Controls.Add(this.teLastName);
            this.layoutControl1.Controls.Add(this.teMobile);
            this.layoutControl1.Controls.Add(this.teFiscalCode);
            this.layoutControl1.Controls.Add(this.teStreetName);
            this.layoutControl1.Controls.Add(this.teStreetNumber);
            this.layoutControl1.Controls.Add(this.teAppartmentNumber);
            this.layoutControl1.Controls.Add(this.teCity);
            this.layoutControl1.Controls.Add(this.tePostalCode);
            this.layoutControl1.Controls.Add(this.teRegionCode);
            this.layoutControl1.Controls.Add(this.teFax);
            this.layoutControl1.Controls.Add(this.teEmail);
            this.layoutControl1.Controls.Add(this.rbGender);
            this.layoutControl1.Controls.Add(this.lueCountry);
            this.layoutControl1.Controls.Add(this.rgMarketingAnalysis);
            this.layoutControl1.Controls.Add(this.sbRegisterFidelity);
            this.layoutControl1.Controls.Add(this.deBirthdateChild1);
            this.layoutControl1.Controls.Add(this.deBirthdateChild2);
            this.layoutControl1.Controls.Add(this.deBirthdateChild3);
            this.layoutControl1.Dock = DockStyle.Left;
            this.layoutControl1.Font = new System.Drawing.Font("Tahoma", 14F);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(795, 171, 655, 688);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(750, 476);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lueFidelityCardType
            // 
            this.lueFidelityCardType.Enabled = false;
            this.lueFidelityCardType.Location = new System.Drawing.Point(335, 252);
            this.lueFidelityCardType.MaximumSize = new System.Drawing.Size(0, 26);
            this.lueFidelityCardType.MinimumSize = new System.Drawing.Size(26, 26);
            this.lueFidelityCardType.Name = "lueFidelityCardType";
            this.lueFidelityCardType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueFidelityCardType.Properties.Appearance.Options.UseFont = true;
            this.lueFidelityCardType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lueFidelityCardType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueFidelityCardType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueFidelityCardType.Properties.AppearanceFocused.Options.UseFont = true;
            this.lueFidelityCardType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueFidelityCardType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lueFidelityCardType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lueFidelityCardType.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Name", "Name", 51, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lueFidelityCardType.Properties.DataSource = this.fidelityCardTypesBindingSource;
            this.lueFidelityCardType.Properties.DisplayMember = "Name";
            this.lueFidelityCardType.Properties.NullText = "";
            this.lueFidelityCardType.Properties.ValueMember = "Id";
            this.lueFidelityCardType.Size = new System.Drawing.Size(172, 26);
            this.lueFidelityCardType.StyleController = this.layoutControl1;
            this.lueFidelityCardType.TabIndex = 36;
            // 
            // fidelityCardTypesBindingSource
            // 
            this.fidelityCardTypesBindingSource.DataMember = "FidelityCardTypes";
            this.fidelityCardTypesBindingSource.DataSource = this.contactsEditorDataSet;
            // 
            // contactsEditorDataSet
            // 
            this.contactsEditorDataSet.DataSetName = "ContactsEditorDataSet";
            this.contactsEditorDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // sbAlreadyExistingContacts
            // 
            this.sbAlreadyExistingContacts.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbAlreadyExistingContacts.Appearance.Options.UseFont = true;
            this.sbAlreadyExistingContacts.Location = new System.Drawing.Point(230, 448);
            this.sbAlreadyExistingContacts.Name = "sbAlreadyExistingContacts";
            this.sbAlreadyExistingContacts.Size = new System.Drawing.Size(491, 24);
            this.sbAlreadyExistingContacts.StyleController = this.layoutControl1;
            this.sbAlreadyExistingContacts.TabIndex = 33;
            this.sbAlreadyExistingContacts.Text = "There are no contacts with this data";
            this.sbAlreadyExistingContacts.Visible = false;
            // 
            // lcItemInfo
            // 
            this.lcItemInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcItemInfo.Appearance.Options.UseFont = true;
            this.lcItemInfo.Location = new System.Drawing.Point(112, 448);
            this.lcItemInfo.Name = "lcItemInfo";
            this.lcItemInfo.Size = new System.Drawing.Size(114, 32);
            this.lcItemInfo.StyleController = this.layoutControl1;
            this.lcItemInfo.TabIndex = 31;
            // 
            // rgSensitiveData
            // 
            this.rgSensitiveData.Location = new System.Drawing.Point(173, 312);
            this.rgSensitiveData.Name = "rgSensitiveData";
            this.rgSensitiveData.Properties.Columns = 2;
            this.rgSensitiveData.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(true, "Accept"),
                new RadioGroupItem(false, "Deny")});
            this.rgSensitiveData.Size = new System.Drawing.Size(158, 25);
            this.rgSensitiveData.StyleController = this.layoutControl1;
            this.rgSensitiveData.TabIndex = 18;
            // 
            // rgMarkNotification
            // 
            this.rgMarkNotification.Location = new System.Drawing.Point(490, 312);
            this.rgMarkNotification.Name = "rgMarkNotification";
            this.rgMarkNotification.Properties.Columns = 2;
            this.rgMarkNotification.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(true, "Accept"),
                new RadioGroupItem(false, "Deny")});
            this.rgMarkNotification.Size = new System.Drawing.Size(162, 25);
            this.rgMarkNotification.StyleController = this.layoutControl1;
            this.rgMarkNotification.TabIndex = 19;
            // 
            // rgAuthThirdPartiesAnalysis
            // 
            this.rgAuthThirdPartiesAnalysis.Location = new System.Drawing.Point(490, 341);
            this.rgAuthThirdPartiesAnalysis.Name = "rgAuthThirdPartiesAnalysis";
            this.rgAuthThirdPartiesAnalysis.Properties.Columns = 2;
            this.rgAuthThirdPartiesAnalysis.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(true, "Accept"),
                new RadioGroupItem(false, "Deny")});
            this.rgAuthThirdPartiesAnalysis.Size = new System.Drawing.Size(162, 25);
            this.rgAuthThirdPartiesAnalysis.StyleController = this.layoutControl1;
            this.rgAuthThirdPartiesAnalysis.TabIndex = 21;
            // 
            // teBirthPlace
            // 
            this.teBirthPlace.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "BirthCity", true));
            this.teBirthPlace.Location = new System.Drawing.Point(364, 72);
            this.teBirthPlace.Name = "teBirthPlace";
            this.teBirthPlace.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teBirthPlace.Properties.Appearance.Options.UseFont = true;
            this.teBirthPlace.Size = new System.Drawing.Size(357, 26);
            this.teBirthPlace.StyleController = this.layoutControl1;
            this.teBirthPlace.TabIndex = 22;
            this.teBirthPlace.EditValueChanged += new EventHandler(this.teBirthPlace_EditValueChanged);
            // 
            // contactsBindingSource
            // 
            this.contactsBindingSource.DataMember = "Contacts";
            this.contactsBindingSource.DataSource = this.contactsEditorDataSet;
            // 
            // meNotes
            // 
            this.meNotes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.meNotes.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "Notes", true));
            this.meNotes.Location = new System.Drawing.Point(173, 370);
            this.meNotes.Name = "meNotes";
            this.meNotes.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.meNotes.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.meNotes.Properties.Appearance.Options.UseFont = true;
            this.meNotes.Properties.Appearance.Options.UseForeColor = true;
            this.meNotes.Properties.LinesCount = 2;
            this.meNotes.Size = new System.Drawing.Size(548, 22);
            this.meNotes.StyleController = this.layoutControl1;
            this.meNotes.TabIndex = 22;
            // 
            // teCard
            // 
            this.teCard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.teCard.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "CardBarcode", true));
            this.teCard.Enabled = false;
            this.teCard.Location = new System.Drawing.Point(173, 252);
            this.teCard.Name = "teCard";
            this.teCard.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teCard.Properties.Appearance.Options.UseFont = true;
            this.teCard.Size = new System.Drawing.Size(158, 26);
            this.teCard.StyleController = this.layoutControl1;
            this.teCard.TabIndex = 18;
            // 
            // teTel
            // 
            this.teTel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.teTel.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "Tel", true));
            this.teTel.EditValue = "";
            this.teTel.Location = new System.Drawing.Point(277, 192);
            this.teTel.Margin = new Padding(5);
            this.teTel.Name = "teTel";
            this.teTel.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teTel.Properties.Appearance.Options.UseFont = true;
            this.teTel.Size = new System.Drawing.Size(136, 26);
            this.teTel.StyleController = this.layoutControl1;
            this.teTel.TabIndex = 13;
            // 
            // teFirstName
            // 
            this.teFirstName.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "FirstName", true));
            this.teFirstName.Location = new System.Drawing.Point(364, 42);
            this.teFirstName.Margin = new Padding(5);
            this.teFirstName.Name = "teFirstName";
            this.teFirstName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teFirstName.Properties.Appearance.Options.UseFont = true;
            this.teFirstName.Size = new System.Drawing.Size(357, 26);
            this.teFirstName.StyleController = this.layoutControl1;
            this.teFirstName.TabIndex = 0;
            // 
            // deBirthDate
            // 
            this.deBirthDate.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "BirthDate", true));
            this.deBirthDate.EditValue = null;
            this.deBirthDate.Location = new System.Drawing.Point(173, 72);
            this.deBirthDate.Name = "deBirthDate";
            this.deBirthDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.deBirthDate.Properties.Appearance.Options.UseFont = true;
            this.deBirthDate.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthDate.Properties.AppearanceCalendar.DayCellHighlighted.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceCalendar.DayCellHighlighted.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceCalendar.Header.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceCalendar.Header.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceCalendar.HeaderHighlighted.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceCalendar.HeaderHighlighted.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceDropDown.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.deBirthDate.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.deBirthDate.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.deBirthDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deBirthDate.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthDate.Size = new System.Drawing.Size(112, 26);
            this.deBirthDate.StyleController = this.layoutControl1;
            this.deBirthDate.TabIndex = 2;
            // 
            // teLastName
            // 
            this.teLastName.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "LastName", true));
            this.teLastName.Location = new System.Drawing.Point(173, 42);
            this.teLastName.Margin = new Padding(5);
            this.teLastName.Name = "teLastName";
            this.teLastName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teLastName.Properties.Appearance.Options.UseFont = true;
            this.teLastName.Size = new System.Drawing.Size(187, 26);
            this.teLastName.StyleController = this.layoutControl1;
            this.teLastName.TabIndex = 1;
            // 
            // teMobile
            // 
            this.teMobile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.teMobile.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "Mobile", true));
            this.teMobile.Location = new System.Drawing.Point(172, 192);
            this.teMobile.Margin = new Padding(5);
            this.teMobile.Name = "teMobile";
            this.teMobile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teMobile.Properties.Appearance.Options.UseFont = true;
            this.teMobile.Size = new System.Drawing.Size(101, 26);
            this.teMobile.StyleController = this.layoutControl1;
            this.teMobile.TabIndex = 12;
            // 
            // teFiscalCode
            // 
            this.teFiscalCode.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "FiscalCode", true));
            this.teFiscalCode.Location = new System.Drawing.Point(173, 102);
            this.teFiscalCode.Margin = new Padding(5);
            this.teFiscalCode.Name = "teFiscalCode";
            this.teFiscalCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teFiscalCode.Properties.Appearance.Options.UseFont = true;
            this.teFiscalCode.Size = new System.Drawing.Size(548, 26);
            this.teFiscalCode.StyleController = this.layoutControl1;
            this.teFiscalCode.TabIndex = 4;
            // 
            // teStreetName
            // 
            this.teStreetName.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "StreetName", true));
            this.teStreetName.Location = new System.Drawing.Point(173, 132);
            this.teStreetName.Margin = new Padding(5);
            this.teStreetName.Name = "teStreetName";
            this.teStreetName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teStreetName.Properties.Appearance.Options.UseFont = true;
            this.teStreetName.Size = new System.Drawing.Size(257, 26);
            this.teStreetName.StyleController = this.layoutControl1;
            this.teStreetName.TabIndex = 6;
            // 
            // teStreetNumber
            // 
            this.teStreetNumber.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "StreetNumber", true));
            this.teStreetNumber.EditValue = "";
            this.teStreetNumber.Location = new System.Drawing.Point(434, 132);
            this.teStreetNumber.Margin = new Padding(5);
            this.teStreetNumber.Name = "teStreetNumber";
            this.teStreetNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teStreetNumber.Properties.Appearance.Options.UseFont = true;
            this.teStreetNumber.Properties.MaxLength = 5;
            this.teStreetNumber.Size = new System.Drawing.Size(68, 26);
            this.teStreetNumber.StyleController = this.layoutControl1;
            this.teStreetNumber.TabIndex = 5;
            // 
            // teAppartmentNumber
            // 
            this.teAppartmentNumber.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "ApartmentNumber", true));
            this.teAppartmentNumber.Location = new System.Drawing.Point(506, 132);
            this.teAppartmentNumber.Margin = new Padding(5);
            this.teAppartmentNumber.Name = "teAppartmentNumber";
            this.teAppartmentNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teAppartmentNumber.Properties.Appearance.Options.UseFont = true;
            this.teAppartmentNumber.Properties.MaxLength = 5;
            this.teAppartmentNumber.Size = new System.Drawing.Size(215, 26);
            this.teAppartmentNumber.StyleController = this.layoutControl1;
            this.teAppartmentNumber.TabIndex = 7;
            // 
            // teCity
            // 
            this.teCity.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "City", true));
            this.teCity.Location = new System.Drawing.Point(227, 162);
            this.teCity.Margin = new Padding(5);
            this.teCity.Name = "teCity";
            this.teCity.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teCity.Properties.Appearance.Options.UseFont = true;
            this.teCity.Size = new System.Drawing.Size(160, 26);
            this.teCity.StyleController = this.layoutControl1;
            this.teCity.TabIndex = 9;
            // 
            // tePostalCode
            // 
            this.tePostalCode.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "PostalCode", true));
            this.tePostalCode.Location = new System.Drawing.Point(173, 162);
            this.tePostalCode.Margin = new Padding(5);
            this.tePostalCode.Name = "tePostalCode";
            this.tePostalCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tePostalCode.Properties.Appearance.Options.UseFont = true;
            this.tePostalCode.Size = new System.Drawing.Size(50, 26);
            this.tePostalCode.StyleController = this.layoutControl1;
            this.tePostalCode.TabIndex = 8;
            // 
            // teRegionCode
            // 
            this.teRegionCode.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "RegionCode", true));
            this.teRegionCode.Location = new System.Drawing.Point(391, 162);
            this.teRegionCode.Margin = new Padding(5);
            this.teRegionCode.Name = "teRegionCode";
            this.teRegionCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teRegionCode.Properties.Appearance.Options.UseFont = true;
            this.teRegionCode.Properties.MaxLength = 5;
            this.teRegionCode.Size = new System.Drawing.Size(50, 26);
            this.teRegionCode.StyleController = this.layoutControl1;
            this.teRegionCode.TabIndex = 10;
            // 
            // teFax
            // 
            this.teFax.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.teFax.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "Fax", true));
            this.teFax.Location = new System.Drawing.Point(417, 192);
            this.teFax.Margin = new Padding(5);
            this.teFax.Name = "teFax";
            this.teFax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teFax.Properties.Appearance.Options.UseFont = true;
            this.teFax.Size = new System.Drawing.Size(304, 26);
            this.teFax.StyleController = this.layoutControl1;
            this.teFax.TabIndex = 14;
            // 
            // teEmail
            // 
            this.teEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.teEmail.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "Email", true));
            this.teEmail.Location = new System.Drawing.Point(173, 222);
            this.teEmail.Margin = new Padding(5);
            this.teEmail.Name = "teEmail";
            this.teEmail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teEmail.Properties.Appearance.Options.UseFont = true;
            this.teEmail.Size = new System.Drawing.Size(548, 26);
            this.teEmail.StyleController = this.layoutControl1;
            this.teEmail.TabIndex = 15;
            // 
            // rbGender
            // 
            this.rbGender.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "Sex", true));
            this.rbGender.Location = new System.Drawing.Point(289, 72);
            this.rbGender.Margin = new Padding(5);
            this.rbGender.MaximumSize = new System.Drawing.Size(0, 26);
            this.rbGender.Name = "rbGender";
            this.rbGender.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rbGender.Properties.Appearance.Options.UseFont = true;
            this.rbGender.Properties.Columns = 2;
            this.rbGender.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem("M", "M"),
                new RadioGroupItem("F", "F")});
            this.rbGender.Size = new System.Drawing.Size(71, 26);
            this.rbGender.StyleController = this.layoutControl1;
            this.rbGender.TabIndex = 3;
            // 
            // lueCountry
            // 
            this.lueCountry.DataBindings.Add(new Binding("EditValue", this.contactsBindingSource, "CountryId", true));
            this.lueCountry.Location = new System.Drawing.Point(495, 162);
            this.lueCountry.Name = "lueCountry";
            this.lueCountry.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.Appearance.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lueCountry.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.AppearanceFocused.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lueCountry.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lueCountry.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Name", "Name")});
            this.lueCountry.Properties.DataSource = this.countriesBindingSource;
            this.lueCountry.Properties.DisplayMember = "Name";
            this.lueCountry.Properties.NullText = "";
            this.lueCountry.Properties.PopupWidth = 370;
            this.lueCountry.Properties.ValueMember = "Id";
            this.lueCountry.Size = new System.Drawing.Size(226, 26);
            this.lueCountry.StyleController = this.layoutControl1;
            this.lueCountry.TabIndex = 11;
            this.lueCountry.Popup += new EventHandler(this.countrySearchLookUpEdit_Popup);
            this.lueCountry.EditValueChanging += new ChangingEventHandler(this.lueCountry_EditValueChanging);
            // 
            // countriesBindingSource
            // 
            this.countriesBindingSource.DataMember = "Countries";
            this.countriesBindingSource.DataSource = this.contactsEditorDataSet;
            // 
            // rgMarketingAnalysis
            // 
            this.rgMarketingAnalysis.Location = new System.Drawing.Point(173, 341);
            this.rgMarketingAnalysis.Name = "rgMarketingAnalysis";
            this.rgMarketingAnalysis.Properties.Columns = 2;
            this.rgMarketingAnalysis.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(true, "Accept"),
                new RadioGroupItem(false, "Deny")});
            this.rgMarketingAnalysis.Size = new System.Drawing.Size(158, 25);
            this.rgMarketingAnalysis.StyleController = this.layoutControl1;
            this.rgMarketingAnalysis.TabIndex = 20;
            // 
            // sbRegisterFidelity
            // 
            this.sbRegisterFidelity.Location = new System.Drawing.Point(511, 252);
            this.sbRegisterFidelity.MinimumSize = new System.Drawing.Size(0, 26);
            this.sbRegisterFidelity.Name = "sbRegisterFidelity";
            this.sbRegisterFidelity.Size = new System.Drawing.Size(210, 26);
            this.sbRegisterFidelity.StyleController = this.layoutControl1;
            this.sbRegisterFidelity.TabIndex = 16;
            this.sbRegisterFidelity.Text = "Register";
            this.sbRegisterFidelity.Click += new EventHandler(this.sbRegisterFidelity_Click);
            // 
            // deBirthdateChild1
            // 
            this.deBirthdateChild1.EditValue = null;
            this.deBirthdateChild1.Location = new System.Drawing.Point(173, 396);
            this.deBirthdateChild1.Margin = new Padding(5);
            this.deBirthdateChild1.MaximumSize = new System.Drawing.Size(201, 30);
            this.deBirthdateChild1.MinimumSize = new System.Drawing.Size(140, 26);
            this.deBirthdateChild1.Name = "deBirthdateChild1";
            this.deBirthdateChild1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deBirthdateChild1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.deBirthdateChild1.Properties.Appearance.Options.UseFont = true;
            this.deBirthdateChild1.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthdateChild1.Properties.AutoHeight = false;
            this.deBirthdateChild1.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.deBirthdateChild1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.deBirthdateChild1.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild1.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild1.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthdateChild1.Properties.Padding = new Padding(1);
            this.deBirthdateChild1.Size = new System.Drawing.Size(158, 28);
            this.deBirthdateChild1.StyleController = this.layoutControl1;
            this.deBirthdateChild1.TabIndex = 2;
            // 
            // deBirthdateChild2
            // 
            this.deBirthdateChild2.EditValue = null;
            this.deBirthdateChild2.Location = new System.Drawing.Point(335, 396);
            this.deBirthdateChild2.MaximumSize = new System.Drawing.Size(201, 30);
            this.deBirthdateChild2.MinimumSize = new System.Drawing.Size(140, 26);
            this.deBirthdateChild2.Name = "deBirthdateChild2";
            this.deBirthdateChild2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deBirthdateChild2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.deBirthdateChild2.Properties.Appearance.Options.UseFont = true;
            this.deBirthdateChild2.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthdateChild2.Properties.AutoHeight = false;
            this.deBirthdateChild2.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.deBirthdateChild2.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.deBirthdateChild2.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild2.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild2.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthdateChild2.Size = new System.Drawing.Size(181, 28);
            this.deBirthdateChild2.StyleController = this.layoutControl1;
            this.deBirthdateChild2.TabIndex = 2;
            // 
            // deBirthdateChild3
            // 
            this.deBirthdateChild3.EditValue = null;
            this.deBirthdateChild3.Location = new System.Drawing.Point(520, 396);
            this.deBirthdateChild3.MaximumSize = new System.Drawing.Size(201, 30);
            this.deBirthdateChild3.MinimumSize = new System.Drawing.Size(140, 26);
            this.deBirthdateChild3.Name = "deBirthdateChild3";
            this.deBirthdateChild3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deBirthdateChild3.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.deBirthdateChild3.Properties.Appearance.Options.UseFont = true;
            this.deBirthdateChild3.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthdateChild3.Properties.AutoHeight = false;
            this.deBirthdateChild3.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.deBirthdateChild3.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.deBirthdateChild3.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild3.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild3.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthdateChild3.Size = new System.Drawing.Size(201, 28);
            this.deBirthdateChild3.StyleController = this.layoutControl1;
            this.deBirthdateChild3.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.lciEmail,
                this.lciTel,
                this.lciLastName,
                this.lciBirthDate,
                this.lciFiscalCode,
                this.lciStreetName,
                this.lciCity,
                this.lciStreetNumber,
                this.lciApartmentNumber,
                this.lciFax,
                this.lciBirthPlace,
                this.lciSex,
                this.lciPostalCode,
                this.lciRegion,
                this.lciCountry,
                this.lciMobile,
                this.lciCard,
                this.lciFirstName,
                this.lciQuickInsert,
                this.lciNotes,
                this.lciMarkNotification,
                this.lciItemInfo,
                this.lciAlreadyExistingContacts,
                this.layoutControlItem2,
                this.lciMarketingThirdParties,
                this.lciSensitiveData,
                this.lciMarketingAnalysis,
                this.emptySpaceItem1,
                this.emptySpaceItem3,
                this.lciRegisterFidelityCard,
                this.lciContactClusters,
                this.lciBirthdateChild,
                this.emptySpaceItem5,
                this.emptySpaceItem6,
                this.lciBirthdateChild2,
                this.lciBirthdateChild3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(733, 492);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciEmail
            // 
            this.lciEmail.Control = this.teEmail;
            this.lciEmail.CustomizationFormText = "Email";
            this.lciEmail.Location = new System.Drawing.Point(0, 210);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Size = new System.Drawing.Size(713, 30);
            this.lciEmail.Text = "Email";
            this.lciEmail.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciEmail.TextSize = new System.Drawing.Size(160, 13);
            this.lciEmail.TextToControlDistance = 1;
            // 
            // lciTel
            // 
            this.lciTel.Control = this.teTel;
            this.lciTel.CustomizationFormText = "Tel";
            this.lciTel.Location = new System.Drawing.Point(265, 180);
            this.lciTel.Name = "lciTel";
            this.lciTel.Size = new System.Drawing.Size(140, 30);
            this.lciTel.Text = "Mobile/Tel/Fax";
            this.lciTel.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciTel.TextToControlDistance = 0;
            this.lciTel.TextVisible = false;
            // 
            // lciLastName
            // 
            this.lciLastName.Control = this.teLastName;
            this.lciLastName.CustomizationFormText = "LastName";
            this.lciLastName.Location = new System.Drawing.Point(0, 30);
            this.lciLastName.Name = "lciLastName";
            this.lciLastName.Size = new System.Drawing.Size(352, 30);
            this.lciLastName.Text = "Last Name/First Name";
            this.lciLastName.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciLastName.TextSize = new System.Drawing.Size(161, 0);
            this.lciLastName.TextToControlDistance = 0;
            // 
            // lciBirthDate
            // 
            this.lciBirthDate.Control = this.deBirthDate;
            this.lciBirthDate.CustomizationFormText = "Birth Date";
            this.lciBirthDate.Location = new System.Drawing.Point(0, 60);
            this.lciBirthDate.Name = "lciBirthDate";
            this.lciBirthDate.Size = new System.Drawing.Size(277, 30);
            this.lciBirthDate.Text = "Birth Date/Sex/BirthPlace";
            this.lciBirthDate.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciBirthDate.TextSize = new System.Drawing.Size(160, 13);
            this.lciBirthDate.TextToControlDistance = 1;
            // 
            // lciFiscalCode
            // 
            this.lciFiscalCode.Control = this.teFiscalCode;
            this.lciFiscalCode.CustomizationFormText = "Fiscal Code";
            this.lciFiscalCode.Location = new System.Drawing.Point(0, 90);
            this.lciFiscalCode.Name = "lciFiscalCode";
            this.lciFiscalCode.Size = new System.Drawing.Size(713, 30);
            this.lciFiscalCode.Text = "*Fiscal Code";
            this.lciFiscalCode.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciFiscalCode.TextSize = new System.Drawing.Size(160, 13);
            this.lciFiscalCode.TextToControlDistance = 1;
            // 
            // lciStreetName
            // 
            this.lciStreetName.Control = this.teStreetName;
            this.lciStreetName.CustomizationFormText = "Street Name";
            this.lciStreetName.Location = new System.Drawing.Point(0, 120);
            this.lciStreetName.Name = "lciStreetName";
            this.lciStreetName.Size = new System.Drawing.Size(422, 30);
            this.lciStreetName.Text = "*Street Name/*Number/App";
            this.lciStreetName.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciStreetName.TextSize = new System.Drawing.Size(160, 13);
            this.lciStreetName.TextToControlDistance = 1;
            // 
            // lciCity
            // 
            this.lciCity.Control = this.teCity;
            this.lciCity.CustomizationFormText = "City";
            this.lciCity.Location = new System.Drawing.Point(215, 150);
            this.lciCity.Name = "lciCity";
            this.lciCity.Size = new System.Drawing.Size(164, 30);
            this.lciCity.Text = "City";
            this.lciCity.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciCity.TextToControlDistance = 0;
            this.lciCity.TextVisible = false;
            // 
            // lciStreetNumber
            // 
            this.lciStreetNumber.Control = this.teStreetNumber;
            this.lciStreetNumber.CustomizationFormText = "StreetNumber";
            this.lciStreetNumber.Location = new System.Drawing.Point(422, 120);
            this.lciStreetNumber.Name = "lciStreetNumber";
            this.lciStreetNumber.Size = new System.Drawing.Size(72, 30);
            this.lciStreetNumber.Text = "StreetNumber/Apartment";
            this.lciStreetNumber.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciStreetNumber.TextToControlDistance = 0;
            this.lciStreetNumber.TextVisible = false;
            // 
            // lciApartmentNumber
            // 
            this.lciApartmentNumber.Control = this.teAppartmentNumber;
            this.lciApartmentNumber.CustomizationFormText = "ApartmentNumber";
            this.lciApartmentNumber.Location = new System.Drawing.Point(494, 120);
            this.lciApartmentNumber.Name = "lciApartmentNumber";
            this.lciApartmentNumber.Size = new System.Drawing.Size(219, 30);
            this.lciApartmentNumber.Text = "ApartmentNumber";
            this.lciApartmentNumber.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciApartmentNumber.TextToControlDistance = 0;
            this.lciApartmentNumber.TextVisible = false;
            // 
            // lciFax
            // 
            this.lciFax.Control = this.teFax;
            this.lciFax.CustomizationFormText = "Fax";
            this.lciFax.Location = new System.Drawing.Point(405, 180);
            this.lciFax.Name = "lciFax";
            this.lciFax.Size = new System.Drawing.Size(308, 30);
            this.lciFax.Text = "Fax";
            this.lciFax.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciFax.TextToControlDistance = 0;
            this.lciFax.TextVisible = false;
            // 
            // lciBirthPlace
            // 
            this.lciBirthPlace.Control = this.teBirthPlace;
            this.lciBirthPlace.CustomizationFormText = "Birth Place";
            this.lciBirthPlace.Location = new System.Drawing.Point(352, 60);
            this.lciBirthPlace.Name = "lciBirthPlace";
            this.lciBirthPlace.Size = new System.Drawing.Size(361, 30);
            this.lciBirthPlace.Text = "Birth Place";
            this.lciBirthPlace.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciBirthPlace.TextToControlDistance = 0;
            this.lciBirthPlace.TextVisible = false;
            // 
            // lciSex
            // 
            this.lciSex.Control = this.rbGender;
            this.lciSex.CustomizationFormText = "Sex";
            this.lciSex.Location = new System.Drawing.Point(277, 60);
            this.lciSex.MaxSize = new System.Drawing.Size(0, 30);
            this.lciSex.MinSize = new System.Drawing.Size(54, 30);
            this.lciSex.Name = "lciSex";
            this.lciSex.Size = new System.Drawing.Size(75, 30);
            this.lciSex.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciSex.Text = "Sex";
            this.lciSex.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciSex.TextToControlDistance = 0;
            this.lciSex.TextVisible = false;
            // 
            // lciPostalCode
            // 
            this.lciPostalCode.Control = this.tePostalCode;
            this.lciPostalCode.CustomizationFormText = "Postal Code";
            this.lciPostalCode.Location = new System.Drawing.Point(0, 150);
            this.lciPostalCode.Name = "lciPostalCode";
            this.lciPostalCode.Size = new System.Drawing.Size(215, 30);
            this.lciPostalCode.Text = "*PostCode/*City/*Reg/*Country";
            this.lciPostalCode.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciPostalCode.TextSize = new System.Drawing.Size(160, 13);
            this.lciPostalCode.TextToControlDistance = 1;
            // 
            // lciRegion
            // 
            this.lciRegion.Control = this.teRegionCode;
            this.lciRegion.CustomizationFormText = "Region";
            this.lciRegion.Location = new System.Drawing.Point(379, 150);
            this.lciRegion.Name = "lciRegion";
            this.lciRegion.Size = new System.Drawing.Size(54, 30);
            this.lciRegion.Text = "Region";
            this.lciRegion.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciRegion.TextToControlDistance = 0;
            this.lciRegion.TextVisible = false;
            // 
            // lciCountry
            // 
            this.lciCountry.Control = this.lueCountry;
            this.lciCountry.CustomizationFormText = "Country";
            this.lciCountry.Location = new System.Drawing.Point(433, 150);
            this.lciCountry.Name = "lciCountry";
            this.lciCountry.Size = new System.Drawing.Size(280, 30);
            this.lciCountry.Text = "Country";
            this.lciCountry.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciCountry.TextSize = new System.Drawing.Size(50, 20);
            this.lciCountry.TextToControlDistance = 0;
            // 
            // lciMobile
            // 
            this.lciMobile.Control = this.teMobile;
            this.lciMobile.CustomizationFormText = "Mobile";
            this.lciMobile.Location = new System.Drawing.Point(0, 180);
            this.lciMobile.Name = "lciMobile";
            this.lciMobile.Size = new System.Drawing.Size(265, 30);
            this.lciMobile.Text = "Mobile/Tel/Fax";
            this.lciMobile.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciMobile.TextSize = new System.Drawing.Size(160, 13);
            this.lciMobile.TextToControlDistance = 0;
            // 
            // lciCard
            // 
            this.lciCard.Control = this.teCard;
            this.lciCard.CustomizationFormText = "Card";
            this.lciCard.Location = new System.Drawing.Point(0, 240);
            this.lciCard.Name = "lciCard";
            this.lciCard.Size = new System.Drawing.Size(323, 30);
            this.lciCard.Text = "Card";
            this.lciCard.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciCard.TextSize = new System.Drawing.Size(160, 13);
            this.lciCard.TextToControlDistance = 1;
            // 
            // lciFirstName
            // 
            this.lciFirstName.Control = this.teFirstName;
            this.lciFirstName.CustomizationFormText = "First Name";
            this.lciFirstName.Location = new System.Drawing.Point(352, 30);
            this.lciFirstName.Name = "lciFirstName";
            this.lciFirstName.Size = new System.Drawing.Size(361, 30);
            this.lciFirstName.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciFirstName.TextToControlDistance = 0;
            this.lciFirstName.TextVisible = false;
            // 
            // lciNotes
            // 
            this.lciNotes.Control = this.meNotes;
            this.lciNotes.CustomizationFormText = "Notes";
            this.lciNotes.Location = new System.Drawing.Point(0, 358);
            this.lciNotes.Name = "lciNotes";
            this.lciNotes.Size = new System.Drawing.Size(713, 26);
            this.lciNotes.Text = "Notes";
            this.lciNotes.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciNotes.TextSize = new System.Drawing.Size(160, 13);
            this.lciNotes.TextToControlDistance = 1;
            // 
            // lciMarkNotification
            // 
            this.lciMarkNotification.Control = this.rgMarkNotification;
            this.lciMarkNotification.Location = new System.Drawing.Point(323, 300);
            this.lciMarkNotification.MaxSize = new System.Drawing.Size(0, 29);
            this.lciMarkNotification.MinSize = new System.Drawing.Size(126, 29);
            this.lciMarkNotification.Name = "lciMarkNotification";
            this.lciMarkNotification.Size = new System.Drawing.Size(321, 29);
            this.lciMarkNotification.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciMarkNotification.Text = "Mark.Notifications";
            this.lciMarkNotification.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciMarkNotification.TextSize = new System.Drawing.Size(150, 13);
            this.lciMarkNotification.TextToControlDistance = 5;
            // 
            // lciItemInfo
            // 
            this.lciItemInfo.Control = this.lcItemInfo;
            this.lciItemInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lciItemInfo.ImageOptions.Image")));
            this.lciItemInfo.Location = new System.Drawing.Point(0, 436);
            this.lciItemInfo.Name = "lciItemInfo";
            this.lciItemInfo.Size = new System.Drawing.Size(218, 36);
            this.lciItemInfo.TextSize = new System.Drawing.Size(88, 32);
            // 
            // lciAlreadyExistingContacts
            // 
            this.lciAlreadyExistingContacts.Control = this.sbAlreadyExistingContacts;
            this.lciAlreadyExistingContacts.Location = new System.Drawing.Point(218, 436);
            this.lciAlreadyExistingContacts.Name = "lciAlreadyExistingContacts";
            this.lciAlreadyExistingContacts.Size = new System.Drawing.Size(495, 36);
            this.lciAlreadyExistingContacts.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lueFidelityCardType;
            this.layoutControlItem2.Location = new System.Drawing.Point(323, 240);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(54, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(176, 30);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciMarketingThirdParties
            // 
            this.lciMarketingThirdParties.Control = this.rgAuthThirdPartiesAnalysis;
            this.lciMarketingThirdParties.Location = new System.Drawing.Point(323, 329);
            this.lciMarketingThirdParties.MaxSize = new System.Drawing.Size(0, 29);
            this.lciMarketingThirdParties.MinSize = new System.Drawing.Size(126, 29);
            this.lciMarketingThirdParties.Name = "lciMarketingThirdParties";
            this.lciMarketingThirdParties.Size = new System.Drawing.Size(321, 29);
            this.lciMarketingThirdParties.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciMarketingThirdParties.Text = "Mark. 3d Parties Analysis";
            this.lciMarketingThirdParties.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciMarketingThirdParties.TextSize = new System.Drawing.Size(150, 13);
            this.lciMarketingThirdParties.TextToControlDistance = 5;
            // 
            // lciSensitiveData
            // 
            this.lciSensitiveData.Control = this.rgSensitiveData;
            this.lciSensitiveData.Location = new System.Drawing.Point(0, 300);
            this.lciSensitiveData.MaxSize = new System.Drawing.Size(0, 29);
            this.lciSensitiveData.MinSize = new System.Drawing.Size(126, 29);
            this.lciSensitiveData.Name = "lciSensitiveData";
            this.lciSensitiveData.Size = new System.Drawing.Size(323, 29);
            this.lciSensitiveData.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciSensitiveData.Text = "Sensitive Data";
            this.lciSensitiveData.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciSensitiveData.TextSize = new System.Drawing.Size(160, 13);
            this.lciSensitiveData.TextToControlDistance = 1;
            // 
            // lciMarketingAnalysis
            // 
            this.lciMarketingAnalysis.Control = this.rgMarketingAnalysis;
            this.lciMarketingAnalysis.CustomizationFormText = "Mark.Analysis";
            this.lciMarketingAnalysis.Location = new System.Drawing.Point(0, 329);
            this.lciMarketingAnalysis.MaxSize = new System.Drawing.Size(0, 29);
            this.lciMarketingAnalysis.MinSize = new System.Drawing.Size(126, 29);
            this.lciMarketingAnalysis.Name = "lciMarketingAnalysis";
            this.lciMarketingAnalysis.Size = new System.Drawing.Size(323, 29);
            this.lciMarketingAnalysis.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciMarketingAnalysis.Text = "Mark.Analysis";
            this.lciMarketingAnalysis.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciMarketingAnalysis.TextSize = new System.Drawing.Size(160, 13);
            this.lciMarketingAnalysis.TextToControlDistance = 1;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(644, 300);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(69, 29);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(644, 329);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(69, 29);
            // 
            // lciRegisterFidelityCard
            // 
            this.lciRegisterFidelityCard.Control = this.sbRegisterFidelity;
            this.lciRegisterFidelityCard.Location = new System.Drawing.Point(499, 240);
            this.lciRegisterFidelityCard.Name = "lciRegisterFidelityCard";
            this.lciRegisterFidelityCard.Size = new System.Drawing.Size(214, 30);
            this.lciRegisterFidelityCard.TextVisible = false;
            // 
            // lciBirthdateChild
            // 
            this.lciBirthdateChild.Control = this.deBirthdateChild1;
            this.lciBirthdateChild.Location = new System.Drawing.Point(0, 384);
            this.lciBirthdateChild.Name = "lciBirthdateChild";
            this.lciBirthdateChild.Size = new System.Drawing.Size(323, 32);
            this.lciBirthdateChild.Text = "BirthDate Child 1/2/3";
            this.lciBirthdateChild.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciBirthdateChild.TextSize = new System.Drawing.Size(160, 13);
            this.lciBirthdateChild.TextToControlDistance = 1;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 426);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(713, 10);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 416);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(713, 10);
            // 
            // lciBirthdateChild2
            // 
            this.lciBirthdateChild2.Control = this.deBirthdateChild2;
            this.lciBirthdateChild2.Location = new System.Drawing.Point(323, 384);
            this.lciBirthdateChild2.Name = "lciBirthdateChild2";
            this.lciBirthdateChild2.Size = new System.Drawing.Size(185, 32);
            this.lciBirthdateChild2.Text = "BirthDateChild2";
            this.lciBirthdateChild2.TextVisible = false;
            // 
            // lciBirthdateChild3
            // 
            this.lciBirthdateChild3.Control = this.deBirthdateChild3;
            this.lciBirthdateChild3.Location = new System.Drawing.Point(508, 384);
            this.lciBirthdateChild3.Name = "lciBirthdateChild3";
            this.lciBirthdateChild3.Size = new System.Drawing.Size(205, 32);
            this.lciBirthdateChild3.Text = "BirthDateChild3";
            this.lciBirthdateChild3.TextVisible = false;
            // 
            // lciInfo
            // 
            this.lciInfo.Location = new System.Drawing.Point(332, 437);
            this.lciInfo.Name = "lciInfo";
            this.lciInfo.Size = new System.Drawing.Size(0, 13);
            this.lciInfo.TabIndex = 29;
            // 
            // acceptCancelUserControl1
            // 
            this.acceptCancelUserControl1.Caption = null;
            this.acceptCancelUserControl1.Dock = DockStyle.Bottom;
            this.acceptCancelUserControl1.Location = new System.Drawing.Point(0, 476);
            this.acceptCancelUserControl1.Name = "acceptCancelUserControl1";
            this.acceptCancelUserControl1.Size = new System.Drawing.Size(774, 50);
            this.acceptCancelUserControl1.TabIndex = 1;
            this.acceptCancelUserControl1.OnAcceptClicked += new EventHandler(this.acceptCancelUserControl1_OnAcceptClicked);
            this.acceptCancelUserControl1.OnCancelClicked += new EventHandler(this.acceptCancelUserControl1_OnCancelClicked);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.teTel;
            this.layoutControlItem1.CustomizationFormText = "lciTel";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem1.Name = "lciTel";
            this.layoutControlItem1.Size = new System.Drawing.Size(635, 30);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(107, 13);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.layoutControl1);
            this.xtraScrollableControl1.Dock = DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(774, 476);
            this.xtraScrollableControl1.TabIndex = 2;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(411, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(201, 30);
            // 
            // countriesTableAdapter
            // 
            this.countriesTableAdapter.ClearBeforeFill = true;
            // 
            // fidelityCardTypesTableAdapter
            // 
            this.fidelityCardTypesTableAdapter.ClearBeforeFill = true;
            // 
            // contactClustersUserControl1
            // 
            this.contactClustersUserControl1.Location = new System.Drawing.Point(173, 282);
            this.contactClustersUserControl1.Margin = new Padding(5);
            this.contactClustersUserControl1.Name = "contactClustersUserControl1";
            this.contactClustersUserControl1.Size = new System.Drawing.Size(548, 26);
            this.contactClustersUserControl1.TabIndex = 17;
            // 
            // teQuickInsert
            // 
            this.teQuickInsert.Items = null;
            this.teQuickInsert.Location = new System.Drawing.Point(173, 12);
            this.teQuickInsert.Name = "teQuickInsert";
            this.teQuickInsert.Properties.Appearance.BackColor = System.Drawing.Color.Azure;
            this.teQuickInsert.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teQuickInsert.Properties.Appearance.Options.UseBackColor = true;
            this.teQuickInsert.Properties.Appearance.Options.UseFont = true;
            this.teQuickInsert.Size = new System.Drawing.Size(533, 26);
            this.teQuickInsert.StyleController = this.layoutControl1;
            this.teQuickInsert.TabIndex = 28;
            // 
            // lciQuickInsert
            // 
            this.lciQuickInsert.Control = this.teQuickInsert;
            this.lciQuickInsert.Location = new System.Drawing.Point(0, 0);
            this.lciQuickInsert.MaxSize = new System.Drawing.Size(698, 30);
            this.lciQuickInsert.MinSize = new System.Drawing.Size(698, 30);
            this.lciQuickInsert.Name = "lciQuickInsert";
            this.lciQuickInsert.Size = new System.Drawing.Size(713, 30);
            this.lciQuickInsert.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciQuickInsert.Text = "Autocomplete";
            this.lciQuickInsert.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciQuickInsert.TextSize = new System.Drawing.Size(156, 0);
            this.lciQuickInsert.TextToControlDistance = 5;
            // 
            // lciContactClusters
            // 
            this.lciContactClusters.Control = this.contactClustersUserControl1;
            this.lciContactClusters.Location = new System.Drawing.Point(0, 270);
            this.lciContactClusters.MaxSize = new System.Drawing.Size(0, 34);
            this.lciContactClusters.MinSize = new System.Drawing.Size(265, 30);
            this.lciContactClusters.Name = "lciContactClusters";
            this.lciContactClusters.Size = new System.Drawing.Size(713, 30);
            this.lciContactClusters.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciContactClusters.Text = "Contact Clusters";
            this.lciContactClusters.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lciContactClusters.TextSize = new System.Drawing.Size(160, 13);
            this.lciContactClusters.TextToControlDistance = 1;
            // 
            // ContactsEditorUserControlIndividual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.acceptCancelUserControl1);
            this.Controls.Add(this.lciInfo);
            this.Name = "ContactsEditorUserControlIndividual";
            this.Size = new System.Drawing.Size(774, 526);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueFidelityCardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fidelityCardTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsEditorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSensitiveData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarkNotification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuthThirdPartiesAnalysis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBirthPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppartmentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRegionCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countriesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarketingAnalysis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFiscalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApartmentNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlreadyExistingContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingThirdParties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSensitiveData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegisterFidelityCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teQuickInsert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuickInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContactClusters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
