/*
 * Reads the program's configurable values from the Settings table through SettingsHelper and turns
 * each into a typed property. Most properties go through the private Setting method. It reads a
 * key once, for the store, this till or all stores, and keeps the text in the shared settings
 * dictionary under the key's name alone. Flag, Number, OptionalNumber, Amount and Choice parse
 * that text and fall back to the default they were given. The dictionary lasts until ForgetStore
 * clears it when StoreId or CashRegister change, while GetSettingFromDataBase and
 * SafeBoxDefaultValue call SettingsHelper on each read without the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BbcCore;

namespace NorvoVik
{
    /// <summary>
    /// The settings of the store (or of this till, or of all stores) kept in the Settings table,
    /// each read once and created with its default when missing.
    /// </summary>
    public static partial class PosApp
    {
        /// <summary>
        /// Chooses what Setting passes to SettingsHelper: Store passes neither isGlobal nor a till,
        /// Till passes CashRegister, Global sets isGlobal.
        /// </summary>
        private enum Scope { Store, Till, Global }

        /// <summary>
        /// Cache of setting texts keyed by setting name only, not by scope, and also the lock
        /// object for reads and for ForgetStore's Clear. A name first read as a till setting keeps
        /// that value for any later store-scope read of the same name.
        /// </summary>
        private static readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        /// <summary>
        /// Session override of IsTaxFreeEnabled; null means the stored flag is read. ForgetStore
        /// does not reset it.
        /// </summary>
        private static bool? taxFreeEnabled;

        /// <summary>
        /// The setting keyName of this store, as SettingsHelper.GetSettingFromDataBase reads it: a
        /// storeId that is no number extends the key ("keyName.storeId") and still reads this store's
        /// value; isGlobal reads the value of all stores.
        /// </summary>
        public static string GetSettingFromDataBase(string keyName, string storeId, string description, string defaultValue = null, bool isGlobal = false,
            string identityUser = null, string prefix = null, string machineName = null)
        {
            // Bypasses the dictionary: every call goes to SettingsHelper with the local database
            // and this store, passing storeId through as the key extension. GetRoundingModeFromDB
            // reads RoundingMode this way.
            return SettingsHelper.GetSetting(LocalConnectionString, StoreId, keyName, storeId, description, defaultValue, isGlobal, identityUser, prefix, machineName);
        }

        /// <summary>The setting key of this store, or of this till when till is set, as the settings window shows it.</summary>
        public static string GetStoreSetting(string key, string description, string defaultValue, bool till)
        {
            // Shares the dictionary with the typed properties, so a key already read returns its
            // cached text whatever till says.
            return Setting(key, description, defaultValue, till ? Scope.Till : Scope.Store);
        }

        /// <summary>
        /// Parsed ignoring case; text that names no member leaves CashRegister. Numeric text is
        /// taken as the member's value, so "1" gives CashRegister2.
        /// </summary>
        public static ClosureModes ClosureMode => Choice("ClosureMode", "How the day is closed: CashRegister, CashRegister2 or Operator", ClosureModes.CashRegister);

        /// <summary>Tax free forms can be issued; switched off for the session when products miss what the forms need.</summary>
        public static bool IsTaxFreeEnabled
        {
            // Once the setter has stored true or false, the database flag is not consulted again
            // this session; setting null brings the stored flag back.
            get { return taxFreeEnabled ?? Flag("IsTaxFreeEnabled", "Tax free forms (Global Blue) can be issued", false); }
            set { taxFreeEnabled = value; }
        }

        /// <summary>The first day of the history a first sync downloads.</summary>
        public static DateTime DownloadHistoryFrom
        {
            get
            {
                DateTime from;
                // The default text is one year before today in yyyy-MM-dd. Once read, the text is
                // cached, so the date stays as first read until ForgetStore.
                string value = Setting("DownloadHistoryFrom", "First day (yyyy-MM-dd) of the history a first sync downloads", DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd"), Scope.Till);
                // Text that does not parse as a date falls back to one year before today instead
                // of failing.
                return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out from) ? from : DateTime.Today.AddYears(-1);
            }
        }

        /// <summary>The text lines of the receipt header, after the logo.</summary>
        public static string[] ReceiptHeaderLines => SplitLines(Setting("ReceiptHeaderLines", "Receipt header lines after the logo, separated by |", ""));

        /// <summary>The opening float suggested for this till: the last one counted at day close.</summary>
        public static decimal SafeBoxDefaultValue
        {
            get
            {
                decimal value;
                // Read from the store server's database, not the till's, with CashRegister as the
                // till argument so each till has its own float. It skips the dictionary, so each
                // read goes back to SettingsHelper.
                string text = SettingsHelper.GetSetting(RemoteConnectionString, StoreId, "SafeboxDefaultValue", null, "Opening float of the till, kept by the day close", "0", false, null, null, null, CashRegister);
                // Parsed in the machine's culture, unlike Amount's invariant parse: under a
                // comma-decimal culture "12,50" reads as 12.5. Unparsable text gives 0.
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0;
            }
        }

        /// <summary>Which payment terminals this till uses.</summary>
        public static readonly PaymentTerminalSettings PosPaymentTerminalSettings = new PaymentTerminalSettings();

        /// <summary>
        /// Holds no state of its own: each property reads its till-scoped flag through Flag, which
        /// caches in the shared dictionary.
        /// </summary>
        public sealed class PaymentTerminalSettings
        {
            /// <summary>
            /// Till scope, so each till enables its terminals separately.
            /// </summary>
            public bool IsPOSTerminal1Enabled => Flag("IsPOSTerminal1Enabled", "The main payment terminal is used", false, Scope.Till);
            public bool IsPOSTerminal2Enabled => Flag("IsPOSTerminal2Enabled", "The alternative payment terminal is used", false, Scope.Till);
        }

        // Day close sheet: rows of each sheet to hide, separated by |
        public static string StoreDayCloseSheet1HideRows => Setting("StoreDayCloseSheet1HideRows", "Rows of day close sheet 1 to hide, separated by |", "");
        public static string StoreDayCloseSheet2HideRows => Setting("StoreDayCloseSheet2HideRows", "Rows of day close sheet 2 to hide, separated by |", "");
        public static string StoreDayCloseSheet3HideRows => Setting("StoreDayCloseSheet3HideRows", "Rows of day close sheet 3 to hide, separated by |", "");
        public static string StoreDayCloseSheet4HideRows => Setting("StoreDayCloseSheet4HideRows", "Rows of day close sheet 4 to hide, separated by |", "");
        public static string StoreDayCloseSheet5HideRows => Setting("StoreDayCloseSheet5HideRows", "Rows of day close sheet 5 to hide, separated by |", "");
        public static string StoreDayCloseSheet6HideRows => Setting("StoreDayCloseSheet6HideRows", "Rows of day close sheet 6 to hide, separated by |", "");
        public static string StoreDayCloseSheet7HideRows => Setting("StoreDayCloseSheet7HideRows", "Rows of day close sheet 7 to hide, separated by |", "");
        public static string StoreDayCloseSheet8HideRows => Setting("StoreDayCloseSheet8HideRows", "Rows of day close sheet 8 to hide, separated by |", "");
        public static string StoreDayCloseSheet9HideRows => Setting("StoreDayCloseSheet9HideRows", "Rows of day close sheet 9 to hide, separated by |", "");

        // Sale screen and scanning
        public static bool IsColPhotoVisible => Flag("IsColPhotoVisible", "The sale grid shows the product photo", false, Scope.Till);
        /// <summary>
        /// The grid column flags are till-scoped, so each till can show a different set of columns.
        /// </summary>
        public static bool IsColSalesmanVisible => Flag("IsColSalesmanVisible", "The sale grid shows the salesman", false, Scope.Till);
        /// <summary>
        /// Defaults to shown, unlike the other grid columns.
        /// </summary>
        public static bool IsColVatVisible => Flag("IsColVatVisible", "The sale grid shows the VAT rate", true, Scope.Till);
        public static bool IsColLotVisibile => Flag("IsColLotVisibile", "The sale grid shows the lot", false, Scope.Till);
        public static bool IsColNotesVisibile => Flag("IsColNotesVisibile", "The sale grid shows the notes", false, Scope.Till);
        public static bool IsColUnitOfMeasureVisible => Flag("IsColUnitOfMeasureVisible", "The sale grid shows the unit of measure", false, Scope.Till);
        public static bool IsVirtualKeyboardVisible => Flag("IsVirtualKeyboardVisible", "The on-screen keyboard opens with the contact search", false, Scope.Till);
        /// <summary>
        /// Store scope: one value for all tills of the store.
        /// </summary>
        public static bool IsStockVisible => Flag("IsStockVisible", "The store's stock of the selected product is shown", false);
        public static bool ClearBarcodeAfterScan => Flag("ClearBarcodeAfterScan", "The barcode box is emptied after each scan", false);
        public static bool POSBarcodeAdvancedSearchShowWarning => Flag("POSBarcodeAdvancedSearchShowWarning", "An unknown barcode asks before the advanced search opens", true);
        /// <summary>
        /// Returned as text, so a prefix with a leading zero keeps it.
        /// </summary>
        public static string BarcodePrefixReceipt => Setting("BarcodePrefixReceipt", "First two digits of the 18-digit barcode printed on receipts", "98");
        public static bool PosPackUnitsRequired => Flag("PosPackUnitsRequired", "Products sold in packs ask for the pack units", false);
        public static bool IsSalesmanRequired => Flag("IsSalesmanRequired", "Every sale line needs a salesman", false);
        public static bool PosSaleIsNotesRequired => Flag("PosSaleIsNotesRequired", "Sale lines need notes", false);
        public static bool POSAllowQuantityChange => Flag("POSAllowQuantityChange", "The quantity of a returned line may be changed", false);
        public static bool POSMixTransactionsEnable => Flag("POSMixTransactionsEnable", "Sales and returns may be mixed on one receipt", false);
        public static bool POSSaleAutoExpandSubtotalDiscounts => Flag("POSSaleAutoExpandSubtotalDiscounts", "Subtotal discounts are shown on their lines at once", false);
        public static bool POSReturnsIncludeDiscountInGrossPrice => Flag("POSReturnsIncludeDiscountInGrossPrice", "Returned lines carry their discount in the gross price", false);
        public static bool PosAllowPrintReturnProduct => Flag("PosAllowPrintReturnProduct", "A non-fiscal ticket is printed for returned goods", true);
        public static string ReturnVoucherGeneratorCode => Setting("ReturnVoucherGeneratorCode", "Voucher generator of the vouchers given for returns", "BR");
        /// <summary>
        /// 0 when the setting is missing or not an integer, through Number.
        /// </summary>
        public static int PointsDiscountCauseId => Number("PointsDiscountCauseId", "Discount cause of discounts paid with fidelity points", 0);

        // Receipts, rounding and fiscal printer
        public static bool IsPrinterConnected => Flag("IsPrinterConnected", "A fiscal printer is connected to this till", false, Scope.Till);
        /// <summary>
        /// Empty when no model is set, since Setting turns a missing value into the empty string.
        /// </summary>
        public static string PrinterModel => Setting("PrinterModel", "Model of the fiscal printer, such as RTU", "", Scope.Till);
        public static bool UseFictiveSerialNumber => Flag("UseFictiveSerialNumber", "Refund documents carry a fictive printer serial number", false, Scope.Till);
        /// <summary>
        /// Only switches rounding on; the mode itself comes from GetRoundingModeFromDB, which reads
        /// RoundingMode outside the cache.
        /// </summary>
        public static bool PosRoundingEnabled => Flag("PosRoundingEnabled", "The fiscal printer rounds the totals (see RoundingMode)", false, Scope.Till);
        public static bool IsPaymentRoundingEnabled => Flag("IsPaymentRoundingEnabled", "The fiscal printer rounds cash payments (see RoundingMode)", false, Scope.Till);
        public static bool IsLotteryActive => Flag("IsLotteryActive", "Receipts take part in the receipt lottery", false);
        public static bool ResetReceiptNumberDaily => Flag("ResetReceiptNumberDaily", "Receipt numbers start again each day", true);
        /// <summary>
        /// Parsed by Amount with the invariant culture, so the stored text uses a point: "0.07"
        /// gives 0.07, and text that does not parse gives 0.
        /// </summary>
        public static decimal TaxRate => Amount("TaxRate", "Sales tax added on top of prices, as a fraction (0.07); 0 when prices include VAT", 0m);
        public static string ReceiptInvoiceNotesLine1 => Setting("ReceiptInvoiceNotesLine1", "First notes line printed on invoices", "");
        public static string ReceiptInvoiceNotesLine2 => Setting("ReceiptInvoiceNotesLine2", "Second notes line printed on invoices", "");
        public static string InvoiceCaptionType => Setting("InvoiceCaptionType", "Caption of the invoice screen: B for the business version", "");
        public static bool IsFiscalServerConnected => Flag("IsFiscalServerConnected", "A fiscal server registers this till's receipts", false, Scope.Till);
        public static string FiscalServerEthernetIP => Setting("FiscalServerEthernetIP", "Address of the fiscal server (host, or URL starting with http)", "", Scope.Till);
        public static string UniqueIdentifierCROnServer => Setting("UniqueIdentifierCROnServer", "Identifier of this till on the fiscal server", "", Scope.Till);
        public static bool IsVeriFactuEnabled => Flag("IsVeriFactuEnabled", "Receipts are registered with VeriFactu (Spain)", false);
        public static bool EnableTransactionsSigning => Flag("EnableTransactionsSigning", "Receipts and closes are signed in a hash chain", false);

        // Payment terminals
        public static bool PrintPOSTicketToFiscalPrinter => Flag("PrintPOSTicketToFiscalPrinter", "The payment terminal's slip is printed on the fiscal printer", false, Scope.Till);
        public static bool PaymentTerminalClosureOnLogout => Flag("PaymentTerminalClosureOnLogout", "Logging out closes the payment terminals", false, Scope.Till);
        public static bool EnablePaymentTerminalClosure => Flag("EnablePaymentTerminalClosure", "The day close also closes the payment terminals", false, Scope.Till);
        /// <summary>
        /// 0 both when unset and when the text does not parse.
        /// </summary>
        public static decimal PagaPianoMaxAmount => Amount("PagaPianoMaxAmount", "Highest amount paid in instalments (PagaPiano)", 0m);
        /// <summary>
        /// Returned as text, not as a number, with "300" as default.
        /// </summary>
        public static string ScalapayPayByLinkTimeoutSeconds => Setting("ScalapayPayByLinkTimeoutSeconds", "Seconds a Scalapay pay-by-link order waits for the customer", "300");

        // Day close and money
        public static bool RequestOpenDayCash => Flag("RequestOpenDayCash", "The opening float is asked for at start; otherwise the default is posted", true);
        public static bool IsStoreClosureEnabled => Flag("IsStoreClosureEnabled", "The store closure (safe box) is done at the till StoreClosureCashRegister", false);
        /// <summary>
        /// Defaults to till 1 when missing or not an integer.
        /// </summary>
        public static int StoreClosureCashRegister => Number("StoreClosureCashRegister", "Till that does the store closure", 1);
        public static bool StoreDayCloseCashBoxValueRequired => Flag("StoreDayCloseCashBoxValueRequired", "The day close needs the counted safe box value", false);
        public static bool POSStoreDayCloseAllowReadTotalsFromFP => Flag("POSStoreDayCloseAllowReadTotalsFromFP", "The day close reads the totals of the fiscal printer", true);
        public static bool POSStoreDayCloseAllowReadTotalsFromTerminal => Flag("POSStoreDayCloseAllowReadTotalsFromTerminal", "The day close reads the totals of the payment terminals", true);
        public static bool POSStoreDayCloseRequireReasonForCashDifference => Flag("POSStoreDayCloseRequireReasonForCashDifference", "A cash difference at day close needs a reason", false);
        /// <summary>
        /// Till scope, so the Z report can be switched off on single tills.
        /// </summary>
        public static bool EnablePrintZReport => Flag("EnablePrintZReport", "The day close prints the Z report", true, Scope.Till);
        public static int ManualMoneyMovementsPrintCount => Number("ManualMoneyMovementsPrintCount", "Copies printed of a manual money movement", 1);

        // Orders and optician's
        public static bool IsOpticalClient => Flag("IsOpticalClient", "The store is an optician's", false);
        /// <summary>
        /// A percentage, not a fraction like TaxRate: the default is 30, not 0.3.
        /// </summary>
        public static decimal AdvanceRequiredValue => Amount("AdvanceRequiredValue", "Percentage of an order's total suggested as advance", 30m);
        public static string POSWorkOrderAdvanceType => Setting("POSWorkOrderAdvanceType", "How work order advances are taken: MLT for several payments", "");
        public static bool WorkOrderRetrieveRequireLensEntrance => Flag("WorkOrderRetrieveRequireLensEntrance", "A work order is handed over only once its lenses are in", false);
        public static string OpticalCatalogVersion => Setting("OpticalCatalogVersion", "Version of the lens catalogue in conformity reports", "");
        public static bool IsLotManagementEnabled => Flag("IsLotManagementEnabled", "Products are sold by lot", false);
        public static bool BlockSaleWithoutLot => Flag("BlockSaleWithoutLot", "A product kept by lot cannot be sold without its lot", false);
        public static bool IsWarehouseManagementEnabled => Flag("IsWarehouseManagementEnabled", "Stock is kept per warehouse", false);

        // Contacts and fidelity
        public static string ContactEditingMode => Setting("ContactEditingMode", "When a contact may be changed: Always, Never, WhenCityIsNull or WhenExternalCodeIsNull", "Always");
        public static string PosInvoiceContactEditingMode => Setting("PosInvoiceContactEditingMode", "Whether the invoice client may be changed (Disabled)", "Enabled");
        public static string ContactsNamePriority => Setting("ContactsNamePriority", "Order of the name fields: LN/FN or FN/LN", "LN/FN");
        public static bool POSCanSeeContact => Flag("POSCanSeeContact", "New contacts may be added from the contact search", true);
        public static bool IsSearchContactOnHQEnabled => Flag("IsSearchContactOnHQEnabled", "Contacts not found locally are searched at the head office", false);
        public static bool IsEIDestinationCodeMandatory => Flag("IsEIDestinationCodeMandatory", "Italian clients need the e-invoicing destination code", false);
        public static string PrivacySignedExternally => Setting("PrivacySignedExternally", "Whether the privacy consent is signed outside the till (Y or N)", "N");
        public static int POSDefaultFidelityCardType => Number("POSDefaultFidelityCardType", "Fidelity card type offered first", 0);
        /// <summary>
        /// Has no default: missing or non-integer text gives null rather than 0, since
        /// OptionalNumber is called without one.
        /// </summary>
        public static int? WelcomeVoucherGeneratorId => OptionalNumber("WelcomeVoucherGeneratorId", "Voucher generator of welcome vouchers; empty for none");
        public static bool IsPaybackEnabled => Flag("IsPaybackEnabled", "Payback cards are accepted", false);
        public static bool IsHWSFidelityEnabled => Flag("IsHWSFidelityEnabled", "HWS fidelity cards are accepted", false);
        public static bool IsWEBFidelityEnabled => Flag("IsWEBFidelityEnabled", "Web fidelity cards are accepted", false);
        public static bool IsWebNetCRMFidelityEnabled => Flag("IsWebNetCRMFidelityEnabled", "WebNet CRM cards (048...) are accepted", false);
        public static string LoyaltyServiceUrl => Setting("LoyaltyServiceUrl", "Address of the outside loyalty service of the PBK, ECRM, HWS and ENG card types", "");
        /// <summary>
        /// GetDefaultVoucherEngine treats the empty string, which Setting returns for a missing
        /// value, as no engine.
        /// </summary>
        public static string DefaultVoucherEngine => Setting("DefaultVoucherEngine", "Card repository (ENG, ...) whose service keeps vouchers of fidelity cards too; empty for none", "");
        public static string ECRMFidelityMessage => Setting("ECRMFidelityMessage", "Message printed on receipts of ECRM cards", "");
        public static bool ECRMPrintPreviousPointsBalance => Flag("ECRMPrintPreviousPointsBalance", "ECRM receipts print the points balance before the sale", false);
        public static bool PosShowFidelityCardCodeWhileBuyingVoucher => Flag("PosShowFidelityCardCodeWhileBuyingVoucher", "The fidelity card code is shown when a voucher is bought", false);

        // Sync, tax free and the rest
        public static bool IsSyncEnabled => Flag("IsSyncEnabled", "The till syncs with the store server and head office", false);
        /// <summary>
        /// Till scope: each till keeps its own first-sync mark. Cached like the others, so a change
        /// made in the database during the session is seen only after ForgetStore.
        /// </summary>
        public static bool IsFirstSync => Flag("IsFirstSync", "The next sync is the till's first", false, Scope.Till);
        /// <summary>
        /// Non-integer text also gives 0.
        /// </summary>
        public static int PosSyncTimerIntervalMinutes => Number("PosSyncTimerIntervalMinutes", "Minutes between automatic syncs; 0 for none", 0);
        public static bool IsStoreMultiBrand => Flag("IsStoreMultiBrand", "The store sells several brands (synced by the sync client)", false);
        public static string TwoLettersISOCultureCode => Setting("TwoLettersISOCultureCode", "Language of the day close sheet, such as IT", "");
        /// <summary>
        /// Global scope: one value for all stores. GetTicketFooter prints it instead of the company
        /// name when it is not empty.
        /// </summary>
        public static string ClientName => Setting("ClientName", "Name of the customer company this installation is for", "", Scope.Global);
        public static bool AIFeaturesEnabled => Flag("AIFeaturesEnabled", "AI suggestions are used in the contact editor", false, Scope.Global);
        public static string OpenAIApiKey => Setting("OpenAIApiKey", "Key of the AI service", "", Scope.Global);

        // Contact fields: Hidden, Optional or Mandatory
        public static string LastNameRequirement => Setting("LastNameRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        /// <summary>
        /// Each requirement is plain text with Optional as default; the text is not checked against
        /// Hidden, Optional or Mandatory here.
        /// </summary>
        public static string FirstNameRequirement => Setting("FirstNameRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string BirthDateRequirement => Setting("BirthDateRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string BirthPlaceRequirement => Setting("BirthPlaceRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string BirthDateChild1Requirement => Setting("BirthDateChild1Requirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string BirthDateChild2Requirement => Setting("BirthDateChild2Requirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string BirthDateChild3Requirement => Setting("BirthDateChild3Requirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string SexRequirement => Setting("SexRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string FiscalCodeRequirement => Setting("FiscalCodeRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string StreetNameRequirement => Setting("StreetNameRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string StreetNumberRequirement => Setting("StreetNumberRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string ApartmemntRequirement => Setting("ApartmemntRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string PostCodeRequirement => Setting("PostCodeRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string CityRequirement => Setting("CityRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string RegioneRequirement => Setting("RegioneRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string CountryRequirement => Setting("CountryRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string MobileRequirement => Setting("MobileRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string TelRequirement => Setting("TelRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string FaxRequirement => Setting("FaxRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string EmailRequirement => Setting("EmailRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string ContactClustersRequirement => Setting("ContactClustersRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string SensitiveDataRequirement => Setting("SensitiveDataRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string MarkNotificationsRequirement => Setting("MarkNotificationsRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string MarkAnalysisRequirement => Setting("MarkAnalysisRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string Mark3DPartiesAnalysisRequirement => Setting("Mark3DPartiesAnalysisRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string AutocompleteRequirement => Setting("AutocompleteRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");
        public static string NotesRequirement => Setting("NotesRequirement", "Contact field: Hidden, Optional or Mandatory", "Optional");

        /// <summary>The setting's value (an empty string for none), read once per store and till.</summary>
        private static string Setting(string key, string description, string defaultValue, Scope scope = Scope.Store)
        {
            // The lock also covers the database read, so two threads asking for a missing key read
            // it once. ForgetStore clears under the same lock.
            lock (settings)
            {
                string value;
                // A cached empty string counts as found, so a key that came back empty is not read
                // again.
                if (!settings.TryGetValue(key, out value))
                {
                    // Passes no key extension; Global sets isGlobal and Till adds CashRegister as
                    // the till argument. A null result becomes the empty string, so callers such
                    // as Flag can trim without a null check.
                    value = SettingsHelper.GetSetting(LocalConnectionString, StoreId, key, null, description, defaultValue, scope == Scope.Global, null, null, null,
                        scope == Scope.Till ? CashRegister : (int?)null) ?? "";
                    settings[key] = value;
                }
                return value;
            }
        }

        private static bool Flag(string key, string description, bool defaultValue, Scope scope = Scope.Store)
        {
            bool flag;
            // defaultValue.ToString() gives "True" or "False", text that bool.TryParse reads back.
            string value = Setting(key, description, defaultValue.ToString(), scope).Trim();
            // Order of tests: a bool word in any case wins, empty text gives the default, and
            // otherwise only "1" is true. For example " 1 " trims to "1" and gives true, while "0"
            // or "yes" give false.
            return bool.TryParse(value, out flag) ? flag : value == "" ? defaultValue : value == "1";
        }

        private static int Number(string key, string description, int defaultValue, Scope scope = Scope.Store)
        {
            // A missing or unparsable value comes back from OptionalNumber as null and becomes
            // defaultValue: "abc" with default 1 gives 1.
            return OptionalNumber(key, description, scope, defaultValue) ?? defaultValue;
        }

        private static int? OptionalNumber(string key, string description, Scope scope = Scope.Store, int? defaultValue = null)
        {
            int number;
            // Convert.ToString of a null default gives the empty string, so a key with no default
            // reaches SettingsHelper with an empty default.
            string value = Setting(key, description, Convert.ToString(defaultValue, CultureInfo.InvariantCulture), scope);
            // Invariant culture with NumberStyles.Integer allows surrounding spaces and a leading
            // sign, so "-5" gives -5, while "5.0" or "1,000" give null.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : (int?)null;
        }

        private static decimal Amount(string key, string description, decimal defaultValue, Scope scope = Scope.Store)
        {
            decimal amount;
            // The default is written with the invariant culture, so it parses back the same under
            // any machine culture: 30m becomes "30".
            string value = Setting(key, description, defaultValue.ToString(CultureInfo.InvariantCulture), scope);
            // A point is the decimal separator whatever the machine's culture; unparsable text
            // gives defaultValue.
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out amount) ? amount : defaultValue;
        }

        /// <summary>
        /// Always reads with Store scope. T has to be an enum type: Enum.TryParse throws for any
        /// other struct.
        /// </summary>
        private static T Choice<T>(string key, string description, T defaultValue) where T : struct
        {
            T choice;
            // Names match ignoring case, so "operator" gives Operator; text that parses to nothing
            // returns defaultValue.
            return Enum.TryParse(Setting(key, description, defaultValue.ToString()), true, out choice) ? choice : defaultValue;
        }

        private static string[] SplitLines(string value)
        {
            // Splits on '|', drops empty pieces, then trims each piece: "Shop | Main St||" gives
            // "Shop" and "Main St", and an empty setting gives an empty array.
            return value.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Trim()).ToArray();
        }
    }
}
