/*
 * Represents a point-of-sale customer and moves its data between the remote database, the central
 * server and a loyalty enrollment request. GetContactByBarcode loads one contact, with its
 * fidelity card and card type, from a barcode lookup. It then calls TryGetVoucherCount, which
 * reads the card it has just built. Validate only checks the fields and shows a message for the
 * first one that is missing; SaveContact does not call it. SaveContact writes the fields through a
 * stored procedure and returns the id that the database reports back. GenerateVoucherForContact
 * and GetEnrollRequest build their requests from the same properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BbcCore;
using PromoEngine;
using PromoEngine.Vouchers;
using NorvoVik.DataSources;

namespace NorvoVik
{
    /// <summary>
    /// Fields loaded from a null column keep their type defaults: null text, 0, false, or
    /// DateTime.MinValue for non-nullable dates.
    /// </summary>
    public class Contact
    {
        public Contact()
        {
            this.IsLegalPerson = false;
        }

        public Guid? ContactId { get; set; }

        public String FirstName { get; set; }

        public String LastName { get; set; }

        /// <summary>
        /// String concatenation treats null as empty, so FirstName "Ada" with a null LastName gives
        /// "Ada ", and two nulls give a single space.
        /// </summary>
        public String FullName { get { return this.FirstName + " " + this.LastName; } }

        public String Email { get; set; }

        public String Mobile { get; set; }

        public String Tel { get; set; }

        public String FiscalCode { get; set; }

        public string VatCode { get; set; }

        public String StreetName { get; set; }

        public String StreetNumber { get; set; }

        public String ApartmentNumber { get; set; }
        /// <summary>
        /// Built the same way as FullName: StreetName "Main" and StreetNumber "5" give "Main 5";
        /// ApartmentNumber is not included.
        /// </summary>
        public String Address { get { return this.StreetName + " " + this.StreetNumber; } }

        public String City { get; set; }

        public String PostalCode { get; set; }

        public string RegionCode { get; set; }

        public int? CountryId { get; set; }

        public bool IsLegalPerson { get; set; }

        public int NumericId { get; set; }

        /// <summary>
        /// Only SetExternalCode or the barcode lookup can change it; SaveContact sends it only when
        /// ContactEditingMode is "WhenExternalCodeIsNull".
        /// </summary>
        public string ExternalCode { get; private set; }

        public bool RestrictedTrafficZone { get; set; }

        public bool Lift { get; set; }

        public string Fax { get; set; }
        

        public DateTime? BirthDate { get; set; }

        public string BirthCity { get; set; }

        public String Gender { get; set; }

        public string FacebookId { get; set; }

        public string Notes { get; set; }

        public int? CreateStoreId { get; set; }

        /// <summary>
        /// Non-nullable, so a loaded contact with no stored last purchase date keeps
        /// DateTime.MinValue, not null; the same holds for PublicAdministrativeActivationDate.
        /// </summary>
        public DateTime LastPurchaseDate { get; set; }

        public int DefaultDeliveryAlternativeAddressId { get; set; }

        public DateTime PublicAdministrativeActivationDate { get; set; }

        public string PublicAdministrativeCode { get; set; }

        public int CountryVatId { get; set; }

        public bool? AuthMarketingNotifications { get; set; }
 
        public bool? AuthMarketingAnalysis { get; set; }

        public bool? AuthSensitiveData { get; set; }

        public bool? AuthThirdPartyAnalysis { get; set; }

        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Null when the contact has no card; TryGetVoucherCount, SaveContact and GetEnrollRequest
        /// each test for null before they read it.
        /// </summary>
        public FidelityCard FidelityCard { get; set; }

        public string EIDestinationCode { get; set; }

        public bool GenerateVoucher { get; set; }

        /// <summary>
        /// The barcode lookup fills this through TryGetVoucherCount, so it holds a live count
        /// rather than the stored column value.
        /// </summary>
        public int VoucherCount { get; set; }

        public string FidelityCustomerId { get; set; }

        public int PaymentTypeId { get; set; }
        public DateTime? BirthDateChild1 { get; set; }
        public DateTime? BirthDateChild2 { get; set; }
        public DateTime? BirthDateChild3 { get; set; }

        public DateTime? PrivacySignTime { get; set; }

        public void SetExternalCode(string externalCode)
        {
            this.ExternalCode = externalCode;
        }

        /// <summary>
        /// Looks up the barcode for the current store and returns null unless exactly one row comes
        /// back. Each optional column is copied only when it is not null.
        /// </summary>
        public static Contact GetContactByBarcode(string barcode)
        {
            var adapter = new NorvoVik.DataSources.FidelityPointsDataSetTableAdapters.BarcodeDecoderForContactsTableAdapter();
            var table = new NorvoVik.DataSources.FidelityPointsDataSet.BarcodeDecoderForContactsDataTable();
            // The connection string has to be replaced before Fill so that the query runs against
            // the remote database named in the settings.
            adapter.Connection.ConnectionString = PosApp.RemoteConnectionString;
            adapter.Fill(table, barcode, PosApp.StoreId);

            // Zero rows and several matching rows both end in the null return, so a caller cannot
            // tell "not found" apart from "ambiguous".
            if (table.Rows.Count == 1)
            {
                Contact contact;
                FidelityPointsDataSet.BarcodeDecoderForContactsRow row = table[0];

                contact = new Contact()
                {
                    ContactId = row.ContactId,
                    CreateTime = row.CreateTime
                };

                // The Is...Null checks come before each read because reading a null column from a
                // typed row throws.
                if (!row.IsFirstNameNull()) contact.FirstName = row.FirstName;
                if (!row.IsLastNameNull()) contact.LastName = row.LastName;
                if (!row.IsFiscalCodeNull()) contact.FiscalCode = row.FiscalCode;    
                
                if (!row.IsEmailNull()) contact.Email = row.Email;
                if (!row.IsTelNull()) contact.Tel = row.Tel;
                if (!row.IsMobileNull()) contact.Mobile = row.Mobile;
                
                if (!row.IsStreetNameNull()) contact.StreetName = row.StreetName;
                if (!row.IsStreetNumberNull()) contact.StreetNumber = row.StreetNumber;

                if (!row.IsNumericIdNull()) contact.NumericId = row.NumericId;
                if (!row.IsExternalCodeNull()) contact.ExternalCode = row.ExternalCode;

                if (!row.IsVatCodeNull()) contact.VatCode = row.VatCode;
                if (!row.IsApartmentNumberNull()) contact.ApartmentNumber = row.ApartmentNumber;
                if (!row.IsPostalCodeNull()) contact.PostalCode = row.PostalCode;
                if (!row.IsCityNull()) contact.City = row.City;
                if (!row.IsRegionCodeNull()) contact.RegionCode = row.RegionCode;

                if (!row.IsCountryIdNull()) contact.CountryId = row.CountryId;
                if (!row.IsRestrictedTrafficZoneNull()) contact.RestrictedTrafficZone = row.RestrictedTrafficZone;

                if (!row.IsLiftNull()) contact.Lift = row.Lift;
                if (!row.IsFaxNull()) contact.Fax = row.Fax;

                if (!row.IsBirthDateNull()) contact.BirthDate = row.BirthDate;
                if (!row.IsBirthCityNull()) contact.BirthCity = row.BirthCity;
                if (!row.IsGenderNull()) contact.Gender = row.Gender;
                if (!row.IsFacebookIdNull()) contact.FacebookId = row.FacebookId;
                
                if (!row.IsNotesNull()) contact.Notes = row.Notes;

                if (!row.IsCreateStoreIdNull()) contact.CreateStoreId = row.CreateStoreId;

                if (!row.IsLastPurchaseDateNull()) contact.LastPurchaseDate = row.LastPurchaseDate;
                if (!row.IsDefaultDeliveryAlternativeAddressIdNull()) contact.DefaultDeliveryAlternativeAddressId = row.DefaultDeliveryAlternativeAddressId;
                if (!row.IsPublicAdministrationActivationDateNull()) contact.PublicAdministrativeActivationDate = row.PublicAdministrationActivationDate;
                if (!row.IsPublicAdministrationCodeNull()) contact.PublicAdministrativeCode = row.PublicAdministrationCode;
                if (!row.IsCountryVatIdNull()) contact.CountryVatId = row.CountryVatId;
                // When this column is null, the contact stays a natural person, because the
                // constructor set IsLegalPerson to false.
                if (!row.IsIsLegalPersonNull()) contact.IsLegalPerson = row.IsLegalPerson;

                if (!row.IsAuthMarketingAnalysisNull()) contact.AuthMarketingAnalysis = row.AuthMarketingAnalysis;
                if (!row.IsAuthMarketingNotificationsNull()) contact.AuthMarketingNotifications = row.AuthMarketingNotifications;
                if (!row.IsAuthSensitiveDataNull()) contact.AuthSensitiveData = row.AuthSensitiveData;
                if (!row.IsAuthThirdPartiesAnalysisNull()) contact.AuthThirdPartyAnalysis = row.AuthThirdPartiesAnalysis;                

                if (!row.IsFidelityCustomerIdNull()) contact.FidelityCustomerId = row.FidelityCustomerId;
                if (!row.IsPaymentTypeIdNull()) contact.PaymentTypeId = row.PaymentTypeId;

                // A card is attached only when the row carries a card barcode. Otherwise
                // FidelityCard stays null and the contact is treated as having no card.
                if (!row.IsCardBarcodeNull())
                {
                    // The card id reuses the contact id. A missing redemption type becomes "DSC",
                    // a missing voucher generator or points cap becomes null, and the two missing
                    // price and level flags become false.
                    contact.FidelityCard = new FidelityCard()
                    {
                        FidelityCardId = row.ContactId,
                        FidelityCardCode = row.CardBarcode,
                        FidelityRedemptionType = row.IsFidelityRedemptionTypeNull() ? "DSC" : row.FidelityRedemptionType,
                        FidelityCardType = new FidelityCardType()
                        {
                            FidelityCardTypeId = row.FidelityCardTypeId,
                            FidelityCardTypeName = row.FidelityCardTypeName,
                            SpendAmountForPoint = row.SpendAmountForPoint,
                            IsFidelityCardTypeEnabled = row.IsFidelityCardTypeEnabled,
                            FidelityCardDiscountPercent = row.FidelityCardTypeDiscountPercent,
                            DiscountedItemsPointsMultiplier = row.DiscountedItemsPointsMultiplier,
                            VoucherGeneratorId = row.IsVoucherGeneratorIdNull() ? (int?)null : row.VoucherGeneratorId,
                            MaxAllowedPointsPerSeason = row.IsMaxAllowedPointsPerSeasonNull() ? (int?)null : row.MaxAllowedPointsPerSeason,

                            UseRegularPricesForPoints = !row.IsUseRegularPriceForPointsNull() ? row.UseRegularPriceForPoints : false,
                            IsDynamicFidelityLevel = !row.IsIsDynamicFidelityLevelNull() ? row.IsDynamicFidelityLevel : false
                        },
                        IsFidelityCardEnabled = row.IsFidelityCardEnabled
                    };
                }

                // This step must run after the card is built, because TryGetVoucherCount adds the
                // vouchers found for this.FidelityCard. The column value itself is only used as a
                // signal to do the count.
                if (!row.IsVoucherCountNull()) contact.VoucherCount = contact.TryGetVoucherCount(row.ContactId);

                if (!row.IsEIDestinationCodeNull()) contact.EIDestinationCode = row.EIDestinationCode;
                if (!row.IsBirthDateChild1Null()) contact.BirthDateChild1 = row.BirthDateChild1;
                if (!row.IsBirthDateChild2Null()) contact.BirthDateChild2 = row.BirthDateChild2;
                if (!row.IsBirthDateChild3Null()) contact.BirthDateChild3 = row.BirthDateChild3;

                if (!row.IsPrivacySignTimeNull()) contact.PrivacySignTime = row.PrivacySignTime; ;   

                return contact;
            }

            return null;
        }

        /// <summary>
        /// Adds the central server's voucher count for contactId to the vouchers that the voucher
        /// engine finds for this contact's card. For example, 2 central plus 3 from the engine
        /// gives 5. Any exception is logged and the method returns 0, so a partial sum is dropped.
        /// </summary>
        public int TryGetVoucherCount(Guid contactId)
        {
            try
            {
                int nVer2 = 0;
                // When the central database cannot be reached, the central count is left at 0 and
                // only the engine's vouchers are counted.
                if (PosApp.TestCentralDatabaseConnection())
                {
                    SqlCommand cmdSelectVouchers = new SqlCommand("POSGetVoucherCountForContact", new SqlConnection(PosApp.CentralServerConnectionString));
                    cmdSelectVouchers.CommandType = CommandType.StoredProcedure;
                    cmdSelectVouchers.Parameters.Add("@ContactId", System.Data.SqlDbType.UniqueIdentifier).Value = contactId;

                    // The direct cast needs the scalar to be a boxed int. Any other result, null
                    // included, makes the cast throw, and the catch below turns that into 0.
                    nVer2 = (int)BbcCore.DatabaseOperations.SqlExecuteScalar(cmdSelectVouchers);
                }

                var voucherEngine = PosApp.GetDefaultVoucherEngine();
                // The engine search uses this.ContactId and this.ExternalCode, not the contactId
                // argument. Without a card, only the central count is returned.
                if (this.FidelityCard != null) nVer2 += voucherEngine.FindAllByFidelityCard(this.FidelityCard.FidelityCardCode, this.ExternalCode, this.ContactId).Count;

                return nVer2;
            }
            catch (Exception ex)
            {
                // Errors are written to disk rather than passed on, so a failed count never stops
                // the contact from loading.
                BbcCore.ErrorHandling.WriteExceptionToDisk(ex);
                return 0;
            }            
        }


        /// <summary>
        /// Runs the checks in a fixed order. The first missing field shows a warning and returns
        /// false, so the user sees one message per call. Returning true means every required field
        /// is present.
        /// </summary>
        public bool Validate()
        {
            if (this.IsLegalPerson == true)
            {
                // A legal person needs at least one of the two name fields. For example, LastName
                // alone, holding a company name, passes.
                if (String.IsNullOrEmpty(this.FirstName) && String.IsNullOrEmpty(this.LastName))
                {
                    Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingFirtLastName);
                    return false;
                }

                if (String.IsNullOrEmpty(this.VatCode))
                {
                    Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingVAT);
                    return false;
                }

                // Checked only when both the store and the contact have CountryId 1. A contact
                // with a null CountryId skips this check but fails the final country check.
                if (PosApp.CountryId == 1 && this.CountryId == 1 && String.IsNullOrEmpty(this.EIDestinationCode))
                {
                    //NB: Questa feature non ci aspettiamo venga mai utilizzata, perchè in Italia il controllo sul campo è sempre obbligatorio
                    if (PosApp.IsEIDestinationCodeMandatory)
                    {

                        Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingEIDestinationCode);
                        return false;
                    }
                    else
                    {
                        // When the code is optional, the user is asked to confirm. Any answer
                        // other than Yes returns false; Yes goes on to the address checks.
                        if (DialogResult.Yes != Messages.ShowMessageQuestion(Properties.Resources.NewPaymentUserControlMissingEIDestinationCodeContinue))
                            return false;
                    }
                }
            }
            else if (this.IsLegalPerson == false)
            {
                // A natural person needs both names. A fiscal code is also required, but only when
                // CountryId is 1.
                if (String.IsNullOrEmpty(this.FirstName))
                {
                    Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingFirstName);
                    return false;
                }

                if (String.IsNullOrEmpty(this.LastName))
                {
                    Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingLastName);
                    return false;
                }
                if (String.IsNullOrEmpty(this.FiscalCode) && this.CountryId == 1)
                {
                    Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingFiscalCode);
                    return false;
                }
            }

            // These address checks apply to both kinds of contact, in the order street, number,
            // postal code, region, city, country.
            if (String.IsNullOrEmpty(this.StreetName))
            {
                Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingStreetName);
                return false;
            }

            if (String.IsNullOrEmpty(this.StreetNumber))
            {
                Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingStreetNumber);
                return false;
            }

            if (String.IsNullOrEmpty(this.PostalCode))
            {
                Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingPostalCode);
                return false;
            }

            if (String.IsNullOrEmpty(this.RegionCode))
            {
                Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingRegion);
                return false;
            }

            if (String.IsNullOrEmpty(this.City))
            {
                Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingCity);
                return false;
            }

            // Checked last, so a contact missing both a city and a country is first told only
            // about the city.
            if (!this.CountryId.HasValue)
            {
                Messages.ShowMessageExclamation(Properties.Resources.NewPaymentUserControlMissingCountry);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends every field to the save procedure on the remote connection. Returns the ContactId
        /// that the procedure reports as text, and throws when there is no row or the value is
        /// empty. The object's own ContactId is not updated here.
        /// </summary>
        public String SaveContact()
        {
            SqlCommand command = new SqlCommand("POSSaveContact_1_12_8", new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };

            // The store sent is the contact's creation store, while the card block below uses the
            // current store as the activation store.
            command.Parameters.Add("@StoreId", SqlDbType.Int).Value = this.CreateStoreId;
            command.Parameters.Add("@ContactId", SqlDbType.UniqueIdentifier).Value = this.ContactId;
            command.Parameters.Add("@FirstName", SqlDbType.VarChar, 400).Value = this.FirstName;
            command.Parameters.Add("@LastName", SqlDbType.VarChar, 400).Value = this.LastName;
            command.Parameters.Add("@BirthDate", SqlDbType.Date).Value = this.BirthDate;
            command.Parameters.Add("@BirthPlace", SqlDbType.VarChar, 100).Value = this.BirthCity;
            command.Parameters.Add("@Sex", SqlDbType.Char, 1).Value = this.Gender;
            command.Parameters.Add("@VatCode", SqlDbType.VarChar, 500).Value = this.VatCode;
            command.Parameters.Add("@FiscalCode", SqlDbType.VarChar, 50).Value = this.FiscalCode;
            command.Parameters.Add("@StreetName", SqlDbType.VarChar, 500).Value = this.StreetName;
            command.Parameters.Add("@StreetNumber", SqlDbType.VarChar, 50).Value = this.StreetNumber;
            command.Parameters.Add("@ApartmentNumber", SqlDbType.VarChar, 50).Value = this.ApartmentNumber;
            command.Parameters.Add("@City", SqlDbType.VarChar, 500).Value = this.City;
            command.Parameters.Add("@PostalCode", SqlDbType.VarChar, 500).Value = this.PostalCode;
            command.Parameters.Add("@RegionCode", SqlDbType.VarChar, 5).Value = this.RegionCode;
            command.Parameters.Add("@CountryId", SqlDbType.Int).Value = this.CountryId;
            command.Parameters.Add("@Tel", SqlDbType.VarChar, 500).Value = this.Tel;
            command.Parameters.Add("@Mobile", SqlDbType.VarChar, 500).Value = this.Mobile;
            command.Parameters.Add("@Fax", SqlDbType.VarChar, 500).Value = this.Fax;
            command.Parameters.Add("@Email", SqlDbType.VarChar, 500).Value = this.Email;
            command.Parameters.Add("@Notes", SqlDbType.Text).Value = this.Notes;
            command.Parameters.Add("@AuthMarketingAnalysis", SqlDbType.Bit).Value = this.AuthMarketingAnalysis;
            command.Parameters.Add("@AuthMarketingNotifications", SqlDbType.Bit).Value = this.AuthMarketingNotifications;
            command.Parameters.Add("@AuthSensitiveData", SqlDbType.Bit).Value = this.AuthSensitiveData;
            command.Parameters.Add("@AuthThirdPartiesAnalysis", SqlDbType.Bit).Value = this.AuthThirdPartyAnalysis;
            command.Parameters.Add("@IsLegalPerson", SqlDbType.Bit).Value = this.IsLegalPerson;
            command.Parameters.Add("@NumericId", SqlDbType.Int).Value = this.NumericId;
            command.Parameters.Add("@EIDestinationCode", SqlDbType.VarChar, 256).Value = this.EIDestinationCode;
            command.Parameters.Add("@FidelityCustomerId", SqlDbType.VarChar, 50).Value = this.FidelityCustomerId;
            command.Parameters.Add("@BirthDateChild1", SqlDbType.Date).Value = this.BirthDateChild1;
            command.Parameters.Add("@BirthDateChild2", SqlDbType.Date).Value = this.BirthDateChild2;
            command.Parameters.Add("@BirthDateChild3", SqlDbType.Date).Value = this.BirthDateChild3;

            // In any other editing mode the parameter is not added at all, so the procedure
            // receives nothing for ExternalCode.
            if (PosApp.ContactEditingMode == "WhenExternalCodeIsNull")
                command.Parameters.Add("@ExternalCode", SqlDbType.VarChar).Value = this.ExternalCode;

            // Card parameters are sent only when a card is attached. FidelityCardType must be set
            // whenever FidelityCard is; both loaders in this code set it.
            if (this.FidelityCard != null)
            {
                command.Parameters.Add("@CardBarcode", SqlDbType.VarChar, 50).Value = this.FidelityCard.FidelityCardCode;
                // A type id of 0 means none was set, and the parameter is then omitted.
                if (this.FidelityCard.FidelityCardType.FidelityCardTypeId != 0)
                    command.Parameters.Add("@FidelityCardTypeId", SqlDbType.Int).Value = this.FidelityCard.FidelityCardType.FidelityCardTypeId;
                command.Parameters.Add("@ActivationStoreId", SqlDbType.Int).Value = PosApp.StoreId;
            }

            DataTable dataTable = BbcCore.DatabaseOperations.SqlFillDataTable(command);

            string saveResult = null;

            // Only the first row's ContactId column is read; any further rows are ignored.
            if (dataTable.Rows.Count > 0)
                saveResult = dataTable.Rows[0]["ContactId"].ToString();

            if (string.IsNullOrEmpty(saveResult))
                throw new Exception("Cannot read contact details! POSSaveContact_1_12_8: 0 rows returned");

            LogHandling.LogMessageToDisk("General contact saved");
            
            return saveResult;
        }

        /// <summary>
        /// Asks the central server to create a voucher for this contact, stamped with the current
        /// store, cash register and user. Nothing is read back, and PosApp.User must be set.
        /// </summary>
        public void GenerateVoucherForContact()
        {
            SqlCommand command = new SqlCommand("POSContactGenerateVoucherForContact", new SqlConnection(PosApp.CentralServerConnectionString)) { CommandType = CommandType.StoredProcedure };

            command.Parameters.Add("@StoreId", SqlDbType.Int).Value = PosApp.StoreId;
            command.Parameters.Add("@CashRegister", SqlDbType.Int).Value = PosApp.CashRegister;
            command.Parameters.Add("@ContactId", SqlDbType.UniqueIdentifier).Value = this.ContactId;
            command.Parameters.Add("@UserId", SqlDbType.UniqueIdentifier).Value = PosApp.User.UserId;

            BbcCore.DatabaseOperations.SqlExecuteNonQuery(command);
        }

        /// <summary>
        /// Maps a subset of the contact onto an enrollment request; phone, VAT code and address
        /// details beyond street and city are not carried. The optional card type id is passed
        /// through unchanged.
        /// </summary>
        public EnrollRequest GetEnrollRequest(int? fidelityCardTypeId = null)
        {
            var request = new EnrollRequest();

            // Without a card the barcode is null, so the request carries no card code.
            request.barcode = this.FidelityCard == null ? null : this.FidelityCard.FidelityCardCode;
            request.storeId = PosApp.StoreId;
            request.firstName = this.FirstName;
            request.lastName = this.LastName;
            request.streetName = this.StreetName;
            request.streetNo = this.StreetNumber;
            request.postalCode = this.PostalCode;
            request.city = this.City;
            request.email = this.Email;
            request.mobile = this.Mobile;
            request.region = this.RegionCode;

            request.fidelityCardTypeId = fidelityCardTypeId;

            // Formats the date as year-month-day, so 7 March 1985 becomes "1985-03-07". A missing
            // date sends null.
            if (this.BirthDate.HasValue)
                request.birthDate = string.Format("{0:yyyy-MM-dd}", this.BirthDate);
            else
                request.birthDate = null;

            // Only "M" maps to 1 and "F" maps to 2. Any other value, null or lower case included,
            // leaves gender unassigned.
            if (this.Gender == "M") request.gender = 1;
            if (this.Gender == "F") request.gender = 2;

            request.fiscalCode = this.FiscalCode;
            // A consent flag that was never answered, and so is null, is sent as false.
            request.sensitiveData = this.AuthSensitiveData.GetValueOrDefault();
            request.marketingContent = this.AuthMarketingNotifications.GetValueOrDefault();
            request.profilingContent = this.AuthMarketingAnalysis.GetValueOrDefault();

            request.fidelityCustomerId = this.FidelityCustomerId;

            return request;
        }
    }
}
