#pragma warning disable 1591

namespace NorvoVik.DataSources {
    
    
    public partial class MainPosDataSet : global::System.Data.DataSet {
        public partial class TicketRowsDataTable : global::System.Data.TypedTableBase<TicketRowsRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnRowId = base.Columns["RowId"];
                this.columnRowTypeId = base.Columns["RowTypeId"];
                this.columnStyleId = base.Columns["StyleId"];
                this.columnBarcode = base.Columns["Barcode"];
                this.columnProduct = base.Columns["Product"];
                this.columnDescription = base.Columns["Description"];
                this.columnFiscalPrinterDepartment = base.Columns["FiscalPrinterDepartment"];
                this.columnSalesmanId = base.Columns["SalesmanId"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnDate = base.Columns["Date"];
                this.columnGrossPrice = base.Columns["GrossPrice"];
                this.columnDiscountCauseId = base.Columns["DiscountCauseId"];
                this.columnPhoto = base.Columns["Photo"];
                this.columnRowDistributedDiscountValue = base.Columns["RowDistributedDiscountValue"];
                this.columnReturnProductCashRegister = base.Columns["ReturnProductCashRegister"];
                this.columnReturnProductTicketNumber = base.Columns["ReturnProductTicketNumber"];
                this.columnReturnProductTicketDate = base.Columns["ReturnProductTicketDate"];
                this.columnReturnProductReasonId = base.Columns["ReturnProductReasonId"];
                this.columnReturnProductReason = base.Columns["ReturnProductReason"];
                this.columnOriginalPrice = base.Columns["OriginalPrice"];
                this.columnOriginalDiscountPercentage = base.Columns["OriginalDiscountPercentage"];
                this.columnOriginalPromoPrice = base.Columns["OriginalPromoPrice"];
                this.columnOriginalPromoDiscountValue = base.Columns["OriginalPromoDiscountValue"];
                this.columnOriginalPromoDiscountPercentage = base.Columns["OriginalPromoDiscountPercentage"];
                this.columnIsRowPrinted = base.Columns["IsRowPrinted"];
                this.columnVoucherCode = base.Columns["VoucherCode"];
                this.columnReturnProductBarcode = base.Columns["ReturnProductBarcode"];
                this.columnDeleteColumn = base.Columns["DeleteColumn"];
                this.columnSalesmanName = base.Columns["SalesmanName"];
                this.columnNotes = base.Columns["Notes"];
                this.columnSN = base.Columns["SN"];
                this.columnVatId = base.Columns["VatId"];
                this.columnVatRate = base.Columns["VatRate"];
                this.columnComboGroupNumber = base.Columns["ComboGroupNumber"];
                this.columnVoucherGeneratorId = base.Columns["VoucherGeneratorId"];
                this.columnForcedPromotionId = base.Columns["ForcedPromotionId"];
                this.columnPromoEffectCategory = base.Columns["PromoEffectCategory"];
                this.columnExclusivePromotionId = base.Columns["ExclusivePromotionId"];
                this.columnUnitOfMeasure = base.Columns["UnitOfMeasure"];
                this.columnDecimalPlaces = base.Columns["DecimalPlaces"];
                this.columnInitialVatId = base.Columns["InitialVatId"];
                this.columnInitialVatRate = base.Columns["InitialVatRate"];
                this.columnOrderActionId = base.Columns["OrderActionId"];
                this.columnReturnedQuantity = base.Columns["ReturnedQuantity"];
                this.columnReturnProductMovementId = base.Columns["ReturnProductMovementId"];
                this.columnMovementId = base.Columns["MovementId"];
                this.columnMaxReturnQuantity = base.Columns["MaxReturnQuantity"];
                this.columnReturnProductInvoiceNumber = base.Columns["ReturnProductInvoiceNumber"];
                this.columnTransactionSign = base.Columns["TransactionSign"];
                this.columnInvoiceContactId = base.Columns["InvoiceContactId"];
                this.columnRowIndex = base.Columns["RowIndex"];
                this.columnOriginalVatId = base.Columns["OriginalVatId"];
                this.columnOriginalVatRate = base.Columns["OriginalVatRate"];
                this.columnIsOriginalPriceChanged = base.Columns["IsOriginalPriceChanged"];
                this.columnIsPriceChangeRequired = base.Columns["IsPriceChangeRequired"];
                this.columnOrderDetailId = base.Columns["OrderDetailId"];
                this.columnIsDiscountEnabled = base.Columns["IsDiscountEnabled"];
                this.columnReceiptNumber = base.Columns["ReceiptNumber"];
                this.columnOrderNumber = base.Columns["OrderNumber"];
                this.columnProductId = base.Columns["ProductId"];
                this.columnReceiptFiscalNumber = base.Columns["ReceiptFiscalNumber"];
                this.columnReceiptId = base.Columns["ReceiptId"];
                this.columnContactId = base.Columns["ContactId"];
                this.columnFiscalCode = base.Columns["FiscalCode"];
                this.columnMedicalDevice = base.Columns["MedicalDevice"];
                this.columnWorkDiscountValue = base.Columns["WorkDiscountValue"];
                this.columnManualVoucherMinRange = base.Columns["ManualVoucherMinRange"];
                this.columnManualVoucherMaxRange = base.Columns["ManualVoucherMaxRange"];
                this.columnIsManualVoucher = base.Columns["IsManualVoucher"];
                this.columnFiscalExpenseTypeId = base.Columns["FiscalExpenseTypeId"];
                this.columnFiscalExpenseTypeCode = base.Columns["FiscalExpenseTypeCode"];
                this.columnParentOrderDetailId = base.Columns["ParentOrderDetailId"];
                this.columnParentName = base.Columns["ParentName"];
                this.columnLotId = base.Columns["LotId"];
                this.columnIsInventoriable = base.Columns["IsInventoriable"];
                this.columnAllowSendToHealthInsuranceCard = base.Columns["AllowSendToHealthInsuranceCard"];
                this.columnHasLotteryCode = base.Columns["HasLotteryCode"];
                this.columnCanRecalculateLotId = base.Columns["CanRecalculateLotId"];
                this.columnLotName = base.Columns["LotName"];
                this.columnLotEndDate = base.Columns["LotEndDate"];
                this.columnCompositionExtended = base.Columns["CompositionExtended"];
                this.columnUsageInstructions = base.Columns["UsageInstructions"];
                this.columnProductFamilyName = base.Columns["ProductFamilyName"];
                this.columnUnitOfMeasureCode = base.Columns["UnitOfMeasureCode"];
                this.columnHasLotNumber = base.Columns["HasLotNumber"];
                this.columnWeightInGrams = base.Columns["WeightInGrams"];
                this.columnLotStartDate = base.Columns["LotStartDate"];
                this.columnIsOutOfStockSaleEnabled = base.Columns["IsOutOfStockSaleEnabled"];
                this.columnProductFamilyCode = base.Columns["ProductFamilyCode"];
                this.columnVoucherExpireDate = base.Columns["VoucherExpireDate"];
                this.columnWarehouseType = base.Columns["WarehouseType"];
                this.columnWarehouseTypeId = base.Columns["WarehouseTypeId"];
                this.columnPriceListType = base.Columns["PriceListType"];
                this.columnExtraGainedPointsFromPromoMultiplier = base.Columns["ExtraGainedPointsFromPromoMultiplier"];
                this.columnIsRefundable = base.Columns["IsRefundable"];
                this.columnIsMultiUseVoucher = base.Columns["IsMultiUseVoucher"];
                this.columnRegularPrice = base.Columns["RegularPrice"];
                this.columnIsMultiUseStoreCredit = base.Columns["IsMultiUseStoreCredit"];
                this.columnProductSubfamilyCode = base.Columns["ProductSubfamilyCode"];
                this.columnReturnProductRowDiscountValue = base.Columns["ReturnProductRowDiscountValue"];
                this.columnReturnProductNetRowValue = base.Columns["ReturnProductNetRowValue"];
                this.columnCreateCompanyId = base.Columns["CreateCompanyId"];
                this.columnIsListPriceDiscountOverridden = base.Columns["IsListPriceDiscountOverridden"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnRowId = new global::System.Data.DataColumn("RowId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowId);
                this.columnRowTypeId = new global::System.Data.DataColumn("RowTypeId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowTypeId);
                this.columnStyleId = new global::System.Data.DataColumn("StyleId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStyleId);
                this.columnBarcode = new global::System.Data.DataColumn("Barcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBarcode);
                this.columnProduct = new global::System.Data.DataColumn("Product", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnFiscalPrinterDepartment = new global::System.Data.DataColumn("FiscalPrinterDepartment", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFiscalPrinterDepartment);
                this.columnSalesmanId = new global::System.Data.DataColumn("SalesmanId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalesmanId);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnDate = new global::System.Data.DataColumn("Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnGrossPrice = new global::System.Data.DataColumn("GrossPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrossPrice);
                this.columnDiscountCauseId = new global::System.Data.DataColumn("DiscountCauseId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountCauseId);
                this.columnPhoto = new global::System.Data.DataColumn("Photo", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhoto);
                this.columnRowDistributedDiscountValue = new global::System.Data.DataColumn("RowDistributedDiscountValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowDistributedDiscountValue);
                this.columnReturnProductCashRegister = new global::System.Data.DataColumn("ReturnProductCashRegister", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductCashRegister);
                this.columnReturnProductTicketNumber = new global::System.Data.DataColumn("ReturnProductTicketNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductTicketNumber);
                this.columnReturnProductTicketDate = new global::System.Data.DataColumn("ReturnProductTicketDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductTicketDate);
                this.columnReturnProductReasonId = new global::System.Data.DataColumn("ReturnProductReasonId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductReasonId);
                this.columnReturnProductReason = new global::System.Data.DataColumn("ReturnProductReason", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductReason);
                this.columnOriginalPrice = new global::System.Data.DataColumn("OriginalPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOriginalPrice);
                this.columnOriginalDiscountPercentage = new global::System.Data.DataColumn("OriginalDiscountPercentage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOriginalDiscountPercentage);
                this.columnOriginalPromoPrice = new global::System.Data.DataColumn("OriginalPromoPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOriginalPromoPrice);
                this.columnOriginalPromoDiscountValue = new global::System.Data.DataColumn("OriginalPromoDiscountValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOriginalPromoDiscountValue);
                this.columnOriginalPromoDiscountPercentage = new global::System.Data.DataColumn("OriginalPromoDiscountPercentage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOriginalPromoDiscountPercentage);
                this.columnIsRowPrinted = new global::System.Data.DataColumn("IsRowPrinted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsRowPrinted);
                this.columnVoucherCode = new global::System.Data.DataColumn("VoucherCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoucherCode);
                this.columnReturnProductBarcode = new global::System.Data.DataColumn("ReturnProductBarcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductBarcode);
                this.columnDeleteColumn = new global::System.Data.DataColumn("DeleteColumn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleteColumn);
                this.columnSalesmanName = new global::System.Data.DataColumn("SalesmanName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalesmanName);
                this.columnNotes = new global::System.Data.DataColumn("Notes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotes);
                this.columnSN = new global::System.Data.DataColumn("SN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSN);
                this.columnVatId = new global::System.Data.DataColumn("VatId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVatId);
                this.columnVatRate = new global::System.Data.DataColumn("VatRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVatRate);
                this.columnComboGroupNumber = new global::System.Data.DataColumn("ComboGroupNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComboGroupNumber);
                this.columnVoucherGeneratorId = new global::System.Data.DataColumn("VoucherGeneratorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoucherGeneratorId);
                this.columnForcedPromotionId = new global::System.Data.DataColumn("ForcedPromotionId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForcedPromotionId);
                this.columnPromoEffectCategory = new global::System.Data.DataColumn("PromoEffectCategory", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPromoEffectCategory);
                this.columnExclusivePromotionId = new global::System.Data.DataColumn("ExclusivePromotionId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExclusivePromotionId);
                this.columnUnitOfMeasure = new global::System.Data.DataColumn("UnitOfMeasure", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitOfMeasure);
                this.columnDecimalPlaces = new global::System.Data.DataColumn("DecimalPlaces", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecimalPlaces);
                this.columnInitialVatId = new global::System.Data.DataColumn("InitialVatId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialVatId);
                this.columnInitialVatRate = new global::System.Data.DataColumn("InitialVatRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialVatRate);
                this.columnOrderActionId = new global::System.Data.DataColumn("OrderActionId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderActionId);
                this.columnReturnedQuantity = new global::System.Data.DataColumn("ReturnedQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnedQuantity);
                this.columnReturnProductMovementId = new global::System.Data.DataColumn("ReturnProductMovementId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductMovementId);
                this.columnMovementId = new global::System.Data.DataColumn("MovementId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMovementId);
                this.columnMaxReturnQuantity = new global::System.Data.DataColumn("MaxReturnQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxReturnQuantity);
                this.columnReturnProductInvoiceNumber = new global::System.Data.DataColumn("ReturnProductInvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductInvoiceNumber);
                this.columnTransactionSign = new global::System.Data.DataColumn("TransactionSign", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionSign);
                this.columnInvoiceContactId = new global::System.Data.DataColumn("InvoiceContactId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceContactId);
                this.columnRowIndex = new global::System.Data.DataColumn("RowIndex", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowIndex);
                this.columnOriginalVatId = new global::System.Data.DataColumn("OriginalVatId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOriginalVatId);
                this.columnOriginalVatRate = new global::System.Data.DataColumn("OriginalVatRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOriginalVatRate);
                this.columnIsOriginalPriceChanged = new global::System.Data.DataColumn("IsOriginalPriceChanged", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOriginalPriceChanged);
                this.columnIsPriceChangeRequired = new global::System.Data.DataColumn("IsPriceChangeRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsPriceChangeRequired);
                this.columnOrderDetailId = new global::System.Data.DataColumn("OrderDetailId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDetailId);
                this.columnIsDiscountEnabled = new global::System.Data.DataColumn("IsDiscountEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDiscountEnabled);
                this.columnReceiptNumber = new global::System.Data.DataColumn("ReceiptNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReceiptNumber);
                this.columnOrderNumber = new global::System.Data.DataColumn("OrderNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderNumber);
                this.columnProductId = new global::System.Data.DataColumn("ProductId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductId);
                this.columnReceiptFiscalNumber = new global::System.Data.DataColumn("ReceiptFiscalNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReceiptFiscalNumber);
                this.columnReceiptId = new global::System.Data.DataColumn("ReceiptId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReceiptId);
                this.columnContactId = new global::System.Data.DataColumn("ContactId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactId);
                this.columnFiscalCode = new global::System.Data.DataColumn("FiscalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFiscalCode);
                this.columnMedicalDevice = new global::System.Data.DataColumn("MedicalDevice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMedicalDevice);
                this.columnWorkDiscountValue = new global::System.Data.DataColumn("WorkDiscountValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkDiscountValue);
                this.columnManualVoucherMinRange = new global::System.Data.DataColumn("ManualVoucherMinRange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualVoucherMinRange);
                this.columnManualVoucherMaxRange = new global::System.Data.DataColumn("ManualVoucherMaxRange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualVoucherMaxRange);
                this.columnIsManualVoucher = new global::System.Data.DataColumn("IsManualVoucher", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsManualVoucher);
                this.columnFiscalExpenseTypeId = new global::System.Data.DataColumn("FiscalExpenseTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFiscalExpenseTypeId);
                this.columnFiscalExpenseTypeCode = new global::System.Data.DataColumn("FiscalExpenseTypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFiscalExpenseTypeCode);
                this.columnParentOrderDetailId = new global::System.Data.DataColumn("ParentOrderDetailId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentOrderDetailId);
                this.columnParentName = new global::System.Data.DataColumn("ParentName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentName);
                this.columnLotId = new global::System.Data.DataColumn("LotId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLotId);
                this.columnIsInventoriable = new global::System.Data.DataColumn("IsInventoriable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsInventoriable);
                this.columnAllowSendToHealthInsuranceCard = new global::System.Data.DataColumn("AllowSendToHealthInsuranceCard", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowSendToHealthInsuranceCard);
                this.columnHasLotteryCode = new global::System.Data.DataColumn("HasLotteryCode", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasLotteryCode);
                this.columnCanRecalculateLotId = new global::System.Data.DataColumn("CanRecalculateLotId", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCanRecalculateLotId);
                this.columnLotName = new global::System.Data.DataColumn("LotName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLotName);
                this.columnLotEndDate = new global::System.Data.DataColumn("LotEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLotEndDate);
                this.columnCompositionExtended = new global::System.Data.DataColumn("CompositionExtended", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompositionExtended);
                this.columnUsageInstructions = new global::System.Data.DataColumn("UsageInstructions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsageInstructions);
                this.columnProductFamilyName = new global::System.Data.DataColumn("ProductFamilyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductFamilyName);
                this.columnUnitOfMeasureCode = new global::System.Data.DataColumn("UnitOfMeasureCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitOfMeasureCode);
                this.columnHasLotNumber = new global::System.Data.DataColumn("HasLotNumber", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasLotNumber);
                this.columnWeightInGrams = new global::System.Data.DataColumn("WeightInGrams", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeightInGrams);
                this.columnLotStartDate = new global::System.Data.DataColumn("LotStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLotStartDate);
                this.columnIsOutOfStockSaleEnabled = new global::System.Data.DataColumn("IsOutOfStockSaleEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOutOfStockSaleEnabled);
                this.columnProductFamilyCode = new global::System.Data.DataColumn("ProductFamilyCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductFamilyCode);
                this.columnVoucherExpireDate = new global::System.Data.DataColumn("VoucherExpireDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoucherExpireDate);
                this.columnWarehouseType = new global::System.Data.DataColumn("WarehouseType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarehouseType);
                this.columnWarehouseTypeId = new global::System.Data.DataColumn("WarehouseTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarehouseTypeId);
                this.columnPriceListType = new global::System.Data.DataColumn("PriceListType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriceListType);
                this.columnExtraGainedPointsFromPromoMultiplier = new global::System.Data.DataColumn("ExtraGainedPointsFromPromoMultiplier", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExtraGainedPointsFromPromoMultiplier);
                this.columnIsRefundable = new global::System.Data.DataColumn("IsRefundable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsRefundable);
                this.columnIsMultiUseVoucher = new global::System.Data.DataColumn("IsMultiUseVoucher", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsMultiUseVoucher);
                this.columnRegularPrice = new global::System.Data.DataColumn("RegularPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegularPrice);
                this.columnIsMultiUseStoreCredit = new global::System.Data.DataColumn("IsMultiUseStoreCredit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsMultiUseStoreCredit);
                this.columnProductSubfamilyCode = new global::System.Data.DataColumn("ProductSubfamilyCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductSubfamilyCode);
                this.columnReturnProductRowDiscountValue = new global::System.Data.DataColumn("ReturnProductRowDiscountValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductRowDiscountValue);
                this.columnReturnProductNetRowValue = new global::System.Data.DataColumn("ReturnProductNetRowValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnProductNetRowValue);
                this.columnCreateCompanyId = new global::System.Data.DataColumn("CreateCompanyId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateCompanyId);
                this.columnIsListPriceDiscountOverridden = new global::System.Data.DataColumn("IsListPriceDiscountOverridden", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsListPriceDiscountOverridden);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnRowId}, true));
                this.columnRowId.AutoIncrement = true;
                this.columnRowId.AutoIncrementSeed = 1;
                this.columnRowId.AllowDBNull = false;
                this.columnRowId.Unique = true;
                this.columnRowTypeId.AllowDBNull = false;
                this.columnProduct.Caption = "Code";
                this.columnDescription.AllowDBNull = false;
                this.columnFiscalPrinterDepartment.AllowDBNull = false;
                this.columnQuantity.AllowDBNull = false;
                this.columnGrossPrice.AllowDBNull = false;
                this.columnRowDistributedDiscountValue.AllowDBNull = false;
                this.columnRowDistributedDiscountValue.DefaultValue = ((decimal)(0));
                this.columnOriginalPrice.AllowDBNull = false;
                this.columnIsRowPrinted.AllowDBNull = false;
                this.columnDeleteColumn.AllowDBNull = false;
                this.columnDeleteColumn.DefaultValue = "X";
                this.columnSN.MaxLength = 100;
                this.columnPromoEffectCategory.MaxLength = 10;
                this.columnProductId.MaxLength = 20;
                this.columnFiscalExpenseTypeCode.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TicketRowsRow NewTicketRowsRow() {
                return ((TicketRowsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TicketRowsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TicketRowsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TicketRowsRowChanged != null)) {
                    this.TicketRowsRowChanged(this, new TicketRowsRowChangeEvent(((TicketRowsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TicketRowsRowChanging != null)) {
                    this.TicketRowsRowChanging(this, new TicketRowsRowChangeEvent(((TicketRowsRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
