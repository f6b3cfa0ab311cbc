namespace NorvoVik.Properties {
    public partial class Resources {
        
        public static string LoginTheUser {
            get {
                return ResourceManager.GetString("LoginTheUser", resourceCulture);
            }
        }
        
        public static string LoginVersionNotCompatible {
            get {
                return ResourceManager.GetString("LoginVersionNotCompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Logistic {
            get {
                object obj = ResourceManager.GetObject("Logistic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo {
            get {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo_cashmatic {
            get {
                object obj = ResourceManager.GetObject("logo_cashmatic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Logo_IposQuameLin {
            get {
                object obj = ResourceManager.GetObject("Logo_IposQuameLin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Logo_IPosVision {
            get {
                object obj = ResourceManager.GetObject("Logo_IPosVision", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logoFinal {
            get {
                object obj = ResourceManager.GetObject("logoFinal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logoIpos {
            get {
                object obj = ResourceManager.GetObject("logoIpos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap LogoIposPromoEngine {
            get {
                object obj = ResourceManager.GetObject("LogoIposPromoEngine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MainManuUserControl_tileItemElement1_Text {
            get {
                return ResourceManager.GetString("MainManuUserControl_tileItemElement1_Text", resourceCulture);
            }
        }
        
        public static string MainMenuActions {
            get {
                return ResourceManager.GetString("MainMenuActions", resourceCulture);
            }
        }
        
        public static string MainMenuCancelAll {
            get {
                return ResourceManager.GetString("MainMenuCancelAll", resourceCulture);
            }
        }
        
        public static string MainMenuCancelRow {
            get {
                return ResourceManager.GetString("MainMenuCancelRow", resourceCulture);
            }
        }
        
        public static string MainMenuChangeProduct {
            get {
                return ResourceManager.GetString("MainMenuChangeProduct", resourceCulture);
            }
        }
        
        public static string MainMenuDefectiveProduct {
            get {
                return ResourceManager.GetString("MainMenuDefectiveProduct", resourceCulture);
            }
        }
        
        public static string MainMenuFiscalActions {
            get {
                return ResourceManager.GetString("MainMenuFiscalActions", resourceCulture);
            }
        }
        
        public static string MainMenuGiftCard {
            get {
                return ResourceManager.GetString("MainMenuGiftCard", resourceCulture);
            }
        }
        
        public static string MainMenuOrderList {
            get {
                return ResourceManager.GetString("MainMenuOrderList", resourceCulture);
            }
        }
        
        public static string MainMenuPayment {
            get {
                return ResourceManager.GetString("MainMenuPayment", resourceCulture);
            }
        }
        
        public static string MainMenuPriceDiscount {
            get {
                return ResourceManager.GetString("MainMenuPriceDiscount", resourceCulture);
            }
        }
        
        public static string MainMenuSearchProducts {
            get {
                return ResourceManager.GetString("MainMenuSearchProducts", resourceCulture);
            }
        }
        
        public static string MainMenuUserControlCashPayment {
            get {
                return ResourceManager.GetString("MainMenuUserControlCashPayment", resourceCulture);
            }
        }
        
        public static string MainMenuUserControlCashPaymentShort {
            get {
                return ResourceManager.GetString("MainMenuUserControlCashPaymentShort", resourceCulture);
            }
        }
        
        public static string MainMenuUserControlCashWithdrawal {
            get {
                return ResourceManager.GetString("MainMenuUserControlCashWithdrawal", resourceCulture);
            }
        }
        
        public static string MainMenuUserControlCashWithdrawalShort {
            get {
                return ResourceManager.GetString("MainMenuUserControlCashWithdrawalShort", resourceCulture);
            }
        }
        
        public static string MainMenuUserControlClientOrder {
            get {
                return ResourceManager.GetString("MainMenuUserControlClientOrder", resourceCulture);
            }
        }
        
        public static string MainMenuUserControlOrdersList {
            get {
                return ResourceManager.GetString("MainMenuUserControlOrdersList", resourceCulture);
            }
        }
        
        public static string MainMenuUserControlWebOrders {
            get {
                return ResourceManager.GetString("MainMenuUserControlWebOrders", resourceCulture);
            }
        }
        
        public static string MainMenuViewDailySales {
            get {
                return ResourceManager.GetString("MainMenuViewDailySales", resourceCulture);
            }
        }
        
        public static string MainMenuViewSales {
            get {
                return ResourceManager.GetString("MainMenuViewSales", resourceCulture);
            }
        }
        
        public static string MainMenuViewSalesReceipt {
            get {
                return ResourceManager.GetString("MainMenuViewSalesReceipt", resourceCulture);
            }
        }
        
        public static string MainPosAddOrReplaceAnExistingArticle {
            get {
                return ResourceManager.GetString("MainPosAddOrReplaceAnExistingArticle", resourceCulture);
            }
        }
        
        public static string MainPosAppliedPromotions {
            get {
                return ResourceManager.GetString("MainPosAppliedPromotions", resourceCulture);
            }
        }
        
        public static string MainPosArticleIsNotDiscountable {
            get {
                return ResourceManager.GetString("MainPosArticleIsNotDiscountable", resourceCulture);
            }
        }
        
        public static string MainPosAutomaticClosureProceedManually {
            get {
                return ResourceManager.GetString("MainPosAutomaticClosureProceedManually", resourceCulture);
            }
        }
        
        public static string MainPosBenefitsObtained {
            get {
                return ResourceManager.GetString("MainPosBenefitsObtained", resourceCulture);
            }
        }
        
        public static string MainPosBoardingPassScanned {
            get {
                return ResourceManager.GetString("MainPosBoardingPassScanned", resourceCulture);
            }
        }
        
        public static string MainPosCannotBeSoldInCash {
            get {
                return ResourceManager.GetString("MainPosCannotBeSoldInCash", resourceCulture);
            }
        }
        
        public static string MainPosCannotChangeNotes {
            get {
                return ResourceManager.GetString("MainPosCannotChangeNotes", resourceCulture);
            }
        }
        
        public static string MainPosCannotChangeQuantity {
            get {
                return ResourceManager.GetString("MainPosCannotChangeQuantity", resourceCulture);
            }
        }
        
        public static string MainPosCannotChangeSalesman {
            get {
                return ResourceManager.GetString("MainPosCannotChangeSalesman", resourceCulture);
            }
        }
        
        public static string MainPosCannotEnterQuantityEqualTo0 {
            get {
                return ResourceManager.GetString("MainPosCannotEnterQuantityEqualTo0", resourceCulture);
            }
        }
        
        public static string MainPosCannotGenerateInstantWinCodeHeadquartersServer {
            get {
                return ResourceManager.GetString("MainPosCannotGenerateInstantWinCodeHeadquartersServer", resourceCulture);
            }
        }
        
        public static string MainPosCannotGenerateInstantWinCodeStoreServer {
            get {
                return ResourceManager.GetString("MainPosCannotGenerateInstantWinCodeStoreServer", resourceCulture);
            }
        }
        
        public static string MainPosCannotReturnSpecificProduct {
            get {
                return ResourceManager.GetString("MainPosCannotReturnSpecificProduct", resourceCulture);
            }
        }
        
        public static string MainPosCanReturnMaxNrOfArticles {
            get {
                return ResourceManager.GetString("MainPosCanReturnMaxNrOfArticles", resourceCulture);
            }
        }
        
        public static string MainPosConnectionWithStoreServerMessage1 {
            get {
                return ResourceManager.GetString("MainPosConnectionWithStoreServerMessage1", resourceCulture);
            }
        }
        
        public static string MainPosConnectionWithStoreServerMessage2 {
            get {
                return ResourceManager.GetString("MainPosConnectionWithStoreServerMessage2", resourceCulture);
            }
        }
        
        public static string MainPosElectronicTransactionNotresgistred {
            get {
                return ResourceManager.GetString("MainPosElectronicTransactionNotresgistred", resourceCulture);
            }
        }
        
        public static string MainPosFinancialVoucherPayementMethod {
            get {
                return ResourceManager.GetString("MainPosFinancialVoucherPayementMethod", resourceCulture);
            }
        }
        
        public static string MainPosForExistingActiveVoucher {
            get {
                return ResourceManager.GetString("MainPosForExistingActiveVoucher", resourceCulture);
            }
        }
        
        public static string MainPosForm_bar3_Text {
            get {
                return ResourceManager.GetString("MainPosForm_bar3_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_barButtonItemKeyboard_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_barButtonItemKeyboard_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_barCheckItemDiscountGrids_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_barCheckItemDiscountGrids_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_barItemSync_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_barItemSync_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_barItemSyncMarque_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_barItemSyncMarque_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_barStaticItemsStock_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_barStaticItemsStock_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_barStaticItemStatus_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_barStaticItemStatus_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_colDiscountCauseName_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_colDiscountCauseName_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_colDiscountCauseName1_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_colDiscountCauseName1_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_colDiscountPercentage_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_colDiscountPercentage_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_colDiscountPercentage1_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_colDiscountPercentage1_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_colDiscountValue_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_colDiscountValue_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_colDiscountValue1_Caption {
            get {
                return ResourceManager.GetString("MainPosForm_colDiscountValue1_Caption", resourceCulture);
            }
        }
        
        public static string MainPosForm_colQuantity_Summary2 {
            get {
                return ResourceManager.GetString("MainPosForm_colQuantity_Summary2", resourceCulture);
            }
        }
        
        public static string MainPosForm_colValue_Summary2 {
            get {
                return ResourceManager.GetString("MainPosForm_colValue_Summary2", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelControl2_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelControl2_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelControl3_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelControl3_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelControl4_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelControl4_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelControl5_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelControl5_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelControl6_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelControl6_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelControl7_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelControl7_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelControl8_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelControl8_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_labelUserControlCaption_Text {
            get {
                return ResourceManager.GetString("MainPosForm_labelUserControlCaption_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_layoutControlGroup2_CustomizationFormText {
            get {
                return ResourceManager.GetString("MainPosForm_layoutControlGroup2_CustomizationFormText", resourceCulture);
            }
        }
        
        public static string MainPosForm_layoutControlGroup2_Text {
            get {
                return ResourceManager.GetString("MainPosForm_layoutControlGroup2_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_NoDiscountableProductsInfo {
            get {
                return ResourceManager.GetString("MainPosForm_NoDiscountableProductsInfo", resourceCulture);
            }
        }
        
        public static string MainPosForm_simpleButtonBack_Text {
            get {
                return ResourceManager.GetString("MainPosForm_simpleButtonBack_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_simpleButtonCancelAll_Text {
            get {
                return ResourceManager.GetString("MainPosForm_simpleButtonCancelAll_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_simpleButtonGrandTotal_Text {
            get {
                return ResourceManager.GetString("MainPosForm_simpleButtonGrandTotal_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_simpleButtonTaxRate_Text {
            get {
                return ResourceManager.GetString("MainPosForm_simpleButtonTaxRate_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_simpleButtonTaxValue_Text {
            get {
                return ResourceManager.GetString("MainPosForm_simpleButtonTaxValue_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_simpleButtonTotalDiscount_Text {
            get {
                return ResourceManager.GetString("MainPosForm_simpleButtonTotalDiscount_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_splitContainerControl1_Panel1_Text {
            get {
                return ResourceManager.GetString("MainPosForm_splitContainerControl1_Panel1_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_splitContainerControl1_Panel2_Text {
            get {
                return ResourceManager.GetString("MainPosForm_splitContainerControl1_Panel2_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_splitContainerControl1_Text {
            get {
                return ResourceManager.GetString("MainPosForm_splitContainerControl1_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_splitContainerControl2_Panel1_Text {
            get {
                return ResourceManager.GetString("MainPosForm_splitContainerControl2_Panel1_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_splitContainerControl2_Panel2_Text {
            get {
                return ResourceManager.GetString("MainPosForm_splitContainerControl2_Panel2_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_splitContainerControl2_Text {
            get {
                return ResourceManager.GetString("MainPosForm_splitContainerControl2_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_this_Text {
            get {
                return ResourceManager.GetString("MainPosForm_this_Text", resourceCulture);
            }
        }
        
        public static string MainPosForm_UnableUseMutipleGiftCards {
            get {
                return ResourceManager.GetString("MainPosForm_UnableUseMutipleGiftCards", resourceCulture);
            }
        }
        
        public static string MainPosForm_ValidateDiscountableProducts {
            get {
                return ResourceManager.GetString("MainPosForm_ValidateDiscountableProducts", resourceCulture);
            }
        }
        
        public static string MainPosFormAddScannedContact {
            get {
                return ResourceManager.GetString("MainPosFormAddScannedContact", resourceCulture);
            }
        }
        
        public static string MainPosFormAppliedVoucher {
            get {
                return ResourceManager.GetString("MainPosFormAppliedVoucher", resourceCulture);
            }
        }
        
        public static string MainPosFormBarcodeNotValid {
            get {
                return ResourceManager.GetString("MainPosFormBarcodeNotValid", resourceCulture);
            }
        }
        
        public static string MainPosFormBenefitNo {
            get {
                return ResourceManager.GetString("MainPosFormBenefitNo", resourceCulture);
            }
        }
        
        public static string MainPosFormCancelOrder {
            get {
                return ResourceManager.GetString("MainPosFormCancelOrder", resourceCulture);
            }
        }
        
        public static string MainPosFormCannotUseDiscountVoucherAsPaymentType {
            get {
                return ResourceManager.GetString("MainPosFormCannotUseDiscountVoucherAsPaymentType", resourceCulture);
            }
        }
        
        public static string MainPosFormCannotUseVoucherInWO {
            get {
                return ResourceManager.GetString("MainPosFormCannotUseVoucherInWO", resourceCulture);
            }
        }
        
        public static string MainPosFormCEMarking {
            get {
                return ResourceManager.GetString("MainPosFormCEMarking", resourceCulture);
            }
        }
        
        public static string MainPosFormChangeAllVat {
            get {
                return ResourceManager.GetString("MainPosFormChangeAllVat", resourceCulture);
            }
        }
        
        public static string MainPosFormChangePriceWarning {
            get {
                return ResourceManager.GetString("MainPosFormChangePriceWarning", resourceCulture);
            }
        }
        
        public static string MainPosFormClearVouchers {
            get {
                return ResourceManager.GetString("MainPosFormClearVouchers", resourceCulture);
            }
        }
        
        public static string MainPosFormCloseOrder {
            get {
                return ResourceManager.GetString("MainPosFormCloseOrder", resourceCulture);
            }
        }
        
        public static string MainPosFormClosingValidationMessage {
            get {
                return ResourceManager.GetString("MainPosFormClosingValidationMessage", resourceCulture);
            }
        }
        
        public static string MainPosFormConfirmDiscount {
            get {
                return ResourceManager.GetString("MainPosFormConfirmDiscount", resourceCulture);
            }
        }
        
        public static string MainPOsFormConfirmOpeningDay {
            get {
                return ResourceManager.GetString("MainPOsFormConfirmOpeningDay", resourceCulture);
            }
        }
        
        public static string MainPosFormContactRequiredToFinalizeSale {
            get {
                return ResourceManager.GetString("MainPosFormContactRequiredToFinalizeSale", resourceCulture);
            }
        }
        
        public static string MainPosFormCouldNotRedeemVoucher {
            get {
                return ResourceManager.GetString("MainPosFormCouldNotRedeemVoucher", resourceCulture);
            }
        }
        
        public static string MainPosFormCouldNotUnlockVoucher {
            get {
                return ResourceManager.GetString("MainPosFormCouldNotUnlockVoucher", resourceCulture);
            }
        }
        
        public static string MainPosFormDeductibleWithClient {
            get {
                return ResourceManager.GetString("MainPosFormDeductibleWithClient", resourceCulture);
            }
        }
        
        public static string MainPosFormDeductibleWithoutClient {
            get {
                return ResourceManager.GetString("MainPosFormDeductibleWithoutClient", resourceCulture);
            }
        }
        
        public static string MainPosFormDeleteItems {
            get {
                return ResourceManager.GetString("MainPosFormDeleteItems", resourceCulture);
            }
        }
        
        public static string MainPosFormDifferentFiscalPrinterDate {
            get {
                return ResourceManager.GetString("MainPosFormDifferentFiscalPrinterDate", resourceCulture);
            }
        }
        
        public static string MainPosFormExpireOrder {
            get {
                return ResourceManager.GetString("MainPosFormExpireOrder", resourceCulture);
            }
        }
        
        public static string MainPosFormGiftCardAllreadyUsed {
            get {
                return ResourceManager.GetString("MainPosFormGiftCardAllreadyUsed", resourceCulture);
            }
        }
        
        public static string MainPosFormGiftCardBarcodeNotValid {
            get {
                return ResourceManager.GetString("MainPosFormGiftCardBarcodeNotValid", resourceCulture);
            }
        }
        
        public static string MainPosFormGiftCardCannotSellWithProduct {
            get {
                return ResourceManager.GetString("MainPosFormGiftCardCannotSellWithProduct", resourceCulture);
            }
        }
        
        public static string MainPosFormGiftCardExpired {
            get {
                return ResourceManager.GetString("MainPosFormGiftCardExpired", resourceCulture);
            }
        }
        
        public static string MainPosFormGiftCardNotActivated {
            get {
                return ResourceManager.GetString("MainPosFormGiftCardNotActivated", resourceCulture);
            }
        }
        
        public static string MainPosFormGiftCardNotActive {
            get {
                return ResourceManager.GetString("MainPosFormGiftCardNotActive", resourceCulture);
            }
        }
        
        public static string MainPosFormGiftCardValueNotValid {
            get {
                return ResourceManager.GetString("MainPosFormGiftCardValueNotValid", resourceCulture);
            }
        }
        
        public static string MainPosFormInvalidAuthorization {
            get {
                return ResourceManager.GetString("MainPosFormInvalidAuthorization", resourceCulture);
            }
        }
        
        public static string MainPosFormInvalidOrder {
            get {
                return ResourceManager.GetString("MainPosFormInvalidOrder", resourceCulture);
            }
        }
        
        public static string MainPosFormMailSend {
            get {
                return ResourceManager.GetString("MainPosFormMailSend", resourceCulture);
            }
        }
        
        public static string MainPosFormMes71 {
            get {
                return ResourceManager.GetString("MainPosFormMes71", resourceCulture);
            }
        }
        
        public static string MainPosFormMess72 {
            get {
                return ResourceManager.GetString("MainPosFormMess72", resourceCulture);
            }
        }
        
        public static string MainPosFormMess73 {
            get {
                return ResourceManager.GetString("MainPosFormMess73", resourceCulture);
            }
        }
        
        public static string MainPosFormMess74 {
            get {
                return ResourceManager.GetString("MainPosFormMess74", resourceCulture);
            }
        }
        
        public static string MainPosFormMess75 {
            get {
                return ResourceManager.GetString("MainPosFormMess75", resourceCulture);
            }
        }
        
        public static string MainPosFormMess76 {
            get {
                return ResourceManager.GetString("MainPosFormMess76", resourceCulture);
            }
        }
        
        public static string MainPosFormMess77 {
            get {
                return ResourceManager.GetString("MainPosFormMess77", resourceCulture);
            }
        }
        
        public static string MainPosFormMess78 {
            get {
                return ResourceManager.GetString("MainPosFormMess78", resourceCulture);
            }
        }
        
        public static string MainPosFormMess79 {
            get {
                return ResourceManager.GetString("MainPosFormMess79", resourceCulture);
            }
        }
        
        public static string MainPosFormMess80 {
            get {
                return ResourceManager.GetString("MainPosFormMess80", resourceCulture);
            }
        }
        
        public static string MainPosFormMess81 {
            get {
                return ResourceManager.GetString("MainPosFormMess81", resourceCulture);
            }
        }
        
        public static string MainPosFormMess82 {
            get {
                return ResourceManager.GetString("MainPosFormMess82", resourceCulture);
            }
        }
        
        public static string MainPosFormMess83 {
            get {
                return ResourceManager.GetString("MainPosFormMess83", resourceCulture);
            }
        }
        
        public static string MainPosFormMess84 {
            get {
                return ResourceManager.GetString("MainPosFormMess84", resourceCulture);
            }
        }
        
        public static string MainPosFormMess85 {
            get {
                return ResourceManager.GetString("MainPosFormMess85", resourceCulture);
            }
        }
        
        public static string MainPosFormMess86 {
            get {
                return ResourceManager.GetString("MainPosFormMess86", resourceCulture);
            }
        }
        
        public static string MainPosFormMess87 {
            get {
                return ResourceManager.GetString("MainPosFormMess87", resourceCulture);
            }
        }
        
        public static string MainPosFormMess88 {
            get {
                return ResourceManager.GetString("MainPosFormMess88", resourceCulture);
            }
        }
        
        public static string MainPosFormMess89 {
            get {
                return ResourceManager.GetString("MainPosFormMess89", resourceCulture);
            }
        }
        
        public static string MainPosFormMess90 {
            get {
                return ResourceManager.GetString("MainPosFormMess90", resourceCulture);
            }
        }
        
        public static string MainPosFormMess91 {
            get {
                return ResourceManager.GetString("MainPosFormMess91", resourceCulture);
            }
        }
        
        public static string MainPosFormMess92 {
            get {
                return ResourceManager.GetString("MainPosFormMess92", resourceCulture);
            }
        }
        
        public static string MainPosFormMess93 {
            get {
                return ResourceManager.GetString("MainPosFormMess93", resourceCulture);
            }
        }
        
        public static string MainPosFormMess94 {
            get {
                return ResourceManager.GetString("MainPosFormMess94", resourceCulture);
            }
        }
        
        public static string MainPosFormMess95 {
            get {
                return ResourceManager.GetString("MainPosFormMess95", resourceCulture);
            }
        }
        
        public static string MainPosFormMess96 {
            get {
                return ResourceManager.GetString("MainPosFormMess96", resourceCulture);
            }
        }
        
        public static string MainPosFormMess97 {
            get {
                return ResourceManager.GetString("MainPosFormMess97", resourceCulture);
            }
        }
        
        public static string MainPosFormMess98 {
            get {
                return ResourceManager.GetString("MainPosFormMess98", resourceCulture);
            }
        }
        
        public static string MainPosFormMessageNoPrintReceipt {
            get {
                return ResourceManager.GetString("MainPosFormMessageNoPrintReceipt", resourceCulture);
            }
        }
        
        public static string MainPosFormNoExistingVariants {
            get {
                return ResourceManager.GetString("MainPosFormNoExistingVariants", resourceCulture);
            }
        }
        
        public static string MainPosFormNoOrderSelected {
            get {
                return ResourceManager.GetString("MainPosFormNoOrderSelected", resourceCulture);
            }
        }
        
        public static string MainPosFormNotPossibleToUseVoucherWithOtherDiscounts {
            get {
                return ResourceManager.GetString("MainPosFormNotPossibleToUseVoucherWithOtherDiscounts", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintingMoneyMovementFailedMessage {
            get {
                return ResourceManager.GetString("MainPosFormPrintingMoneyMovementFailedMessage", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalClientCopy {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalClientCopy", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalMessage {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalMessage", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalMessageCashier {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalMessageCashier", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalMessageCashRegisterUser {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalMessageCashRegisterUser", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalMessageReceiver {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalMessageReceiver", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalMessageSignature {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalMessageSignature", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalMessageValidUntil {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalMessageValidUntil", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalStoreCashRegister {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalStoreCashRegister", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintNonFiscalStoreCopy {
            get {
                return ResourceManager.GetString("MainPosFormPrintNonFiscalStoreCopy", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTicketExtraPoints {
            get {
                return ResourceManager.GetString("MainPosFormPrintTicketExtraPoints", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTicketUsedPoints {
            get {
                return ResourceManager.GetString("MainPosFormPrintTicketUsedPoints", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketAcqPoints {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketAcqPoints", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketAndCashRegister {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketAndCashRegister", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketChange {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketChange", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketCopyCustomer {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketCopyCustomer", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketCustomerSignature {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketCustomerSignature", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketDefectiveProduct {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketDefectiveProduct", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketError {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketError", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketFidelityLevelName {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketFidelityLevelName", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketFiscalCode {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketFiscalCode", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketPrecPoints {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketPrecPoints", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketReturnProducts {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketReturnProducts", resourceCulture);
            }
        }
        
        public static string MainPosFormPrintTiketTotPoints {
            get {
                return ResourceManager.GetString("MainPosFormPrintTiketTotPoints", resourceCulture);
            }
        }
        
        public static string MainPosFormProcessedOrder {
            get {
                return ResourceManager.GetString("MainPosFormProcessedOrder", resourceCulture);
            }
        }
        
        public static string MainPosFormProductReturn {
            get {
                return ResourceManager.GetString("MainPosFormProductReturn", resourceCulture);
            }
        }
        
        public static string MainPosFormReceiptIssuedByDifferentCompanyOrBrand {
            get {
                return ResourceManager.GetString("MainPosFormReceiptIssuedByDifferentCompanyOrBrand", resourceCulture);
            }
        }
        
        public static string MainPosFormRefund {
            get {
                return ResourceManager.GetString("MainPosFormRefund", resourceCulture);
            }
        }
        
        public static string MainPosFormRefundTicketBlock {
            get {
                return ResourceManager.GetString("MainPosFormRefundTicketBlock", resourceCulture);
            }
        }
    }
}
