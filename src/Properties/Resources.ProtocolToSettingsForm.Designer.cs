namespace NorvoVik.Properties {
    /// <summary>
    ///   Strongly-typed and parameterized string resource classes.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap protocol {
            get {
                object obj = ResourceManager.GetObject("protocol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap qtySign {
            get {
                object obj = ResourceManager.GetObject("qtySign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Quantity.
        /// </summary>
        public static string QuantityReturnedPopup_InsertQuantity {
            get {
                return ResourceManager.GetString("QuantityReturnedPopup_InsertQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax-free documents are available for the retail. Do you want to create tax-free documents?.
        /// </summary>
        public static string ReceiptAvailableTaxFreePopUpQuestion {
            get {
                return ResourceManager.GetString("ReceiptAvailableTaxFreePopUpQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to below the minimum amount.
        /// </summary>
        public static string ReceiptIneligibleTaxFreeAmountReason {
            get {
                return ResourceManager.GetString("ReceiptIneligibleTaxFreeAmountReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to country not from the European Union.
        /// </summary>
        public static string ReceiptIneligibleTaxFreeCountryReason {
            get {
                return ResourceManager.GetString("ReceiptIneligibleTaxFreeCountryReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Receipt lines not empty.
        /// </summary>
        public static string ReceiptLinesNotEmpty {
            get {
                return ResourceManager.GetString("ReceiptLinesNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected client or retail does not meet tax-free requirements.
        /// </summary>
        public static string ReceiptNotEligibleForTaxFree {
            get {
                return ResourceManager.GetString("ReceiptNotEligibleForTaxFree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Receipt Number.
        /// </summary>
        public static string ReceiptNumberEditorFormMes1 {
            get {
                return ResourceManager.GetString("ReceiptNumberEditorFormMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receipt..
        /// </summary>
        public static string ReceiptSelectionUserControl_labelControl1_Text {
            get {
                return ResourceManager.GetString("ReceiptSelectionUserControl_labelControl1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax.
        /// </summary>
        public static string ReceiptTax {
            get {
                return ResourceManager.GetString("ReceiptTax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional Data.
        /// </summary>
        public static string ReceiptTaxable {
            get {
                return ResourceManager.GetString("ReceiptTaxable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax Rate.
        /// </summary>
        public static string ReceiptTaxRate {
            get {
                return ResourceManager.GetString("ReceiptTaxRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total.
        /// </summary>
        public static string ReceiptTotal {
            get {
                return ResourceManager.GetString("ReceiptTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fiscal Printer S/N.
        /// </summary>
        public static string ReferenceReceiptFormFiscalPrinterSN {
            get {
                return ResourceManager.GetString("ReferenceReceiptFormFiscalPrinterSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The date of previous transaction may not be greater than today&apos;s date.
        /// </summary>
        public static string ReferenceReceiptFormInvalidReceiptDate {
            get {
                return ResourceManager.GetString("ReferenceReceiptFormInvalidReceiptDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receipt Date.
        /// </summary>
        public static string ReferenceReceiptFormReceiptDate {
            get {
                return ResourceManager.GetString("ReferenceReceiptFormReceiptDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Receipt Form.
        /// </summary>
        public static string ReferenceReceiptFormText {
            get {
                return ResourceManager.GetString("ReferenceReceiptFormText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z Report Number.
        /// </summary>
        public static string ReferenceReceiptFormZReportNumber {
            get {
                return ResourceManager.GetString("ReferenceReceiptFormZReportNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Sale Receipt.
        /// </summary>
        public static string ReprintNonFiscalReceiptHeader {
            get {
                return ResourceManager.GetString("ReprintNonFiscalReceiptHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to confirm the following reservations?.
        /// </summary>
        public static string ReservationMessage1 {
            get {
                return ResourceManager.GetString("ReservationMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you confirm that this reservation has been paid?.
        /// </summary>
        public static string ReservationMessage2 {
            get {
                return ResourceManager.GetString("ReservationMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I understand that I&apos;m making a reservation, not a purchase..
        /// </summary>
        public static string ReserveProductConfirmReservation {
            get {
                return ResourceManager.GetString("ReserveProductConfirmReservation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserving client.
        /// </summary>
        public static string ReserveProductMessage1 {
            get {
                return ResourceManager.GetString("ReserveProductMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATTENTION: Products reserved in the last {0} hours may be sold..
        /// </summary>
        public static string ReserveProductMessage11 {
            get {
                return ResourceManager.GetString("ReserveProductMessage11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email:.
        /// </summary>
        public static string ReserveProductUserControl_labelControlEmail_Text {
            get {
                return ResourceManager.GetString("ReserveProductUserControl_labelControlEmail_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration date:.
        /// </summary>
        public static string ReserveProductUserControl_labelControlExpireTime_Text {
            get {
                return ResourceManager.GetString("ReserveProductUserControl_labelControlExpireTime_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to back.
        /// </summary>
        public static string ReserveProductUserControl_simpleButtonAddClient_Text {
            get {
                return ResourceManager.GetString("ReserveProductUserControl_simpleButtonAddClient_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap returnIco {
            get {
                object obj = ResourceManager.GetObject("returnIco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refund in cash not allowed for non-fiscal receipts.
        /// </summary>
        public static string ReturnInCashNotAllowed {
            get {
                return ResourceManager.GetString("ReturnInCashNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not open Tax Free window.
        /// </summary>
        public static string ReturnProductCouldNotOpenTaxFree {
            get {
                return ResourceManager.GetString("ReturnProductCouldNotOpenTaxFree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete Refund.
        /// </summary>
        public static string ReturnProductMessage2 {
            get {
                return ResourceManager.GetString("ReturnProductMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning!!!.
        /// </summary>
        public static string ReturnProductMessageWarning {
            get {
                return ResourceManager.GetString("ReturnProductMessageWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refund Reason.
        /// </summary>
        public static string ReturnProductReasonsMessage1 {
            get {
                return ResourceManager.GetString("ReturnProductReasonsMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoicing Reason.
        /// </summary>
        public static string ReturnProductReasonsMessage2 {
            get {
                return ResourceManager.GetString("ReturnProductReasonsMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice.
        /// </summary>
        public static string ReturnProductUserControl_buttonInvoice_Text {
            get {
                return ResourceManager.GetString("ReturnProductUserControl_buttonInvoice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Courtesy.
        /// </summary>
        public static string ReturnProductUserControl_buttonPrintCourtesy_Text {
            get {
                return ResourceManager.GetString("ReturnProductUserControl_buttonPrintCourtesy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string ReturnProductUserControl_colDate_Caption {
            get {
                return ResourceManager.GetString("ReturnProductUserControl_colDate_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salesman Id.
        /// </summary>
        public static string ReturnProductUserControl_colSalesmanId_Caption {
            get {
                return ResourceManager.GetString("ReturnProductUserControl_colSalesmanId_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The documents are ready to perform the [insert:operation_name].
        /// </summary>
        public static string ReturnProductUserControl_labelControl1_Text {
            get {
                return ResourceManager.GetString("ReturnProductUserControl_labelControl1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refund.
        /// </summary>
        public static string ReturnProductUserControl_labelUserControlCaption_Text {
            get {
                return ResourceManager.GetString("ReturnProductUserControl_labelUserControlCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit Note.
        /// </summary>
        public static string ReturnProductUserControlCreditNote {
            get {
                return ResourceManager.GetString("ReturnProductUserControlCreditNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Invoices.
        /// </summary>
        public static string ReturnProductUserControlIssueInvoices {
            get {
                return ResourceManager.GetString("ReturnProductUserControlIssueInvoices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please, insert a reason for the return.
        /// </summary>
        public static string ReturnProductUsercontrolMes1 {
            get {
                return ResourceManager.GetString("ReturnProductUsercontrolMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please, insert a reason for the refund in order to issue an invoice..
        /// </summary>
        public static string ReturnProductUserControlMess2 {
            get {
                return ResourceManager.GetString("ReturnProductUserControlMess2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Render Selection.
        /// </summary>
        public static string ReturnProductUserControlRenderSelection {
            get {
                return ResourceManager.GetString("ReturnProductUserControlRenderSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select All.
        /// </summary>
        public static string ReturnProductUserControlSelectAll {
            get {
                return ResourceManager.GetString("ReturnProductUserControlSelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Box is filled, please remove the products and try again..
        /// </summary>
        public static string RFIDBoxFilled {
            get {
                return ResourceManager.GetString("RFIDBoxFilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error on command.
        /// </summary>
        public static string RFIDErrorOnCommand {
            get {
                return ResourceManager.GetString("RFIDErrorOnCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deposit Box Open, Please Insert Products and Close..
        /// </summary>
        public static string RFIDFilltheBox {
            get {
                return ResourceManager.GetString("RFIDFilltheBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please insert the products you want to deposit in the box and close..
        /// </summary>
        public static string RFIDFilltheBox2 {
            get {
                return ResourceManager.GetString("RFIDFilltheBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No answer for read command.
        /// </summary>
        public static string RFIDNoAnswerForCommand {
            get {
                return ResourceManager.GetString("RFIDNoAnswerForCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No answer for read on Command Open Document.
        /// </summary>
        public static string RFIDNoAnswerForReadOnCommandOpen {
            get {
                return ResourceManager.GetString("RFIDNoAnswerForReadOnCommandOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap safe_box {
            get {
                object obj = ResourceManager.GetObject("safe_box", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap salesman {
            get {
                object obj = ResourceManager.GetObject("salesman", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select salesman.
        /// </summary>
        public static string SalesmanSelectSalesman {
            get {
                return ResourceManager.GetString("SalesmanSelectSalesman", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred during processing of the fiscal printer operation. 
        ///If the communication with the Fiscal Printer has been closed you need to open it again in the &quot;machines-settings&quot;..
        /// </summary>
        public static string SaleTransactionUnsuccesful {
            get {
                return ResourceManager.GetString("SaleTransactionUnsuccesful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warehouse Product Stock:.
        /// </summary>
        public static string SapStockErrorMessage {
            get {
                return ResourceManager.GetString("SapStockErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Satispay.
        /// </summary>
        public static string SatispayPaymentName {
            get {
                return ResourceManager.GetString("SatispayPaymentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Password.
        /// </summary>
        public static string SavePasswordForm {
            get {
                return ResourceManager.GetString("SavePasswordForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least 8 characters;.
        /// </summary>
        public static string SavePasswordFormCriteria8Characters {
            get {
                return ResourceManager.GetString("SavePasswordFormCriteria8Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one capital letter;.
        /// </summary>
        public static string SavePasswordFormCriteriaCapitalLetter {
            get {
                return ResourceManager.GetString("SavePasswordFormCriteriaCapitalLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one number;.
        /// </summary>
        public static string SavePasswordFormCriteriaDigit {
            get {
                return ResourceManager.GetString("SavePasswordFormCriteriaDigit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one small letter;.
        /// </summary>
        public static string SavePasswordFormCriteriaSmallLetter {
            get {
                return ResourceManager.GetString("SavePasswordFormCriteriaSmallLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one symbol (!@#$%).
        /// </summary>
        public static string SavePasswordFormCriteriaSymbol {
            get {
                return ResourceManager.GetString("SavePasswordFormCriteriaSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For security reasons, it is recommended to reset the user password..
        /// </summary>
        public static string SavePasswordFormMess1 {
            get {
                return ResourceManager.GetString("SavePasswordFormMess1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is your first sign-in, please change your password..
        /// </summary>
        public static string SavePasswordFormMessage {
            get {
                return ResourceManager.GetString("SavePasswordFormMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password expired, please change it..
        /// </summary>
        public static string SavePasswordFormMessage2 {
            get {
                return ResourceManager.GetString("SavePasswordFormMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Password:.
        /// </summary>
        public static string SavePasswordFormNewPassword {
            get {
                return ResourceManager.GetString("SavePasswordFormNewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password must contain:.
        /// </summary>
        public static string SavePasswordFormPasswordCriteria {
            get {
                return ResourceManager.GetString("SavePasswordFormPasswordCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Password.
        /// </summary>
        public static string SavePasswordFormTitle {
            get {
                return ResourceManager.GetString("SavePasswordFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please use only numeric characters..
        /// </summary>
        public static string SavePasswordFormUseOnlyNumericCharacters {
            get {
                return ResourceManager.GetString("SavePasswordFormUseOnlyNumericCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum value 9999999.
        /// </summary>
        public static string SavePasswordFormValueLimit {
            get {
                return ResourceManager.GetString("SavePasswordFormValueLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Search {
            get {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap search_reservation {
            get {
                object obj = ResourceManager.GetObject("search_reservation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Searchsmall {
            get {
                object obj = ResourceManager.GetObject("Searchsmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected contact must have an id!.
        /// </summary>
        public static string SelectedContactMissingContactId {
            get {
                return ResourceManager.GetString("SelectedContactMissingContactId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select new contact type.
        /// </summary>
        public static string SelectNewContactType {
            get {
                return ResourceManager.GetString("SelectNewContactType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice payment within production. Please check after 24 hours..
        /// </summary>
        public static string SelfInvoiceExclusiveNotPaidPaymentMessage {
            get {
                return ResourceManager.GetString("SelfInvoiceExclusiveNotPaidPaymentMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request Bill.
        /// </summary>
        public static string SendInvoiceFormRequestBill {
            get {
                return ResourceManager.GetString("SendInvoiceFormRequestBill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request Invoice.
        /// </summary>
        public static string SendInvoiceFormRequestInvoice {
            get {
                return ResourceManager.GetString("SendInvoiceFormRequestInvoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensitive data.
        /// </summary>
        public static string SensitiveData {
            get {
                return ResourceManager.GetString("SensitiveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number Editor.
        /// </summary>
        public static string SerialNumberEditorFormCaption {
            get {
                return ResourceManager.GetString("SerialNumberEditorFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Numbers for the following products:.
        /// </summary>
        public static string SerialNumberEditorFormMes1 {
            get {
                return ResourceManager.GetString("SerialNumberEditorFormMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SEsico {
            get {
                object obj = ResourceManager.GetObject("SEsico", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap settings {
            get {
                object obj = ResourceManager.GetObject("settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centralized License reading, during the operation (sale or order) this option is not for purchases..
        /// </summary>
        public static string SettingsCentralizedLicenseReadingInfo {
            get {
                return ResourceManager.GetString("SettingsCentralizedLicenseReadingInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select a COM port for the printer to operate..
        /// </summary>
        public static string SettingsComPortEmpty {
            get {
                return ResourceManager.GetString("SettingsComPortEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect devices.
        /// </summary>
        public static string SettingsDevices {
            get {
                return ResourceManager.GetString("SettingsDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Payment Receipt on Fiscal Printer.
        /// </summary>
        public static string SettingsForm_cePrintPaymentReceiptOnFiscalPrinter_Text {
            get {
                return ResourceManager.GetString("SettingsForm_cePrintPaymentReceiptOnFiscalPrinter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternative Terminal.
        /// </summary>
        public static string SettingsForm_checkEditCardSella_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditCardSella_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of the Alternative Payment Terminal.
        /// </summary>
        public static string SettingsForm_checkEditCardSella_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditCardSella_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Terminal.
        /// </summary>
        public static string SettingsForm_checkEditCardUnicredit_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditCardUnicredit_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of the Main Payment Terminal.
        /// </summary>
        public static string SettingsForm_checkEditCardUnicredit_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditCardUnicredit_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Printer Connection.
        /// </summary>
        public static string SettingsForm_checkEditCheckPrinterConnection_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditCheckPrinterConnection_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify connection with fiscal printer when shopping/returning.
        /// </summary>
        public static string SettingsForm_checkEditCheckPrinterConnection_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditCheckPrinterConnection_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        public static string SettingsForm_checkEditIsPaymentTerminalModeOnline_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsPaymentTerminalModeOnline_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn it ON for using the payment terminal in online mode or OFF for using in offline mode..
        /// </summary>
        public static string SettingsForm_checkEditIsPaymentTerminalModeOnline_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsPaymentTerminalModeOnline_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RFID Mode.
        /// </summary>
        public static string SettingsForm_checkEditIsRFIDReaderEnabled_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsRFIDReaderEnabled_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of RFID Reader.
        /// </summary>
        public static string SettingsForm_checkEditIsRFIDReaderEnabled_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsRFIDReaderEnabled_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales End Active.
        /// </summary>
        public static string SettingsForm_checkEditIsSaleEnabled_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsSaleEnabled_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If activated, the Sales Terminal will be used..
        /// </summary>
        public static string SettingsForm_checkEditIsSaleEnabled_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsSaleEnabled_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync. Enabled.
        /// </summary>
        public static string SettingsForm_checkEditIsSyncEnabled_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsSyncEnabled_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of Synchronization between the Terminals and the SAP..
        /// </summary>
        public static string SettingsForm_checkEditIsSyncEnabled_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditIsSyncEnabled_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Credit Card.
        /// </summary>
        public static string SettingsForm_checkEditManualCreditCard_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditManualCreditCard_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of Manual Credit Card.
        /// </summary>
        public static string SettingsForm_checkEditManualCreditCard_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditManualCreditCard_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Debit Card.
        /// </summary>
        public static string SettingsForm_checkEditManualDebitCard_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditManualDebitCard_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of Manual Debit Card.
        /// </summary>
        public static string SettingsForm_checkEditManualDebitCard_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditManualDebitCard_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Lines from Proof of Purchase.
        /// </summary>
        public static string SettingsForm_checkEditMergeOriginalDiscount_Properties_Caption {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditMergeOriginalDiscount_Properties_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The lines of the returned Proof of Purchase are always merged in the Credit Note, regardless if it is a Credit Note with or without discount..
        /// </summary>
        public static string SettingsForm_checkEditMergeOriginalDiscount_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_checkEditMergeOriginalDiscount_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2400.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4800.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 9600.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items2 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 115200.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items3 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterBaudRate_Properties_Items3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterBitsNumber_Properties_Items {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterBitsNumber_Properties_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterBitsNumber_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterBitsNumber_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aures.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPSON.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items2 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISH.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items3 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISH Nanjing.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items4 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STFM.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items5 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterManufacturer_Properties_Items5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Even.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterParity_Properties_Items {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterParity_Properties_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterParity_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterParity_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odd.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterParity_Properties_Items2 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterParity_Properties_Items2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COM.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterPortType_Properties_Items {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterPortType_Properties_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterPortType_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterPortType_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterStopBits_Properties_Items {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterStopBits_Properties_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.5.
        /// </summary>
        public static string SettingsForm_comboBoxEditPrinterStopBits_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditPrinterStopBits_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2400.
        /// </summary>
        public static string SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4800.
        /// </summary>
        public static string SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 9600.
        /// </summary>
        public static string SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items2 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 115200.
        /// </summary>
        public static string SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items3 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditRFIDBaudRate_Properties_Items3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP.
        /// </summary>
        public static string SettingsForm_comboBoxEditSellaPortType_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditSellaPortType_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP.
        /// </summary>
        public static string SettingsForm_comboBoxEditUnicreditPortType_Properties_Items1 {
            get {
                return ResourceManager.GetString("SettingsForm_comboBoxEditUnicreditPortType_Properties_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternative Terminal Devices.
        /// </summary>
        public static string SettingsForm_groupControlSella_Text {
            get {
                return ResourceManager.GetString("SettingsForm_groupControlSella_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Terminal Device.
        /// </summary>
        public static string SettingsForm_groupControlUnicredit_Text {
            get {
                return ResourceManager.GetString("SettingsForm_groupControlUnicredit_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cashier Id.
        /// </summary>
        public static string SettingsForm_labelControl1_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Cashier Id corresponds to the User Id in SAP..
        /// </summary>
        public static string SettingsForm_labelControl1_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl1_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COM PORT.
        /// </summary>
        public static string SettingsForm_labelControl10_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl10_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If activated, all sales products will be Reserved..
        /// </summary>
        public static string SettingsForm_labelControl11_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl11_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If activated, the Reservation terminal will be used..
        /// </summary>
        public static string SettingsForm_labelControl12_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl12_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud Rate.
        /// </summary>
        public static string SettingsForm_labelControl13_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl13_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud Rate indication of the file that will be used in the printer installation. Example: 115200.
        /// </summary>
        public static string SettingsForm_labelControl13_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl13_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Bits.
        /// </summary>
        public static string SettingsForm_labelControl14_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl14_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Bits indication of the file that will be used in the printer installation. Example: 8.
        /// </summary>
        public static string SettingsForm_labelControl14_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl14_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parity.
        /// </summary>
        public static string SettingsForm_labelControl15_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl15_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the value of the parity bit of the communication channel with the printer. Example: None.
        /// </summary>
        public static string SettingsForm_labelControl15_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl15_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Mask.
        /// </summary>
        public static string SettingsForm_labelControl16_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl16_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Mask for the order SAP code generation..
        /// </summary>
        public static string SettingsForm_labelControl16_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl16_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If activated, the printer will be checked (if it is available to print) and initialized when such an event occurs. Note that this may impact performance..
        /// </summary>
        public static string SettingsForm_labelControl17_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl17_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If activated, only an aesthetic “type animation effect” is displayed on the receipt print message read by the Fiscal Printer after a sale. There is no impact on printing times..
        /// </summary>
        public static string SettingsForm_labelControl18_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl18_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RFID Baud Rate.
        /// </summary>
        public static string SettingsForm_labelControl19_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl19_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud Rate indication of the file that will be used in the RFID Reader installation. Example: 115200.
        /// </summary>
        public static string SettingsForm_labelControl19_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl19_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fiscal Printer Manufacturer.
        /// </summary>
        public static string SettingsForm_labelControl2_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fiscal Printer Manufacturer. Verify compatibility..
        /// </summary>
        public static string SettingsForm_labelControl2_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl2_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Tax Rate Mask:.
        /// </summary>
        public static string SettingsForm_labelControl20_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl20_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Total Mask:.
        /// </summary>
        public static string SettingsForm_labelControl21_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl21_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key support Mask:.
        /// </summary>
        public static string SettingsForm_labelControl22_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl22_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discounts Group.
        /// </summary>
        public static string SettingsForm_labelControl24_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl24_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settlement Group.
        /// </summary>
        public static string SettingsForm_labelControl25_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl25_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surcharge Group.
        /// </summary>
        public static string SettingsForm_labelControl26_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl26_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price Group.
        /// </summary>
        public static string SettingsForm_labelControl27_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl27_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual PIN:.
        /// </summary>
        public static string SettingsForm_labelControl29_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl29_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fiscal Printer Port Name:.
        /// </summary>
        public static string SettingsForm_labelControl3_ToolTip {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl3_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Reference Mask:.
        /// </summary>
        public static string SettingsForm_labelControl30_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl30_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Reference Mask by Entity:.
        /// </summary>
        public static string SettingsForm_labelControl31_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl31_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Reason Mask:.
        /// </summary>
        public static string SettingsForm_labelControl32_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl32_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Costing Code.
        /// </summary>
        public static string SettingsForm_labelControl4_Text {
            get {
                return ResourceManager.GetString("SettingsForm_labelControl4_Text", resourceCulture);
            }
        }
    }
}
