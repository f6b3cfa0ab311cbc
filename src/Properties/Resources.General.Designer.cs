#pragma warning disable 1591

namespace NorvoVik.Properties {
    public partial class Resources {
        
        public static string GeneralContactFidelityCardRequired {
            get {
                return ResourceManager.GetString("GeneralContactFidelityCardRequired", resourceCulture);
            }
        }
        
        public static string GeneralContactFiscalCodeRequired {
            get {
                return ResourceManager.GetString("GeneralContactFiscalCodeRequired", resourceCulture);
            }
        }
        
        public static string GeneralContactGenderRequired {
            get {
                return ResourceManager.GetString("GeneralContactGenderRequired", resourceCulture);
            }
        }
        
        public static string GeneralContactIndividualPerson {
            get {
                return ResourceManager.GetString("GeneralContactIndividualPerson", resourceCulture);
            }
        }
        
        public static string GeneralContactLegalPerson {
            get {
                return ResourceManager.GetString("GeneralContactLegalPerson", resourceCulture);
            }
        }
        
        public static string GeneralContactLoyalty {
            get {
                return ResourceManager.GetString("GeneralContactLoyalty", resourceCulture);
            }
        }
        
        public static string GeneralContactMarketingNotificationRequired {
            get {
                return ResourceManager.GetString("GeneralContactMarketingNotificationRequired", resourceCulture);
            }
        }
        
        public static string GeneralContactPostalCodeRequired {
            get {
                return ResourceManager.GetString("GeneralContactPostalCodeRequired", resourceCulture);
            }
        }
        
        public static string GeneralContactRegionCodeRequired {
            get {
                return ResourceManager.GetString("GeneralContactRegionCodeRequired", resourceCulture);
            }
        }
        
        public static string GeneralContactSaved {
            get {
                return ResourceManager.GetString("GeneralContactSaved", resourceCulture);
            }
        }
        
        public static string GeneralContactStreetNameRequired {
            get {
                return ResourceManager.GetString("GeneralContactStreetNameRequired", resourceCulture);
            }
        }
        
        public static string GeneralContactStreetNumberRequired {
            get {
                return ResourceManager.GetString("GeneralContactStreetNumberRequired", resourceCulture);
            }
        }
        
        public static string GeneralContainerType {
            get {
                return ResourceManager.GetString("GeneralContainerType", resourceCulture);
            }
        }
        
        public static string GeneralContinue {
            get {
                return ResourceManager.GetString("GeneralContinue", resourceCulture);
            }
        }
        
        public static string GeneralCount {
            get {
                return ResourceManager.GetString("GeneralCount", resourceCulture);
            }
        }
        
        public static string GeneralCountry {
            get {
                return ResourceManager.GetString("GeneralCountry", resourceCulture);
            }
        }
        
        public static string GeneralCreateOrder {
            get {
                return ResourceManager.GetString("GeneralCreateOrder", resourceCulture);
            }
        }
        
        public static string GeneralCreateTime {
            get {
                return ResourceManager.GetString("GeneralCreateTime", resourceCulture);
            }
        }
        
        public static string GeneralCreditNote {
            get {
                return ResourceManager.GetString("GeneralCreditNote", resourceCulture);
            }
        }
        
        public static string GeneralCurrency {
            get {
                return ResourceManager.GetString("GeneralCurrency", resourceCulture);
            }
        }
        
        public static string GeneralCurrentAction {
            get {
                return ResourceManager.GetString("GeneralCurrentAction", resourceCulture);
            }
        }
        
        public static string GeneralCustomerAlreadyPaidDeposit {
            get {
                return ResourceManager.GetString("GeneralCustomerAlreadyPaidDeposit", resourceCulture);
            }
        }
        
        public static string GeneralCustomerName {
            get {
                return ResourceManager.GetString("GeneralCustomerName", resourceCulture);
            }
        }
        
        public static string GeneralDate {
            get {
                return ResourceManager.GetString("GeneralDate", resourceCulture);
            }
        }
        
        public static string GeneralDateOfIssue {
            get {
                return ResourceManager.GetString("GeneralDateOfIssue", resourceCulture);
            }
        }
        
        public static string GeneralDelete {
            get {
                return ResourceManager.GetString("GeneralDelete", resourceCulture);
            }
        }
        
        public static string GeneralDelivered {
            get {
                return ResourceManager.GetString("GeneralDelivered", resourceCulture);
            }
        }
        
        public static string GeneralDelivery {
            get {
                return ResourceManager.GetString("GeneralDelivery", resourceCulture);
            }
        }
        
        public static string GeneralDeny {
            get {
                return ResourceManager.GetString("GeneralDeny", resourceCulture);
            }
        }
        
        public static string GeneralDescription {
            get {
                return ResourceManager.GetString("GeneralDescription", resourceCulture);
            }
        }
        
        public static string GeneralDestinationCode {
            get {
                return ResourceManager.GetString("GeneralDestinationCode", resourceCulture);
            }
        }
        
        public static string GeneralDestinationCodePECAddress {
            get {
                return ResourceManager.GetString("GeneralDestinationCodePECAddress", resourceCulture);
            }
        }
        
        public static string GeneralDeviceName {
            get {
                return ResourceManager.GetString("GeneralDeviceName", resourceCulture);
            }
        }
        
        public static string GeneralDiscount {
            get {
                return ResourceManager.GetString("GeneralDiscount", resourceCulture);
            }
        }
        
        public static string GeneralDocumentType {
            get {
                return ResourceManager.GetString("GeneralDocumentType", resourceCulture);
            }
        }
        
        public static string GeneralEdit {
            get {
                return ResourceManager.GetString("GeneralEdit", resourceCulture);
            }
        }
        
        public static string GeneralEditBankDeposit {
            get {
                return ResourceManager.GetString("GeneralEditBankDeposit", resourceCulture);
            }
        }
        
        public static string GeneralEditContact {
            get {
                return ResourceManager.GetString("GeneralEditContact", resourceCulture);
            }
        }
        
        public static string GeneralEditFiscalDay {
            get {
                return ResourceManager.GetString("GeneralEditFiscalDay", resourceCulture);
            }
        }
        
        public static string GeneralEmail {
            get {
                return ResourceManager.GetString("GeneralEmail", resourceCulture);
            }
        }
        
        public static string GeneralEmissionMunicipality {
            get {
                return ResourceManager.GetString("GeneralEmissionMunicipality", resourceCulture);
            }
        }
        
        public static string GeneralErrorCode {
            get {
                return ResourceManager.GetString("GeneralErrorCode", resourceCulture);
            }
        }
        
        public static string GeneralErrorDescription {
            get {
                return ResourceManager.GetString("GeneralErrorDescription", resourceCulture);
            }
        }
        
        public static string GeneralEthernet {
            get {
                return ResourceManager.GetString("GeneralEthernet", resourceCulture);
            }
        }
        
        public static string GeneralExit {
            get {
                return ResourceManager.GetString("GeneralExit", resourceCulture);
            }
        }
        
        public static string GeneralExpiredLicense {
            get {
                return ResourceManager.GetString("GeneralExpiredLicense", resourceCulture);
            }
        }
        
        public static string GeneralExternalCode {
            get {
                return ResourceManager.GetString("GeneralExternalCode", resourceCulture);
            }
        }
        
        public static string GeneralExternalDisplay {
            get {
                return ResourceManager.GetString("GeneralExternalDisplay", resourceCulture);
            }
        }
        
        public static string GeneralFax {
            get {
                return ResourceManager.GetString("GeneralFax", resourceCulture);
            }
        }
        
        public static string GeneralFidelity {
            get {
                return ResourceManager.GetString("GeneralFidelity", resourceCulture);
            }
        }
        
        public static string GeneralFidelityCard {
            get {
                return ResourceManager.GetString("GeneralFidelityCard", resourceCulture);
            }
        }
        
        public static string GeneralFidelityCardType {
            get {
                return ResourceManager.GetString("GeneralFidelityCardType", resourceCulture);
            }
        }
        
        public static string GeneralFieldMandatory {
            get {
                return ResourceManager.GetString("GeneralFieldMandatory", resourceCulture);
            }
        }
        
        public static string GeneralFinancialReport {
            get {
                return ResourceManager.GetString("GeneralFinancialReport", resourceCulture);
            }
        }
        
        public static string GeneralFind {
            get {
                return ResourceManager.GetString("GeneralFind", resourceCulture);
            }
        }
        
        public static string GeneralFirstName {
            get {
                return ResourceManager.GetString("GeneralFirstName", resourceCulture);
            }
        }
        
        public static string GeneralFirstNameMandatory {
            get {
                return ResourceManager.GetString("GeneralFirstNameMandatory", resourceCulture);
            }
        }
        
        public static string GeneralFiscal {
            get {
                return ResourceManager.GetString("GeneralFiscal", resourceCulture);
            }
        }
        
        public static string GeneralFiscalCode {
            get {
                return ResourceManager.GetString("GeneralFiscalCode", resourceCulture);
            }
        }
        
        public static string GeneralFiscalDayCloses {
            get {
                return ResourceManager.GetString("GeneralFiscalDayCloses", resourceCulture);
            }
        }
        
        public static string GeneralFiscalDayUserControlDate {
            get {
                return ResourceManager.GetString("GeneralFiscalDayUserControlDate", resourceCulture);
            }
        }
        
        public static string GeneralFrom {
            get {
                return ResourceManager.GetString("GeneralFrom", resourceCulture);
            }
        }
        
        public static string GeneralGiftCardBalance {
            get {
                return ResourceManager.GetString("GeneralGiftCardBalance", resourceCulture);
            }
        }
        
        public static string GeneralGifts {
            get {
                return ResourceManager.GetString("GeneralGifts", resourceCulture);
            }
        }
        
        public static string GeneralIdentityCard {
            get {
                return ResourceManager.GetString("GeneralIdentityCard", resourceCulture);
            }
        }
        
        public static string GeneralImABusiness {
            get {
                return ResourceManager.GetString("GeneralImABusiness", resourceCulture);
            }
        }
        
        public static string GeneralImage {
            get {
                return ResourceManager.GetString("GeneralImage", resourceCulture);
            }
        }
        
        public static string GeneralImpossibleToReprint {
            get {
                return ResourceManager.GetString("GeneralImpossibleToReprint", resourceCulture);
            }
        }
        
        public static string GeneralIndividualPerson {
            get {
                return ResourceManager.GetString("GeneralIndividualPerson", resourceCulture);
            }
        }
        
        public static string GeneralInsertEmail {
            get {
                return ResourceManager.GetString("GeneralInsertEmail", resourceCulture);
            }
        }
        
        public static string GeneralInsertMovementValue {
            get {
                return ResourceManager.GetString("GeneralInsertMovementValue", resourceCulture);
            }
        }
        
        public static string GeneralInvalid {
            get {
                return ResourceManager.GetString("GeneralInvalid", resourceCulture);
            }
        }
        
        public static string GeneralInvalidBarcode {
            get {
                return ResourceManager.GetString("GeneralInvalidBarcode", resourceCulture);
            }
        }
        
        public static string GeneralInvalidDiscount {
            get {
                return ResourceManager.GetString("GeneralInvalidDiscount", resourceCulture);
            }
        }
        
        public static string GeneralInvalidLogin {
            get {
                return ResourceManager.GetString("GeneralInvalidLogin", resourceCulture);
            }
        }
        
        public static string GeneralInvalidValue {
            get {
                return ResourceManager.GetString("GeneralInvalidValue", resourceCulture);
            }
        }
        
        public static string GeneralInvoice {
            get {
                return ResourceManager.GetString("GeneralInvoice", resourceCulture);
            }
        }
        
        public static string GeneralInvoiceNumber {
            get {
                return ResourceManager.GetString("GeneralInvoiceNumber", resourceCulture);
            }
        }
        
        public static string GeneralInvoiceType {
            get {
                return ResourceManager.GetString("GeneralInvoiceType", resourceCulture);
            }
        }
        
        public static string GeneralIPOSAlreadyOpen {
            get {
                return ResourceManager.GetString("GeneralIPOSAlreadyOpen", resourceCulture);
            }
        }
        
        public static string GeneralIsEnabled {
            get {
                return ResourceManager.GetString("GeneralIsEnabled", resourceCulture);
            }
        }
        
        public static string GeneralIsPriceChangeRequired {
            get {
                return ResourceManager.GetString("GeneralIsPriceChangeRequired", resourceCulture);
            }
        }
        
        public static string GeneralLastName {
            get {
                return ResourceManager.GetString("GeneralLastName", resourceCulture);
            }
        }
        
        public static string GeneralLastNameMandatory {
            get {
                return ResourceManager.GetString("GeneralLastNameMandatory", resourceCulture);
            }
        }
        
        public static string GeneralLegalPerson {
            get {
                return ResourceManager.GetString("GeneralLegalPerson", resourceCulture);
            }
        }
        
        public static string GeneralLegalPerson1 {
            get {
                return ResourceManager.GetString("GeneralLegalPerson1", resourceCulture);
            }
        }
        
        public static string GeneralLinkage {
            get {
                return ResourceManager.GetString("GeneralLinkage", resourceCulture);
            }
        }
        
        public static string GeneralLoad {
            get {
                return ResourceManager.GetString("GeneralLoad", resourceCulture);
            }
        }
        
        public static string GeneralLoadInStock {
            get {
                return ResourceManager.GetString("GeneralLoadInStock", resourceCulture);
            }
        }
        
        public static string GeneralLoanNo {
            get {
                return ResourceManager.GetString("GeneralLoanNo", resourceCulture);
            }
        }
        
        public static string GeneralLocalDb {
            get {
                return ResourceManager.GetString("GeneralLocalDb", resourceCulture);
            }
        }
        
        public static string GeneralLocality {
            get {
                return ResourceManager.GetString("GeneralLocality", resourceCulture);
            }
        }
        
        public static string GeneralLocalPerson {
            get {
                return ResourceManager.GetString("GeneralLocalPerson", resourceCulture);
            }
        }
        
        public static string GeneralLocalUnit {
            get {
                return ResourceManager.GetString("GeneralLocalUnit", resourceCulture);
            }
        }
        
        public static string GeneralLostSaleRegistration {
            get {
                return ResourceManager.GetString("GeneralLostSaleRegistration", resourceCulture);
            }
        }
        
        public static string GeneralLot {
            get {
                return ResourceManager.GetString("GeneralLot", resourceCulture);
            }
        }
        
        public static string GeneralMandatoryField {
            get {
                return ResourceManager.GetString("GeneralMandatoryField", resourceCulture);
            }
        }
        
        public static string GeneralMarkAnalysisMustBeTrue {
            get {
                return ResourceManager.GetString("GeneralMarkAnalysisMustBeTrue", resourceCulture);
            }
        }
        
        public static string GeneralMobile {
            get {
                return ResourceManager.GetString("GeneralMobile", resourceCulture);
            }
        }
        
        public static string GeneralModify {
            get {
                return ResourceManager.GetString("GeneralModify", resourceCulture);
            }
        }
        
        public static string GeneralMoneyMovements {
            get {
                return ResourceManager.GetString("GeneralMoneyMovements", resourceCulture);
            }
        }
        
        public static string GeneralMovements {
            get {
                return ResourceManager.GetString("GeneralMovements", resourceCulture);
            }
        }
        
        public static string GeneralMovementType {
            get {
                return ResourceManager.GetString("GeneralMovementType", resourceCulture);
            }
        }
        
        public static string GeneralName {
            get {
                return ResourceManager.GetString("GeneralName", resourceCulture);
            }
        }
        
        public static string GeneralNetPrice {
            get {
                return ResourceManager.GetString("GeneralNetPrice", resourceCulture);
            }
        }
        
        public static string GeneralNew {
            get {
                return ResourceManager.GetString("GeneralNew", resourceCulture);
            }
        }
        
        public static string GeneralNew1 {
            get {
                return ResourceManager.GetString("GeneralNew1", resourceCulture);
            }
        }
        
        public static string GeneralNewBankDeposit {
            get {
                return ResourceManager.GetString("GeneralNewBankDeposit", resourceCulture);
            }
        }
        
        public static string GeneralNewFidelityCardRegistration {
            get {
                return ResourceManager.GetString("GeneralNewFidelityCardRegistration", resourceCulture);
            }
        }
        
        public static string GeneralNo {
            get {
                return ResourceManager.GetString("GeneralNo", resourceCulture);
            }
        }
        
        public static string GeneralNoData {
            get {
                return ResourceManager.GetString("GeneralNoData", resourceCulture);
            }
        }
        
        public static string GeneralNonFiscal {
            get {
                return ResourceManager.GetString("GeneralNonFiscal", resourceCulture);
            }
        }
        
        public static string GeneralNoPrintReceipt {
            get {
                return ResourceManager.GetString("GeneralNoPrintReceipt", resourceCulture);
            }
        }
        
        public static string GeneralNotConfirmed {
            get {
                return ResourceManager.GetString("GeneralNotConfirmed", resourceCulture);
            }
        }
        
        public static string GeneralNotes {
            get {
                return ResourceManager.GetString("GeneralNotes", resourceCulture);
            }
        }
        
        public static string GeneralNotesNotInserted {
            get {
                return ResourceManager.GetString("GeneralNotesNotInserted", resourceCulture);
            }
        }
        
        public static string GeneralOfThe {
            get {
                return ResourceManager.GetString("GeneralOfThe", resourceCulture);
            }
        }
        
        public static string GeneralOk {
            get {
                return ResourceManager.GetString("GeneralOk", resourceCulture);
            }
        }
        
        public static string GeneralOpenDrawer {
            get {
                return ResourceManager.GetString("GeneralOpenDrawer", resourceCulture);
            }
        }
        
        public static string GeneralOpenReceipt {
            get {
                return ResourceManager.GetString("GeneralOpenReceipt", resourceCulture);
            }
        }
        
        public static string GeneralOperatorClosure {
            get {
                return ResourceManager.GetString("GeneralOperatorClosure", resourceCulture);
            }
        }
        
        public static string GeneralOrder {
            get {
                return ResourceManager.GetString("GeneralOrder", resourceCulture);
            }
        }
        
        public static string GeneralOrderedToSupplier {
            get {
                return ResourceManager.GetString("GeneralOrderedToSupplier", resourceCulture);
            }
        }
        
        public static string GeneralOrderNumber {
            get {
                return ResourceManager.GetString("GeneralOrderNumber", resourceCulture);
            }
        }
        
        public static string GeneralOrderState {
            get {
                return ResourceManager.GetString("GeneralOrderState", resourceCulture);
            }
        }
        
        public static string GeneralOrderToSupplier {
            get {
                return ResourceManager.GetString("GeneralOrderToSupplier", resourceCulture);
            }
        }
        
        public static string GeneralOutGoingDocumentsAbbreviation {
            get {
                return ResourceManager.GetString("GeneralOutGoingDocumentsAbbreviation", resourceCulture);
            }
        }
        
        public static string GeneralPackUnits {
            get {
                return ResourceManager.GetString("GeneralPackUnits", resourceCulture);
            }
        }
        
        public static string GeneralPackUnitsNotInserted {
            get {
                return ResourceManager.GetString("GeneralPackUnitsNotInserted", resourceCulture);
            }
        }
        
        public static string GeneralPACode {
            get {
                return ResourceManager.GetString("GeneralPACode", resourceCulture);
            }
        }
        
        public static string GeneralPartiallyReady {
            get {
                return ResourceManager.GetString("GeneralPartiallyReady", resourceCulture);
            }
        }
        
        public static string GeneralPassword {
            get {
                return ResourceManager.GetString("GeneralPassword", resourceCulture);
            }
        }
        
        public static string GeneralPaybackCardNotRegistred {
            get {
                return ResourceManager.GetString("GeneralPaybackCardNotRegistred", resourceCulture);
            }
        }
        
        public static string GeneralPaybackCardRegistred {
            get {
                return ResourceManager.GetString("GeneralPaybackCardRegistred", resourceCulture);
            }
        }
        
        public static string GeneralPayment {
            get {
                return ResourceManager.GetString("GeneralPayment", resourceCulture);
            }
        }
        
        public static string GeneralPayments {
            get {
                return ResourceManager.GetString("GeneralPayments", resourceCulture);
            }
        }
        
        public static string GeneralPaymentType {
            get {
                return ResourceManager.GetString("GeneralPaymentType", resourceCulture);
            }
        }
        
        public static string GeneralPersonalInfo {
            get {
                return ResourceManager.GetString("GeneralPersonalInfo", resourceCulture);
            }
        }
        
        public static string GeneralPhone {
            get {
                return ResourceManager.GetString("GeneralPhone", resourceCulture);
            }
        }
        
        public static string GeneralPhysical {
            get {
                return ResourceManager.GetString("GeneralPhysical", resourceCulture);
            }
        }
        
        public static string GeneralPoints {
            get {
                return ResourceManager.GetString("GeneralPoints", resourceCulture);
            }
        }
        
        public static string GeneralPortType {
            get {
                return ResourceManager.GetString("GeneralPortType", resourceCulture);
            }
        }
        
        public static string GeneralPostalCode {
            get {
                return ResourceManager.GetString("GeneralPostalCode", resourceCulture);
            }
        }
        
        public static string GeneralPreparing {
            get {
                return ResourceManager.GetString("GeneralPreparing", resourceCulture);
            }
        }
        
        public static string GeneralPreview {
            get {
                return ResourceManager.GetString("GeneralPreview", resourceCulture);
            }
        }
        
        public static string GeneralPrice {
            get {
                return ResourceManager.GetString("GeneralPrice", resourceCulture);
            }
        }
        
        public static string GeneralPrint {
            get {
                return ResourceManager.GetString("GeneralPrint", resourceCulture);
            }
        }
        
        public static string GeneralPrintBill {
            get {
                return ResourceManager.GetString("GeneralPrintBill", resourceCulture);
            }
        }
        
        public static string GeneralPrintInvoice {
            get {
                return ResourceManager.GetString("GeneralPrintInvoice", resourceCulture);
            }
        }
        
        public static string GeneralPrintLabels {
            get {
                return ResourceManager.GetString("GeneralPrintLabels", resourceCulture);
            }
        }
        
        public static string GeneralPrintPreview {
            get {
                return ResourceManager.GetString("GeneralPrintPreview", resourceCulture);
            }
        }
        
        public static string GeneralProduct {
            get {
                return ResourceManager.GetString("GeneralProduct", resourceCulture);
            }
        }
        
        public static string GeneralProductCode {
            get {
                return ResourceManager.GetString("GeneralProductCode", resourceCulture);
            }
        }
        
        public static string GeneralProductDetails {
            get {
                return ResourceManager.GetString("GeneralProductDetails", resourceCulture);
            }
        }
        
        public static string GeneralProductGroup {
            get {
                return ResourceManager.GetString("GeneralProductGroup", resourceCulture);
            }
        }
        
        public static string GeneralProducts {
            get {
                return ResourceManager.GetString("GeneralProducts", resourceCulture);
            }
        }
        
        public static string GeneralQTY {
            get {
                return ResourceManager.GetString("GeneralQTY", resourceCulture);
            }
        }
        
        public static string GeneralQtyAbbreviation {
            get {
                return ResourceManager.GetString("GeneralQtyAbbreviation", resourceCulture);
            }
        }
        
        public static string GeneralQuantity {
            get {
                return ResourceManager.GetString("GeneralQuantity", resourceCulture);
            }
        }
        
        public static string GeneralQuotatation {
            get {
                return ResourceManager.GetString("GeneralQuotatation", resourceCulture);
            }
        }
        
        public static string GeneralReady {
            get {
                return ResourceManager.GetString("GeneralReady", resourceCulture);
            }
        }
        
        public static string GeneralReceipt {
            get {
                return ResourceManager.GetString("GeneralReceipt", resourceCulture);
            }
        }
        
        public static string GeneralReceiptNr {
            get {
                return ResourceManager.GetString("GeneralReceiptNr", resourceCulture);
            }
        }
        
        public static string GeneralReceiptNumber {
            get {
                return ResourceManager.GetString("GeneralReceiptNumber", resourceCulture);
            }
        }
        
        public static string GeneralRefresh {
            get {
                return ResourceManager.GetString("GeneralRefresh", resourceCulture);
            }
        }
        
        public static string GeneralRefund {
            get {
                return ResourceManager.GetString("GeneralRefund", resourceCulture);
            }
        }
        
        public static string GeneralRefundAbbreviation {
            get {
                return ResourceManager.GetString("GeneralRefundAbbreviation", resourceCulture);
            }
        }
        
        public static string GeneralRefundVoucher {
            get {
                return ResourceManager.GetString("GeneralRefundVoucher", resourceCulture);
            }
        }
        
        public static string GeneralRefundVoucherUpper {
            get {
                return ResourceManager.GetString("GeneralRefundVoucherUpper", resourceCulture);
            }
        }
        
        public static string GeneralRegion {
            get {
                return ResourceManager.GetString("GeneralRegion", resourceCulture);
            }
        }
        
        public static string GeneralRegister {
            get {
                return ResourceManager.GetString("GeneralRegister", resourceCulture);
            }
        }
        
        public static string GeneralRegisterClientError {
            get {
                return ResourceManager.GetString("GeneralRegisterClientError", resourceCulture);
            }
        }
        
        public static string GeneralRegisterClientRequired {
            get {
                return ResourceManager.GetString("GeneralRegisterClientRequired", resourceCulture);
            }
        }
        
        public static string GeneralReprint {
            get {
                return ResourceManager.GetString("GeneralReprint", resourceCulture);
            }
        }
        
        public static string GeneralRequestAdvance {
            get {
                return ResourceManager.GetString("GeneralRequestAdvance", resourceCulture);
            }
        }
        
        public static string GeneralRequestCarrier {
            get {
                return ResourceManager.GetString("GeneralRequestCarrier", resourceCulture);
            }
        }
        
        public static string GeneralReserved {
            get {
                return ResourceManager.GetString("GeneralReserved", resourceCulture);
            }
        }
        
        public static string GeneralReserveFromStock {
            get {
                return ResourceManager.GetString("GeneralReserveFromStock", resourceCulture);
            }
        }
        
        public static string GeneralReset {
            get {
                return ResourceManager.GetString("GeneralReset", resourceCulture);
            }
        }
        
        public static string GeneralResoPractice {
            get {
                return ResourceManager.GetString("GeneralResoPractice", resourceCulture);
            }
        }
        
        public static string GeneralResoPracticeUpper {
            get {
                return ResourceManager.GetString("GeneralResoPracticeUpper", resourceCulture);
            }
        }
        
        public static string GeneralRetry {
            get {
                return ResourceManager.GetString("GeneralRetry", resourceCulture);
            }
        }
        
        public static string GeneralReturn {
            get {
                return ResourceManager.GetString("GeneralReturn", resourceCulture);
            }
        }
        
        public static string GeneralReturnAdvance {
            get {
                return ResourceManager.GetString("GeneralReturnAdvance", resourceCulture);
            }
        }
        
        public static string GeneralReturnAdvance1 {
            get {
                return ResourceManager.GetString("GeneralReturnAdvance1", resourceCulture);
            }
        }
        
        public static string GeneralReturned {
            get {
                return ResourceManager.GetString("GeneralReturned", resourceCulture);
            }
        }
        
        public static string GeneralReturnedQuantity {
            get {
                return ResourceManager.GetString("GeneralReturnedQuantity", resourceCulture);
            }
        }
        
        public static string GeneralReturnedToSupplier {
            get {
                return ResourceManager.GetString("GeneralReturnedToSupplier", resourceCulture);
            }
        }
        
        public static string GeneralReturnItem {
            get {
                return ResourceManager.GetString("GeneralReturnItem", resourceCulture);
            }
        }
        
        public static string GeneralReturnToSupplier {
            get {
                return ResourceManager.GetString("GeneralReturnToSupplier", resourceCulture);
            }
        }
        
        public static string GeneralRevealed {
            get {
                return ResourceManager.GetString("GeneralRevealed", resourceCulture);
            }
        }
        
        public static string GeneralRowStatus {
            get {
                return ResourceManager.GetString("GeneralRowStatus", resourceCulture);
            }
        }
        
        public static string GeneralSalesAbbreviation {
            get {
                return ResourceManager.GetString("GeneralSalesAbbreviation", resourceCulture);
            }
        }
        
        public static string GeneralSalesman {
            get {
                return ResourceManager.GetString("GeneralSalesman", resourceCulture);
            }
        }
        
        public static string GeneralSalesReport {
            get {
                return ResourceManager.GetString("GeneralSalesReport", resourceCulture);
            }
        }
        
        public static string GeneralSaleState {
            get {
                return ResourceManager.GetString("GeneralSaleState", resourceCulture);
            }
        }
        
        public static string GeneralSave {
            get {
                return ResourceManager.GetString("GeneralSave", resourceCulture);
            }
        }
        
        public static string GeneralSaveSuccess {
            get {
                return ResourceManager.GetString("GeneralSaveSuccess", resourceCulture);
            }
        }
        
        public static string GeneralSearchByDate {
            get {
                return ResourceManager.GetString("GeneralSearchByDate", resourceCulture);
            }
        }
        
        public static string GeneralSearchByReceiptNumber {
            get {
                return ResourceManager.GetString("GeneralSearchByReceiptNumber", resourceCulture);
            }
        }
        
        public static string GeneralSeason {
            get {
                return ResourceManager.GetString("GeneralSeason", resourceCulture);
            }
        }
        
        public static string GeneralSelectContact {
            get {
                return ResourceManager.GetString("GeneralSelectContact", resourceCulture);
            }
        }
        
        public static string GeneralSelectContactForInvoice {
            get {
                return ResourceManager.GetString("GeneralSelectContactForInvoice", resourceCulture);
            }
        }
        
        public static string GeneralSelectedProduct {
            get {
                return ResourceManager.GetString("GeneralSelectedProduct", resourceCulture);
            }
        }
        
        public static string GeneralSelectGifts {
            get {
                return ResourceManager.GetString("GeneralSelectGifts", resourceCulture);
            }
        }
        
        public static string GeneralSenderTaxId {
            get {
                return ResourceManager.GetString("GeneralSenderTaxId", resourceCulture);
            }
        }
        
        public static string GeneralShowAllCashRegisters {
            get {
                return ResourceManager.GetString("GeneralShowAllCashRegisters", resourceCulture);
            }
        }
        
        public static string GeneralShowPassword {
            get {
                return ResourceManager.GetString("GeneralShowPassword", resourceCulture);
            }
        }
        
        public static string GeneralSimilarInformationAlreadyExists {
            get {
                return ResourceManager.GetString("GeneralSimilarInformationAlreadyExists", resourceCulture);
            }
        }
        
        public static string GeneralSize {
            get {
                return ResourceManager.GetString("GeneralSize", resourceCulture);
            }
        }
        
        public static string GeneralStatus {
            get {
                return ResourceManager.GetString("GeneralStatus", resourceCulture);
            }
        }
        
        public static string GeneralStore {
            get {
                return ResourceManager.GetString("GeneralStore", resourceCulture);
            }
        }
        
        public static string GeneralStoreCode {
            get {
                return ResourceManager.GetString("GeneralStoreCode", resourceCulture);
            }
        }
        
        public static string GeneralStoreDayClose {
            get {
                return ResourceManager.GetString("GeneralStoreDayClose", resourceCulture);
            }
        }
        
        public static string GeneralStoreExpenses {
            get {
                return ResourceManager.GetString("GeneralStoreExpenses", resourceCulture);
            }
        }
        
        public static string GeneralStreetName {
            get {
                return ResourceManager.GetString("GeneralStreetName", resourceCulture);
            }
        }
        
        public static string GeneralStreetNumber {
            get {
                return ResourceManager.GetString("GeneralStreetNumber", resourceCulture);
            }
        }
        
        public static string GeneralStyleId {
            get {
                return ResourceManager.GetString("GeneralStyleId", resourceCulture);
            }
        }
        
        public static string GeneralSubstitute {
            get {
                return ResourceManager.GetString("GeneralSubstitute", resourceCulture);
            }
        }
        
        public static string GeneralSubtotal {
            get {
                return ResourceManager.GetString("GeneralSubtotal", resourceCulture);
            }
        }
        
        public static string GeneralSuccessfullyRegistered {
            get {
                return ResourceManager.GetString("GeneralSuccessfullyRegistered", resourceCulture);
            }
        }
        
        public static string GeneralTax {
            get {
                return ResourceManager.GetString("GeneralTax", resourceCulture);
            }
        }
        
        public static string GeneralTaxAbbreviation {
            get {
                return ResourceManager.GetString("GeneralTaxAbbreviation", resourceCulture);
            }
        }
        
        public static string GeneralTel {
            get {
                return ResourceManager.GetString("GeneralTel", resourceCulture);
            }
        }
        
        public static string GeneralTerminalId {
            get {
                return ResourceManager.GetString("GeneralTerminalId", resourceCulture);
            }
        }
        
        public static string GeneralTest {
            get {
                return ResourceManager.GetString("GeneralTest", resourceCulture);
            }
        }
        
        public static string GeneralTheme {
            get {
                return ResourceManager.GetString("GeneralTheme", resourceCulture);
            }
        }
        
        public static string GeneralTheoretical {
            get {
                return ResourceManager.GetString("GeneralTheoretical", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
