/*
 * Shows a modal dialog that links a fidelity card to a contact, either a physical card by barcode
 * or a virtual card issued by a fidelity engine. On Load it fills the card types from the remote
 * database, filters them by company and by whether the contact is a legal person, and preselects a
 * default type or shows the contact's existing card read-only. Choosing a type, or typing a
 * barcode whose prefix matches a type, decides whether the physical/virtual choice is locked. OK
 * validates and then requests a virtual card, enrolls through the engine, or switches to the
 * Payback panel. The caller reads DialogResult and then the selected type, barcode and customer
 * id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.Xpo;
using IPOS;
using IPosXPO;
using PromoEngine;
using PromoEngine.Fidelity;
using PromoEngine.Fidelity.FidelityInterfaces;
using NorvoVik.Properties;
using Messages = BbcCore.Messages;

namespace NorvoVik
{
    public class FidelityRegistrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by the constructor that takes a Contact; Load and every handler read its
        /// members.
        /// </summary>
        Contact contact = null;
        /// <summary>
        /// Card type row currently chosen, updated by lueFidelity_EditValueChanged or
        /// LoadDataInControls; null means no type, which ValidateInput rejects before any
        /// registration.
        /// </summary>
        DataSources.ContactsEditorDataSet.FidelityCardTypesRow selectedCardType = null;
        /// <summary>
        /// Captured at Load so the Payback finish handler can shrink the form back after
        /// EnrollCustomerPaybackFidelity enlarged it to 789x500.
        /// </summary>
        Size originalSize = default(Size);
        /// <summary>
        /// Membership identifier from a successful virtual or enroll response; it stays null on the
        /// Payback path and for engines without enrollment.
        /// </summary>
        private string fidelityCustomerId;

        public FidelityRegistrationForm()
        {
            InitializeComponent();
            SetCaptions();
        }

        public FidelityRegistrationForm(Contact contact)
        {
            InitializeComponent();
            SetCaptions();
            // The Payback control reports its outcome through this event, which restores the
            // register panel and may close the dialog.
            paybackUserControl1.PayBackCardRegisterFinished += new UserControls.PayBackCardRegisterFinished(PaybackUserControl1_PayBackCardRegistredSuccessfully);
            this.contact = contact;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Replaces the designer captions with localized text; the code relies on item 0 being
        /// Physical and item 1 being Virtual, as SelectedIndex 1 means virtual throughout.
        /// </summary>
        private void SetCaptions()
        {
            this.Text = Resources.GeneralNewFidelityCardRegistration;
            lcBarcode.Text = Resources.DailyArticlesSalesUserControl_colBarcode_Caption;
            lcCardType.Text = Resources.GeneralCardType;
            rgCardType.Properties.Items[0].Description = Resources.GeneralPhysical;
            rgCardType.Properties.Items[1].Description = Resources.GeneralVirtual;
            sbOk.Text = Resources.GeneralOk;
            sbCancel.Text = Resources.GeneralCancel;
        }

        #region Form Load

        /// <summary>
        /// A contact that already has a card gets it shown locked; handlers are detached first so
        /// setting the text and value below does not rerun auto-selection or the radio logic, which
        /// is why selectedCardType is looked up by hand here.
        /// </summary>
        private void LoadDataInControls()
        {
            if (contact.FidelityCard == null)
                return;
            DisableControls();
            teBarcode.Text = contact.FidelityCard.FidelityCardCode;
            lueFidelity.EditValue = contact.FidelityCard.FidelityCardType.FidelityCardTypeId;
            selectedCardType = contactsEditorDataSet.FidelityCardTypes.FindById(Convert.ToInt32(lueFidelity.EditValue));
        }
        /// <summary>
        /// Handlers are never reattached, so after this call programmatic changes to these editors
        /// no longer update selectedCardType or the radio group.
        /// </summary>
        private void DisableControls()
        {
            lueFidelity.EditValueChanged -= lueFidelity_EditValueChanged;
            rgCardType.SelectedIndexChanged -= radioGroup1_SelectedIndexChanged;
            teBarcode.KeyPress -= teBarcode_KeyPress;
            teBarcode.EditValueChanged -= teBarcode_EditValueChanged;
            lueFidelity.Enabled = false;
            rgCardType.Enabled = false;
            teBarcode.Enabled = false;
        }

        /// <summary>
        /// Order matters: fill, filter, preselect the default, then let an existing card override
        /// the default.
        /// </summary>
        private void FidelityRegistrationForm_Load(object sender, EventArgs e)
        {
            originalSize = this.Size;
            fidelityCardTypesTableAdapter.Connection = new SqlConnection(PosApp.RemoteConnectionString);
            // Rows are limited to the current store and cash register; the adapter clears the
            // table before filling.
            fidelityCardTypesTableAdapter.Fill(contactsEditorDataSet.FidelityCardTypes, PosApp.StoreId, (int)PosApp.CashRegister);
            // Non-legal persons see company and global types plus any type coded Payback; legal
            // persons see company and global types except the HWS, ECRM and PBK repositories, e.g.
            // with CompanyId 5 the first filter reads "CompanyId = 5 OR CompanyId IS NULL OR Code
            // = 'Payback'".
            if (!contact.IsLegalPerson)
                fidelityCardTypesBindingSource.Filter = $"CompanyId = {PosApp.CompanyId} OR CompanyId IS NULL OR Code = 'Payback'";
            else
                fidelityCardTypesBindingSource.Filter = $"(CompanyId = {PosApp.CompanyId} OR CompanyId IS NULL) AND (RepositoryType NOT IN ('HWS', 'ECRM', 'PBK'))";
            // Find searches the filtered view, so a default type hidden by the filter is not
            // preselected; setting EditValue runs lueFidelity_EditValueChanged, which sets
            // selectedCardType and the radio group.
            int idx = fidelityCardTypesBindingSource.Find("IsDefault", true);
            if (idx != -1)
            {
                DataSources.ContactsEditorDataSet.FidelityCardTypesRow defCardType = (fidelityCardTypesBindingSource[idx] as DataRowView).Row as DataSources.ContactsEditorDataSet.FidelityCardTypesRow;
                lueFidelity.EditValue = defCardType.Id;
            }
            
            LoadDataInControls();
        }
        /// <summary>
        /// Unlike Load, this searches the whole unfiltered table; FirstOrDefault yields 0 when no
        /// row is default, and 0 falls back to the point-of-sale default type.
        /// </summary>
        private int GetDefaultFidelityCardType()
        {
            int defaultFidelityCardTypeId = 0;
            defaultFidelityCardTypeId = (from x in contactsEditorDataSet.FidelityCardTypes
                           where x.IsDefault
                           select
                               x.Id).FirstOrDefault();
            if (defaultFidelityCardTypeId == 0)
            {
                defaultFidelityCardTypeId = PosApp.POSDefaultFidelityCardType;
            }
            return defaultFidelityCardTypeId;
        }
        #endregion

        #region Card type selection
        /// <summary>
        /// Maps the chosen type to the physical/virtual choice, forcing the default type when the
        /// contact is editable and the engine is not the Ipos engine.
        /// </summary>
        private void lueFidelity_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                bool canEditContact = PosApp.CanEditContact(contact);
                // A cleared lookup gives null, which drops the selection and frees the radio
                // group.
                int? cardTypeId = (int?) lueFidelity.EditValue;

                if (!cardTypeId.HasValue)
                {
                    selectedCardType = null;
                    rgCardType.Enabled = true;
                    return;
                }

                selectedCardType = contactsEditorDataSet.FidelityCardTypes.FindById(cardTypeId.Value);
                var engineType = FidelityEngine.GetEngineTypeByRepository(selectedCardType.RepositoryType);                
                // Setting EditValue here raises this handler again with the default id, and the
                // lookup is locked so the user cannot pick another type.
                if (canEditContact && engineType != typeof(IposFidelityEngine))
                {
                    lueFidelity.EditValue = GetDefaultFidelityCardType();
                    lueFidelity.Enabled = false;
                }

                if (selectedCardType == null)
                    return;
                // Engines that issue virtual cards, on a type without a fixed virtual flag: an
                // editable contact on a non-Ipos engine is forced to virtual, otherwise physical
                // is proposed and the user may switch.
                if (engineType.GetInterfaces().Any(x => x == typeof(IVirtualCard)) && selectedCardType.IsIsVirtualCardNull())
                {
                    if (canEditContact && engineType != typeof(IposFidelityEngine))
                    {
                        rgCardType.Enabled = false;
                        rgCardType.SelectedIndex = 1;
                    }
                    else
                    {
                        rgCardType.Enabled = true;
                        rgCardType.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Otherwise the choice is locked and is virtual only when the type's flag is
                    // set and true.
                    rgCardType.SelectedIndex = 0;
                    rgCardType.Enabled = false;
                    if (!selectedCardType.IsIsVirtualCardNull() && selectedCardType.IsVirtualCard)
                        rgCardType.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
        #endregion

        #region Register Fidelity
        /// <summary>
        /// A virtual card gets its number from the engine, so the barcode is cleared and locked;
        /// switching back to physical unlocks it.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgCardType.SelectedIndex == 1)
            {
                teBarcode.Text = null;
                teBarcode.Enabled = false;
            }
            else
                teBarcode.Enabled = true;
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// After ValidateInput, virtual goes to RequestVirtualFidelity; physical enrolls only if
        /// the engine supports enrollment and required fields pass, otherwise the dialog closes
        /// with OK and the caller uses the typed barcode.
        /// </summary>
        private void sbOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateInput())
                {
                    if (rgCardType.SelectedIndex == 1)
                        RequestVirtualFidelity();
                    else
                    {
                        if (IsEnrollCustomerSupported())
                        {
                            if (ValidateRequiredFieldsForRegisterFidelity())
                                EnrollCustomerFidelity();
                        }
                        else
                            DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Checks the engine type by reflection for IEnrollCustomer without creating an engine.
        /// </summary>
        private bool IsEnrollCustomerSupported()
        {
            Type engineType = FidelityEngine.GetEngineTypeByRepository(selectedCardType.RepositoryType);
            if (engineType.GetInterfaces().Any(x => x == typeof(IEnrollCustomer)))
                return true;
            return false;
        }

        /// <summary>
        /// Copies the contact fields into the engine's contact model, used only for the EngageCRM
        /// lookup in RequestVirtualFidelity; a null contact yields null.
        /// </summary>
        private PromoEngine.Contact MapContactToEngineContact(Contact contact)
        {
            if (contact == null)
            {
                return null;
            }

            var engineContact = new PromoEngine.Contact()
            {
                FirstName = contact.FirstName,
                LastName = contact.LastName,
                Email = contact.Email,
                Mobile = contact.Mobile,
                Tel = contact.Tel,
                FiscalCode = contact.FiscalCode,
                VatCode = contact.VatCode,
                StreetName = contact.StreetName,
                StreetNumber = contact.StreetNumber,
                ApartmentNumber = contact.ApartmentNumber,
                City = contact.City,
                PostalCode = contact.PostalCode,
                RegionCode = contact.RegionCode,
                CountryId = contact.CountryId,
                IsLegalPerson = contact.IsLegalPerson,
                NumericId = contact.NumericId,
                ExternalCode = contact.ExternalCode,
                RestrictedTrafficZone = contact.RestrictedTrafficZone,
                Lift = contact.Lift,
                Fax = contact.Fax,
                BirthDate = contact.BirthDate,
                BirthCity = contact.BirthCity,
                Gender = contact.Gender,
                FacebookId = contact.FacebookId,
                Notes = contact.Notes,
                CreateStoreId = contact.CreateStoreId,
                LastPurchaseDate = contact.LastPurchaseDate,
                DefaultDeliveryAlternativeAddressId = contact.DefaultDeliveryAlternativeAddressId,
                PublicAdministrativeActivationDate = contact.PublicAdministrativeActivationDate,
                PublicAdministrativeCode = contact.PublicAdministrativeCode,
                CountryVatId = contact.CountryVatId,
                AuthMarketingNotifications = contact.AuthMarketingNotifications,
                AuthMarketingAnalysis = contact.AuthMarketingAnalysis,
                AuthSensitiveData = contact.AuthSensitiveData,
                AuthThirdPartyAnalysis = contact.AuthThirdPartyAnalysis,
                PrivacySignTime = contact.PrivacySignTime,
                CreateTime = contact.CreateTime
            };

            return engineContact;
        }
        private void RequestVirtualFidelity()
        {
            try
            {
                bool canEditContact = PosApp.CanEditContact(contact);
                // Legal persons are refused only when the contact is editable.
                if (canEditContact && contact.IsLegalPerson)
                {
                    Messages.ShowMessageWarning(Resources.CRMFidelityCardNotAllowedForLegalPerson);
                    return;
                }
                var engine = FidelityEngine.CreateFidelityEngineByRepository(selectedCardType.RepositoryType);                
                if (!ValidateRequiredFieldsForRegisterFidelity())
                    return;

                // The request carries the card type id, unlike the physical path which calls
                // GetEnrollRequest without it.
                EnrollRequest enrollRequest = contact.GetEnrollRequest(selectedCardType.Id);

                FidelityResponse virtualResp;
                // An editable contact on the EngageCRM engine gets its card from a loyalty contact
                // lookup; other engines must implement IVirtualCard or an
                // InvalidOperationException is raised and shown below.
                if (canEditContact && engine is EngageCRMFidelityEngine)
                    virtualResp = engine.GetLoyaltyContact(MapContactToEngineContact(contact));
                else
                    virtualResp = (engine as IVirtualCard)?.GetVirtualCard(enrollRequest) ?? throw new InvalidOperationException("Engine does not support virtual cards.");
                // An error response becomes an exception so the catch shows its system message and
                // the dialog stays open.
                if (virtualResp.Error != null)
                    throw new Exception(virtualResp.Error.SystemErrorMessage);
                // The issued number goes into the barcode box so GetCardBarcode returns it to the
                // caller.
                teBarcode.Text = virtualResp.CardNumber;
                if (virtualResp.contactInfo != null)
                    contact.ContactId = virtualResp.contactInfo.ContactId;
                if (canEditContact && engine is EngageCRMFidelityEngine)
                    contact.SetExternalCode(virtualResp.contactInfo.ExternalCode);
                // MemberInfo may be absent, leaving the customer id null.
                fidelityCustomerId = virtualResp.MemberInfo?.MembershipIdentifier;
                DisableControls();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, and DialogResult stays unset, so the user can
                // retry or cancel.
                ErrorHandling.WriteExceptionToDisk(ex);
                string errMessage = $"{Resources.GeneralRegisterClientError}({ex.Message}).";
                Messages.ShowMessageError(errMessage);
            }
        }
        private void EnrollCustomerFidelity()
        {
            try
            {
                EnrollRequest enrollRequest = contact.GetEnrollRequest();
                enrollRequest.barcode = teBarcode.Text;
                // Payback types ask first: Yes opens the Payback panel and the dialog stays open
                // until that control finishes; No closes with OK without Payback registration.
                if (!selectedCardType.IsCodeNull() && selectedCardType.Code == "Payback")
                {
                    if (DialogResult.Yes == Messages.ShowMessageQuestion(Resources.FidelityRegistrationFormDoYouWantToRegisterCardToPayback))
                        EnrollCustomerPaybackFidelity(enrollRequest);
                    else
                        DialogResult = DialogResult.OK;
                }
                else
                {
                    var engine = FidelityEngine.CreateFidelityEngineByRepository(selectedCardType.RepositoryType);
                    // sbOk_Click reaches this only after IsEnrollCustomerSupported returned true
                    // for the same card type.
                    FidelityResponse enrollResp = ((IEnrollCustomer)engine).Enroll(enrollRequest);
                    if (enrollResp.Error != null)
                        throw new Exception(enrollResp.Error.SystemErrorMessage);
                    fidelityCustomerId = enrollResp.MemberInfo.MembershipIdentifier;
                    DialogResult = DialogResult.OK;
                }
                
            }
            catch (Exception ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
                string errMessage = $"{Resources.GeneralRegisterClientError}({ex.Message}).";
                Messages.ShowMessageError(errMessage);
            }
        }
        #endregion

        #region Validations
        /// <summary>
        /// Checks run in order: a type is chosen, it has a repository, virtual skips the barcode
        /// checks, then a non-empty trimmed barcode, the type's prefix and uniqueness; e.g. prefix
        /// "27" accepts "2712345" and rejects "3312345".
        /// </summary>
        private bool ValidateInput()
        {
            if (selectedCardType == null)
            {
                Messages.ShowMessageExclamation(Resources.FidelityRegistrationFormSelectFidelityCardType);
                return false;
            }
            if (selectedCardType.IsRepositoryTypeNull())
            {
                Messages.ShowMessageExclamation(Resources.FidelityRegistrationFormSelectedFidelityTypeWithoutRepository);
                return false;
            }
            if (rgCardType.SelectedIndex == 1)
                return true;
            string barcode = teBarcode.Text.Trim();
            if (string.IsNullOrEmpty(barcode))
            {
                Messages.ShowMessageExclamation(Resources.FidelityRegistrationFormEnterTheCardBarcode);
                return false;
            }

            if (!selectedCardType.IsPrefixNull())
            {
                if (!barcode.StartsWith(selectedCardType.Prefix))
                {
                    Messages.ShowMessageExclamation(string.Format(Resources.FidelityRegistrationFormInvalidBarcodePrefix, selectedCardType.Prefix));
                    return false;
                }
            }
            if (IsFidelityCardPresent(barcode))
            {
                Messages.ShowMessageExclamation(Resources.FidelityRegistrationFormCardAlreadyExists);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up the trimmed barcode among the central server's cards; any query failure is
        /// replaced by a connection message, which sbOk_Click's catch hands to HandleException.
        /// </summary>
        private bool IsFidelityCardPresent(string barcode)
        {
            if (barcode?.Trim().Length > 0)
            {
                try
                {
                    UnitOfWork uow = Defaults.CreateUnitOfWork(PosApp.CentralServerConnectionString);
                    var cardInfo = uow.Query<FidelityCards>().FirstOrDefault(x => x.CardBarcode == barcode.Trim());
                    return cardInfo != null;
                }
                catch (Exception)
                {
                    throw new Exception(Resources.FidelityRegistrationFormCouldNotEstablishSQLConnection);
                }
            }
            return false;
        }

        /// <summary>
        /// Required contact fields depend on the repository; repositories not listed here, or a
        /// null type, pass.
        /// </summary>
        private bool ValidateRequiredFieldsForRegisterFidelity()
        {
            if(selectedCardType?.RepositoryType == "HWS")
            {
                // HWS needs a barcode only for physical cards, tested untrimmed; marketing consent
                // must be true, and null counts as not given.
                if (rgCardType.SelectedIndex == 0 && string.IsNullOrEmpty(teBarcode.Text))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactFidelityCardRequired);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.Email))
                {
                    Messages.ShowMessageExclamation(Resources.PaybackUserControlEmailIsMandatory);
                    return false;
                }
                if (!contact.BirthDate.HasValue)
                {
                    Messages.ShowMessageExclamation(Resources.GeneralBirthDateMandatory);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.StreetName))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactStreetNameRequired);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.StreetNumber))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactStreetNumberRequired);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.PostalCode))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactPostalCodeRequired);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.City))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactCityRequired);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.RegionCode))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactRegionCodeRequired);
                    return false;
                }
                if (contact.Gender is null)
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactGenderRequired);
                    return false;
                }
                if (!contact.AuthMarketingNotifications.GetValueOrDefault())
                {
                    Messages.ShowMessageExclamation(Resources.GeneralContactMarketingNotificationRequired);
                    return false;
                }
            }
            else if (selectedCardType?.RepositoryType == "ECRM")
            {
                if (string.IsNullOrEmpty(contact.Email))
                {
                    Messages.ShowMessageExclamation(Resources.PaybackUserControlEmailIsMandatory);
                    return false;
                }
            }
            else if (selectedCardType?.RepositoryType == "ENG" && PosApp.CanEditContact(contact) && !contact.IsLegalPerson)
            {
                if (string.IsNullOrEmpty(contact.Email))
                {
                    Messages.ShowMessageExclamation(Resources.PaybackUserControlEmailIsMandatory);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.FirstName))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralFirstNameMandatory);
                    return false;
                }
                if (string.IsNullOrEmpty(contact.LastName))
                {
                    Messages.ShowMessageExclamation(Resources.GeneralLastNameMandatory);
                    return false;
                }
                if (!contact.BirthDate.HasValue)
                {
                    Messages.ShowMessageExclamation(Resources.GeneralBirthDateMandatory);
                    return false;
                }
                // The Italy id is fetched from the database on each check.
                if (contact.CountryId != GetItalyCountryCode())
                {
                    Messages.ShowMessageExclamation(Resources.CRMItalyCountryMandatory);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the CountryId of the first country coded ITA; with no row ExecuteScalar gives
        /// null and Convert.ToInt32 turns it into 0.
        /// </summary>
        private int GetItalyCountryCode()
        {
            int italyCountryCode;
            
            using (SqlConnection connection = new SqlConnection(PosApp.RemoteConnectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("SELECT TOP 1 CountryId FROM Countries C WHERE C.Code = @CountryCode", connection))
                {
                    command.Parameters.AddWithValue("@CountryCode", "ITA");

                    italyCountryCode = Convert.ToInt32(command.ExecuteScalar());
                }
                connection.Close();
            }

            return italyCountryCode;
        }
        #endregion

        #region Payback Fidelity Register

        /// <summary>
        /// The engine is chosen from the barcode itself, not the card type; an error response
        /// throws into EnrollCustomerFidelity's catch. On success the card info and request go to
        /// the Payback control, and the form grows to fit its panel.
        /// </summary>
        private void EnrollCustomerPaybackFidelity(EnrollRequest enrollRequest)
        {
            using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(teBarcode.Text))
            {
                var cardInfoResp = engine.GetCardInfo(teBarcode.Text);

                if (cardInfoResp.Error != null)
                    throw new Exception(cardInfoResp.Error.SystemErrorMessage);

                paybackUserControl1.SetParameters(cardInfoResp, enrollRequest);
                this.Size = new Size(789, 500);
                pcPayback.BringToFront();
            }
        }
        /// <summary>
        /// Restores the original size and register panel; only a successful registration closes the
        /// dialog, otherwise the user stays on the register panel.
        /// </summary>
        private void PaybackUserControl1_PayBackCardRegistredSuccessfully(object sender, bool isRegistered)
        {
            this.Size = originalSize;
            pcRegister.BringToFront();
            if (isRegistered)
                DialogResult = DialogResult.OK;
        }

        #endregion

        /// <summary>
        /// Read by the caller after the dialog closes; null if no type was chosen.
        /// </summary>
        public DataSources.ContactsEditorDataSet.FidelityCardTypesRow GetSelectedCardType()
        {
            return selectedCardType;
        }

        /// <summary>
        /// Trimmed barcode as typed, or as issued by a virtual request.
        /// </summary>
        public string GetCardBarcode()
        {
            return teBarcode.Text?.Trim();
        }

        public string GetFidelityCustomerId()
        {
            return fidelityCustomerId;
        }

        /// <summary>
        /// Enter in the barcode box acts as OK, so a scanner ending with a carriage return submits
        /// the form.
        /// </summary>
        private void teBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                sbOk.PerformClick();
        }
        /// <summary>
        /// Picks the card type from the barcode prefix: nothing changes while the current type's
        /// prefix still matches, and matching starts only past 3 characters. The first row in the
        /// filtered view whose prefix matches wins, e.g. with rows "27" then "271", "2715" selects
        /// "27". Setting EditValue runs lueFidelity_EditValueChanged.
        /// </summary>
        private void teBarcode_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if(selectedCardType != null && !selectedCardType.IsPrefixNull() && teBarcode.Text.StartsWith(selectedCardType.Prefix))
                    return;
                if (teBarcode.Text?.Length > 3)
                {
                    foreach (DataRowView dr in fidelityCardTypesBindingSource)
                    {
                        var drRow = (DataSources.ContactsEditorDataSet.FidelityCardTypesRow)dr.Row;
                        if (drRow.IsPrefixNull())
                            continue;
                        if (teBarcode.Text.StartsWith(drRow.Prefix))
                        {
                            lueFidelity.EditValue = drRow.Id;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pcRegister;
        private DevExpress.XtraEditors.RadioGroup rgCardType;
        private DevExpress.XtraEditors.LabelControl lcBarcode;
        private DevExpress.XtraEditors.LabelControl lcCardType;
        private DevExpress.XtraEditors.LookUpEdit lueFidelity;
        private DevExpress.XtraEditors.TextEdit teBarcode;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private System.Windows.Forms.Panel pcMain;
        private System.Windows.Forms.Panel pcPayback;
        private UserControls.PaybackUserControl paybackUserControl1;
        private System.Windows.Forms.BindingSource fidelityCardTypesBindingSource;
        private DataSources.ContactsEditorDataSet contactsEditorDataSet;
        private DataSources.ContactsEditorDataSetTableAdapters.FidelityCardTypesTableAdapter fidelityCardTypesTableAdapter;
        private DevExpress.XtraEditors.Controls.ImageSlider imageSlider1;

        /// <summary>
        /// Disposes designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio values "P" and "V" have captions later replaced by SetCaptions; the register
        /// and Payback panels both fill pcMain, and BringToFront decides which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FidelityRegistrationForm));
            this.pcRegister = new System.Windows.Forms.Panel();
            this.imageSlider1 = new DevExpress.XtraEditors.Controls.ImageSlider();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.teBarcode = new DevExpress.XtraEditors.TextEdit();
            this.rgCardType = new DevExpress.XtraEditors.RadioGroup();
            this.lcBarcode = new DevExpress.XtraEditors.LabelControl();
            this.lcCardType = new DevExpress.XtraEditors.LabelControl();
            this.lueFidelity = new DevExpress.XtraEditors.LookUpEdit();
            this.fidelityCardTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contactsEditorDataSet = new DataSources.ContactsEditorDataSet();
            this.pcMain = new System.Windows.Forms.Panel();
            this.pcPayback = new System.Windows.Forms.Panel();
            this.paybackUserControl1 = new UserControls.PaybackUserControl();
            this.fidelityCardTypesTableAdapter = new DataSources.ContactsEditorDataSetTableAdapters.FidelityCardTypesTableAdapter();
            this.pcRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueFidelity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fidelityCardTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsEditorDataSet)).BeginInit();
            this.pcMain.SuspendLayout();
            this.pcPayback.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcRegister
            // 
            this.pcRegister.Controls.Add(this.imageSlider1);
            this.pcRegister.Controls.Add(this.sbOk);
            this.pcRegister.Controls.Add(this.sbCancel);
            this.pcRegister.Controls.Add(this.teBarcode);
            this.pcRegister.Controls.Add(this.rgCardType);
            this.pcRegister.Controls.Add(this.lcBarcode);
            this.pcRegister.Controls.Add(this.lcCardType);
            this.pcRegister.Controls.Add(this.lueFidelity);
            this.pcRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcRegister.Location = new System.Drawing.Point(0, 0);
            this.pcRegister.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pcRegister.Name = "pcRegister";
            this.pcRegister.Size = new System.Drawing.Size(342, 329);
            this.pcRegister.TabIndex = 0;
            // 
            // imageSlider1
            // 
            this.imageSlider1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imageSlider1.Appearance.Options.UseBackColor = true;
            this.imageSlider1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageSlider1.BackgroundImage")));
            this.imageSlider1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageSlider1.CurrentImageIndex = 0;
            this.imageSlider1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageSlider1.Images"))));
            this.imageSlider1.Location = new System.Drawing.Point(112, 15);
            this.imageSlider1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.imageSlider1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.imageSlider1.Name = "imageSlider1";
            this.imageSlider1.Size = new System.Drawing.Size(117, 86);
            this.imageSlider1.TabIndex = 8;
            // 
            // sbOk
            // 
            this.sbOk.Location = new System.Drawing.Point(100, 274);
            this.sbOk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(88, 28);
            this.sbOk.TabIndex = 4;
            this.sbOk.Text = "Ok";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.Location = new System.Drawing.Point(219, 274);
            this.sbCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(88, 28);
            this.sbCancel.TabIndex = 5;
            this.sbCancel.Text = "Cancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // teBarcode
            // 
            this.teBarcode.EditValue = "";
            this.teBarcode.Location = new System.Drawing.Point(100, 220);
            this.teBarcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.teBarcode.Name = "teBarcode";
            this.teBarcode.Size = new System.Drawing.Size(206, 22);
            this.teBarcode.TabIndex = 1;
            this.teBarcode.EditValueChanged += new System.EventHandler(this.teBarcode_EditValueChanged);
            this.teBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teBarcode_KeyPress);
            // 
            // rgCardType
            // 
            this.rgCardType.EditValue = "P";
            this.rgCardType.Location = new System.Drawing.Point(100, 171);
            this.rgCardType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rgCardType.Name = "rgCardType";
            this.rgCardType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("P", "Physical"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("V", "Virtual")});
            this.rgCardType.Size = new System.Drawing.Size(206, 31);
            this.rgCardType.TabIndex = 3;
            this.rgCardType.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // lcBarcode
            // 
            this.lcBarcode.Location = new System.Drawing.Point(27, 224);
            this.lcBarcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lcBarcode.Name = "lcBarcode";
            this.lcBarcode.Size = new System.Drawing.Size(46, 16);
            this.lcBarcode.TabIndex = 2;
            this.lcBarcode.Text = "Barcode";
            // 
            // lcCardType
            // 
            this.lcCardType.Location = new System.Drawing.Point(27, 132);
            this.lcCardType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lcCardType.Name = "lcCardType";
            this.lcCardType.Size = new System.Drawing.Size(59, 16);
            this.lcCardType.TabIndex = 1;
            this.lcCardType.Text = "Card Type";
            // 
            // lueFidelity
            // 
            this.lueFidelity.Location = new System.Drawing.Point(100, 128);
            this.lueFidelity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lueFidelity.Name = "lueFidelity";
            this.lueFidelity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueFidelity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 23, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lueFidelity.Properties.DataSource = this.fidelityCardTypesBindingSource;
            this.lueFidelity.Properties.DisplayMember = "Name";
            this.lueFidelity.Properties.NullText = "";
            this.lueFidelity.Properties.ValueMember = "Id";
            this.lueFidelity.Size = new System.Drawing.Size(206, 22);
            this.lueFidelity.TabIndex = 2;
            this.lueFidelity.EditValueChanged += new System.EventHandler(this.lueFidelity_EditValueChanged);
            // 
            // fidelityCardTypesBindingSource
            // 
            this.fidelityCardTypesBindingSource.DataMember = "FidelityCardTypes";
            this.fidelityCardTypesBindingSource.DataSource = this.contactsEditorDataSet;
            // 
            // contactsEditorDataSet
            // 
            this.contactsEditorDataSet.DataSetName = "ContactsEditorDataSet";
            this.contactsEditorDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pcMain
            // 
            this.pcMain.Controls.Add(this.pcRegister);
            this.pcMain.Controls.Add(this.pcPayback);
            this.pcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcMain.Location = new System.Drawing.Point(0, 0);
            this.pcMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pcMain.Name = "pcMain";
            this.pcMain.Size = new System.Drawing.Size(342, 329);
            this.pcMain.TabIndex = 7;
            // 
            // pcPayback
            // 
            this.pcPayback.Controls.Add(this.paybackUserControl1);
            this.pcPayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcPayback.Location = new System.Drawing.Point(0, 0);
            this.pcPayback.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pcPayback.Name = "pcPayback";
            this.pcPayback.Size = new System.Drawing.Size(342, 329);
            this.pcPayback.TabIndex = 7;
            // 
            // paybackUserControl1
            // 
            this.paybackUserControl1.Caption = null;
            this.paybackUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paybackUserControl1.Location = new System.Drawing.Point(0, 0);
            this.paybackUserControl1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.paybackUserControl1.MinimumSize = new System.Drawing.Size(838, 530);
            this.paybackUserControl1.Name = "paybackUserControl1";
            this.paybackUserControl1.Size = new System.Drawing.Size(838, 530);
            this.paybackUserControl1.TabIndex = 0;
            // 
            // fidelityCardTypesTableAdapter
            // 
            this.fidelityCardTypesTableAdapter.ClearBeforeFill = true;
            // 
            // FidelityRegistrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(342, 329);
            this.Controls.Add(this.pcMain);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "FidelityRegistrationForm";
            this.Text = "New Fidelity Card Registration";
            this.Load += new System.EventHandler(this.FidelityRegistrationForm_Load);
            this.pcRegister.ResumeLayout(false);
            this.pcRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueFidelity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fidelityCardTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsEditorDataSet)).EndInit();
            this.pcMain.ResumeLayout(false);
            this.pcPayback.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
