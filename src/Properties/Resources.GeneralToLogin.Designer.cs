namespace NorvoVik.Properties {

public partial class Resources {

    public static string GeneralTicketTotal {
        get {
            return ResourceManager.GetString("GeneralTicketTotal", resourceCulture);
        }
    }

    public static string GeneralTime {
        get {
            return ResourceManager.GetString("GeneralTime", resourceCulture);
        }
    }

    public static string GeneralTo {
        get {
            return ResourceManager.GetString("GeneralTo", resourceCulture);
        }
    }

    public static string GeneralToBeOrdered {
        get {
            return ResourceManager.GetString("GeneralToBeOrdered", resourceCulture);
        }
    }

    public static string GeneralTotal {
        get {
            return ResourceManager.GetString("GeneralTotal", resourceCulture);
        }
    }
    
    public static string GeneralTotalDiscount {
        get {
            return ResourceManager.GetString("GeneralTotalDiscount", resourceCulture);
        }
    }
    
    public static string GeneralTotalQuantity {
        get {
            return ResourceManager.GetString("GeneralTotalQuantity", resourceCulture);
        }
    }
    
    public static string GeneralTotalValue {
        get {
            return ResourceManager.GetString("GeneralTotalValue", resourceCulture);
        }
    }
    
    public static string GeneralType {
        get {
            return ResourceManager.GetString("GeneralType", resourceCulture);
        }
    }
    
    public static string GeneralUEMember {
        get {
            return ResourceManager.GetString("GeneralUEMember", resourceCulture);
        }
    }
    
    public static string GeneralUnitPrice {
        get {
            return ResourceManager.GetString("GeneralUnitPrice", resourceCulture);
        }
    }
    
    public static string GeneralUse {
        get {
            return ResourceManager.GetString("GeneralUse", resourceCulture);
        }
    }
    
    public static string GeneralUseExisting {
        get {
            return ResourceManager.GetString("GeneralUseExisting", resourceCulture);
        }
    }
    
    public static string GeneralUser {
        get {
            return ResourceManager.GetString("GeneralUser", resourceCulture);
        }
    }
    
    public static string GeneralUserBO {
        get {
            return ResourceManager.GetString("GeneralUserBO", resourceCulture);
        }
    }
    
    public static string GeneralValue {
        get {
            return ResourceManager.GetString("GeneralValue", resourceCulture);
        }
    }
    
    public static string GeneralVatCode {
        get {
            return ResourceManager.GetString("GeneralVatCode", resourceCulture);
        }
    }
    
    public static string GeneralVatDetails {
        get {
            return ResourceManager.GetString("GeneralVatDetails", resourceCulture);
        }
    }
    
    public static string GeneralVATNumber {
        get {
            return ResourceManager.GetString("GeneralVATNumber", resourceCulture);
        }
    }
    
    public static string GeneralVatRate {
        get {
            return ResourceManager.GetString("GeneralVatRate", resourceCulture);
        }
    }
    
    public static string GeneralViewMode {
        get {
            return ResourceManager.GetString("GeneralViewMode", resourceCulture);
        }
    }
    
    public static string GeneralVirtual {
        get {
            return ResourceManager.GetString("GeneralVirtual", resourceCulture);
        }
    }
    
    public static string GeneralVoucher {
        get {
            return ResourceManager.GetString("GeneralVoucher", resourceCulture);
        }
    }
    
    public static string GeneralVoucherCredit {
        get {
            return ResourceManager.GetString("GeneralVoucherCredit", resourceCulture);
        }
    }
    
    public static string GeneralVoucherDisabled {
        get {
            return ResourceManager.GetString("GeneralVoucherDisabled", resourceCulture);
        }
    }
    
    public static string GeneralVoucherExpired {
        get {
            return ResourceManager.GetString("GeneralVoucherExpired", resourceCulture);
        }
    }
    
    public static string GeneralVoucherMessage {
        get {
            return ResourceManager.GetString("GeneralVoucherMessage", resourceCulture);
        }
    }
    
    public static string GeneralVoucherNotActivated {
        get {
            return ResourceManager.GetString("GeneralVoucherNotActivated", resourceCulture);
        }
    }
    
    public static string GeneralVoucherNotActive {
        get {
            return ResourceManager.GetString("GeneralVoucherNotActive", resourceCulture);
        }
    }
    
    public static string GeneralVoucherResidualValue {
        get {
            return ResourceManager.GetString("GeneralVoucherResidualValue", resourceCulture);
        }
    }

	public static string GeneralVoucherStateActive {
		get {
			return ResourceManager.GetString("GeneralVoucherStateActive", resourceCulture);
		}
	}

	public static string GeneralVoucherStateDisabled {
		get {
			return ResourceManager.GetString("GeneralVoucherStateDisabled", resourceCulture);
		}
	}

	public static string GeneralVoucherStateExpired {
		get {
			return ResourceManager.GetString("GeneralVoucherStateExpired", resourceCulture);
		}
	}

	public static string GeneralVoucherStateNotActivated {
		get {
			return ResourceManager.GetString("GeneralVoucherStateNotActivated", resourceCulture);
		}
	}

	public static string GeneralVoucherStateNotActive {
		get {
			return ResourceManager.GetString("GeneralVoucherStateNotActive", resourceCulture);
		}
	}

	public static string GeneralVoucherUsed {
		get {
			return ResourceManager.GetString("GeneralVoucherUsed", resourceCulture);
		}
	}

	public static string GeneralVoucherUseValue {
		get {
			return ResourceManager.GetString("GeneralVoucherUseValue", resourceCulture);
		}
	}

	public static string GeneralWithdrawal {
		get {
			return ResourceManager.GetString("GeneralWithdrawal", resourceCulture);
		}
	}

	public static string GeneralWorkInProgress {
		get {
			return ResourceManager.GetString("GeneralWorkInProgress", resourceCulture);
		}
	}

	public static string GeneralWorkOrderNew {
		get {
			return ResourceManager.GetString("GeneralWorkOrderNew", resourceCulture);
		}
	}

	public static string GeneralYes {
		get {
			return ResourceManager.GetString("GeneralYes", resourceCulture);
		}
	}
        
        public static System.Drawing.Bitmap GermanyFlag {
            get {
                object obj = ResourceManager.GetObject("GermanyFlag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap gift {
            get {
                object obj = ResourceManager.GetObject("gift", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string GiftCardActivatedError {
            get {
                return ResourceManager.GetString("GiftCardActivatedError", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap global_blue_hq {
            get {
                object obj = ResourceManager.GetObject("global_blue_hq", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap global_blue_logo {
            get {
                object obj = ResourceManager.GetObject("global_blue_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap global_blue_logo1 {
            get {
                object obj = ResourceManager.GetObject("global_blue_logo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap global_blue_sm {
            get {
                object obj = ResourceManager.GetObject("global_blue_sm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string GlobalBlueDisabledSubfamiliesMissingGoodsClassification {
            get {
                return ResourceManager.GetString("GlobalBlueDisabledSubfamiliesMissingGoodsClassification", resourceCulture);
            }
        }
        
        public static string GlobalBlueErrorInvoicePdfMissing {
            get {
                return ResourceManager.GetString("GlobalBlueErrorInvoicePdfMissing", resourceCulture);
            }
        }
        
        public static string GlobalBlueGenericErrorMessage {
            get {
                return ResourceManager.GetString("GlobalBlueGenericErrorMessage", resourceCulture);
            }
        }
        
        public static string GlobalBlueGenericServerErrorMessage {
            get {
                return ResourceManager.GetString("GlobalBlueGenericServerErrorMessage", resourceCulture);
            }
        }
        
        public static string GlobalBlueIneligibleDueToClientCountry {
            get {
                return ResourceManager.GetString("GlobalBlueIneligibleDueToClientCountry", resourceCulture);
            }
        }
        
        public static string GlobalBlueInvoiceGenericErrorMessage {
            get {
                return ResourceManager.GetString("GlobalBlueInvoiceGenericErrorMessage", resourceCulture);
            }
        }
        
        public static string GlobalBlueInvoiceTimeIntervalExpired {
            get {
                return ResourceManager.GetString("GlobalBlueInvoiceTimeIntervalExpired", resourceCulture);
            }
        }
        
        public static string GlobalBlueIsActive {
            get {
                return ResourceManager.GetString("GlobalBlueIsActive", resourceCulture);
            }
        }
        
        public static string GlobalBlueNotEligibil {
            get {
                return ResourceManager.GetString("GlobalBlueNotEligibil", resourceCulture);
            }
        }
        
        public static string GlobalBlueRefundTaxFreeAllItemsMandatory {
            get {
                return ResourceManager.GetString("GlobalBlueRefundTaxFreeAllItemsMandatory", resourceCulture);
            }
        }
        
        public static string GlobalBlueSettingsErrorMessage {
            get {
                return ResourceManager.GetString("GlobalBlueSettingsErrorMessage", resourceCulture);
            }
        }
        
        public static string GlobalBlueSettingsNotConfigured {
            get {
                return ResourceManager.GetString("GlobalBlueSettingsNotConfigured", resourceCulture);
            }
        }
        
        public static string GlobalBlueTaxFreeServiceActivated {
            get {
                return ResourceManager.GetString("GlobalBlueTaxFreeServiceActivated", resourceCulture);
            }
        }
        
        public static string GlobalBlueTaxFreeServiceDeactivated {
            get {
                return ResourceManager.GetString("GlobalBlueTaxFreeServiceDeactivated", resourceCulture);
            }
        }
        
        public static string GlobalBlueTransactionAlreadyVoidedOrRefunded {
            get {
                return ResourceManager.GetString("GlobalBlueTransactionAlreadyVoidedOrRefunded", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap group {
            get {
                object obj = ResourceManager.GetObject("group", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap hand_handshake {
            get {
                object obj = ResourceManager.GetObject("hand_handshake", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap history2 {
            get {
                object obj = ResourceManager.GetObject("history2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icoError {
            get {
                object obj = ResourceManager.GetObject("icoError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_3d {
            get {
                object obj = ResourceManager.GetObject("icon_3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_accept {
            get {
                object obj = ResourceManager.GetObject("icon_accept", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_alert {
            get {
                object obj = ResourceManager.GetObject("icon_alert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_attachment {
            get {
                object obj = ResourceManager.GetObject("icon_attachment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_mail {
            get {
                object obj = ResourceManager.GetObject("icon_mail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_padlock {
            get {
                object obj = ResourceManager.GetObject("icon_padlock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icon_user {
            get {
                object obj = ResourceManager.GetObject("icon_user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icoOk {
            get {
                object obj = ResourceManager.GetObject("icoOk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap icoWarning {
            get {
                object obj = ResourceManager.GetObject("icoWarning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap id {
            get {
                object obj = ResourceManager.GetObject("id", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string IncorrectUsernameOrPassword {
            get {
                return ResourceManager.GetString("IncorrectUsernameOrPassword", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Info {
            get {
                object obj = ResourceManager.GetObject("Info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string InsertLicenseFormInvalidKey {
            get {
                return ResourceManager.GetString("InsertLicenseFormInvalidKey", resourceCulture);
            }
        }
        
        public static string InsertLicenseFormMissingHQConnection {
            get {
                return ResourceManager.GetString("InsertLicenseFormMissingHQConnection", resourceCulture);
            }
        }
        
        public static string InsertOpenDayCashForm {
            get {
                return ResourceManager.GetString("InsertOpenDayCashForm", resourceCulture);
            }
        }
        
        public static string InsertOpenDayCashFormCashFundForUser {
            get {
                return ResourceManager.GetString("InsertOpenDayCashFormCashFundForUser", resourceCulture);
            }
        }
        
        public static string InsufficientStockError {
            get {
                return ResourceManager.GetString("InsufficientStockError", resourceCulture);
            }
        }
        
        public static string InvalidDateMessage {
            get {
                return ResourceManager.GetString("InvalidDateMessage", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap inventory {
            get {
                object obj = ResourceManager.GetObject("inventory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string InvoiceClientEstablishmentFiscalCode {
            get {
                return ResourceManager.GetString("InvoiceClientEstablishmentFiscalCode", resourceCulture);
            }
        }
        
        public static string InvoiceClientFiscalCode {
            get {
                return ResourceManager.GetString("InvoiceClientFiscalCode", resourceCulture);
            }
        }
        
        public static string InvoiceContactClientNotSelected {
            get {
                return ResourceManager.GetString("InvoiceContactClientNotSelected", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControl_labelControl3_Text {
            get {
                return ResourceManager.GetString("InvoiceContactUserControl_labelControl3_Text", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControl_labelControlStreetName_Text {
            get {
                return ResourceManager.GetString("InvoiceContactUserControl_labelControlStreetName_Text", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControl_labelControlVatCode_Text {
            get {
                return ResourceManager.GetString("InvoiceContactUserControl_labelControlVatCode_Text", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControl_simpleButton1_Text {
            get {
                return ResourceManager.GetString("InvoiceContactUserControl_simpleButton1_Text", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlAddressMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlAddressMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlCityMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlCityMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlCountryMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlCountryMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlFiscalCodeMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlFiscalCodeMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlLastNameMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlLastNameMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlNameMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlNameMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlNameOrLastNameMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlNameOrLastNameMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlPostalCodeMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlPostalCodeMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceContactUserControlVATNumberMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceContactUserControlVATNumberMustBeCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceNoContactSelected {
            get {
                return ResourceManager.GetString("InvoiceNoContactSelected", resourceCulture);
            }
        }
        
        public static string InvoiceReportAmountDiscount {
            get {
                return ResourceManager.GetString("InvoiceReportAmountDiscount", resourceCulture);
            }
        }
        
        public static string InvoiceReportAmountNet {
            get {
                return ResourceManager.GetString("InvoiceReportAmountNet", resourceCulture);
            }
        }
        
        public static string InvoiceReportArticleCodeDescription {
            get {
                return ResourceManager.GetString("InvoiceReportArticleCodeDescription", resourceCulture);
            }
        }
        
        public static string InvoiceReportClient {
            get {
                return ResourceManager.GetString("InvoiceReportClient", resourceCulture);
            }
        }
        
        public static string InvoiceReportClientCode {
            get {
                return ResourceManager.GetString("InvoiceReportClientCode", resourceCulture);
            }
        }
        
        public static string InvoiceReportClientCopy {
            get {
                return ResourceManager.GetString("InvoiceReportClientCopy", resourceCulture);
            }
        }
        
        public static string InvoiceReportCurrency {
            get {
                return ResourceManager.GetString("InvoiceReportCurrency", resourceCulture);
            }
        }
        
        public static string InvoiceReportDescriptionVAT {
            get {
                return ResourceManager.GetString("InvoiceReportDescriptionVAT", resourceCulture);
            }
        }
        
        public static string InvoiceReportDiscountPercent {
            get {
                return ResourceManager.GetString("InvoiceReportDiscountPercent", resourceCulture);
            }
        }
        
        public static string InvoiceReportDocumentDate {
            get {
                return ResourceManager.GetString("InvoiceReportDocumentDate", resourceCulture);
            }
        }
        
        public static string InvoiceReportDocumentNumber {
            get {
                return ResourceManager.GetString("InvoiceReportDocumentNumber", resourceCulture);
            }
        }
        
        public static string InvoiceReportDocumentType {
            get {
                return ResourceManager.GetString("InvoiceReportDocumentType", resourceCulture);
            }
        }
        
        public static string InvoiceReportEnviromentalMessage {
            get {
                return ResourceManager.GetString("InvoiceReportEnviromentalMessage", resourceCulture);
            }
        }
        
        public static string InvoiceReportIBAN {
            get {
                return ResourceManager.GetString("InvoiceReportIBAN", resourceCulture);
            }
        }
        
        public static string InvoiceReportIPriceNet {
            get {
                return ResourceManager.GetString("InvoiceReportIPriceNet", resourceCulture);
            }
        }
        
        public static string InvoiceReportLocalBranch {
            get {
                return ResourceManager.GetString("InvoiceReportLocalBranch", resourceCulture);
            }
        }
        
        public static string InvoiceReportMiscellaneous {
            get {
                return ResourceManager.GetString("InvoiceReportMiscellaneous", resourceCulture);
            }
        }
        
        public static string InvoiceReportOrderNumber {
            get {
                return ResourceManager.GetString("InvoiceReportOrderNumber", resourceCulture);
            }
        }
        
        public static string InvoiceReportPacking {
            get {
                return ResourceManager.GetString("InvoiceReportPacking", resourceCulture);
            }
        }
        
        public static string InvoiceReportPage {
            get {
                return ResourceManager.GetString("InvoiceReportPage", resourceCulture);
            }
        }
        
        public static string InvoiceReportPaymentType {
            get {
                return ResourceManager.GetString("InvoiceReportPaymentType", resourceCulture);
            }
        }
        
        public static string InvoiceReportPriceGross {
            get {
                return ResourceManager.GetString("InvoiceReportPriceGross", resourceCulture);
            }
        }
        
        public static string InvoiceReportQuantity {
            get {
                return ResourceManager.GetString("InvoiceReportQuantity", resourceCulture);
            }
        }
        
        public static string InvoiceReportRate {
            get {
                return ResourceManager.GetString("InvoiceReportRate", resourceCulture);
            }
        }
        
        public static string InvoiceReportStoreCopy {
            get {
                return ResourceManager.GetString("InvoiceReportStoreCopy", resourceCulture);
            }
        }
        
        public static string InvoiceReportTaxable {
            get {
                return ResourceManager.GetString("InvoiceReportTaxable", resourceCulture);
            }
        }
        
        public static string InvoiceReportTotalAdditionalCosts {
            get {
                return ResourceManager.GetString("InvoiceReportTotalAdditionalCosts", resourceCulture);
            }
        }
        
        public static string InvoiceReportTotalInvoice {
            get {
                return ResourceManager.GetString("InvoiceReportTotalInvoice", resourceCulture);
            }
        }
        
        public static string InvoiceReportTotalToPay {
            get {
                return ResourceManager.GetString("InvoiceReportTotalToPay", resourceCulture);
            }
        }
        
        public static string InvoiceReportTransport {
            get {
                return ResourceManager.GetString("InvoiceReportTransport", resourceCulture);
            }
        }
        
        public static string InvoiceReportVAT {
            get {
                return ResourceManager.GetString("InvoiceReportVAT", resourceCulture);
            }
        }
        
        public static string InvoiceReportVatAmount {
            get {
                return ResourceManager.GetString("InvoiceReportVatAmount", resourceCulture);
            }
        }
        
        public static string InvoiceReportVATCodeFiscalCode {
            get {
                return ResourceManager.GetString("InvoiceReportVATCodeFiscalCode", resourceCulture);
            }
        }
        
        public static string InvoiceReportVatDescription {
            get {
                return ResourceManager.GetString("InvoiceReportVatDescription", resourceCulture);
            }
        }
        
        public static string InvoiceRequiredForHighAmount {
            get {
                return ResourceManager.GetString("InvoiceRequiredForHighAmount", resourceCulture);
            }
        }
        
        public static string InvoiceVatSubtotalsReportTaxable {
            get {
                return ResourceManager.GetString("InvoiceVatSubtotalsReportTaxable", resourceCulture);
            }
        }
        
        public static string InvoiceVatSubtotalsReportVATAmount {
            get {
                return ResourceManager.GetString("InvoiceVatSubtotalsReportVATAmount", resourceCulture);
            }
        }
        
        public static string InvoiceVatSubtotalsReportVATDetails {
            get {
                return ResourceManager.GetString("InvoiceVatSubtotalsReportVATDetails", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ipos {
            get {
                object obj = ResourceManager.GetObject("ipos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap IPos41 {
            get {
                object obj = ResourceManager.GetObject("IPos41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap key {
            get {
                object obj = ResourceManager.GetObject("key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap keyboard {
            get {
                object obj = ResourceManager.GetObject("keyboard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap keyboard1 {
            get {
                object obj = ResourceManager.GetObject("keyboard1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LabelDeliveryRegion {
            get {
                return ResourceManager.GetString("LabelDeliveryRegion", resourceCulture);
            }
        }
        
        public static string LabelDocumentType {
            get {
                return ResourceManager.GetString("LabelDocumentType", resourceCulture);
            }
        }
        
        public static string LabelInvoiceNumberFormat {
            get {
                return ResourceManager.GetString("LabelInvoiceNumberFormat", resourceCulture);
            }
        }
        
        public static string LabelIsLegalPerson {
            get {
                return ResourceManager.GetString("LabelIsLegalPerson", resourceCulture);
            }
        }
        
        public static string LabelProgressiveCharCount {
            get {
                return ResourceManager.GetString("LabelProgressiveCharCount", resourceCulture);
            }
        }
        
        public static string LabelProgressiveName {
            get {
                return ResourceManager.GetString("LabelProgressiveName", resourceCulture);
            }
        }
        
        public static string LabelTypeNotFound {
            get {
                return ResourceManager.GetString("LabelTypeNotFound", resourceCulture);
            }
        }
        
        public static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap lock_closed {
            get {
                object obj = ResourceManager.GetObject("lock_closed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Login {
            get {
                object obj = ResourceManager.GetObject("Login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LoginForm_ConnError {
            get {
                return ResourceManager.GetString("LoginForm_ConnError", resourceCulture);
            }
        }
        
        public static string LoginForm_imageComboBoxEdit1_Properties_Items {
            get {
                return ResourceManager.GetString("LoginForm_imageComboBoxEdit1_Properties_Items", resourceCulture);
            }
        }
        
        public static string LoginForm_imageComboBoxEdit1_Properties_Items1 {
            get {
                return ResourceManager.GetString("LoginForm_imageComboBoxEdit1_Properties_Items1", resourceCulture);
            }
        }
        
        public static string LoginForm_imageComboBoxEdit1_Properties_Items3 {
            get {
                return ResourceManager.GetString("LoginForm_imageComboBoxEdit1_Properties_Items3", resourceCulture);
            }
        }
        
        public static string LoginForm_imageComboBoxEdit1_Properties_Items4 {
            get {
                return ResourceManager.GetString("LoginForm_imageComboBoxEdit1_Properties_Items4", resourceCulture);
            }
        }
        
        public static string LoginForm_imageComboBoxEdit1_Properties_Items6 {
            get {
                return ResourceManager.GetString("LoginForm_imageComboBoxEdit1_Properties_Items6", resourceCulture);
            }
        }
        
        public static string LoginForm_imageComboBoxEdit1_Properties_Items7 {
            get {
                return ResourceManager.GetString("LoginForm_imageComboBoxEdit1_Properties_Items7", resourceCulture);
            }
        }
        
        public static string LoginForm_labelControl1_Text {
            get {
                return ResourceManager.GetString("LoginForm_labelControl1_Text", resourceCulture);
            }
        }
        
        public static string LoginForm_labelControl2_Text {
            get {
                return ResourceManager.GetString("LoginForm_labelControl2_Text", resourceCulture);
            }
        }
        
        public static string LoginForm_labelControl3_Text {
            get {
                return ResourceManager.GetString("LoginForm_labelControl3_Text", resourceCulture);
            }
        }
        
        public static string LoginForm_labelProgresMessage_Text {
            get {
                return ResourceManager.GetString("LoginForm_labelProgresMessage_Text", resourceCulture);
            }
        }
        
        public static string LoginForm_simpleButtonBO_Text {
            get {
                return ResourceManager.GetString("LoginForm_simpleButtonBO_Text", resourceCulture);
            }
        }
        
        public static string LoginForm_simpleButtonPOS_Text {
            get {
                return ResourceManager.GetString("LoginForm_simpleButtonPOS_Text", resourceCulture);
            }
        }
        
        public static string LoginForm_this_Text {
            get {
                return ResourceManager.GetString("LoginForm_this_Text", resourceCulture);
            }
        }
        
        public static string LoginFormAdministrativeAccountNeeded {
            get {
                return ResourceManager.GetString("LoginFormAdministrativeAccountNeeded", resourceCulture);
            }
        }
        
        public static string LoginFormCannotOpenConnection {
            get {
                return ResourceManager.GetString("LoginFormCannotOpenConnection", resourceCulture);
            }
        }
        
        public static string LoginFormCannotUpdateMasterSyncFile {
            get {
                return ResourceManager.GetString("LoginFormCannotUpdateMasterSyncFile", resourceCulture);
            }
        }
        
        public static string LoginFormConcentratorCannotOpenPOSApp {
            get {
                return ResourceManager.GetString("LoginFormConcentratorCannotOpenPOSApp", resourceCulture);
            }
        }
        
        public static string LoginFormContinueWhenDBUpdateFails {
            get {
                return ResourceManager.GetString("LoginFormContinueWhenDBUpdateFails", resourceCulture);
            }
        }
        
        public static string LoginFormDacpacNotFound {
            get {
                return ResourceManager.GetString("LoginFormDacpacNotFound", resourceCulture);
            }
        }
        
        public static string LogInFormDifferentStoreIdLicenseMessage {
            get {
                return ResourceManager.GetString("LogInFormDifferentStoreIdLicenseMessage", resourceCulture);
            }
        }
        
        public static string LoginFormInvalidExtendedPropertyDBLevel {
            get {
                return ResourceManager.GetString("LoginFormInvalidExtendedPropertyDBLevel", resourceCulture);
            }
        }
        
        public static string LoginFormInvalidPass1 {
            get {
                return ResourceManager.GetString("LoginFormInvalidPass1", resourceCulture);
            }
        }
        
        public static string LoginFormInvalidUserOrPass1 {
            get {
                return ResourceManager.GetString("LoginFormInvalidUserOrPass1", resourceCulture);
            }
        }
        
        public static string LoginFormInvalidUserOrPass2 {
            get {
                return ResourceManager.GetString("LoginFormInvalidUserOrPass2", resourceCulture);
            }
        }
        
        public static string LoginFormMess1 {
            get {
                return ResourceManager.GetString("LoginFormMess1", resourceCulture);
            }
        }
        
        public static string LoginFormMess2 {
            get {
                return ResourceManager.GetString("LoginFormMess2", resourceCulture);
            }
        }
        
        public static string LoginFormNeedToUpdateIpos {
            get {
                return ResourceManager.GetString("LoginFormNeedToUpdateIpos", resourceCulture);
            }
        }
        
        public static string LoginFormNoCredentialsBackOffice {
            get {
                return ResourceManager.GetString("LoginFormNoCredentialsBackOffice", resourceCulture);
            }
        }
        
        public static string LoginFormNoCredentialsPos {
            get {
                return ResourceManager.GetString("LoginFormNoCredentialsPos", resourceCulture);
            }
        }
        
        public static string LoginFormUserAlreadyLogged {
            get {
                return ResourceManager.GetString("LoginFormUserAlreadyLogged", resourceCulture);
            }
        }
        
        public static string LoginFormUserAlreadyLoggedIn {
            get {
                return ResourceManager.GetString("LoginFormUserAlreadyLoggedIn", resourceCulture);
            }
        }
        
        public static string LoginFormUserHasNoRightsToEnter {
            get {
                return ResourceManager.GetString("LoginFormUserHasNoRightsToEnter", resourceCulture);
            }
        }
        
        public static string LoginLoginOnlyOnlLocalCR {
            get {
                return ResourceManager.GetString("LoginLoginOnlyOnlLocalCR", resourceCulture);
            }
        }
        
        public static string LoginNotAvailableOnTheLocalDB {
            get {
                return ResourceManager.GetString("LoginNotAvailableOnTheLocalDB", resourceCulture);
            }
        }
    }
}
