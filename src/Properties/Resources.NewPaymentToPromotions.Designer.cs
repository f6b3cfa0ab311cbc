namespace NorvoVik.Properties {
    public partial class Resources {
        
        public static string NewPaymentUserControlMissingStreetNumber {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingStreetNumber", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlMissingVAT {
            get {
                return ResourceManager.GetString("NewPaymentUserControlMissingVAT", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlPayLimit {
            get {
                return ResourceManager.GetString("NewPaymentUserControlPayLimit", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlPayment {
            get {
                return ResourceManager.GetString("NewPaymentUserControlPayment", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlSelectaContactFirst {
            get {
                return ResourceManager.GetString("NewPaymentUserControlSelectaContactFirst", resourceCulture);
            }
        }
        
        public static string NewPaymentUserControlSelectCustomer {
            get {
                return ResourceManager.GetString("NewPaymentUserControlSelectCustomer", resourceCulture);
            }
        }
        
        public static string NoFidelityCard {
            get {
                return ResourceManager.GetString("NoFidelityCard", resourceCulture);
            }
        }
        
        public static string NonFiscalAmount {
            get {
                return ResourceManager.GetString("NonFiscalAmount", resourceCulture);
            }
        }
        
        public static string NonFiscalReceiptReturnItem {
            get {
                return ResourceManager.GetString("NonFiscalReceiptReturnItem", resourceCulture);
            }
        }
        
        public static string NonFiscalReceiptTotal {
            get {
                return ResourceManager.GetString("NonFiscalReceiptTotal", resourceCulture);
            }
        }
        
        public static string NonFiscalReturnTicketHeader {
            get {
                return ResourceManager.GetString("NonFiscalReturnTicketHeader", resourceCulture);
            }
        }
        
        public static string NonFiscalReturnTicketLine1 {
            get {
                return ResourceManager.GetString("NonFiscalReturnTicketLine1", resourceCulture);
            }
        }
        
        public static string NonFiscalVatBase {
            get {
                return ResourceManager.GetString("NonFiscalVatBase", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap notepad {
            get {
                object obj = ResourceManager.GetObject("notepad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NumericKeyBoardMessageLargerValueRequired {
            get {
                return ResourceManager.GetString("NumericKeyBoardMessageLargerValueRequired", resourceCulture);
            }
        }
        
        public static string NumericKeyBoardMessageSmallerValueRequired {
            get {
                return ResourceManager.GetString("NumericKeyBoardMessageSmallerValueRequired", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button0_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button0_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button1_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button1_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button2_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button2_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button3_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button3_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button4_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button4_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button5_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button5_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button6_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button6_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button7_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button7_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button8_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button8_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_button9_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_button9_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_buttonBkSpace_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_buttonBkSpace_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_buttonComma_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_buttonComma_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_buttonMinus_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_buttonMinus_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControl_labelControlMsg_Text {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControl_labelControlMsg_Text", resourceCulture);
            }
        }
        
        public static string NumericKeyboardUserControlCannotEnterNegativeQuantity {
            get {
                return ResourceManager.GetString("NumericKeyboardUserControlCannotEnterNegativeQuantity", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap office {
            get {
                object obj = ResourceManager.GetObject("office", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OpenDayCashUserControlCashFund {
            get {
                return ResourceManager.GetString("OpenDayCashUserControlCashFund", resourceCulture);
            }
        }
        
        public static string OpenDayCashUserControlCashFundForUser {
            get {
                return ResourceManager.GetString("OpenDayCashUserControlCashFundForUser", resourceCulture);
            }
        }
        
        public static string OpenDayCashUserControlCashFundReasonForDifferenceMessage {
            get {
                return ResourceManager.GetString("OpenDayCashUserControlCashFundReasonForDifferenceMessage", resourceCulture);
            }
        }
        
        public static string OpenDayCashUserControlMess1 {
            get {
                return ResourceManager.GetString("OpenDayCashUserControlMess1", resourceCulture);
            }
        }
        
        public static string Option1 {
            get {
                return ResourceManager.GetString("Option1", resourceCulture);
            }
        }
        
        public static string Option2 {
            get {
                return ResourceManager.GetString("Option2", resourceCulture);
            }
        }
        
        public static string OrderActions_Balance {
            get {
                return ResourceManager.GetString("OrderActions_Balance", resourceCulture);
            }
        }
        
        public static string outOfStockHeaderMessage {
            get {
                return ResourceManager.GetString("outOfStockHeaderMessage", resourceCulture);
            }
        }
        
        public static string outOfStockProductMessage {
            get {
                return ResourceManager.GetString("outOfStockProductMessage", resourceCulture);
            }
        }
        
        public static string P17SendMessageErrorMessage {
            get {
                return ResourceManager.GetString("P17SendMessageErrorMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalClosureErrorMessage {
            get {
                return ResourceManager.GetString("P17TerminalClosureErrorMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalConnectionCheckFailMessage {
            get {
                return ResourceManager.GetString("P17TerminalConnectionCheckFailMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalConnectionFailMessage {
            get {
                return ResourceManager.GetString("P17TerminalConnectionFailMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalEthernetParametersInvalidConfigurationMessage {
            get {
                return ResourceManager.GetString("P17TerminalEthernetParametersInvalidConfigurationMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalIPNotConfiguredMessage {
            get {
                return ResourceManager.GetString("P17TerminalIPNotConfiguredMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalPaymentErrorMessage {
            get {
                return ResourceManager.GetString("P17TerminalPaymentErrorMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalReceieveMessageErrorMessage {
            get {
                return ResourceManager.GetString("P17TerminalReceieveMessageErrorMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalRefundErrorMessage {
            get {
                return ResourceManager.GetString("P17TerminalRefundErrorMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalTerminalBalanceErrorMessage {
            get {
                return ResourceManager.GetString("P17TerminalTerminalBalanceErrorMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalVoidErrorMessage {
            get {
                return ResourceManager.GetString("P17TerminalVoidErrorMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalWaitingForTerminalDataNotificationMessage {
            get {
                return ResourceManager.GetString("P17TerminalWaitingForTerminalDataNotificationMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalWaitingForTransactionClosureNotificationMessage {
            get {
                return ResourceManager.GetString("P17TerminalWaitingForTransactionClosureNotificationMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalWaitingForTransactionRefundNotificationMessage {
            get {
                return ResourceManager.GetString("P17TerminalWaitingForTransactionRefundNotificationMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalWaitingForTransactionToFinishNotificationMessage {
            get {
                return ResourceManager.GetString("P17TerminalWaitingForTransactionToFinishNotificationMessage", resourceCulture);
            }
        }
        
        public static string P17TerminalWaitingForTransactionVoidNotificationMessage {
            get {
                return ResourceManager.GetString("P17TerminalWaitingForTransactionVoidNotificationMessage", resourceCulture);
            }
        }
        
        public static string PagaPianoMess1 {
            get {
                return ResourceManager.GetString("PagaPianoMess1", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap paste2 {
            get {
                object obj = ResourceManager.GetObject("paste2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PayBack_logo {
            get {
                object obj = ResourceManager.GetObject("PayBack_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PayBack_logo1 {
            get {
                object obj = ResourceManager.GetObject("PayBack_logo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PaybackUserControlAvailablePoints {
            get {
                return ResourceManager.GetString("PaybackUserControlAvailablePoints", resourceCulture);
            }
        }
        
        public static string PaybackUserControlBlockedPoints {
            get {
                return ResourceManager.GetString("PaybackUserControlBlockedPoints", resourceCulture);
            }
        }
        
        public static string PaybackUserControlCardNo {
            get {
                return ResourceManager.GetString("PaybackUserControlCardNo", resourceCulture);
            }
        }
        
        public static string PaybackUserControlCheckBoxText {
            get {
                return ResourceManager.GetString("PaybackUserControlCheckBoxText", resourceCulture);
            }
        }
        
        public static string PaybackUserControlContactMustBeMajor {
            get {
                return ResourceManager.GetString("PaybackUserControlContactMustBeMajor", resourceCulture);
            }
        }
        
        public static string PaybackUserControlEmailIsMandatory {
            get {
                return ResourceManager.GetString("PaybackUserControlEmailIsMandatory", resourceCulture);
            }
        }
        
        public static string PaybackUserControlGenderIsMandatory {
            get {
                return ResourceManager.GetString("PaybackUserControlGenderIsMandatory", resourceCulture);
            }
        }
        
        public static string PaybackUserControlInvalidDateFormat {
            get {
                return ResourceManager.GetString("PaybackUserControlInvalidDateFormat", resourceCulture);
            }
        }
        
        public static string PaybackUserControlInvalidEmailFormat {
            get {
                return ResourceManager.GetString("PaybackUserControlInvalidEmailFormat", resourceCulture);
            }
        }
        
        public static string PaybackUserControlInvalidMobileFormat {
            get {
                return ResourceManager.GetString("PaybackUserControlInvalidMobileFormat", resourceCulture);
            }
        }
        
        public static string PaybackUserControlMarketingConsent {
            get {
                return ResourceManager.GetString("PaybackUserControlMarketingConsent", resourceCulture);
            }
        }
        
        public static string PaybackUserControlMarkNotificationsIsMandatory {
            get {
                return ResourceManager.GetString("PaybackUserControlMarkNotificationsIsMandatory", resourceCulture);
            }
        }
        
        public static string PaybackUserControlProfilingConsent {
            get {
                return ResourceManager.GetString("PaybackUserControlProfilingConsent", resourceCulture);
            }
        }
        
        public static string PayBackUserControlRegister {
            get {
                return ResourceManager.GetString("PayBackUserControlRegister", resourceCulture);
            }
        }
        
        public static string PaybackUserControlRegisterRegionTitle {
            get {
                return ResourceManager.GetString("PaybackUserControlRegisterRegionTitle", resourceCulture);
            }
        }
        
        public static string PaybackUserControlTotalPoints {
            get {
                return ResourceManager.GetString("PaybackUserControlTotalPoints", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap payment {
            get {
                object obj = ResourceManager.GetObject("payment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PaymentMessage1 {
            get {
                return ResourceManager.GetString("PaymentMessage1", resourceCulture);
            }
        }
        
        public static string PaymentMessage10 {
            get {
                return ResourceManager.GetString("PaymentMessage10", resourceCulture);
            }
        }
        
        public static string PaymentMessage11 {
            get {
                return ResourceManager.GetString("PaymentMessage11", resourceCulture);
            }
        }
        
        public static string PaymentMessage12 {
            get {
                return ResourceManager.GetString("PaymentMessage12", resourceCulture);
            }
        }
        
        public static string PaymentMessage13 {
            get {
                return ResourceManager.GetString("PaymentMessage13", resourceCulture);
            }
        }
        
        public static string PaymentMessage14 {
            get {
                return ResourceManager.GetString("PaymentMessage14", resourceCulture);
            }
        }
        
        public static string PaymentMessage2 {
            get {
                return ResourceManager.GetString("PaymentMessage2", resourceCulture);
            }
        }
        
        public static string PaymentMessage3 {
            get {
                return ResourceManager.GetString("PaymentMessage3", resourceCulture);
            }
        }
        
        public static string PaymentMessage4 {
            get {
                return ResourceManager.GetString("PaymentMessage4", resourceCulture);
            }
        }
        
        public static string PaymentMessage5 {
            get {
                return ResourceManager.GetString("PaymentMessage5", resourceCulture);
            }
        }
        
        public static string PaymentMessage6 {
            get {
                return ResourceManager.GetString("PaymentMessage6", resourceCulture);
            }
        }
        
        public static string PaymentMessage7 {
            get {
                return ResourceManager.GetString("PaymentMessage7", resourceCulture);
            }
        }
        
        public static string PaymentMessage8 {
            get {
                return ResourceManager.GetString("PaymentMessage8", resourceCulture);
            }
        }
        
        public static string PaymentMessage9 {
            get {
                return ResourceManager.GetString("PaymentMessage9", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap pcIcon {
            get {
                object obj = ResourceManager.GetObject("pcIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap percent {
            get {
                object obj = ResourceManager.GetObject("percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap percentage {
            get {
                object obj = ResourceManager.GetObject("percentage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pos {
            get {
                object obj = ResourceManager.GetObject("pos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PosAppCashLimitExceed {
            get {
                return ResourceManager.GetString("PosAppCashLimitExceed", resourceCulture);
            }
        }
        
        public static string PosAppClient {
            get {
                return ResourceManager.GetString("PosAppClient", resourceCulture);
            }
        }
        
        public static string PosAppClientSignature {
            get {
                return ResourceManager.GetString("PosAppClientSignature", resourceCulture);
            }
        }
        
        public static string PosAppClientStoreCashRegister {
            get {
                return ResourceManager.GetString("PosAppClientStoreCashRegister", resourceCulture);
            }
        }
        
        public static string PosAppCode {
            get {
                return ResourceManager.GetString("PosAppCode", resourceCulture);
            }
        }
        
        public static string PosAppLicenseWillExpire {
            get {
                return ResourceManager.GetString("PosAppLicenseWillExpire", resourceCulture);
            }
        }
        
        public static string POSAppMess1 {
            get {
                return ResourceManager.GetString("POSAppMess1", resourceCulture);
            }
        }
        
        public static string PosAppMess10 {
            get {
                return ResourceManager.GetString("PosAppMess10", resourceCulture);
            }
        }
        
        public static string PosAppMess11 {
            get {
                return ResourceManager.GetString("PosAppMess11", resourceCulture);
            }
        }
        
        public static string PosAppMess12 {
            get {
                return ResourceManager.GetString("PosAppMess12", resourceCulture);
            }
        }
        
        public static string PosAppMess13 {
            get {
                return ResourceManager.GetString("PosAppMess13", resourceCulture);
            }
        }
        
        public static string PosAppMess14 {
            get {
                return ResourceManager.GetString("PosAppMess14", resourceCulture);
            }
        }
        
        public static string PosAppMess15 {
            get {
                return ResourceManager.GetString("PosAppMess15", resourceCulture);
            }
        }
        
        public static string PosAppMess16 {
            get {
                return ResourceManager.GetString("PosAppMess16", resourceCulture);
            }
        }
        
        public static string PosAppMess17 {
            get {
                return ResourceManager.GetString("PosAppMess17", resourceCulture);
            }
        }
        
        public static string PosAppMess18 {
            get {
                return ResourceManager.GetString("PosAppMess18", resourceCulture);
            }
        }
        
        public static string PosAppMess19 {
            get {
                return ResourceManager.GetString("PosAppMess19", resourceCulture);
            }
        }
        
        public static string POSAppMess2 {
            get {
                return ResourceManager.GetString("POSAppMess2", resourceCulture);
            }
        }
        
        public static string PosAppMess20 {
            get {
                return ResourceManager.GetString("PosAppMess20", resourceCulture);
            }
        }
        
        public static string PosAppMess21 {
            get {
                return ResourceManager.GetString("PosAppMess21", resourceCulture);
            }
        }
        
        public static string PosAppMess22 {
            get {
                return ResourceManager.GetString("PosAppMess22", resourceCulture);
            }
        }
        
        public static string PosAppMess23 {
            get {
                return ResourceManager.GetString("PosAppMess23", resourceCulture);
            }
        }
        
        public static string POSAppMess3 {
            get {
                return ResourceManager.GetString("POSAppMess3", resourceCulture);
            }
        }
        
        public static string POSAppMess4 {
            get {
                return ResourceManager.GetString("POSAppMess4", resourceCulture);
            }
        }
        
        public static string PosAppMess5 {
            get {
                return ResourceManager.GetString("PosAppMess5", resourceCulture);
            }
        }
        
        public static string PosAppMess6 {
            get {
                return ResourceManager.GetString("PosAppMess6", resourceCulture);
            }
        }
        
        public static string PosAppMess7 {
            get {
                return ResourceManager.GetString("PosAppMess7", resourceCulture);
            }
        }
        
        public static string PosAppMess8 {
            get {
                return ResourceManager.GetString("PosAppMess8", resourceCulture);
            }
        }
        
        public static string PosAppMess9 {
            get {
                return ResourceManager.GetString("PosAppMess9", resourceCulture);
            }
        }
        
        public static string PosAppSyncConfirm {
            get {
                return ResourceManager.GetString("PosAppSyncConfirm", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap posfree {
            get {
                object obj = ResourceManager.GetObject("posfree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap posIco {
            get {
                object obj = ResourceManager.GetObject("posIco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap posJpg {
            get {
                object obj = ResourceManager.GetObject("posJpg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string POSMaxPointsForEmployeeCardExceeded {
            get {
                return ResourceManager.GetString("POSMaxPointsForEmployeeCardExceeded", resourceCulture);
            }
        }
        
        public static string PosPaymentTypesChildSelectionMess1 {
            get {
                return ResourceManager.GetString("PosPaymentTypesChildSelectionMess1", resourceCulture);
            }
        }
        
        public static string PosReceiptInvoice0 {
            get {
                return ResourceManager.GetString("PosReceiptInvoice0", resourceCulture);
            }
        }
        
        public static string PosReceiptInvoice1 {
            get {
                return ResourceManager.GetString("PosReceiptInvoice1", resourceCulture);
            }
        }
        
        public static string PosReceiptInvoice2 {
            get {
                return ResourceManager.GetString("PosReceiptInvoice2", resourceCulture);
            }
        }
        
        public static string POSStoreDayCloseNotPerformed {
            get {
                return ResourceManager.GetString("POSStoreDayCloseNotPerformed", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap preview {
            get {
                object obj = ResourceManager.GetObject("preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PriceOverrideExceedsLimit {
            get {
                return ResourceManager.GetString("PriceOverrideExceedsLimit", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageAdvanceNr {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageAdvanceNr", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageClient {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageClient", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageClientCopy {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageClientCopy", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageDate {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageDate", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageFiscalCode {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageFiscalCode", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageOrderNr {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageOrderNr", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageRequiredValue {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageRequiredValue", resourceCulture);
            }
        }
        
        public static string PrintAdvanceMessageTotalValue {
            get {
                return ResourceManager.GetString("PrintAdvanceMessageTotalValue", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Printer {
            get {
                object obj = ResourceManager.GetObject("Printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap printer1 {
            get {
                object obj = ResourceManager.GetObject("printer1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PrintRefundReceiptError {
            get {
                return ResourceManager.GetString("PrintRefundReceiptError", resourceCulture);
            }
        }
        
        public static string ProcessLotBarcodeError {
            get {
                return ResourceManager.GetString("ProcessLotBarcodeError", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap product {
            get {
                object obj = ResourceManager.GetObject("product", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap product96x06 {
            get {
                object obj = ResourceManager.GetObject("product96x06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap product96x061 {
            get {
                object obj = ResourceManager.GetObject("product96x061", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ProductDetailsUserControl_fieldAvailableStockQuantity1_Caption {
            get {
                return ResourceManager.GetString("ProductDetailsUserControl_fieldAvailableStockQuantity1_Caption", resourceCulture);
            }
        }
        
        public static string ProductDetailsUserControl_fieldCommercialStockQuantity1_Caption {
            get {
                return ResourceManager.GetString("ProductDetailsUserControl_fieldCommercialStockQuantity1_Caption", resourceCulture);
            }
        }
        
        public static string ProductDetailsUserControl_simpleButtonLabels_Text {
            get {
                return ResourceManager.GetString("ProductDetailsUserControl_simpleButtonLabels_Text", resourceCulture);
            }
        }
        
        public static string ProductDetailsUserControl_simpleButtonOk_Text {
            get {
                return ResourceManager.GetString("ProductDetailsUserControl_simpleButtonOk_Text", resourceCulture);
            }
        }
        
        public static string ProductdetailsUserControl_StockOtherStores {
            get {
                return ResourceManager.GetString("ProductdetailsUserControl_StockOtherStores", resourceCulture);
            }
        }
        
        public static string ProductdetailsUserControl_ViewProductStock {
            get {
                return ResourceManager.GetString("ProductdetailsUserControl_ViewProductStock", resourceCulture);
            }
        }
        
        public static string ProductDetailsUserControlProductHasNoBarcode {
            get {
                return ResourceManager.GetString("ProductDetailsUserControlProductHasNoBarcode", resourceCulture);
            }
        }
        
        public static string ProductFinderSearchProduct {
            get {
                return ResourceManager.GetString("ProductFinderSearchProduct", resourceCulture);
            }
        }
        
        public static string ProductIdNotFound {
            get {
                return ResourceManager.GetString("ProductIdNotFound", resourceCulture);
            }
        }
        
        public static string ProductsContainerForm_labelControlContainerName_Text {
            get {
                return ResourceManager.GetString("ProductsContainerForm_labelControlContainerName_Text", resourceCulture);
            }
        }
        
        public static string ProductsContainerForm_labelControlContainerType_Text {
            get {
                return ResourceManager.GetString("ProductsContainerForm_labelControlContainerType_Text", resourceCulture);
            }
        }
        
        public static string ProductsContainerForm_lookUpEditContainerType_Properties_Columns {
            get {
                return ResourceManager.GetString("ProductsContainerForm_lookUpEditContainerType_Properties_Columns", resourceCulture);
            }
        }
        
        public static string ProductsContainerForm_this_Text {
            get {
                return ResourceManager.GetString("ProductsContainerForm_this_Text", resourceCulture);
            }
        }
        
        public static string ProductsContainerMes1 {
            get {
                return ResourceManager.GetString("ProductsContainerMes1", resourceCulture);
            }
        }
        
        public static string ProductsFilterMes1 {
            get {
                return ResourceManager.GetString("ProductsFilterMes1", resourceCulture);
            }
        }
        
        public static string ProductsFilterMes2 {
            get {
                return ResourceManager.GetString("ProductsFilterMes2", resourceCulture);
            }
        }
        
        public static string ProductsFilterMes3 {
            get {
                return ResourceManager.GetString("ProductsFilterMes3", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl10_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl10_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl11_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl11_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl2_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl2_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl3_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl3_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl4_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl4_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl6_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl6_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl7_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl7_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_labelControl8_Text {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_labelControl8_Text", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_radioGroupPromo_Properties_Items1 {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_radioGroupPromo_Properties_Items1", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_radioGroupPromo_Properties_Items3 {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_radioGroupPromo_Properties_Items3", resourceCulture);
            }
        }
        
        public static string ProductsFilterUserControl_radioGroupPromo_Properties_Items5 {
            get {
                return ResourceManager.GetString("ProductsFilterUserControl_radioGroupPromo_Properties_Items5", resourceCulture);
            }
        }
        
        public static string ProductsFinderUserControl_colDepartment1_Caption {
            get {
                return ResourceManager.GetString("ProductsFinderUserControl_colDepartment1_Caption", resourceCulture);
            }
        }
        
        public static string ProductsFinderUserControl_colDepartment2_Caption {
            get {
                return ResourceManager.GetString("ProductsFinderUserControl_colDepartment2_Caption", resourceCulture);
            }
        }
        
        public static string ProductsFinderUserControl_colProducer1_Caption {
            get {
                return ResourceManager.GetString("ProductsFinderUserControl_colProducer1_Caption", resourceCulture);
            }
        }
        
        public static string ProductsFinderUserControl_colProductId1_Caption {
            get {
                return ResourceManager.GetString("ProductsFinderUserControl_colProductId1_Caption", resourceCulture);
            }
        }
        
        public static string ProductsFinderUserControl_colProductType1_Caption {
            get {
                return ResourceManager.GetString("ProductsFinderUserControl_colProductType1_Caption", resourceCulture);
            }
        }
        
        public static string ProductsFinderUserControl_repositoryItemCheckEdit1_Caption {
            get {
                return ResourceManager.GetString("ProductsFinderUserControl_repositoryItemCheckEdit1_Caption", resourceCulture);
            }
        }
        
        public static string PromoMessageFormCAPNotValid {
            get {
                return ResourceManager.GetString("PromoMessageFormCAPNotValid", resourceCulture);
            }
        }
        
        public static string PromoMessageFormMess1 {
            get {
                return ResourceManager.GetString("PromoMessageFormMess1", resourceCulture);
            }
        }
        
        public static string PromoMessageFormMess2 {
            get {
                return ResourceManager.GetString("PromoMessageFormMess2", resourceCulture);
            }
        }
        
        public static string PromotionsApplied {
            get {
                return ResourceManager.GetString("PromotionsApplied", resourceCulture);
            }
        }
    }
}
