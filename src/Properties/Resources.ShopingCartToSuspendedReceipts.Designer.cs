namespace NorvoVik.Properties {
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap shoping_cart {
            get {
                object obj = ResourceManager.GetObject("shoping_cart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayCloseAdvancedSearch {
            get {
                return ResourceManager.GetString("StoreDayCloseAdvancedSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayCloseNr {
            get {
                return ResourceManager.GetString("StoreDayCloseNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosePaymentTerminalClosure {
            get {
                return ResourceManager.GetString("StoreDayClosePaymentTerminalClosure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayCloseReportX {
            get {
                return ResourceManager.GetString("StoreDayCloseReportX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesInvoicesIssuedBy {
            get {
                return ResourceManager.GetString("StoreDayClosesInvoicesIssuedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesNoRecordFoundForStoreDayCloseId {
            get {
                return ResourceManager.GetString("StoreDayClosesNoRecordFoundForStoreDayCloseId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControl_BankDepositNegativeAmountValidation {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControl_BankDepositNegativeAmountValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControl_BankDepositValidation {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControl_BankDepositValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlCannotReadTotals {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlCannotReadTotals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlInsertSafeBoxDiffReason {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlInsertSafeBoxDiffReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlInsertSafeBoxRevealedValue {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlInsertSafeBoxRevealedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlMess2 {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlMess2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlUnableToCloseCashRegister {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlUnableToCloseCashRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlUnableToCloseFiscalDay {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlUnableToCloseFiscalDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlUnableToPrinDocument {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlUnableToPrinDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayClosesUserControlUnableToReadData {
            get {
                return ResourceManager.GetString("StoreDayClosesUserControlUnableToReadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayCloseUserControlFiscalDayPerformed {
            get {
                return ResourceManager.GetString("StoreDayCloseUserControlFiscalDayPerformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StoreDayCloseUserControlNoInvoiceIssued {
            get {
                return ResourceManager.GetString("StoreDayCloseUserControlNoInvoiceIssued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string SubMenuDiscountProductPrice {
            get {
                return ResourceManager.GetString("SubMenuDiscountProductPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string SubMenuOtherActionsStoreExpenses {
            get {
                return ResourceManager.GetString("SubMenuOtherActionsStoreExpenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tax_free {
            get {
                object obj = ResourceManager.GetObject("tax_free", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string TicketInfo {
            get {
                return ResourceManager.GetString("TicketInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string TileEditorFormMes1 {
            get {
                return ResourceManager.GetString("TileEditorFormMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string TileMenuUserControlDeleteArticle {
            get {
                return ResourceManager.GetString("TileMenuUserControlDeleteArticle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string TileMenuUserControlSelectCategory {
            get {
                return ResourceManager.GetString("TileMenuUserControlSelectCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string valueTooLarge {
            get {
                return ResourceManager.GetString("valueTooLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string valueTooSmall {
            get {
                return ResourceManager.GetString("valueTooSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ViewReservationsCannotCancelOrderOrReservation {
            get {
                return ResourceManager.GetString("ViewReservationsCannotCancelOrderOrReservation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ViewReservationsUserControl_colClientPhone_Caption {
            get {
                return ResourceManager.GetString("ViewReservationsUserControl_colClientPhone_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ViewReservationsUserControl_colCreateTime_Caption {
            get {
                return ResourceManager.GetString("ViewReservationsUserControl_colCreateTime_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ViewReservationsUserControl_colExpiryTime_Caption {
            get {
                return ResourceManager.GetString("ViewReservationsUserControl_colExpiryTime_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VisualizeStockUserControl_gridColumnProductCode_Caption {
            get {
                return ResourceManager.GetString("VisualizeStockUserControl_gridColumnProductCode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsFormMes1 {
            get {
                return ResourceManager.GetString("VoucherSettingsFormMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsFormText {
            get {
                return ResourceManager.GetString("VoucherSettingsFormText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsUnableToCheckTheCode {
            get {
                return ResourceManager.GetString("VoucherSettingsUnableToCheckTheCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsUserControlCardSituation1 {
            get {
                return ResourceManager.GetString("VoucherSettingsUserControlCardSituation1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsUserControlCardSituation2 {
            get {
                return ResourceManager.GetString("VoucherSettingsUserControlCardSituation2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsUserControlCardSituation3 {
            get {
                return ResourceManager.GetString("VoucherSettingsUserControlCardSituation3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsUserControlCodeNotFound {
            get {
                return ResourceManager.GetString("VoucherSettingsUserControlCodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsUserControlInsertVoucher {
            get {
                return ResourceManager.GetString("VoucherSettingsUserControlInsertVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string VoucherSettingsUserControlScanBarcode {
            get {
                return ResourceManager.GetString("VoucherSettingsUserControlScanBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string WorkOrderLensNotDelivered {
            get {
                return ResourceManager.GetString("WorkOrderLensNotDelivered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlCourtesyReceipt {
            get {
                return ResourceManager.GetString("MainMenuUserControlCourtesyReceipt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlLostSale {
            get {
                return ResourceManager.GetString("MainMenuUserControlLostSale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlPayback {
            get {
                return ResourceManager.GetString("MainMenuUserControlPayback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlPrintJournal {
            get {
                return ResourceManager.GetString("MainMenuUserControlPrintJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlResume {
            get {
                return ResourceManager.GetString("MainMenuUserControlResume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlSuspend {
            get {
                return ResourceManager.GetString("MainMenuUserControlSuspend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlTaxFree {
            get {
                return ResourceManager.GetString("MainMenuUserControlTaxFree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MainMenuUserControlViewStock {
            get {
                return ResourceManager.GetString("MainMenuUserControlViewStock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string SuspendedReceiptsUserControl_Caption {
            get {
                return ResourceManager.GetString("SuspendedReceiptsUserControl_Caption", resourceCulture);
            }
        }
    }
}
