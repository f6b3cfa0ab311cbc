#pragma warning disable 1591

namespace NorvoVik.Properties {
    
    
    public partial class Resources {

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsEditorUserControlAreYouSureYouWantToRequestVirtualCard {
            get {
                return ResourceManager.GetString("ContactsEditorUserControlAreYouSureYouWantToRequestVirtualCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsEditorUserControlCardStatusMessage {
            get {
                return ResourceManager.GetString("ContactsEditorUserControlCardStatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsEditorUserControlEnrollConfirmationMessage {
            get {
                return ResourceManager.GetString("ContactsEditorUserControlEnrollConfirmationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsEditorUserControlEnterNameOrLastName {
            get {
                return ResourceManager.GetString("ContactsEditorUserControlEnterNameOrLastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsEditorUserControlMess1 {
            get {
                return ResourceManager.GetString("ContactsEditorUserControlMess1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsEditorUserControlMess2 {
            get {
                return ResourceManager.GetString("ContactsEditorUserControlMess2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsEditorUserControlRegisterClient {
            get {
                return ResourceManager.GetString("ContactsEditorUserControlRegisterClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsFilterMes1 {
            get {
                return ResourceManager.GetString("ContactsFilterMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsFilterUserControlClientCode {
            get {
                return ResourceManager.GetString("ContactsFilterUserControlClientCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ContactsFinderUserControl_colFiscalCode_Caption {
            get {
                return ResourceManager.GetString("ContactsFinderUserControl_colFiscalCode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap contract {
            get {
                object obj = ResourceManager.GetObject("contract", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ControlEditFiscalDay {
            get {
                return ResourceManager.GetString("ControlEditFiscalDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap copyReceipt {
            get {
                object obj = ResourceManager.GetObject("copyReceipt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CouldNotVerifiedCode {
            get {
                return ResourceManager.GetString("CouldNotVerifiedCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CountryVatNotConfigured {
            get {
                return ResourceManager.GetString("CountryVatNotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap couple {
            get {
                object obj = ResourceManager.GetObject("couple", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CreateInvoiceFirst {
            get {
                return ResourceManager.GetString("CreateInvoiceFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap credit_card2 {
            get {
                object obj = ResourceManager.GetObject("credit_card2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CRMFidelityCardNotAllowedForLegalPerson {
            get {
                return ResourceManager.GetString("CRMFidelityCardNotAllowedForLegalPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CRMItalyCountryMandatory {
            get {
                return ResourceManager.GetString("CRMItalyCountryMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap cross {
            get {
                object obj = ResourceManager.GetObject("cross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr256Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr256Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr45Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr45Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr47Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr47Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr65536Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr65536Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr65537Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr65537Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr65538Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr65538Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr65540Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr65540Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr65541Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr65541Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr65542Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr65542Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomFiscalPrinterErr65543Message {
            get {
                return ResourceManager.GetString("CustomFiscalPrinterErr65543Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CustomVoucherExpired {
            get {
                return ResourceManager.GetString("CustomVoucherExpired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DailyArticleSaleMessage1 {
            get {
                return ResourceManager.GetString("DailyArticleSaleMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DailyArticlesSalesUserControl_colBarcode_Caption {
            get {
                return ResourceManager.GetString("DailyArticlesSalesUserControl_colBarcode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DailyArticlesSalesUserControl_colProduct_Caption {
            get {
                return ResourceManager.GetString("DailyArticlesSalesUserControl_colProduct_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DailyArticlesSalesUserControl_colProductFamily_Caption {
            get {
                return ResourceManager.GetString("DailyArticlesSalesUserControl_colProductFamily_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DailyArticlesSalesUserControl_simpleButtonPrint_Text {
            get {
                return ResourceManager.GetString("DailyArticlesSalesUserControl_simpleButtonPrint_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DailyClosingWarning {
            get {
                return ResourceManager.GetString("DailyClosingWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DisableModifyQuantityOrder {
            get {
                return ResourceManager.GetString("DisableModifyQuantityOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DiscountCausesMessage {
            get {
                return ResourceManager.GetString("DiscountCausesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DiscountCausesMessage1 {
            get {
                return ResourceManager.GetString("DiscountCausesMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Document {
            get {
                object obj = ResourceManager.GetObject("Document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Edit {
            get {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPConnectionFailedMessage {
            get {
                return ResourceManager.GetString("EFPConnectionFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_DeviceNotFound_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_DeviceNotFound_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EFT_POS_ERROR_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EFT_POS_ERROR_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EPTR_AUTOMATICAL_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EPTR_AUTOMATICAL_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EPTR_CUTTER_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EPTR_CUTTER_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EPTR_MECHANICAL_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EPTR_MECHANICAL_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EPTR_REC_EMPTY_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EPTR_REC_EMPTY_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EPTR_UNRECOVERABLE_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EPTR_UNRECOVERABLE_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EX_BADPORT_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EX_BADPORT_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_EX_TIMEOUT_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_EX_TIMEOUT_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_GENERAL_FP_NO_ANSWER_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_GENERAL_FP_NO_ANSWER_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_GENERAL_INVALID_XML_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_GENERAL_INVALID_XML_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_PRINTER_ERROR_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_PRINTER_ERROR_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_PrintSystemError_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_PrintSystemError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPErrorCode_SchemaError_Message {
            get {
                return ResourceManager.GetString("EFPErrorCode_SchemaError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EFPWebServerErrorMessage {
            get {
                return ResourceManager.GetString("EFPWebServerErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EnableGlobalBlue {
            get {
                return ResourceManager.GetString("EnableGlobalBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string EpsonFiscalPrinterIntelligentEmailSendError {
            get {
                return ResourceManager.GetString("EpsonFiscalPrinterIntelligentEmailSendError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorConnectionToReadReceipt {
            get {
                return ResourceManager.GetString("ErrorConnectionToReadReceipt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorCreateCoupons {
            get {
                return ResourceManager.GetString("ErrorCreateCoupons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageCityRequired {
            get {
                return ResourceManager.GetString("ErrorMessageCityRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageCompanyNameRequired {
            get {
                return ResourceManager.GetString("ErrorMessageCompanyNameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageCountryRequired {
            get {
                return ResourceManager.GetString("ErrorMessageCountryRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageDestinationCodeInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageDestinationCodeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageDestinationCodeRequired {
            get {
                return ResourceManager.GetString("ErrorMessageDestinationCodeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageEmailInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageEmailInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageEmailRequired {
            get {
                return ResourceManager.GetString("ErrorMessageEmailRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageEstablishmentFiscalCodeInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageEstablishmentFiscalCodeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageEstablishmentFiscalCodeRequired {
            get {
                return ResourceManager.GetString("ErrorMessageEstablishmentFiscalCodeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageFiscalCodeCompanyInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageFiscalCodeCompanyInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageFiscalCodeCompanyRequired {
            get {
                return ResourceManager.GetString("ErrorMessageFiscalCodeCompanyRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageFiscalCodeInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageFiscalCodeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageFiscalCodeRequired {
            get {
                return ResourceManager.GetString("ErrorMessageFiscalCodeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageInvalidHighlightedFields {
            get {
                return ResourceManager.GetString("ErrorMessageInvalidHighlightedFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageLastNameRequired {
            get {
                return ResourceManager.GetString("ErrorMessageLastNameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageNameRequired {
            get {
                return ResourceManager.GetString("ErrorMessageNameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessagePostalCodeInvalidItaly {
            get {
                return ResourceManager.GetString("ErrorMessagePostalCodeInvalidItaly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessagePostalCodeRequired {
            get {
                return ResourceManager.GetString("ErrorMessagePostalCodeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageRegionCodeInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageRegionCodeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageRegionRequired {
            get {
                return ResourceManager.GetString("ErrorMessageRegionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageStreetNumberRequired {
            get {
                return ResourceManager.GetString("ErrorMessageStreetNumberRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageStreetRequired {
            get {
                return ResourceManager.GetString("ErrorMessageStreetRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageTicketRequired {
            get {
                return ResourceManager.GetString("ErrorMessageTicketRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageVatNumberInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageVatNumberInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageVatNumberItalyInvalid {
            get {
                return ResourceManager.GetString("ErrorMessageVatNumberItalyInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ErrorMessageVatNumberRequired {
            get {
                return ResourceManager.GetString("ErrorMessageVatNumberRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap euroSign {
            get {
                object obj = ResourceManager.GetObject("euroSign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap euroSign32 {
            get {
                object obj = ResourceManager.GetObject("euroSign32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap evoShop {
            get {
                object obj = ResourceManager.GetObject("evoShop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityCardsEditorMes1 {
            get {
                return ResourceManager.GetString("FidelityCardsEditorMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityCardsEditorMes2 {
            get {
                return ResourceManager.GetString("FidelityCardsEditorMes2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityCardsEditorMes3 {
            get {
                return ResourceManager.GetString("FidelityCardsEditorMes3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityPointsMessage1 {
            get {
                return ResourceManager.GetString("FidelityPointsMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityPointsUserControlContactMissingInformation {
            get {
                return ResourceManager.GetString("FidelityPointsUserControlContactMissingInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityPointsUserControlGenerateWelcomeVoucher {
            get {
                return ResourceManager.GetString("FidelityPointsUserControlGenerateWelcomeVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityPointsUserControlWelcomeVoucherAlreadyGenerated {
            get {
                return ResourceManager.GetString("FidelityPointsUserControlWelcomeVoucherAlreadyGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormCardAlreadyExists {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormCardAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormCouldNotEstablishSQLConnection {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormCouldNotEstablishSQLConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormDoYouWantToRegisterCardToPayback {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormDoYouWantToRegisterCardToPayback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormEnterTheCardBarcode {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormEnterTheCardBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormFidelity {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormFidelity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormInvalidBarcodePrefix {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormInvalidBarcodePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormSelectedFidelityTypeWithoutRepository {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormSelectedFidelityTypeWithoutRepository", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FidelityRegistrationFormSelectFidelityCardType {
            get {
                return ResourceManager.GetString("FidelityRegistrationFormSelectFidelityCardType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FiscalClosesMes1 {
            get {
                return ResourceManager.GetString("FiscalClosesMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FiscalPrinterMes1 {
            get {
                return ResourceManager.GetString("FiscalPrinterMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FiscalPrintersEpsonFiscalPrinterCheckPrinter {
            get {
                return ResourceManager.GetString("FiscalPrintersEpsonFiscalPrinterCheckPrinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FiscalReceiptNotEmpty {
            get {
                return ResourceManager.GetString("FiscalReceiptNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap folder {
            get {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fountain_pen {
            get {
                object obj = ResourceManager.GetObject("fountain_pen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FullPaymentAndContactIsRequired {
            get {
                return ResourceManager.GetString("FullPaymentAndContactIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAccept {
            get {
                return ResourceManager.GetString("GeneralAccept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAcceptanceNo {
            get {
                return ResourceManager.GetString("GeneralAcceptanceNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralActions {
            get {
                return ResourceManager.GetString("GeneralActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAdd {
            get {
                return ResourceManager.GetString("GeneralAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAddAnother {
            get {
                return ResourceManager.GetString("GeneralAddAnother", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAddOneFilter {
            get {
                return ResourceManager.GetString("GeneralAddOneFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAddress {
            get {
                return ResourceManager.GetString("GeneralAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAdress {
            get {
                return ResourceManager.GetString("GeneralAdress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAdvance {
            get {
                return ResourceManager.GetString("GeneralAdvance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAllowSendToHealthInsuranceCard {
            get {
                return ResourceManager.GetString("GeneralAllowSendToHealthInsuranceCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAmount {
            get {
                return ResourceManager.GetString("GeneralAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAmountToPay {
            get {
                return ResourceManager.GetString("GeneralAmountToPay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAnd {
            get {
                return ResourceManager.GetString("GeneralAnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAppartmNo {
            get {
                return ResourceManager.GetString("GeneralAppartmNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralApplyFilters {
            get {
                return ResourceManager.GetString("GeneralApplyFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralArrivedFromSupplier {
            get {
                return ResourceManager.GetString("GeneralArrivedFromSupplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAttribute {
            get {
                return ResourceManager.GetString("GeneralAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralAutoComplete {
            get {
                return ResourceManager.GetString("GeneralAutoComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBankDeposits {
            get {
                return ResourceManager.GetString("GeneralBankDeposits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBarcode {
            get {
                return ResourceManager.GetString("GeneralBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBarcodeNotFound {
            get {
                return ResourceManager.GetString("GeneralBarcodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBill {
            get {
                return ResourceManager.GetString("GeneralBill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBirthDate {
            get {
                return ResourceManager.GetString("GeneralBirthDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBirthDateMandatory {
            get {
                return ResourceManager.GetString("GeneralBirthDateMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBirthPlace {
            get {
                return ResourceManager.GetString("GeneralBirthPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBusinessInfo {
            get {
                return ResourceManager.GetString("GeneralBusinessInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBuyerDocument {
            get {
                return ResourceManager.GetString("GeneralBuyerDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralBuyerName {
            get {
                return ResourceManager.GetString("GeneralBuyerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCalculate {
            get {
                return ResourceManager.GetString("GeneralCalculate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCancel {
            get {
                return ResourceManager.GetString("GeneralCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCanceled {
            get {
                return ResourceManager.GetString("GeneralCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCancelInvoice {
            get {
                return ResourceManager.GetString("GeneralCancelInvoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCancelled {
            get {
                return ResourceManager.GetString("GeneralCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCancelOrder {
            get {
                return ResourceManager.GetString("GeneralCancelOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCannotRollbackProgressiveModified {
            get {
                return ResourceManager.GetString("GeneralCannotRollbackProgressiveModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCard {
            get {
                return ResourceManager.GetString("GeneralCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCardType {
            get {
                return ResourceManager.GetString("GeneralCardType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashBanknotes {
            get {
                return ResourceManager.GetString("GeneralCashBanknotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashCoins {
            get {
                return ResourceManager.GetString("GeneralCashCoins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashFund {
            get {
                return ResourceManager.GetString("GeneralCashFund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashier {
            get {
                return ResourceManager.GetString("GeneralCashier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashIn {
            get {
                return ResourceManager.GetString("GeneralCashIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashOut {
            get {
                return ResourceManager.GetString("GeneralCashOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashPayments {
            get {
                return ResourceManager.GetString("GeneralCashPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashRegister {
            get {
                return ResourceManager.GetString("GeneralCashRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashRegisterClosure {
            get {
                return ResourceManager.GetString("GeneralCashRegisterClosure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashSales {
            get {
                return ResourceManager.GetString("GeneralCashSales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCashTotal {
            get {
                return ResourceManager.GetString("GeneralCashTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCategory {
            get {
                return ResourceManager.GetString("GeneralCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralChangeComponent {
            get {
                return ResourceManager.GetString("GeneralChangeComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralChangeVoucher {
            get {
                return ResourceManager.GetString("GeneralChangeVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralChangeVoucherToMoney {
            get {
                return ResourceManager.GetString("GeneralChangeVoucherToMoney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCheck {
            get {
                return ResourceManager.GetString("GeneralCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCheckLotteryStatus {
            get {
                return ResourceManager.GetString("GeneralCheckLotteryStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCheckNo {
            get {
                return ResourceManager.GetString("GeneralCheckNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCheckTotal {
            get {
                return ResourceManager.GetString("GeneralCheckTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCheckVat {
            get {
                return ResourceManager.GetString("GeneralCheckVat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCity {
            get {
                return ResourceManager.GetString("GeneralCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClear {
            get {
                return ResourceManager.GetString("GeneralClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClient {
            get {
                return ResourceManager.GetString("GeneralClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClientBillingInformation {
            get {
                return ResourceManager.GetString("GeneralClientBillingInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClientEligibleTaxFreeCreateInvoiceQuestion {
            get {
                return ResourceManager.GetString("GeneralClientEligibleTaxFreeCreateInvoiceQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClientEligibleTaxFreeIfPurchaseMore {
            get {
                return ResourceManager.GetString("GeneralClientEligibleTaxFreeIfPurchaseMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClientInfo {
            get {
                return ResourceManager.GetString("GeneralClientInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClientWantsMoreItemsQuestion {
            get {
                return ResourceManager.GetString("GeneralClientWantsMoreItemsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClosed {
            get {
                return ResourceManager.GetString("GeneralClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCloseFiscalDay {
            get {
                return ResourceManager.GetString("GeneralCloseFiscalDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralClosureDone {
            get {
                return ResourceManager.GetString("GeneralClosureDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCluster {
            get {
                return ResourceManager.GetString("GeneralCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCode {
            get {
                return ResourceManager.GetString("GeneralCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralColor {
            get {
                return ResourceManager.GetString("GeneralColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralCompanyName {
            get {
                return ResourceManager.GetString("GeneralCompanyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralConfirmationMessage {
            get {
                return ResourceManager.GetString("GeneralConfirmationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralConfirmPassword {
            get {
                return ResourceManager.GetString("GeneralConfirmPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralConnectionHQNotAvailable {
            get {
                return ResourceManager.GetString("GeneralConnectionHQNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralContact {
            get {
                return ResourceManager.GetString("GeneralContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralContactCityRequired {
            get {
                return ResourceManager.GetString("GeneralContactCityRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string GeneralContactClusters {
            get {
                return ResourceManager.GetString("GeneralContactClusters", resourceCulture);
            }
        }
    }
}
