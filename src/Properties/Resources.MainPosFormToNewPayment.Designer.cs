namespace NorvoVik.Properties {
    public partial class Resources {
        
        public static string MainPosFormRefundTicketIssue {
            get {
                return ResourceManager.GetString("MainPosFormRefundTicketIssue", resourceCulture);
            }
        }
        
        public static string MainPosFormRefundTicketWarning {
            get {
                return ResourceManager.GetString("MainPosFormRefundTicketWarning", resourceCulture);
            }
        }
        
        public static string MainPosFormRefundWarningClientNotSelected {
            get {
                return ResourceManager.GetString("MainPosFormRefundWarningClientNotSelected", resourceCulture);
            }
        }
        
        public static string MainPosFormRequestCarrierNow {
            get {
                return ResourceManager.GetString("MainPosFormRequestCarrierNow", resourceCulture);
            }
        }
        
        public static string MainPosFormReturnVoucher {
            get {
                return ResourceManager.GetString("MainPosFormReturnVoucher", resourceCulture);
            }
        }
        
        public static string MainPosFormSelectCustomerForChangeVat {
            get {
                return ResourceManager.GetString("MainPosFormSelectCustomerForChangeVat", resourceCulture);
            }
        }
        
        public static string MainPosFormSendToTSWithInvalidFiscalCode {
            get {
                return ResourceManager.GetString("MainPosFormSendToTSWithInvalidFiscalCode", resourceCulture);
            }
        }
        
        public static string MainPosFormUnconfiguredBankingTerminal {
            get {
                return ResourceManager.GetString("MainPosFormUnconfiguredBankingTerminal", resourceCulture);
            }
        }
        
        public static string MainPosFormValueForVoucherAdded {
            get {
                return ResourceManager.GetString("MainPosFormValueForVoucherAdded", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherAdded {
            get {
                return ResourceManager.GetString("MainPosFormVoucherAdded", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherAlreadyPresent {
            get {
                return ResourceManager.GetString("MainPosFormVoucherAlreadyPresent", resourceCulture);
            }
        }
        
        public static string MainPosFormVOucherCumulativeCountReached {
            get {
                return ResourceManager.GetString("MainPosFormVOucherCumulativeCountReached", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherGenerateFail {
            get {
                return ResourceManager.GetString("MainPosFormVoucherGenerateFail", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherNonCumulative {
            get {
                return ResourceManager.GetString("MainPosFormVoucherNonCumulative", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherNonCumulativeMes2 {
            get {
                return ResourceManager.GetString("MainPosFormVoucherNonCumulativeMes2", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherNonScalable {
            get {
                return ResourceManager.GetString("MainPosFormVoucherNonScalable", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherNull {
            get {
                return ResourceManager.GetString("MainPosFormVoucherNull", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherScannedTwice {
            get {
                return ResourceManager.GetString("MainPosFormVoucherScannedTwice", resourceCulture);
            }
        }
        
        public static string MainPosFormVoucherValueNull {
            get {
                return ResourceManager.GetString("MainPosFormVoucherValueNull", resourceCulture);
            }
        }
        
        public static string MainPosFromMess84 {
            get {
                return ResourceManager.GetString("MainPosFromMess84", resourceCulture);
            }
        }
        
        public static string MainPOSGiftCardAlreadyActive {
            get {
                return ResourceManager.GetString("MainPOSGiftCardAlreadyActive", resourceCulture);
            }
        }
        
        public static string MainPOSGiftCardNotActive {
            get {
                return ResourceManager.GetString("MainPOSGiftCardNotActive", resourceCulture);
            }
        }
        
        public static string MainPosInvalidBoardingPass {
            get {
                return ResourceManager.GetString("MainPosInvalidBoardingPass", resourceCulture);
            }
        }
        
        public static string MainPosIsNotInStock {
            get {
                return ResourceManager.GetString("MainPosIsNotInStock", resourceCulture);
            }
        }
        
        public static string MainPosMess90 {
            get {
                return ResourceManager.GetString("MainPosMess90", resourceCulture);
            }
        }
        
        public static string MainPosMess91 {
            get {
                return ResourceManager.GetString("MainPosMess91", resourceCulture);
            }
        }
        
        public static string MainPosMessAddProducts {
            get {
                return ResourceManager.GetString("MainPosMessAddProducts", resourceCulture);
            }
        }
        
        public static string MainPosMessage1 {
            get {
                return ResourceManager.GetString("MainPosMessage1", resourceCulture);
            }
        }
        
        public static string MainPosMessage10 {
            get {
                return ResourceManager.GetString("MainPosMessage10", resourceCulture);
            }
        }
        
        public static string MainPosMessage11 {
            get {
                return ResourceManager.GetString("MainPosMessage11", resourceCulture);
            }
        }
        
        public static string MainPosMessage12 {
            get {
                return ResourceManager.GetString("MainPosMessage12", resourceCulture);
            }
        }
        
        public static string MainPosMessage13 {
            get {
                return ResourceManager.GetString("MainPosMessage13", resourceCulture);
            }
        }
        
        public static string MainPosMessage14 {
            get {
                return ResourceManager.GetString("MainPosMessage14", resourceCulture);
            }
        }
        
        public static string MainPosMessage15 {
            get {
                return ResourceManager.GetString("MainPosMessage15", resourceCulture);
            }
        }
        
        public static string MainPosMessage16 {
            get {
                return ResourceManager.GetString("MainPosMessage16", resourceCulture);
            }
        }
        
        public static string MainPosMessage17 {
            get {
                return ResourceManager.GetString("MainPosMessage17", resourceCulture);
            }
        }
        
        public static string MainPosMessage18 {
            get {
                return ResourceManager.GetString("MainPosMessage18", resourceCulture);
            }
        }
        
        public static string MainPosMessage19 {
            get {
                return ResourceManager.GetString("MainPosMessage19", resourceCulture);
            }
        }
        
        public static string MainPosMessage2 {
            get {
                return ResourceManager.GetString("MainPosMessage2", resourceCulture);
            }
        }
        
        public static string MainPosMessage20 {
            get {
                return ResourceManager.GetString("MainPosMessage20", resourceCulture);
            }
        }
        
        public static string MainPosMessage21 {
            get {
                return ResourceManager.GetString("MainPosMessage21", resourceCulture);
            }
        }
        
        public static string MainPosMessage22 {
            get {
                return ResourceManager.GetString("MainPosMessage22", resourceCulture);
            }
        }
        
        public static string MainPosMessage23 {
            get {
                return ResourceManager.GetString("MainPosMessage23", resourceCulture);
            }
        }
        
        public static string MainPosMessage24 {
            get {
                return ResourceManager.GetString("MainPosMessage24", resourceCulture);
            }
        }
        
        public static string MainPosMessage25 {
            get {
                return ResourceManager.GetString("MainPosMessage25", resourceCulture);
            }
        }
        
        public static string MainPosMessage26 {
            get {
                return ResourceManager.GetString("MainPosMessage26", resourceCulture);
            }
        }
        
        public static string MainPosMessage27 {
            get {
                return ResourceManager.GetString("MainPosMessage27", resourceCulture);
            }
        }
        
        public static string MainPosMessage28 {
            get {
                return ResourceManager.GetString("MainPosMessage28", resourceCulture);
            }
        }
        
        public static string MainPosMessage29 {
            get {
                return ResourceManager.GetString("MainPosMessage29", resourceCulture);
            }
        }
        
        public static string MainPosMessage3 {
            get {
                return ResourceManager.GetString("MainPosMessage3", resourceCulture);
            }
        }
        
        public static string MainPosMessage30 {
            get {
                return ResourceManager.GetString("MainPosMessage30", resourceCulture);
            }
        }
        
        public static string MainPosMessage31 {
            get {
                return ResourceManager.GetString("MainPosMessage31", resourceCulture);
            }
        }
        
        public static string MainPosMessage32 {
            get {
                return ResourceManager.GetString("MainPosMessage32", resourceCulture);
            }
        }
        
        public static string MainPosMessage33 {
            get {
                return ResourceManager.GetString("MainPosMessage33", resourceCulture);
            }
        }
        
        public static string MainPosMessage34 {
            get {
                return ResourceManager.GetString("MainPosMessage34", resourceCulture);
            }
        }
        
        public static string MainPosMessage35 {
            get {
                return ResourceManager.GetString("MainPosMessage35", resourceCulture);
            }
        }
        
        public static string MainPosMessage36 {
            get {
                return ResourceManager.GetString("MainPosMessage36", resourceCulture);
            }
        }
        
        public static string MainPosMessage37 {
            get {
                return ResourceManager.GetString("MainPosMessage37", resourceCulture);
            }
        }
        
        public static string MainPosMessage38 {
            get {
                return ResourceManager.GetString("MainPosMessage38", resourceCulture);
            }
        }
        
        public static string MainPosMessage39 {
            get {
                return ResourceManager.GetString("MainPosMessage39", resourceCulture);
            }
        }
        
        public static string MainPosMessage4 {
            get {
                return ResourceManager.GetString("MainPosMessage4", resourceCulture);
            }
        }
        
        public static string MainPosMessage40 {
            get {
                return ResourceManager.GetString("MainPosMessage40", resourceCulture);
            }
        }
        
        public static string MainPosMessage41 {
            get {
                return ResourceManager.GetString("MainPosMessage41", resourceCulture);
            }
        }
        
        public static string MainPosMessage42 {
            get {
                return ResourceManager.GetString("MainPosMessage42", resourceCulture);
            }
        }
        
        public static string MainPosMessage43 {
            get {
                return ResourceManager.GetString("MainPosMessage43", resourceCulture);
            }
        }
        
        public static string MainPosMessage44 {
            get {
                return ResourceManager.GetString("MainPosMessage44", resourceCulture);
            }
        }
        
        public static string MainPosMessage45 {
            get {
                return ResourceManager.GetString("MainPosMessage45", resourceCulture);
            }
        }
        
        public static string MainPosMessage47 {
            get {
                return ResourceManager.GetString("MainPosMessage47", resourceCulture);
            }
        }
        
        public static string MainPosMessage48 {
            get {
                return ResourceManager.GetString("MainPosMessage48", resourceCulture);
            }
        }
        
        public static string MainPosMessage49 {
            get {
                return ResourceManager.GetString("MainPosMessage49", resourceCulture);
            }
        }
        
        public static string MainPosMessage5 {
            get {
                return ResourceManager.GetString("MainPosMessage5", resourceCulture);
            }
        }
        
        public static string MainPosMessage50 {
            get {
                return ResourceManager.GetString("MainPosMessage50", resourceCulture);
            }
        }
        
        public static string MainPosMessage51 {
            get {
                return ResourceManager.GetString("MainPosMessage51", resourceCulture);
            }
        }
        
        public static string MainPosMessage52 {
            get {
                return ResourceManager.GetString("MainPosMessage52", resourceCulture);
            }
        }
        
        public static string MainPosMessage53 {
            get {
                return ResourceManager.GetString("MainPosMessage53", resourceCulture);
            }
        }
        
        public static string MainPosMessage54 {
            get {
                return ResourceManager.GetString("MainPosMessage54", resourceCulture);
            }
        }
        
        public static string MainPosMessage55 {
            get {
                return ResourceManager.GetString("MainPosMessage55", resourceCulture);
            }
        }
        
        public static string MainPosMessage56 {
            get {
                return ResourceManager.GetString("MainPosMessage56", resourceCulture);
            }
        }
        
        public static string MainPosMessage57 {
            get {
                return ResourceManager.GetString("MainPosMessage57", resourceCulture);
            }
        }
        
        public static string MainPosMessage58 {
            get {
                return ResourceManager.GetString("MainPosMessage58", resourceCulture);
            }
        }
        
        public static string MainPosMessage59 {
            get {
                return ResourceManager.GetString("MainPosMessage59", resourceCulture);
            }
        }
        
        public static string MainPosMessage6 {
            get {
                return ResourceManager.GetString("MainPosMessage6", resourceCulture);
            }
        }
        
        public static string MainPosMessage60 {
            get {
                return ResourceManager.GetString("MainPosMessage60", resourceCulture);
            }
        }
        
        public static string MainPosMessage61 {
            get {
                return ResourceManager.GetString("MainPosMessage61", resourceCulture);
            }
        }
        
        public static string MainPosMessage62 {
            get {
                return ResourceManager.GetString("MainPosMessage62", resourceCulture);
            }
        }
        
        public static string MainPosMessage63 {
            get {
                return ResourceManager.GetString("MainPosMessage63", resourceCulture);
            }
        }
        
        public static string MainPosMessage64 {
            get {
                return ResourceManager.GetString("MainPosMessage64", resourceCulture);
            }
        }
        
        public static string MainPosMessage65 {
            get {
                return ResourceManager.GetString("MainPosMessage65", resourceCulture);
            }
        }
        
        public static string MainPosMessage66 {
            get {
                return ResourceManager.GetString("MainPosMessage66", resourceCulture);
            }
        }
        
        public static string MainPosMessage67 {
            get {
                return ResourceManager.GetString("MainPosMessage67", resourceCulture);
            }
        }
        
        public static string MainPosMessage68 {
            get {
                return ResourceManager.GetString("MainPosMessage68", resourceCulture);
            }
        }
        
        public static string MainPosMessage69 {
            get {
                return ResourceManager.GetString("MainPosMessage69", resourceCulture);
            }
        }
        
        public static string MainPosMessage7 {
            get {
                return ResourceManager.GetString("MainPosMessage7", resourceCulture);
            }
        }
        
        public static string MainPosMessage70 {
            get {
                return ResourceManager.GetString("MainPosMessage70", resourceCulture);
            }
        }
        
        public static string MainPosMessage71 {
            get {
                return ResourceManager.GetString("MainPosMessage71", resourceCulture);
            }
        }
        
        public static string MainPosMessage72 {
            get {
                return ResourceManager.GetString("MainPosMessage72", resourceCulture);
            }
        }
        
        public static string MainPosMessage73 {
            get {
                return ResourceManager.GetString("MainPosMessage73", resourceCulture);
            }
        }
        
        public static string MainPosMessage74 {
            get {
                return ResourceManager.GetString("MainPosMessage74", resourceCulture);
            }
        }
        
        public static string MainPosMessage75 {
            get {
                return ResourceManager.GetString("MainPosMessage75", resourceCulture);
            }
        }
        
        public static string MainPosMessage76 {
            get {
                return ResourceManager.GetString("MainPosMessage76", resourceCulture);
            }
        }
        
        public static string MainPosMessage77 {
            get {
                return ResourceManager.GetString("MainPosMessage77", resourceCulture);
            }
        }
        
        public static string MainPosMessage78 {
            get {
                return ResourceManager.GetString("MainPosMessage78", resourceCulture);
            }
        }
        
        public static string MainPosMessage79 {
            get {
                return ResourceManager.GetString("MainPosMessage79", resourceCulture);
            }
        }
        
        public static string MainPosMessage8 {
            get {
                return ResourceManager.GetString("MainPosMessage8", resourceCulture);
            }
        }
        
        public static string MainPosMessage80 {
            get {
                return ResourceManager.GetString("MainPosMessage80", resourceCulture);
            }
        }
        
        public static string MainPosMessage81 {
            get {
                return ResourceManager.GetString("MainPosMessage81", resourceCulture);
            }
        }
        
        public static string MainPosMessage82 {
            get {
                return ResourceManager.GetString("MainPosMessage82", resourceCulture);
            }
        }
        
        public static string MainPosMessage83 {
            get {
                return ResourceManager.GetString("MainPosMessage83", resourceCulture);
            }
        }
        
        public static string MainPosMessage84 {
            get {
                return ResourceManager.GetString("MainPosMessage84", resourceCulture);
            }
        }
        
        public static string MainPosMessage85 {
            get {
                return ResourceManager.GetString("MainPosMessage85", resourceCulture);
            }
        }
        
        public static string MainPosMessage86 {
            get {
                return ResourceManager.GetString("MainPosMessage86", resourceCulture);
            }
        }
        
        public static string MainPosMessage9 {
            get {
                return ResourceManager.GetString("MainPosMessage9", resourceCulture);
            }
        }
        
        public static string MainPosMessage91 {
            get {
                return ResourceManager.GetString("MainPosMessage91", resourceCulture);
            }
        }
        
        public static string MainPosMessageAppliedVoucher {
            get {
                return ResourceManager.GetString("MainPosMessageAppliedVoucher", resourceCulture);
            }
        }
        
        public static string MainPosMessageOrderNotSentToCash {
            get {
                return ResourceManager.GetString("MainPosMessageOrderNotSentToCash", resourceCulture);
            }
        }
        
        public static string MainPosMessageReturnOnCreditNote {
            get {
                return ResourceManager.GetString("MainPosMessageReturnOnCreditNote", resourceCulture);
            }
        }
        
        public static string MainPosMessModifyContact {
            get {
                return ResourceManager.GetString("MainPosMessModifyContact", resourceCulture);
            }
        }
        
        public static string MainPosNoGeneratorWithCode {
            get {
                return ResourceManager.GetString("MainPosNoGeneratorWithCode", resourceCulture);
            }
        }
        
        public static string MainPosNotAllowedAddingItemAtCheckout {
            get {
                return ResourceManager.GetString("MainPosNotAllowedAddingItemAtCheckout", resourceCulture);
            }
        }
        
        public static string MainPosNoValidVoucherFound {
            get {
                return ResourceManager.GetString("MainPosNoValidVoucherFound", resourceCulture);
            }
        }
        
        public static string MainPosPriceNotByItem {
            get {
                return ResourceManager.GetString("MainPosPriceNotByItem", resourceCulture);
            }
        }
        
        public static string MainPosReplace {
            get {
                return ResourceManager.GetString("MainPosReplace", resourceCulture);
            }
        }
        
        public static string MainPosStockUnknown {
            get {
                return ResourceManager.GetString("MainPosStockUnknown", resourceCulture);
            }
        }
        
        public static string MainPosUnableToPrintReceiptForTheVoucher {
            get {
                return ResourceManager.GetString("MainPosUnableToPrintReceiptForTheVoucher", resourceCulture);
            }
        }
        
        public static string MainPosUnableToRecordLostSales {
            get {
                return ResourceManager.GetString("MainPosUnableToRecordLostSales", resourceCulture);
            }
        }
        
        public static string MainPosUnableToVerifyTheCardNumber {
            get {
                return ResourceManager.GetString("MainPosUnableToVerifyTheCardNumber", resourceCulture);
            }
        }
        
        public static string MainPosUseTheBarcode {
            get {
                return ResourceManager.GetString("MainPosUseTheBarcode", resourceCulture);
            }
        }
        
        public static string MainPOSVatNotSetByArticle {
            get {
                return ResourceManager.GetString("MainPOSVatNotSetByArticle", resourceCulture);
            }
        }
        
        public static string MainPosVatRateNotSet {
            get {
                return ResourceManager.GetString("MainPosVatRateNotSet", resourceCulture);
            }
        }
        
        public static string MainPOSVoucherCodeMissing {
            get {
                return ResourceManager.GetString("MainPOSVoucherCodeMissing", resourceCulture);
            }
        }
        
        public static string MainPOSVoucherCodeNotValid {
            get {
                return ResourceManager.GetString("MainPOSVoucherCodeNotValid", resourceCulture);
            }
        }
        
        public static string MainPOSVoucherCouldNotBeCreated {
            get {
                return ResourceManager.GetString("MainPOSVoucherCouldNotBeCreated", resourceCulture);
            }
        }
        
        public static string MainPosVoucherDisabled {
            get {
                return ResourceManager.GetString("MainPosVoucherDisabled", resourceCulture);
            }
        }
        
        public static string MarketingAnalysis {
            get {
                return ResourceManager.GetString("MarketingAnalysis", resourceCulture);
            }
        }
        
        public static string MarketingNotifications {
            get {
                return ResourceManager.GetString("MarketingNotifications", resourceCulture);
            }
        }
        
        public static string MarketingThirdParties {
            get {
                return ResourceManager.GetString("MarketingThirdParties", resourceCulture);
            }
        }
        
        public static string MaximumQuantityForProduct {
            get {
                return ResourceManager.GetString("MaximumQuantityForProduct", resourceCulture);
            }
        }
        
        public static string MaximumQuantityForProductLotWarehouse {
            get {
                return ResourceManager.GetString("MaximumQuantityForProductLotWarehouse", resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        public static string MessageNormalizePaybackCard {
            get {
                return ResourceManager.GetString("MessageNormalizePaybackCard", resourceCulture);
            }
        }
        
        public static string MessAuthorization1 {
            get {
                return ResourceManager.GetString("MessAuthorization1", resourceCulture);
            }
        }
        
        public static string MessAuthorization2 {
            get {
                return ResourceManager.GetString("MessAuthorization2", resourceCulture);
            }
        }
        
        public static string MessAuthorization3 {
            get {
                return ResourceManager.GetString("MessAuthorization3", resourceCulture);
            }
        }
        
        public static string MissalignLocalStoreServerErrorMessage {
            get {
                return ResourceManager.GetString("MissalignLocalStoreServerErrorMessage", resourceCulture);
            }
        }
        
        public static string MissalignLocalStoreServerWarningMessage {
            get {
                return ResourceManager.GetString("MissalignLocalStoreServerWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Missing {
            get {
                object obj = ResourceManager.GetObject("Missing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MissingGlobalBlueApiUrl {
            get {
                return ResourceManager.GetString("MissingGlobalBlueApiUrl", resourceCulture);
            }
        }
        
        public static string MissingGlobalBlueDeskID {
            get {
                return ResourceManager.GetString("MissingGlobalBlueDeskID", resourceCulture);
            }
        }
        
        public static string MissingGlobalBluePassword {
            get {
                return ResourceManager.GetString("MissingGlobalBluePassword", resourceCulture);
            }
        }
        
        public static string MissingGlobalBlueShopID {
            get {
                return ResourceManager.GetString("MissingGlobalBlueShopID", resourceCulture);
            }
        }
        
        public static string MissingGlobalBlueUsername {
            get {
                return ResourceManager.GetString("MissingGlobalBlueUsername", resourceCulture);
            }
        }
        
        public static string MissingGlobalBlueWebUrl {
            get {
                return ResourceManager.GetString("MissingGlobalBlueWebUrl", resourceCulture);
            }
        }
        
        public static string MixedSalesAndReturnsNotAllowed {
            get {
                return ResourceManager.GetString("MixedSalesAndReturnsNotAllowed", resourceCulture);
            }
        }
        
        public static string MoneyMovementsMoneyMovement {
            get {
                return ResourceManager.GetString("MoneyMovementsMoneyMovement", resourceCulture);
            }
        }
        
        public static string MoneyMovementsUserControlPaymentType {
            get {
                return ResourceManager.GetString("MoneyMovementsUserControlPaymentType", resourceCulture);
            }
        }
        
        public static string MoneyMovementsUserControlSetAmount {
            get {
                return ResourceManager.GetString("MoneyMovementsUserControlSetAmount", resourceCulture);
            }
        }
        
        public static string MoneyMovementsUserControlSetDate {
            get {
                return ResourceManager.GetString("MoneyMovementsUserControlSetDate", resourceCulture);
            }
        }
        
        public static string MoneyMovementsUserControlSetNumber {
            get {
                return ResourceManager.GetString("MoneyMovementsUserControlSetNumber", resourceCulture);
            }
        }
        
        public static string MoneyMovementsUserControlSetType {
            get {
                return ResourceManager.GetString("MoneyMovementsUserControlSetType", resourceCulture);
            }
        }
        
        public static string MoneyMovementUserControlMovementType {
            get {
                return ResourceManager.GetString("MoneyMovementUserControlMovementType", resourceCulture);
            }
        }
        
        public static string MultipleElectronicPaymentsRefundMessage {
            get {
                return ResourceManager.GetString("MultipleElectronicPaymentsRefundMessage", resourceCulture);
            }
        }
        
        public static string NewPayementUserControlUnableToCanceAdvance {
            get {
                return ResourceManager.GetString("NewPayementUserControlUnableToCanceAdvance", resourceCulture);
            }
        }
        
        public static string NewPaymentInstallmentsNumberNotSet {
            get {
                return ResourceManager.GetString("NewPaymentInstallmentsNumberNotSet", resourceCulture);
            }
        }
        
        public static string NewPaymentMissingContractCode {
            get {
                return ResourceManager.GetString("NewPaymentMissingContractCode", resourceCulture);
            }
        }
        
        public static string NewPaymentTerminalNotEnabled {
            get {
                return ResourceManager.GetString("NewPaymentTerminalNotEnabled", resourceCulture);
            }
        }
        
        public static string NewPaymentUserContolEmailMissingError {
            get {
                return ResourceManager.GetString("NewPaymentUserContolEmailMissingError", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_checkButtonEmailCopy_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_checkButtonEmailCopy_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_checkButtonPrintCourtesy_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_checkButtonPrintCourtesy_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_colPaymentDescription_Caption {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_colPaymentDescription_Caption", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_colPosPaymentTypeId_Caption {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_colPosPaymentTypeId_Caption", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_labelControlTotalPayed_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_labelControlTotalPayed_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_sbEReceipt_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_sbEReceipt_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_simpleButtonCardSella_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_simpleButtonCardSella_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_simpleButtonCardUnicredit_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_simpleButtonCardUnicredit_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_simpleButtonCash_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_simpleButtonCash_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_simpleButtonManualCreditCard_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_simpleButtonManualCreditCard_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_simpleButtonManualDebitCard_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_simpleButtonManualDebitCard_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_simpleButtonPrintTicket_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_simpleButtonPrintTicket_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControl_simpleButtonTicket_Text {
            get {
                return ResourceManager.GetString("NewPaymentUserControl_simpleButtonTicket_Text", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlCancelingCC {
            get {
                return ResourceManager.GetString("NewPaymentUserControlCancelingCC", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlCancelingRefund {
            get {
                return ResourceManager.GetString("NewPaymentUserControlCancelingRefund", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlCancelingTheAdvance {
            get {
                return ResourceManager.GetString("NewPaymentUserControlCancelingTheAdvance", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlCashLimit {
            get {
                return ResourceManager.GetString("NewPaymentUserControlCashLimit", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlCheckPrinter {
            get {
                return ResourceManager.GetString("NewPaymentUserControlCheckPrinter", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlEcommercePaymentDeleteMes {
            get {
                return ResourceManager.GetString("NewPaymentUserControlEcommercePaymentDeleteMes", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlEReceiptButton {
            get {
                return ResourceManager.GetString("NewPaymentUserControlEReceiptButton", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlEReceiptContactRequired {
            get {
                return ResourceManager.GetString("NewPaymentUserControlEReceiptContactRequired", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlEReceiptFirmwareVerionError {
            get {
                return ResourceManager.GetString("NewPaymentUserControlEReceiptFirmwareVerionError", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlEReceiptSent {
            get {
                return ResourceManager.GetString("NewPaymentUserControlEReceiptSent", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlLocalCurrency {
            get {
                return ResourceManager.GetString("NewPaymentUserControlLocalCurrency", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMess1 {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMess1", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMess2 {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMess2", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMess3 {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMess3", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMess4 {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMess4", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingCity {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingCity", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingCountry {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingCountry", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingEIDestinationCode {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingEIDestinationCode", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingEIDestinationCodeContinue {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingEIDestinationCodeContinue", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingFirstName {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingFirstName", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingFirtLastName {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingFirtLastName", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingFiscalCode {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingFiscalCode", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingLastName {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingLastName", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingPostalCode {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingPostalCode", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingRegion {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingRegion", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingStreetName {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingStreetName", resourceCulture);
            }
        }
    }
}
