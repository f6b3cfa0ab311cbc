/*
 * Holds the working state of one sale in the form's typed DataSet: the ticket rows, their per-unit
 * discounts, the promotion links and exclusions, the manual discounts, and the fields for the
 * client, card, vouchers and refunds. A product read goes through RetrieveProductInformation, then
 * ProcessProductRow, then AddRowToTicket, and AddRowToTicket usually calls ComputeTotals.
 * ComputeTotals wipes every computed discount and rebuilds it from the promotions and the manual
 * discounts, so it can be called again and again without discounts stacking. At commit,
 * CreateWorkReceiptRowsTable must run before CreateWorkReceiptRowsDiscountsTable, because the
 * second reads the RowIndex the first writes onto each ticket row. SetReceiptIdWorkTables then
 * stamps the id, and SaveWorkTables, the voucher issue methods and the movement methods write
 * inside the caller's transaction. StartNewSale puts all of this state back to its starting
 * values.
 */
using BbcCore;
using DevExpress.XtraEditors;
using PromoEngine;
using PromoEngine.Core;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace NorvoVik
{
    /// <summary>
    /// The core of the sale: the ticket rows and their totals, the discounts and promotions worked
    /// out on them, the client, the vouchers and gift cards the sale issues or spends, and the work
    /// tables the commit of the receipt (POSCommitSale1_17_0) reads.
    /// </summary>
    public partial class MainPosForm : XtraForm
    {
        // What each receipt promotion took off the receipt, by PromotionId (for the benefits popup).
        private readonly Dictionary<int, decimal> receiptPromotionDiscounts = new Dictionary<int, decimal>();
        /// <summary>
        /// Counts from 1 to 99 and then wraps to 0, and forms the last two digits of each code
        /// NewVoucherCode makes. Codes made in the same second stay distinct as long as fewer than
        /// 100 are made in that second.
        /// </summary>
        private int voucherCodeCounter;

        #region Ticket
        /// <summary>
        /// Empties the ticket, the client and the work tables, puts every state of the sale back
        /// as at start, loads the store's promotions and the next receipt number, and shows the
        /// first screen.
        /// </summary>
        public void StartNewSale()
        {
            // Children first: a parent table with rows under an enforced foreign key can't be cleared.
            mainPosDataSet.TicketRowDiscounts.Clear();
            mainPosDataSet.TicketRowPromotions.Clear();
            mainPosDataSet.TicketRowManualDiscounts.Clear();
            mainPosDataSet.ExcludedTicketRowPromotions.Clear();
            mainPosDataSet.TicketRows.Clear();
            mainPosDataSet.PromotionDetails.Clear();
            mainPosDataSet.ComboGroups.Clear();
            mainPosDataSet.Promotions.Clear();
            mainPosDataSet.WorkReceiptRowsDiscounts.Clear();
            mainPosDataSet.WorkReceiptRows.Clear();
            mainPosDataSet.WorkReceiptDiscounts.Clear();
            // The payment set may not exist yet, so it is cleared only when it is present.
            paymentDataSet?.WorkPaymentDetails.Clear();
            // The ticket tables are already empty here, so ClearClient finds no points discounts
            // to remove and only refreshes the display; it does not run ComputeTotals.
            ClearClient();

            ticketType = TicketType.Sale;
            // The sign is 1 for a sale and -1 for a refund (ProcessReceiptBarcode sets -1). Rows,
            // the fidelity cart and the work tables multiply quantities by it.
            transactionSign = 1;
            MixedTransaction = false;
            newReceiptId = null;
            orderHeaderRow = null;
            orderActionRow = null;
            saleOrder = null;
            returnProductDataSet = null;
            returnProductPaymentDataSet = null;
            currentLot = null;
            scannedSN = null;
            boardingPass = null;
            COD_AENACLI = null;
            COD_CLIE_PAX = null;
            receiptZReportNumber = null;
            receiptFiscalPrinterSN = null;
            // DateTime.MinValue means no receipt has been read for a return yet;
            // ProcessReceiptBarcode fills the date only while it still has this value.
            receiptDate = DateTime.MinValue;
            receiptHasLotteryCode = false;
            // 999 means "no reference yet": ProcessReceiptBarcode overwrites it only while it
            // still equals 999, so the first fiscal number read for a return becomes the
            // reference.
            referenceReceiptNumber = 999;
            financialVouchersList.Clear();
            triggerVoucherGenerators.Clear();
            currentVoucher = null;
            currentIssuedVoucher = null;
            promoMessage.Clear();
            promoMessagesList.Clear();
            receiptPromoMessage.Clear();
            receiptPromotionDiscounts.Clear();
            receiptDiscountsByFiscalDepartments.Clear();
            isMaxTimesAppliedOnPromo.Clear();
            pricesOverridenByPromoEngine = false;
            PromoFidelityPoints = 0;
            // A multiplier of 1 leaves the gained points unchanged when BookFidelityPoints passes
            // it to the engine.
            PromoFidelityMultiplier = 1;
            vatChanged = false;
            canAllowReceiptToBeIssued = true;
            canAllowInvoiceToBeIssued = true;
            fiscalServerTransactionResult = null;
            refundInvoiceStrategy = null;
            refundInvoiceDocId = null;
            nextCreditNoteNumber = null;
            spainInvoiceContactImput = null;
            selectedRowCauseId = 0;
            receiptLastDiscountCauseId = 0;
            ticketRowNotes = "";
            salesmanFirstChange = true;
            kitVatId = 0;
            kitVatRate = 0;
            changeValue = 0;

            // A failure here is only logged and the sale still starts. If the promotions fill
            // fails, Promotions stays empty and LoadPromotionDetails then returns at once. If only
            // the number read fails, nextReceiptNumber keeps the value it had from the last sale.
            try
            {
                promotionsTableAdapter1.Connection.ConnectionString = PosApp.LocalConnectionString;
                // The fill uses the table the Clear above emptied, so only this store's and till's
                // promotions are in it for the new sale.
                promotionsTableAdapter1.Fill(mainPosDataSet.Promotions, PosApp.StoreId, PosApp.CashRegister);

                SqlCommand command = new SqlCommand("POSGetNextReceiptNumber", new SqlConnection(PosApp.LocalConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                command.Parameters.AddWithValue("@ResetDaily", PosApp.ResetReceiptNumberDaily);
                nextReceiptNumber = Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command));
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unable to load the promotions or the receipt number. " + ex.Message);
            }

            bsiLotNumber.Caption = "";
            barStaticItemStatus.Caption = "";
            barStaticItemsStock.Caption = Resources.MainPosForm_barStaticItemsStock_Caption;
            tbBarcode.Clear();
            // On the empty ticket every sum in ComputeTotals comes to zero, so the display shows
            // zero totals before the first screen appears.
            ComputeTotals();
            LogHandling.LogMessageToDisk(string.Format("New sale, receipt number {0}", nextReceiptNumber));
            ShowFirstUserControl();
        }

        /// <summary>The style of the barcode with its price in the store, or null for a barcode no style has.</summary>
        MainPosDataSet.ProductSellingInfoRow RetrieveProductInformation(string barcode)
        {
            // An empty barcode returns null without querying the database; ProcessProductRow then
            // reports it as not found.
            if (string.IsNullOrEmpty(barcode))
                return null;
            productSellingInfoTableAdapter.Connection.ConnectionString = PosApp.LocalConnectionString;
            MainPosDataSet.ProductSellingInfoDataTable table = productSellingInfoTableAdapter.GetData(PosApp.StoreId, barcode);
            // When the barcode matches several rows, only the first one is used.
            return table.Count == 0 ? null : table[0];
        }

        /// <summary>
        /// Puts a scanned or chosen product on the ticket. A product that sells vouchers gives a
        /// voucher of its generator: one of a fixed value goes on the ticket, any other asks its value.
        /// </summary>
        void ProcessProductRow(MainPosDataSet.ProductSellingInfoRow productRow, decimal quantity = 1)
        {
            if (productRow == null)
            {
                Messages.ShowMessageExclamation(Resources.GeneralBarcodeNotFound);
                return;
            }
            // A product tied to a voucher generator never becomes a plain product row here. The
            // voucher path adds its own row, either at once through ProcessVoucherBarcode or after
            // the settings control asks for the value.
            if (!productRow.IsVoucherGeneratorIdNull())
            {
                Voucher voucher = Voucher.CreateVoucherByGeneratorId(productRow.VoucherGeneratorId);
                voucher.SalesmanUserId = salesmanId;
                // Only a voucher with a positive amount and an assignment mode other than "OP"
                // skips the settings control. For example, an amount of 0, or the mode "OP" with
                // any amount, opens VoucherSettingsUserControl.
                if (voucher.Amount > 0 && voucher.CodeAssignmentMode != "OP")
                    ProcessVoucherBarcode(voucher);
                else
                {
                    VoucherSettingsUserControl.SetParameters(voucher, fidelityCard);
                    ShowUserControl(VoucherSettingsUserControl);
                }
                return;
            }
            // A ticket already selling a financial voucher takes no products, because
            // AddRowToTicket puts that voucher on a receipt of type F of its own.
            if (ticketType == TicketType.FinancialVoucher)
            {
                Messages.ShowMessageExclamation(Resources.MainPosFormGiftCardCannotSellWithProduct);
                return;
            }
            // A product sold beside returned goods makes the refund a sale again; the commit gives
            // the receipt the sign of its total.
            if (ticketType == TicketType.Refund)
            {
                ticketType = TicketType.Sale;
                transactionSign = 1;
            }
            // The row takes the list price (useGivenPrice false) and the last scanned serial
            // number, which AddRowToTicket clears once it is used.
            AddRowToTicket(productRow, quantity, false, 0, scannedSN, false, null, true);
        }

        /// <summary>
        /// Adds the product as a new ticket row: its price (or the price given, for a voucher or a
        /// row whose price is typed), VAT and department, the salesman of the sale, the serial
        /// number and the lot scanned with it. A return row takes a negative quantity. A voucher
        /// row sells the voucher: a gift card (ECN) is an item of the receipt, any other voucher a
        /// financial one, sold on a receipt of its own and issued at the commit.
        /// </summary>
        MainPosDataSet.TicketRowsRow AddRowToTicket(MainPosDataSet.ProductSellingInfoRow productRow, decimal quantity, bool useGivenPrice, decimal price,
            string sn, bool isReturn, Voucher voucher, bool computeTotals)
        {
            MainPosDataSet.TicketRowsRow row = mainPosDataSet.TicketRows.NewTicketRowsRow();
            decimal listPrice = productRow.IsPriceNull() ? 0 : productRow.Price;
            decimal grossPrice = useGivenPrice ? price : listPrice;
            // RowId is the key that TicketRowDiscounts, TicketRowManualDiscounts,
            // TicketRowPromotions and ExcludedTicketRowPromotions use to point at this row.
            row.RowId = NextRowId;
            row.RowTypeId = (short)(isReturn ? TicketRowTypes.ReturnProduct : TicketRowTypes.Product);
            row.StyleId = productRow.StyleId;
            row.Barcode = productRow.Barcode;
            // The row shows the product code and falls back to ProductId when there is none.
            row.Product = productRow.IsProductCodeNull() ? productRow.ProductId : productRow.ProductCode;
            row.ProductId = productRow.ProductId;
            row.Description = productRow.IsDescriptionNull() ? row.Product : productRow.Description;
            // Math.Abs lets a caller pass either 2 or -2 for a return; both give -2.
            row.Quantity = isReturn ? -Math.Abs(quantity) : quantity;
            row.Date = DateTime.Now.Date;
            row.GrossPrice = grossPrice;
            row.OriginalPrice = listPrice;
            // Original and regular price both keep the list price even when a given price is used,
            // so the fidelity cart (which prefers RegularPrice) still sees the list price of a row
            // whose price was typed.
            row.RegularPrice = listPrice;
            row.RowDistributedDiscountValue = 0;
            // A zero gross price, either from the list or given, marks the row as needing a price.
            row.IsPriceChangeRequired = grossPrice == 0;
            // All three VAT pairs start equal; ChangeRowVatId later changes only VatId and
            // VatRate, so the original pairs keep the product's own VAT.
            row.VatId = row.InitialVatId = row.OriginalVatId = productRow.VatId;
            row.VatRate = row.InitialVatRate = row.OriginalVatRate = productRow.VatRate;
            row.FiscalPrinterDepartment = productRow.FiscalPrinterDepartment;
            row.IsRowPrinted = false;
            // Voucher and gift card rows never take discounts or count for stock; for products, a
            // null flag counts as enabled.
            row.IsDiscountEnabled = voucher == null && (productRow.IsIsDiscountEnabledNull() || productRow.IsDiscountEnabled);
            row.IsInventoriable = voucher == null && (productRow.IsIsInventoriableNull() || productRow.IsInventoriable);
            // A sign of 0 is treated as a sale, the same rule the cart and work-table builders
            // use.
            row.TransactionSign = transactionSign == 0 ? 1 : transactionSign;
            row.SalesmanId = salesmanId;
            // The salesman name is set only when the user is found in EmployeesView; otherwise the
            // column keeps its default.
            MainPosDataSet.EmployeesViewRow salesman = mainPosDataSet.EmployeesView.FirstOrDefault(e => e.UserId == salesmanId);
            if (salesman != null)
                row.SalesmanName = salesman.UserName;
            if (!productRow.IsUnitOfMeasureNull())
                row.UnitOfMeasure = productRow.UnitOfMeasure;
            if (!productRow.IsUnitOfMeasureCodeNull())
                row.UnitOfMeasureCode = productRow.UnitOfMeasureCode;
            if (!productRow.IsDecimalPlacesNull())
                row.DecimalPlaces = productRow.DecimalPlaces;
            if (!productRow.IsProductFamilyNameNull())
                row.ProductFamilyName = productRow.ProductFamilyName;
            if (!productRow.IsProductSubfamilyCodeNull())
                row.ProductSubfamilyCode = productRow.ProductSubfamilyCode;
            if (!productRow.IsWeightInGramsNull())
                row.WeightInGrams = productRow.WeightInGrams;
            if (!productRow.IsPhotoNull())
                row.Photo = productRow.Photo;
            if (!productRow.IsHasLotNumberNull())
                row.HasLotNumber = productRow.HasLotNumber;
            if (!productRow.IsMedicalDeviceNull())
                row.MedicalDevice = productRow.MedicalDevice;
            if (!productRow.IsAllowSendToHealthInsuranceCardNull())
                row.AllowSendToHealthInsuranceCard = productRow.AllowSendToHealthInsuranceCard;
            if (!string.IsNullOrEmpty(sn))
                row.SN = sn;
            // currentLot is not cleared here, unlike scannedSN, so every row added while it is set
            // gets the same lot until TryRequestLot runs again or a new sale starts.
            if (currentLot != null)
            {
                row.LotId = currentLot.LotId;
                row.LotName = currentLot.LotName;
                row.LotStartDate = currentLot.StartDate;
                row.LotEndDate = currentLot.EndDate;
            }
            if (voucher != null)
            {
                // The code is made before the description is built, so the ticket line shows it.
                if (string.IsNullOrEmpty(voucher.VoucherCode))
                    voucher.VoucherCode = NewVoucherCode();
                // Only the economic redemption type counts as a gift card; every other voucher
                // sold here is a financial voucher.
                bool isGiftCard = voucher.RedemptionType == VCH_ECONOMIC;
                row.RowTypeId = (short)(isGiftCard ? TicketRowTypes.GiftCard : TicketRowTypes.Voucher);
                row.VoucherCode = voucher.VoucherCode;
                row.VoucherGeneratorId = voucher.VoucherGeneratorId;
                row.VoucherExpireDate = voucher.ExpireDate;
                row.Description = row.Description + " " + voucher.VoucherCode;
                // The salesman recorded on the voucher replaces the sale's salesman for this row.
                if (voucher.SalesmanUserId != null)
                    row.SalesmanId = voucher.SalesmanUserId.Value;
                if (!isGiftCard)
                {
                    // A financial voucher is money kept for the client: it is sold on a receipt
                    // of its own (type F) and issued with the commit.
                    ticketType = TicketType.FinancialVoucher;
                    financialVouchersList.Add(voucher);
                }
            }
            mainPosDataSet.TicketRows.Rows.Add(row);
            // Loading the style's promotion details before ComputeTotals lets EligibleRows find
            // this row on the same pass.
            LoadPromotionDetails(row.StyleId);
            // The serial number belongs to one scan, so the next row starts without it.
            scannedSN = null;

            // Find returns -1 when the binding source does not show the row, and the selection
            // then stays where it was.
            int position = ticketRowsBindingSource.Find("RowId", row.RowId);
            if (position >= 0)
                ticketRowsBindingSource.Position = position;
            LogHandling.LogMessageToDisk(string.Format("Row {0} added: {1} x {2:N2} {3}", row.RowId, row.Quantity, row.GrossPrice, row.Description));
            PosApp.ShowMessageOnDisplay(row.Description, row.GrossPrice);
            // A caller adding several rows can pass false and run ComputeTotals once at the end.
            if (computeTotals)
                ComputeTotals();
            return row;
        }

        /// <summary>Adds the running promotions that include the style, unless the style's are loaded already.</summary>
        private void LoadPromotionDetails(int styleId)
        {
            // A style already having a detail row counts as loaded. A style in no promotion leaves
            // no rows, so it is queried again each time it is scanned. With no promotions loaded,
            // nothing is queried.
            if (mainPosDataSet.PromotionDetails.Any(d => d.StyleId == styleId) || mainPosDataSet.Promotions.Count == 0)
                return;
            try
            {
                promotionDetailsTableAdapter1.Connection.ConnectionString = PosApp.LocalConnectionString;
                // ClearBeforeFill false keeps the details already loaded for the ticket's other
                // styles; each fill only adds to them.
                promotionDetailsTableAdapter1.ClearBeforeFill = false;
                promotionDetailsTableAdapter1.Fill(mainPosDataSet.PromotionDetails, PosApp.StoreId, PosApp.CashRegister, styleId);
            }
            catch (Exception ex)
            {
                // A promotion started after the sale did is not among Promotions; the row sells without it.
                LogHandling.LogMessageToDisk("Promotions of style " + styleId + " not loaded. " + ex.Message);
            }
        }

        /// <summary>A row on the ticket for the advance of an order: paid (one unit) or given back (a returned unit).</summary>
        void CreateNewAdvancePaymentTicketRow(SaleOrder saleOrder, bool isReturn)
        {
            // The kit VAT wins when one is set (nonzero id). Otherwise the row takes the
            // highest-rate VAT in Vats. The fiscal department comes from that highest-rate VAT in
            // both cases, and stays 0 when Vats is empty.
            int vatId = kitVatId;
            decimal vatRate = (decimal)kitVatRate;
            short department = 0;
            DataTable vats = DatabaseOperations.SqlFillDataTable(new SqlCommand("SELECT TOP 1 VatId, Rate, FiscalPrinterDepartment FROM Vats ORDER BY Rate DESC",
                new SqlConnection(PosApp.LocalConnectionString)));
            if (vats.Rows.Count > 0)
            {
                department = Convert.ToInt16(vats.Rows[0]["FiscalPrinterDepartment"]);
                if (vatId == 0)
                {
                    vatId = Convert.ToInt32(vats.Rows[0]["VatId"]);
                    // Vats keeps the rate as a percentage and rows keep a fraction: a Rate of 22
                    // becomes 0.22. CreateWorkReceiptRowsTable multiplies it back by 100.
                    vatRate = Convert.ToDecimal(vats.Rows[0]["Rate"]) / 100;
                }
            }

            MainPosDataSet.TicketRowsRow row = mainPosDataSet.TicketRows.NewTicketRowsRow();
            row.RowId = NextRowId;
            row.RowTypeId = (short)(isReturn ? TicketRowTypes.ReturnProduct : TicketRowTypes.Product);
            row.Description = (isReturn ? Resources.GeneralReturnAdvance : Resources.GeneralAdvance) + " " + saleOrder.ClientName;
            row.Quantity = isReturn ? -1 : 1;
            // A paid advance charges the required value; a returned one gives back what remains of
            // the advance.
            row.GrossPrice = row.OriginalPrice = isReturn ? saleOrder.AdvanceRemainingValue : saleOrder.AdvanceRequiredValue;
            row.RowDistributedDiscountValue = 0;
            row.VatId = row.InitialVatId = vatId;
            row.VatRate = row.InitialVatRate = vatRate;
            row.FiscalPrinterDepartment = department;
            row.Date = DateTime.Now.Date;
            row.SalesmanId = salesmanId;
            row.IsRowPrinted = false;
            // No StyleId is set here, so GetReceiptShoppingCart leaves this row out of the
            // fidelity cart and its work receipt row gets StyleId 0.
            row.IsDiscountEnabled = false;
            row.IsInventoriable = false;
            // The order number ties the row to its order.
            row.OrderNumber = saleOrder.OrderId.ToString();
            mainPosDataSet.TicketRows.Rows.Add(row);
            ComputeTotals();
        }

        /// <summary>Takes the selected row off the ticket, with its manual discounts and the voucher it sells.</summary>
        void ActionDeleteRow(bool askConfirmation)
        {
            MainPosDataSet.TicketRowsRow row = selectedTicketRow;
            if (row == null)
                return;
            if (askConfirmation && Messages.ShowMessageQuestion(Resources.MainPosFormDeleteItems) != DialogResult.Yes)
                return;

            LogHandling.LogMessageToDisk(string.Format("Row {0} deleted: {1} x {2:N2} {3}", row.RowId, row.Quantity, row.GrossPrice, row.Description));
            // The matches are copied with ToList because removing rows while enumerating the table
            // would fail.
            foreach (MainPosDataSet.TicketRowManualDiscountsRow discount in mainPosDataSet.TicketRowManualDiscounts.Where(d => d.RowId == row.RowId).ToList())
                mainPosDataSet.TicketRowManualDiscounts.Rows.Remove(discount);
            if (!row.IsVoucherCodeNull())
                financialVouchersList.RemoveAll(v => v.VoucherAction == VoucherStates.Creation && v.VoucherCode == row.VoucherCode);
            row.Delete();
            // AcceptChanges right after Delete takes the row out of the table, so later Where, Any
            // and Count calls never meet it as a Deleted row whose values can't be read.
            mainPosDataSet.TicketRows.AcceptChanges();

            // The ticket goes back to a sale once its last financial voucher row is gone; gift
            // card rows don't keep the type.
            if (ticketType == TicketType.FinancialVoucher && !mainPosDataSet.TicketRows.Any(r => r.RowTypeId == (short)TicketRowTypes.Voucher))
                ticketType = TicketType.Sale;
            ComputeTotals();
        }

        /// <summary>
        /// Changes the selected row as the action in progress asks: its quantity (a returned row
        /// stays negative, a serial-numbered row stays one unit, a verified return takes back at
        /// most what is left of it) or its note.
        /// </summary>
        void ChangeTicketRowValue(object value)
        {
            MainPosDataSet.TicketRowsRow row = selectedTicketRow;
            if (row == null)
                return;

            // The value means a note or a quantity depending on the action the user chose before
            // typing it; any other action changes nothing.
            if (currentSelectedAction == ButtonActions.ActionAddRowNote)
            {
                string note = Convert.ToString(value);
                if (string.IsNullOrEmpty(note))
                    row.SetNotesNull();
                else
                    row.Notes = note;
                ShowFirstUserControl();
            }
            else if (currentSelectedAction == ButtonActions.ChangeQuantity)
            {
                decimal quantity = Convert.ToDecimal(value);
                if (quantity == 0)
                    Messages.ShowMessageExclamation(Resources.MainPosCannotEnterQuantityEqualTo0);
                else if (quantity < 0)
                    Messages.ShowMessageExclamation(Resources.NumericKeyboardUserControlCannotEnterNegativeQuantity);
                else if (!row.IsSNNull() || !row.IsVoucherCodeNull())
                    Messages.ShowMessageExclamation(Resources.MainPosCannotChangeQuantity);
                else if (row.Quantity < 0 && !row.IsNull("MaxReturnQuantity") && quantity > row.MaxReturnQuantity)
                    Messages.ShowMessageExclamation(Resources.MaximumQuantityForProduct);
                else
                {
                    // The typed quantity is positive, and the row keeps its sign: a return stays
                    // negative.
                    row.Quantity = row.Quantity < 0 ? -quantity : quantity;
                    ComputeTotals();
                }
            }
        }

        /// <summary>
        /// Moves the row to another VAT and fiscal department and logs it. InitialVatId and
        /// InitialVatRate are filled only while still null, so the VAT the row started with
        /// survives repeated changes. Totals are not recomputed here.
        /// </summary>
        void ChangeRowVatId(MainPosDataSet.TicketRowsRow row, int vatId, decimal vatRate, short fiscalPrinterDepartment)
        {
            if (row == null)
                return;
            if (row.IsNull("InitialVatId"))
            {
                row.InitialVatId = row.VatId;
                row.InitialVatRate = row.VatRate;
            }
            row.VatId = vatId;
            row.VatRate = vatRate;
            row.FiscalPrinterDepartment = fiscalPrinterDepartment;
            LogHandling.LogMessageToDisk(string.Format("Row {0}: VAT {1} ({2:P0})", row.RowId, vatId, vatRate));
        }

        /// <summary>Rows that come with a product of an order (its components) follow that product and take no taps.</summary>
        bool ShouldDisableMainGridRow(int rowHandle)
        {
            // A handle with no ticket row behind it gives null and the row is left enabled.
            MainPosDataSet.TicketRowsRow row = gvMainPosForm.GetDataRow(rowHandle) as MainPosDataSet.TicketRowsRow;
            return row != null && !row.IsNull("ParentOrderDetailId");
        }

        /// <summary>Shows the store's stock of the selected row's style in the status bar, read in the background.</summary>
        void GetStockForCurrentRow()
        {
            MainPosDataSet.TicketRowsRow row = selectedTicketRow;
            // A request made while a stock read is still running is dropped, not queued.
            if (row == null || row.IsNull("StyleId") || bgwGetStockForProduct == null || bgwGetStockForProduct.IsBusy)
                return;
            bgwGetStockForProduct.RunWorkerAsync(row.StyleId);
        }

        /// <summary>The lot the product is sold from: the newest of its lots valid today, shown in the status bar.</summary>
        void TryRequestLot(string productId)
        {
            // Clearing first means that a product with no lot, or a failed read, leaves no lot
            // from the previous product on the rows added next.
            currentLot = null;
            try
            {
                SqlCommand command = new SqlCommand("POSLotsGetSeasonForProducts", new SqlConnection(PosApp.LocalConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@ProductId", productId);
                DataTable lots = DatabaseOperations.SqlFillDataTable(command);
                if (lots.Rows.Count == 0)
                    return;
                // Only the first row the procedure returns is used as the lot.
                DataRow lot = lots.Rows[0];
                currentLot = new Lot(Convert.ToInt32(lot["SeasonId"]), (string)lot["LotNumber"], (DateTime)lot["StartDate"], (DateTime)lot["EndDate"]);
                bsiLotNumber.Caption = string.Format("Lotto: {0}", currentLot.LotName);
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unable to read the lots of product " + productId + ". " + ex.Message);
            }
        }
        #endregion

        #region Totals
        /// <summary>
        /// Works out the rows' discounts again (promotions, then manual row discounts, then the
        /// receipt discounts spread on the rows) and the receipt's totals, and shows them.
        /// </summary>
        void ComputeTotals()
        {
            // Every computed discount is rebuilt from scratch: the rows' own discounts, the
            // distributed receipt shares and the receipt discount list. Without this, each call
            // would add the promotions and manual discounts again on top of the last ones.
            ClearTicketRowDiscounts();
            foreach (MainPosDataSet.TicketRowsRow row in mainPosDataSet.TicketRows)
                if (row.RowDistributedDiscountValue != 0)
                    row.RowDistributedDiscountValue = 0;
            mainPosDataSet.WorkReceiptDiscounts.Clear();
            receiptPromotionDiscounts.Clear();

            // Promotions are applied before the manual discounts, so the cap in
            // AddTicketRowDiscount lets a later manual discount take only what the promotions left
            // of each unit's price.
            ApplyPromotions(PromoTypes.DiscountPromo);
            ApplyManualDiscounts();

            // Deleted rows are left out because their column values can no longer be read.
            List<MainPosDataSet.TicketRowsRow> rows = mainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted).ToList();
            totalReceiptGrossValue = rows.Sum(r => r.NetRowValue);
            totalReceiptDiscount = rows.Sum(r => r.RowDiscountValue + r.RowDistributedDiscountValue);
            totalDiscountValue = totalReceiptDiscount;
            // Only discountable sold rows count. ProcessVoucherBarcode uses this value as the most
            // a voucher can take off the receipt and refuses vouchers when it is 0 or less.
            totalReceiptDiscountableValue = rows.Where(r => IsDiscountable(r) && r.Quantity > 0).Sum(r => r.NetRowValue);
            // AD and AA totals sum only rows whose fiscal expense type is set to that code.
            totalADValue = rows.Where(r => !r.IsNull("FiscalExpenseTypeCode") && r.FiscalExpenseTypeCode == FISCALEXPENSETYPE_AD).Sum(r => r.NetRowValue);
            totalAAValue = rows.Where(r => !r.IsNull("FiscalExpenseTypeCode") && r.FiscalExpenseTypeCode == FISCALEXPENSETYPE_AA).Sum(r => r.NetRowValue);
            UpdateGUITotals();
        }

        /// <summary>Shows the totals (VAT included, with the sales tax when there is one), the discount and the client with its points.</summary>
        void UpdateGUITotals()
        {
            // The tax shown is the rounded difference between the tax-included and the net totals.
            decimal tax = PosApp.Round(totalReceiptNetValueTaxIncluded - totalReceiptNetValue);
            sbGrandTotal.Text = string.Format("{0} {1:N2}", PosApp.CurrencyId, totalReceiptNetValueTaxIncluded);
            sbTotalDiscount.Text = string.Format("{0} {1:N2}", Resources.MainPosForm_simpleButtonTotalDiscount_Text, totalReceiptDiscount);
            sbTaxRate.Text = string.Format("{0} {1:P2}", Resources.MainPosForm_simpleButtonTaxRate_Text, PosApp.TaxRate);
            sbTaxValue.Text = string.Format("{0} {1:N2}", Resources.MainPosForm_simpleButtonTaxValue_Text, tax);

            // The client field shows the contact's name, or else the fiscal code, or else nothing.
            textEditClientName.Text = contact != null ? contact.FullName : fiscalCode ?? "";
            textEditCardNumber.Text = fidelityCard?.FidelityCardCode ?? "";
            // The points are reset to 0 first, so a failure in GainedFidelityPoints, or a ticket
            // with no card or no rows, shows 0.
            _cachedGainedFidelityPoints = 0;
            if (fidelityCard != null && mainPosDataSet.TicketRows.Count > 0)
            {
                try
                {
                    _cachedGainedFidelityPoints = GainedFidelityPoints;
                }
                catch (Exception ex)
                {
                    LogHandling.LogMessageToDisk("Gained points not computed. " + ex.Message);
                }
            }
            // The points shown are those the card has minus those spent in this sale.
            textEditCardPoints.Text = fidelityCard?.CardInfo == null ? "" : (fidelityCard.CardInfo.AvailablePointsAmount - usedFidelityPoints).ToString();
            textEditGainPoints.Text = fidelityCard == null ? "" : _cachedGainedFidelityPoints.ToString();
            peContact.Visible = contact != null;
            peCard.Visible = fidelityCard != null;
            // The clear button appears as soon as any of contact, card or fiscal code is set.
            sbClearContact.Visible = contact != null || fidelityCard != null || !string.IsNullOrEmpty(fiscalCode);
            gvMainPosForm.RefreshData();
            PosApp.ShowMessageOnDisplay(Resources.GeneralTotal + " " + PosApp.CurrencyId, totalReceiptNetValueTaxIncluded);
        }

        private static bool IsDiscountable(MainPosDataSet.TicketRowsRow row)
        {
            // A null flag counts as discountable, the same rule AddRowToTicket uses when it copies
            // the product's flag.
            return row.IsIsDiscountEnabledNull() || row.IsDiscountEnabled;
        }
        #endregion

        #region Discounts and promotions
        /// <summary>
        /// Adds a discount of one unit of the row: the value given, or the percentage (a fraction)
        /// of its price, never more than what is left of the price. A promotion's discount names
        /// the promotion (and links the row to it), a manual one its TicketRowManualDiscounts row.
        /// With checkDiscountEnabled a row that takes no discounts gets none (null).
        /// </summary>
        MainPosDataSet.TicketRowDiscountsRow AddTicketRowDiscount(MainPosDataSet.TicketRowsRow ticketRow, decimal? discountPercentage, decimal? discountValue,
            int discountCauseId, string discountCauseName, MainPosDataSet.PromotionsRow promotionsRow = null, bool checkDiscountEnabled = false,
            DataRow productDiscountsRow = null, DataRow customerAccountRow = null, MainPosDataSet.TicketRowManualDiscountsRow discountsRow = null)
        {
            // With checkDiscountEnabled, a row that takes no discounts returns null before
            // anything is added.
            if (ticketRow == null || (checkDiscountEnabled && !IsDiscountable(ticketRow)))
                return null;
            // A value wins over a percentage. A percentage is a fraction of one unit's gross
            // price: 0.25 of 40 gives 10 off each unit. With neither, the value is 0 and nothing
            // is added.
            decimal value = discountValue ?? PosApp.Round(ticketRow.GrossPrice * (discountPercentage ?? 0));
            // On sold rows the new discount is capped at what earlier discounts left of the unit
            // price. For example, price 40 with 30 already off caps a new 15 at 10, and with
            // nothing left it becomes 0. Return rows are not capped.
            if (ticketRow.Quantity > 0)
            {
                decimal left = ticketRow.GrossPrice - ticketRow.GetTicketRowDiscountsRows().Sum(d => d.IsNull("DiscountValue") ? 0 : d.DiscountValue);
                value = Math.Min(value, Math.Max(left, 0));
            }
            // Callers read null as "not discounted": CheckTriggers only links or claims a row when
            // a discount row comes back.
            if (value == 0)
                return null;

            MainPosDataSet.TicketRowDiscountsRow discount = mainPosDataSet.TicketRowDiscounts.NewTicketRowDiscountsRow();
            discount.RowId = ticketRow.RowId;
            discount.DiscountValue = value;
            // A promotion's discount with cause 0 leaves DiscountCauseId unset; a manual discount
            // stores its cause even when it is 0.
            if (discountCauseId != 0 || promotionsRow == null)
                discount.DiscountCauseId = discountCauseId;
            if (promotionsRow != null)
            {
                discount.PromotionId = promotionsRow.PromotionId;
                LinkRowToPromotion(ticketRow, promotionsRow);
            }
            if (discountsRow != null)
                discount.ManualDiscountId = mainPosDataSet.TicketRowManualDiscounts.Rows.IndexOf(discountsRow) + 1;
            mainPosDataSet.TicketRowDiscounts.Rows.Add(discount);
            return discount;
        }

        /// <summary>
        /// Spreads a discount on the whole receipt over the rows (those given, or every
        /// discountable sold row) by their net value, the last row taking what rounding leaves, and
        /// lists it among the receipt's discounts (WorkReceiptDiscounts) with the points it spent.
        /// </summary>
        void DistributeDiscountOnTicketRows(decimal discountValue, int discountCauseId, string discountCauseName, DataRow productDiscountsRow = null,
            List<MainPosDataSet.TicketRowsRow> allAvailableRows = null, bool customerAccountRowMustBeNull = false, bool skipIfBatchRuleDoesntApply = false,
            MainPosDataSet.TicketRowManualDiscountsRow discountsRow = null)
        {
            // Rows worth nothing or less drop out, even from a list the caller passes, so they get
            // no share and never divide by a zero total.
            List<MainPosDataSet.TicketRowsRow> rows = (allAvailableRows ?? mainPosDataSet.TicketRows.Where(r => IsDiscountable(r) && r.Quantity > 0).ToList())
                .Where(r => r.NetRowValue > 0).ToList();
            decimal total = rows.Sum(r => r.NetRowValue);
            // The discount is rounded and capped at what the rows are worth. When it is 0 or less,
            // no share is given and no receipt discount is listed.
            discountValue = Math.Min(PosApp.Round(discountValue), total);
            if (discountValue <= 0)
                return;

            decimal left = discountValue;
            for (int i = 0; i < rows.Count; i++)
            {
                // Each row but the last gets its rounded proportional share; the last takes
                // whatever is left, so the shares add up exactly to the discount. For example, 10
                // over rows worth 30 and 70 gives 3, then 10 - 3 = 7.
                decimal share = i == rows.Count - 1 ? left : PosApp.Round(discountValue * rows[i].NetRowValue / total);
                rows[i].RowDistributedDiscountValue += share;
                left -= share;
            }

            MainPosDataSet.WorkReceiptDiscountsRow receiptDiscount = mainPosDataSet.WorkReceiptDiscounts.NewWorkReceiptDiscountsRow();
            receiptDiscount.DiscountCauseId = discountCauseId;
            receiptDiscount.DiscountCauseName = discountCauseName ?? "";
            receiptDiscount.DiscountValue = discountValue;
            // Points are recorded only for a manual discount paid with fidelity points; every
            // other discount lists 0.
            receiptDiscount.PointsUsed = discountsRow == null || discountsRow.IsFidelityCardUsedPointsNull() ? 0 : discountsRow.FidelityCardUsedPoints;
            mainPosDataSet.WorkReceiptDiscounts.Rows.Add(receiptDiscount);
        }

        /// <summary>Takes back what the promotions did: their discounts (not those of an order's rows), links and messages.</summary>
        void ClearPromotionEffects()
        {
            // Promotion discounts on rows of an order (OrderDetailId set) are kept. The list is
            // copied before Delete because deleting changes the table being walked.
            foreach (MainPosDataSet.TicketRowDiscountsRow discount in mainPosDataSet.TicketRowDiscounts
                         .Where(d => !d.IsPromotionIdNull() && d.TicketRowsRow != null && d.TicketRowsRow.IsOrderDetailIdNull()).ToList())
                discount.Delete();
            foreach (MainPosDataSet.TicketRowPromotionsRow link in mainPosDataSet.TicketRowPromotions.ToList())
                link.Delete();
            // Releasing every exclusive claim lets all promotions compete for the rows again on
            // the next pass.
            foreach (MainPosDataSet.TicketRowsRow row in mainPosDataSet.TicketRows)
                row.SetExclusivePromotionIdNull();
            receiptPromotionDiscounts.Clear();
            promoMessagesList.Clear();
            receiptPromoMessage.Clear();
            pricesOverridenByPromoEngine = false;
        }

        /// <summary>What the promotion gives on the ticket now: its discounts, or the fraction of a percentage voucher.</summary>
        decimal GetDiscountValueByPromotion(MainPosDataSet.PromotionsRow promoRow)
        {
            // For a percentage voucher this returns the fraction itself (say 0.10), not a money
            // value, as soon as any row is eligible, and 0 otherwise.
            if (!promoRow.IsNull("EffectCategory") && promoRow.EffectCategory == PROMO_VoucherPercentage)
                return EligibleRows(promoRow).Count > 0 && !promoRow.IsNull("EffectValueStep1") ? promoRow.EffectValueStep1 : 0;
            decimal rowDiscounts = mainPosDataSet.TicketRowDiscounts
                .Where(d => !d.IsPromotionIdNull() && d.PromotionId == promoRow.PromotionId && d.TicketRowsRow != null)
                .Sum(d => d.DiscountValue * d.TicketRowsRow.Quantity);
            decimal receiptDiscount;
            // TryGetValue leaves 0 when the promotion gave no receipt discount, so the sum is just
            // the row part.
            receiptPromotionDiscounts.TryGetValue(promoRow.PromotionId, out receiptDiscount);
            return rowDiscounts + receiptDiscount;
        }

        /// <summary>
        /// Applies the promotion to the ticket when it runs today and rows of its products are on
        /// it: a value (PDV, PPC) or a percentage (PD%) off each unit, a new price (PNP), the
        /// cheapest units free for each N taken (NxM: pay M), a discount on the receipt from
        /// TriggerValueStep1 on (RDV, RD%), or its message (PM). An exclusive promotion keeps the
        /// rows it discounted for itself.
        /// </summary>
        void CheckTriggers(MainPosDataSet.PromotionsRow promoRow, PromoTypes promoType)
        {
            // RunsToday checks only the weekday flags. Promotions of any other type, or with no
            // effect category, do nothing here.
            if (promoType != PromoTypes.DiscountPromo || promoRow.IsNull("EffectCategory") || !RunsToday(promoRow))
                return;
            List<MainPosDataSet.TicketRowsRow> rows = EligibleRows(promoRow);
            if (rows.Count == 0)
                return;
            // Missing step values count as 0; a trigger of 0 lets a receipt discount apply to any
            // positive total.
            decimal value = promoRow.IsNull("EffectValueStep1") ? 0 : promoRow.EffectValueStep1;
            decimal trigger = promoRow.IsNull("TriggerValueStep1") ? 0 : promoRow.TriggerValueStep1;
            List<MainPosDataSet.TicketRowsRow> discounted = new List<MainPosDataSet.TicketRowsRow>();

            switch (promoRow.EffectCategory)
            {
                case PROMO_ProductDiscountValue:
                case PROMO_ProductPriceCut:
                case PROMO_ProductDiscountPercentage:
                case PROMO_ProductNewPrice:
                    foreach (MainPosDataSet.TicketRowsRow row in rows)
                    {
                        // A percentage promotion passes its fraction and no value. PNP turns the
                        // new price into a per-unit discount: a new price of 30 on a gross price
                        // of 50 gives 20 off. A new price above the gross price gives a negative
                        // value and the row is skipped.
                        decimal? percentage = promoRow.EffectCategory == PROMO_ProductDiscountPercentage ? value : (decimal?)null;
                        decimal? perUnit = percentage != null ? (decimal?)null
                            : promoRow.EffectCategory == PROMO_ProductNewPrice ? row.GrossPrice - value : value;
                        if (perUnit < 0)
                            continue;
                        // The row's discount flag is checked, and cause 0 leaves the cause empty
                        // because a promotion is given.
                        if (AddTicketRowDiscount(row, percentage, perUnit, 0, promoRow.Name, promoRow, true) != null)
                            discounted.Add(row);
                    }
                    break;
                case PROMO_NxM:
                    // NxM means take N, pay M: the free units are floor(total quantity / N) × (N −
                    // M), given on the cheapest rows first. For a 3x2 with 2 units at 10 and 2 at
                    // 15, floor(4/3) × 1 = 1 free unit, which goes to the 10 row as 10 × 1 / 2 = 5
                    // off each of its 2 units.
                    int take = promoRow.IsNull("NxMTotalProductQty") ? 0 : promoRow.NxMTotalProductQty;
                    int pay = promoRow.IsNull("NxMPromoProductQty") ? 0 : promoRow.NxMPromoProductQty;
                    // Without N, or with M not below N, the promotion gives nothing.
                    if (take <= 0 || pay >= take)
                        break;
                    decimal free = Math.Floor(rows.Sum(r => r.Quantity) / take) * (take - pay);
                    foreach (MainPosDataSet.TicketRowsRow row in rows.OrderBy(r => r.GrossPrice))
                    {
                        // Fractional quantities round down to whole units, and the loop stops once
                        // the free units are used up.
                        decimal units = Math.Min(free, Math.Floor(row.Quantity));
                        if (units <= 0)
                            break;
                        free -= units;
                        if (AddTicketRowDiscount(row, null, PosApp.Round(row.GrossPrice * units / row.Quantity), 0, promoRow.Name, promoRow, true) != null)
                            discounted.Add(row);
                    }
                    break;
                case PROMO_ReceiptDiscountValue:
                case PROMO_ReceiptDiscountPercentage:
                    // The trigger is compared with what the eligible rows are worth. For example,
                    // RD% at 0.1 on rows worth 80 with a trigger of 50 takes 8 off, spread on
                    // those rows.
                    decimal total = rows.Sum(r => r.NetRowValue);
                    if (total <= 0 || total < trigger)
                        break;
                    decimal discount = promoRow.EffectCategory == PROMO_ReceiptDiscountValue ? value : PosApp.Round(total * value);
                    DistributeDiscountOnTicketRows(discount, 0, promoRow.Name, allAvailableRows: rows);
                    // The value kept is capped at the rows' total, the same cap
                    // DistributeDiscountOnTicketRows applies, so the benefits popup shows what was
                    // actually taken off.
                    receiptPromotionDiscounts[promoRow.PromotionId] = Math.Min(discount, total);
                    // Receipt discounts add no TicketRowDiscounts rows, so the links are what tie
                    // the rows to the promotion.
                    foreach (MainPosDataSet.TicketRowsRow row in rows)
                        LinkRowToPromotion(row, promoRow);
                    break;
                case PROMO_PromoMessage:
                    // Duplicate checks keep a message listed once even when CheckTriggers runs on
                    // several passes without ClearPromotionEffects in between.
                    if (!promoMessagesList.Contains(promoRow))
                        promoMessagesList.Add(promoRow);
                    if (!promoRow.IsNull("PromoMessage") && !receiptPromoMessage.Contains(promoRow.PromoMessage))
                        receiptPromoMessage.Add(promoRow.PromoMessage);
                    break;
            }

            // Only rows that really got a row discount are claimed, so the receipt-discount and
            // message cases never claim rows, even for an exclusive promotion.
            if (promoRow.IsExclusive)
                foreach (MainPosDataSet.TicketRowsRow row in discounted)
                    row.ExclusivePromotionId = promoRow.PromotionId;
        }

        /// <summary>The sold rows the promotion may discount: its products, not kept by an exclusive promotion, not excluded.</summary>
        private List<MainPosDataSet.TicketRowsRow> EligibleRows(MainPosDataSet.PromotionsRow promoRow)
        {
            bool allProducts = !promoRow.IsNull("ContainsAllProducts") && promoRow.ContainsAllProducts;
            // Eligible rows are live sold rows that take discounts, are plain products (a null
            // type counts as one), are not claimed by another exclusive promotion, are in the
            // promotion's details unless it covers all products, and have not been excluded from
            // this promotion by hand.
            return mainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted && r.Quantity > 0 && IsDiscountable(r)
                    && (r.IsExclusivePromotionIdNull() || r.ExclusivePromotionId == promoRow.PromotionId)
                    && (r.IsNull("RowTypeId") || r.RowTypeId == (short)TicketRowTypes.Product)
                    && (allProducts || (!r.IsNull("StyleId") && mainPosDataSet.PromotionDetails.Any(d => d.PromotionId == promoRow.PromotionId && d.StyleId == r.StyleId)))
                    && !mainPosDataSet.ExcludedTicketRowPromotions.Any(x => x.TicketRowRowId == r.RowId && x.PromotionId == promoRow.PromotionId))
                .ToList();
        }

        private static bool RunsToday(MainPosDataSet.PromotionsRow promoRow)
        {
            // WeekDay1 is Monday through WeekDay6 Saturday; Sunday falls to the default and reads
            // WeekDay7.
            switch (DateTime.Today.DayOfWeek)
            {
                case DayOfWeek.Monday: return promoRow.WeekDay1Enabled;
                case DayOfWeek.Tuesday: return promoRow.WeekDay2Enabled;
                case DayOfWeek.Wednesday: return promoRow.WeekDay3Enabled;
                case DayOfWeek.Thursday: return promoRow.WeekDay4Enabled;
                case DayOfWeek.Friday: return promoRow.WeekDay5Enabled;
                case DayOfWeek.Saturday: return promoRow.WeekDay6Enabled;
                default: return promoRow.WeekDay7Enabled;
            }
        }

        private void LinkRowToPromotion(MainPosDataSet.TicketRowsRow row, MainPosDataSet.PromotionsRow promoRow)
        {
            // At most one link per row and promotion, however many discounts the promotion gives
            // the row.
            if (mainPosDataSet.TicketRowPromotions.Any(l => l.RowId == row.RowId && l.PromotionId == promoRow.PromotionId))
                return;
            MainPosDataSet.TicketRowPromotionsRow link = mainPosDataSet.TicketRowPromotions.NewTicketRowPromotionsRow();
            link.RowId = row.RowId;
            link.PromotionId = promoRow.PromotionId;
            mainPosDataSet.TicketRowPromotions.Rows.Add(link);
        }
        #endregion

        #region Client
        /// <summary>The contact becomes the client of the sale, with its fidelity card when it has one.</summary>
        void ProcessContact(Contact contact)
        {
            if (contact == null)
                return;
            ProcessOnlyContact(contact);
            // The contact's card is read only when the contact has one, the setting allows it, and
            // it is not already the sale's card. The contact the card lookup returns is not used
            // here.
            if (contact.FidelityCard != null && AllowProcessFidelityAfterContact && fidelityCard?.FidelityCardCode != contact.FidelityCard.FidelityCardCode)
            {
                Contact cardContact;
                ProcessOnlyFidelityCard(contact.FidelityCard.FidelityCardCode, out cardContact);
            }
            // The first selection stays whatever came first; a contact only sets it when nothing
            // was chosen before.
            if (firstSelection == ClientSelection.None)
                firstSelection = ClientSelection.Contact;
            // ProcessOnlyContact only refreshes the display, so totals are recomputed here for
            // discounts that depend on the client.
            ComputeTotals();
        }

        /// <summary>The contact becomes the client of the sale; its card is not looked at.</summary>
        void ProcessOnlyContact(Contact contact)
        {
            this.contact = contact;
            // The contact's fiscal code and postal code replace the sale's, including with null
            // when the contact has none.
            fiscalCode = contact?.FiscalCode;
            clientPostalCode = contact?.PostalCode;
            LogHandling.LogMessageToDisk(string.Format("Client of the sale: {0}", contact?.FullName));
            UpdateGUITotals();
        }

        /// <summary>
        /// Reads the card at its fidelity engine and makes it the sale's card: the client's own
        /// card, the card of its contact (which comes back in updatedContact, looked up only when
        /// AllowDownloadContactOnProcessFidelity), or an anonymous card of the type its barcode
        /// starts with. False, after telling the user, when the card can't be used.
        /// </summary>
        bool ProcessOnlyFidelityCard(string barcode, out Contact updatedContact)
        {
            updatedContact = null;
            if (string.IsNullOrEmpty(barcode))
                return false;
            // An unreadable card stops here, before any contact or card lookup.
            CardInfo cardInfo = GetFidelityCardInfo(barcode);
            if (cardInfo == null)
                return false;

            // The current contact's own card object is reused when its code is the one read.
            FidelityCard card = contact?.FidelityCard != null && contact.FidelityCard.FidelityCardCode == barcode ? contact.FidelityCard : null;
            try
            {
                if (card == null && AllowDownloadContactOnProcessFidelity)
                {
                    Contact cardContact = Contact.GetContactByBarcode(barcode);
                    if (cardContact?.FidelityCard != null)
                    {
                        card = cardContact.FidelityCard;
                        updatedContact = cardContact;
                    }
                }
                // When neither the contact nor a lookup gives a card, an anonymous card is made
                // from the barcode.
                if (card == null)
                    card = FidelityCard.GetAnonymousFidelityCard(barcode);
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk(ex.Message);
                Messages.ShowMessageError(Resources.CardNumberInvalid);
                return false;
            }
            if (!card.IsFidelityCardEnabled)
            {
                Messages.ShowMessageError(Resources.CardNumberInvalid);
                return false;
            }

            card.CardInfo = cardInfo;
            FidelityCard previousCard = fidelityCard;
            fidelityCard = card;
            // A card whose type caps points per season is checked against the contact (the current
            // one, or else the one found, or Guid.Empty). When refused, the previous card comes
            // back and no contact is returned.
            if ((card.FidelityCardType?.MaxAllowedPointsPerSeason ?? 0) > 0 && !CanUseFidelityCard((contact ?? updatedContact)?.ContactId ?? Guid.Empty))
            {
                fidelityCard = previousCard;
                updatedContact = null;
                Messages.ShowMessageExclamation(Resources.POSMaxPointsForEmployeeCardExceeded);
                return false;
            }
            // The contact found comes back only through updatedContact; this method does not make
            // it the sale's client.
            fidelityCardBarcode = barcode;
            LogHandling.LogMessageToDisk(string.Format("Fidelity card of the sale: {0}, {1} points", barcode, cardInfo.AvailablePointsAmount));
            UpdateGUITotals();
            return true;
        }

        /// <summary>The sale has no client any more: no contact, card, fiscal code or points spent (their discounts go too).</summary>
        void ClearClient()
        {
            contact = null;
            fidelityCard = null;
            fidelityCardBarcode = null;
            fiscalCode = null;
            clientPostalCode = null;
            invoiceClientInfoData = null;
            firstSelection = ClientSelection.None;
            employeeContactUsedPoints = null;
            usedFidelityPoints = 0;
            // Vouchers made from the card's points leave with the card.
            financialVouchersList.RemoveAll(v => v.FidelityCard != null);
            // Manual discounts paid with points are removed, and totals are recomputed only when
            // there were any; otherwise only the display is refreshed.
            List<MainPosDataSet.TicketRowManualDiscountsRow> pointsDiscounts = mainPosDataSet.TicketRowManualDiscounts.Where(d => !d.IsFidelityCardUsedPointsNull()).ToList();
            foreach (MainPosDataSet.TicketRowManualDiscountsRow discount in pointsDiscounts)
                mainPosDataSet.TicketRowManualDiscounts.Rows.Remove(discount);
            if (pointsDiscounts.Count > 0)
                ComputeTotals();
            else
                UpdateGUITotals();
        }

        /// <summary>
        /// Whether the 16 characters are an Italian fiscal code: its last letter is the check
        /// character worked out from the first fifteen (odd and even positions weigh differently).
        /// </summary>
        bool ValidateFiscalCodeCheckDigit(string fiscalCode)
        {
            // Only exactly 16 characters are checked; lowercase is accepted through
            // ToUpperInvariant.
            if (string.IsNullOrEmpty(fiscalCode) || fiscalCode.Length != 16)
                return false;
            string code = fiscalCode.ToUpperInvariant();
            int[] oddValues = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };
            int sum = 0;
            for (int i = 0; i < 15; i++)
            {
                char c = code[i];
                // Digits map to 0–9 and letters to 0–25. Any other character in the first fifteen
                // fails the check.
                int index = char.IsDigit(c) ? c - '0' : c >= 'A' && c <= 'Z' ? c - 'A' : -1;
                if (index < 0)
                    return false;
                // Positions count from 1, so index 0 is an odd position.
                sum += i % 2 == 0 ? oddValues[index] : index;
            }
            // The check letter is 'A' plus the sum modulo 26: for example a sum of 53 gives 53 %
            // 26 = 1, so 'B'.
            return code[15] == (char)('A' + sum % 26);
        }
        #endregion

        #region Returns
        /// <summary>Whether the ticket returns rows of a receipt read (a verified return).</summary>
        bool IsVerifiedReturn()
        {
            // ReceiptId is set on returned rows by ProcessReceiptBarcode, so only returns read
            // from a receipt count.
            return mainPosDataSet.TicketRows.Any(r => r.RowState != DataRowState.Deleted && r.Quantity < 0 && !r.IsNull("ReceiptId"));
        }

        /// <summary>
        /// Puts on the ticket, as returned rows, what is left to return of the receipt whose
        /// barcode was read: at the net price each unit was paid, with the receipt it comes from.
        /// With no sold row on the ticket the sale becomes a refund.
        /// </summary>
        void ProcessReceiptBarcode(string barcode)
        {
            // Rows to return are read through the remote connection string, not the local one the
            // other reads here use.
            SqlCommand command = new SqlCommand("POSGetReceiptRowsForReturn", new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@ReceiptBarcode", barcode);
            DataTable receiptRows = DatabaseOperations.SqlFillDataTable(command);
            if (receiptRows.Rows.Count == 0)
            {
                Messages.ShowMessageExclamation(Resources.GeneralBarcodeNotFound);
                return;
            }
            Guid receiptId = (Guid)receiptRows.Rows[0]["ReceiptId"];
            // A receipt whose rows are already on the ticket is ignored without a message, so
            // reading it twice adds nothing.
            if (mainPosDataSet.TicketRows.Any(r => !r.IsNull("ReceiptId") && r.ReceiptId == receiptId))
                return;

            // With sold rows on the ticket it stays a sale, and the returned rows below take sign
            // 1.
            if (!mainPosDataSet.TicketRows.Any(r => r.Quantity > 0))
            {
                ticketType = TicketType.Refund;
                transactionSign = -1;
            }
            foreach (DataRow receiptRow in receiptRows.Rows)
            {
                decimal remaining = Convert.ToDecimal(receiptRow["RemainingQuantity"]);
                // Lines already fully returned are skipped.
                if (remaining <= 0)
                    continue;
                // The discount is taken off the unit's gross price, so the refund pays back what
                // each unit cost: a gross price of 50 with 10 off refunds 40 a unit. That is the
                // same per-unit form CreateWorkReceiptRowsTable writes into TotalDiscountValue.
                decimal netPrice = Convert.ToDecimal(receiptRow["GrossPrice"]) - Convert.ToDecimal(receiptRow["TotalDiscountValue"]);
                MainPosDataSet.TicketRowsRow row = mainPosDataSet.TicketRows.NewTicketRowsRow();
                row.RowId = NextRowId;
                row.RowTypeId = (short)TicketRowTypes.ReturnProduct;
                row.StyleId = Convert.ToInt32(receiptRow["StyleId"]);
                if (receiptRow["Barcode"] != DBNull.Value)
                    row.Barcode = row.ReturnProductBarcode = (string)receiptRow["Barcode"];
                row.ProductId = (string)receiptRow["ProductId"];
                row.Product = (string)receiptRow["ProductCode"];
                row.Description = (string)receiptRow["Description"];
                row.Quantity = -remaining;
                // This is the cap ChangeTicketRowValue enforces when the quantity is changed.
                row.MaxReturnQuantity = remaining;
                row.GrossPrice = netPrice;
                row.OriginalPrice = Convert.ToDecimal(receiptRow["GrossPrice"]);
                row.ReturnProductRowDiscountValue = Convert.ToDecimal(receiptRow["TotalDiscountValue"]);
                row.ReturnProductNetRowValue = netPrice * remaining;
                row.RowDistributedDiscountValue = 0;
                // Return rows take no discounts, so promotions and receipt discounts leave them
                // alone.
                row.IsDiscountEnabled = false;
                row.IsInventoriable = true;
                if (receiptRow["VatId"] != DBNull.Value)
                {
                    row.VatId = row.InitialVatId = Convert.ToInt32(receiptRow["VatId"]);
                    row.VatRate = row.InitialVatRate = Convert.ToDecimal(receiptRow["VatRate"]);
                }
                row.FiscalPrinterDepartment = Convert.ToInt16(receiptRow["FiscalPrinterDepartment"]);
                row.Date = DateTime.Now.Date;
                row.SalesmanId = salesmanId;
                row.IsRowPrinted = false;
                // The sign is set above before the loop, so every row of this receipt takes the
                // same sign.
                row.TransactionSign = transactionSign;
                row.ReceiptId = receiptId;
                row.ReceiptNumber = Convert.ToString(receiptRow["ReceiptNumber"]);
                row.ReturnProductTicketNumber = Convert.ToInt32(receiptRow["ReceiptNumber"]);
                row.ReturnProductCashRegister = Convert.ToByte(receiptRow["CashRegister"]);
                row.ReturnProductTicketDate = (DateTime)receiptRow["CreateTime"];
                if (receiptRow["ReceiptFiscalNumber"] != DBNull.Value)
                {
                    row.ReceiptFiscalNumber = Convert.ToInt32(receiptRow["ReceiptFiscalNumber"]);
                    // Only the first fiscal number read becomes the reference, because 999 is the
                    // "not set" mark.
                    if (referenceReceiptNumber == 999)
                        referenceReceiptNumber = row.ReceiptFiscalNumber;
                }
                mainPosDataSet.TicketRows.Rows.Add(row);
            }

            DataRow receipt = receiptRows.Rows[0];
            // When several receipts are read, the date, Z report number and printer serial number
            // come from the first one that has them.
            if (receiptDate == DateTime.MinValue)
                receiptDate = (DateTime)receipt["CreateTime"];
            if (!receiptZReportNumber.HasValue && receipt["ZReportNumber"] != DBNull.Value)
                receiptZReportNumber = Convert.ToInt32(receipt["ZReportNumber"]);
            if (receiptFiscalPrinterSN == null && receipt["FiscalPrinterSN"] != DBNull.Value)
                receiptFiscalPrinterSN = (string)receipt["FiscalPrinterSN"];
            LogHandling.LogMessageToDisk(string.Format("Receipt {0} read for a return", barcode));
            ComputeTotals();
        }
        #endregion

        #region Vouchers and gift cards
        /// <summary>
        /// A voucher read, picked or made: a new one is sold (or, when made from fidelity points,
        /// issued to the client with the sale); an issued one pays part of the receipt as a
        /// discount, unless it is a financial voucher, which only pays as a payment.
        /// </summary>
        void ProcessVoucherBarcode(Voucher voucher)
        {
            if (voucher == null)
            {
                Messages.ShowMessageExclamation(Resources.MainPosFormVoucherNull);
                return;
            }
            if (voucher.VoucherAction == VoucherStates.Creation)
            {
                // A voucher made from fidelity points is not a ticket row; it waits in the list to
                // be issued at commit and printed after it.
                if (voucher.FidelityCard != null)
                {
                    if (string.IsNullOrEmpty(voucher.VoucherCode))
                        voucher.VoucherCode = NewVoucherCode();
                    financialVouchersList.Add(voucher);
                    UpdateGUITotals();
                    Messages.ShowMessageInfo(Resources.MainPosFormVoucherAdded);
                    return;
                }
                MainPosDataSet.ProductSellingInfoRow productRow = RetrieveProductInformation(voucher.Barcode);
                // A new voucher is sold only on a ticket with no product or return rows, for a
                // positive amount, and when its barcode finds a product.
                if (mainPosDataSet.TicketRows.Any(r => r.RowTypeId == (short)TicketRowTypes.Product || r.RowTypeId == (short)TicketRowTypes.ReturnProduct))
                    Messages.ShowMessageExclamation(Resources.MainPosFormGiftCardCannotSellWithProduct);
                else if (voucher.Amount <= 0)
                    Messages.ShowMessageExclamation(Resources.MainPosFormVoucherValueNull);
                else if (productRow == null)
                    Messages.ShowMessageExclamation(Resources.MainPOSVoucherCouldNotBeCreated);
                else
                    AddRowToTicket(productRow, 1, true, voucher.Amount, null, false, voucher, true);
                return;
            }

            // Checks run in this order: a code already on the sale, then the state (only "ACTIVE"
            // passes), then a financial voucher (which only pays as a payment), then a receipt
            // with nothing discountable. The first check that fails gives the message.
            string refusal = financialVouchersList.Any(v => v.VoucherCode == voucher.VoucherCode) ? Resources.MainPosFormVoucherScannedTwice
                : voucher.VoucherState == "EXPIRED" ? Resources.GeneralVoucherExpired
                : voucher.VoucherState == "DISABLED" ? Resources.GeneralVoucherDisabled
                : voucher.VoucherState == "NOT_ACTIVE" ? Resources.GeneralVoucherNotActive
                : voucher.VoucherState != "ACTIVE" ? Resources.GeneralVoucherUsed
                : voucher.RedemptionType == VCH_FINANCIAL ? Resources.MainPosFinancialVoucherPayementMethod
                : totalReceiptDiscountableValue <= 0 ? Resources.MainPosForm_NoDiscountableProductsInfo : null;
            if (refusal != null)
            {
                Messages.ShowMessageExclamation(refusal);
                return;
            }

            // The voucher pays what it has left, up to what the receipt's discountable rows cost;
            // that is what the commit spends of it.
            voucher.Amount = Math.Min(voucher.Amount, totalReceiptDiscountableValue);
            // For example, a voucher with 50 left on a receipt whose discountable rows cost 30
            // gets Amount 30, and this manual discount holds that 30.
            MainPosDataSet.TicketRowManualDiscountsRow discount = mainPosDataSet.TicketRowManualDiscounts.NewTicketRowManualDiscountsRow();
            discount.RowId = 0;
            discount.DiscountCauseId = 0;
            discount.DiscountCauseName = Resources.GeneralVoucher + " " + voucher.VoucherCode;
            discount.DiscountValue = voucher.Amount;
            mainPosDataSet.TicketRowManualDiscounts.Rows.Add(discount);
            // Once listed, the voucher is spent by GenerateFinancialVoucherMovements at commit,
            // and reading it again is refused as scanned twice.
            financialVouchersList.Add(voucher);
            currentVoucher = voucher;
            LogHandling.LogMessageToDisk(string.Format("Voucher {0} applied: {1:N2}", voucher.VoucherCode, voucher.Amount));
            ComputeTotals();
            Messages.ShowMessageInfo(Resources.MainPosFormAppliedVoucher);
        }

        /// <summary>A new voucher code: store, till, the time to the second and a counter of the session.</summary>
        private string NewVoucherCode()
        {
            voucherCodeCounter = (voucherCodeCounter + 1) % 100;
            // The code is 19 digits: store modulo 1000 on three digits, till modulo 100 on two,
            // the time yyMMddHHmmss, and the counter on two. For example, store 1234, till 5 and
            // counter 7 give "234", "05", the time, "07".
            return string.Format("{0:D3}{1:D2}{2:yyMMddHHmmss}{3:D2}", PosApp.StoreId % 1000, PosApp.CashRegister % 100, DateTime.Now, voucherCodeCounter);
        }

        /// <summary>The ticket whose gift cards the commit handles: the returned goods in the refund half of a mixed transaction.</summary>
        private MainPosDataSet ReceiptDataSet => MixedTransaction && ticketType == TicketType.Refund && returnProductDataSet != null ? returnProductDataSet : mainPosDataSet;

        /// <summary>
        /// Sold gift cards have a positive quantity and returned ones a negative quantity; rows
        /// without a code are skipped.
        /// </summary>
        private IEnumerable<MainPosDataSet.TicketRowsRow> GiftCardRows(bool returned)
        {
            return ReceiptDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted && r.RowTypeId == (short)TicketRowTypes.GiftCard
                && !r.IsVoucherCodeNull() && (returned ? r.Quantity < 0 : r.Quantity > 0));
        }

        /// <summary>The vouchers the payments of the receipt spend (Redemption) or give (Creation, a return voucher).</summary>
        private IEnumerable<Tuple<Voucher, decimal>> PaymentVouchers()
        {
            if (paymentDataSet == null)
                return Enumerable.Empty<Tuple<Voucher, decimal>>();
            // Only payments that carry a Voucher object count, each paired with the amount the
            // payment paid.
            return paymentDataSet.WorkPaymentDetails.Where(p => p.RowState != DataRowState.Deleted && !p.IsVoucherNull() && p.Voucher is Voucher)
                .Select(p => Tuple.Create((Voucher)p.Voucher, p.Amount));
        }

        /// <summary>The vouchers the receipt gives: those of the list and the return vouchers its payments give.</summary>
        private List<Voucher> VouchersToIssue(List<Voucher> vouchers)
        {
            // Payment vouchers already in the list are not added twice.
            return vouchers.Where(v => v.VoucherAction == VoucherStates.Creation)
                .Concat(PaymentVouchers().Where(p => p.Item1.VoucherAction == VoucherStates.Creation && !vouchers.Contains(p.Item1)).Select(p => p.Item1))
                .ToList();
        }

        /// <summary>
        /// Tries to give a held card its value first and inserts a new row only when no card
        /// matches. Both statements run in the caller's transaction, so a rollback undoes them
        /// together. A generator id of 0 and a missing contact or expiry date go in as NULL.
        /// </summary>
        private void IssueVoucher(SqlConnection connection, SqlTransaction transaction, string code, int generatorId, string name, decimal amount, DateTime? expireDate)
        {
            // A printed card the store holds (no value, not activated yet) gets its value in its own row; any other voucher is a new row.
            SqlCommand command = new SqlCommand("UPDATE Vouchers SET VoucherGeneratorId = @VoucherGeneratorId, ContactId = @ContactId, StoreId = @StoreId, Name = @Name, DiscountValue = @Amount, " +
                "ExpireDate = @ExpireDate, ValidityStartDate = @Now, ActivationTime = @Now WHERE VoucherCode = @VoucherCode AND DiscountValue = 0 AND ActivationTime IS NULL",
                connection, transaction);
            command.Parameters.AddWithValue("@VoucherCode", code);
            command.Parameters.AddWithValue("@VoucherGeneratorId", generatorId == 0 ? DBNull.Value : (object)generatorId);
            command.Parameters.AddWithValue("@ContactId", contact?.ContactId ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@Name", string.IsNullOrEmpty(name) ? Resources.GeneralVoucher : name);
            command.Parameters.AddWithValue("@Amount", amount);
            command.Parameters.AddWithValue("@ExpireDate", expireDate ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@Now", DateTime.Now);
            // When no held card matches, the same command and parameters are reused for the
            // INSERT.
            if (command.ExecuteNonQuery() == 0)
            {
                command.CommandText = "INSERT INTO Vouchers (VoucherCode, VoucherGeneratorId, ContactId, StoreId, Name, DiscountValue, ExpireDate, " +
                    "ValidityStartDate, ActivationTime, CreateTime) VALUES (@VoucherCode, @VoucherGeneratorId, @ContactId, @StoreId, @Name, @Amount, @ExpireDate, @Now, @Now, @Now)";
                command.ExecuteNonQuery();
            }
            LogHandling.LogMessageToDisk(string.Format("Voucher {0} issued: {1:N2}", code, amount));
        }

        /// <summary>Issues the gift cards (economic vouchers) the sale sells, each worth its price.</summary>
        void GenerateEconomicIPOSGiftCards(SqlConnection connection, SqlTransaction transaction)
        {
            // Each gift card is issued for its gross price, the amount it was sold for, with its
            // generator and expiry date when the row has them.
            foreach (MainPosDataSet.TicketRowsRow row in GiftCardRows(false))
                IssueVoucher(connection, transaction, row.VoucherCode, row.IsNull("VoucherGeneratorId") ? 0 : row.VoucherGeneratorId, row.Description,
                    row.GrossPrice, row.IsNull("VoucherExpireDate") ? (DateTime?)null : row.VoucherExpireDate);
        }

        /// <summary>
        /// Records the money the gift cards take (a GC movement of the till): those sold, or, for
        /// returnedGiftCards, those given back, which are disabled.
        /// </summary>
        void GenerateEconomicIPOSGiftCardMovements(SqlConnection connection, SqlTransaction transaction, bool returnedGiftCards = false)
        {
            foreach (MainPosDataSet.TicketRowsRow row in GiftCardRows(returnedGiftCards))
            {
                SqlCommand command = new SqlCommand("INSERT INTO MoneyMovements (MoneyMovementId, StoreId, CashRegister, MovementType, Code, Amount, Notes, UserId, CreateTime) " +
                    "VALUES (@MoneyMovementId, @StoreId, @CashRegister, 'GC', 'GIFTCARD', @Amount, @Notes, @UserId, @Now)", connection, transaction);
                command.Parameters.AddWithValue("@MoneyMovementId", Guid.NewGuid());
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                // Each sold or returned gift card writes its own GC movement with the row's net
                // value and its code in the notes.
                command.Parameters.AddWithValue("@Amount", row.NetRowValue);
                command.Parameters.AddWithValue("@Notes", row.VoucherCode);
                command.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
                command.Parameters.AddWithValue("@Now", DateTime.Now);
                command.ExecuteNonQuery();
                // A returned card is also disabled, in the same transaction as its movement.
                if (returnedGiftCards)
                {
                    SqlCommand disable = new SqlCommand("UPDATE Vouchers SET IsEnabled = 0 WHERE VoucherCode = @VoucherCode", connection, transaction);
                    disable.Parameters.AddWithValue("@VoucherCode", row.VoucherCode);
                    disable.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Issues the vouchers the sale gives: financial vouchers sold, fidelity vouchers and return vouchers.</summary>
        void GenerateFinancialVouchers(SqlConnection connection, SqlTransaction transaction, List<Voucher> vouchers)
        {
            foreach (Voucher voucher in VouchersToIssue(vouchers))
            {
                // A voucher still without a code gets one now, so the code printed later is the
                // code stored.
                if (string.IsNullOrEmpty(voucher.VoucherCode))
                    voucher.VoucherCode = NewVoucherCode();
                // A DateTime.MinValue expiry means none and is stored as NULL.
                IssueVoucher(connection, transaction, voucher.VoucherCode, voucher.VoucherGeneratorId, voucher.VoucherGeneratorCode, voucher.Amount,
                    voucher.ExpireDate == DateTime.MinValue ? (DateTime?)null : voucher.ExpireDate);
                // After the loop this holds the last voucher issued.
                currentIssuedVoucher = voucher;
            }
        }

        /// <summary>
        /// Spends the vouchers the sale used: those of the list for their Amount (what they took
        /// off the receipt), and those its payments paid with for the amount paid.
        /// </summary>
        void GenerateFinancialVoucherMovements(SqlConnection connection, SqlTransaction transaction, List<Voucher> vouchers)
        {
            // Vouchers of the list are spent for their Amount, the capped value
            // ProcessVoucherBarcode set. Those with Amount 0 are skipped.
            foreach (Voucher voucher in vouchers.Where(v => v.VoucherAction == VoucherStates.Redemption && v.Amount > 0).ToList())
                voucher.Redeem(voucher.Amount, connection, transaction);
            // Vouchers that paid a payment are spent for the amount paid, unless they are also in
            // the list, so no voucher is spent twice.
            foreach (Tuple<Voucher, decimal> payment in PaymentVouchers().Where(p => p.Item1.VoucherAction == VoucherStates.Redemption && !vouchers.Contains(p.Item1)).ToList())
                payment.Item1.Redeem(payment.Item2, connection, transaction);
        }

        /// <summary>Prints a slip for each voucher the sale gave, with its code as a barcode.</summary>
        void PrintFinancialVouchers()
        {
            foreach (Voucher voucher in VouchersToIssue(financialVouchersList).Where(v => !string.IsNullOrEmpty(v.VoucherCode)))
                PrintVoucherSlip(voucher.VoucherGeneratorCode == "BR" ? Resources.GeneralRefundVoucherUpper : Resources.GeneralVoucher.ToUpper(),
                    voucher.VoucherCode, voucher.Amount, voucher.ExpireDate == DateTime.MinValue ? (DateTime?)null : voucher.ExpireDate, voucher.VoucherMessage);
        }

        /// <summary>Prints a slip for each gift card the sale sold.</summary>
        void PrintGiftCards()
        {
            foreach (MainPosDataSet.TicketRowsRow row in GiftCardRows(false))
                PrintVoucherSlip(Resources.MainMenuGiftCard.ToUpper(), row.VoucherCode, row.GrossPrice, row.IsNull("VoucherExpireDate") ? (DateTime?)null : row.VoucherExpireDate, null);
        }

        private void PrintVoucherSlip(string title, string code, decimal amount, DateTime? expireDate, string message)
        {
            BasicFiscalPrinter printer = PosApp.basicFiscalPrinter;
            // With no printer, nothing is printed and no error is raised.
            if (printer == null)
                return;
            printer.BeginNonFiscal();
            printer.PrintNonFiscalMessage(title, 2);
            printer.PrintNonFiscalMessage(PosApp.StoreName, 1);
            printer.PrintNonFiscalMessage(string.Format("{0}: {1:N2} {2}", Resources.GeneralValue, amount, PosApp.CurrencyId), 2);
            if (expireDate != null)
                printer.PrintNonFiscalMessage(string.Format("{0} {1:d}", Resources.MainPosFormPrintNonFiscalMessageValidUntil, expireDate.Value), 1);
            if (!string.IsNullOrEmpty(message))
                printer.PrintNonFiscalMessage(message, 1);
            printer.PrintBarcode(PosApp.BarcodeType.CODE128, code);
            // The slip ends with the receipt footer for the current receipt number.
            foreach (string line in PosApp.GetTicketFooter(nextReceiptNumber))
                printer.PrintNonFiscalMessage(line, 1);
            printer.EndNonFiscal();
        }
        #endregion

        #region Receipt commit
        /// <summary>
        /// The receipt as the fidelity engine sees it: its rows (quantities and discounts as the
        /// receipt keeps them, positive for a refund), their discounts, its payments and card.
        /// </summary>
        ShoppingCart GetReceiptShoppingCart(MainPosDataSet dataSet)
        {
            // A sign of 0 counts as a sale. Multiplying by the sign makes a refund's quantities
            // and discounts positive: a returned row of -2 goes to the engine as 2.
            int sign = transactionSign == 0 ? 1 : transactionSign;
            ShoppingCart cart = new ShoppingCart
            {
                TransactionNumber = nextReceiptNumber,
                TransactionDateTime = DateTime.Now,
                TransactionSign = sign,
                StoreId = PosApp.StoreId,
                StoreCode = PosApp.StoreCode,
                CashRegister = PosApp.CashRegister,
                CountryId = PosApp.CountryId,
                OrderId = orderHeaderRow?.OrderId ?? saleOrder?.OrderId,
                CashierUserId = PosApp.User.UserId,
                IssuedVoucherCode = financialVouchersList.FirstOrDefault(v => v.VoucherAction == VoucherStates.Creation)?.VoucherCode
            };
            if (fidelityCard != null)
                cart.PaybackCard = new PaybackCard(fidelityCard.FidelityCardCode, "PREVIEW");

            // Rows without a style, such as order advances, are left out of the cart.
            foreach (MainPosDataSet.TicketRowsRow row in dataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted && !r.IsNull("StyleId")))
            {
                CartItem item = new CartItem
                {
                    StyleId = row.StyleId,
                    ProductCode = row.IsNull("Product") ? null : row.Product,
                    Barcode = row.IsNull("Barcode") ? null : row.Barcode,
                    Quantity = row.Quantity * sign,
                    GrossUnitValueVatIncluded = row.GrossPrice,
                    OriginalUnitValueVatIncluded = row.IsRegularPriceNull() ? row.OriginalPrice : row.RegularPrice,
                    RowDiscountValue = (row.RowDiscountValue + row.RowDistributedDiscountValue) * sign,
                    VatId = row.IsNull("VatId") ? (int?)null : row.VatId,
                    NewVatRate = row.IsNull("VatRate") ? (decimal?)null : row.VatRate,
                    ParentOrderDetailId = row.IsNull("ParentOrderDetailId") ? (Guid?)null : row.ParentOrderDetailId,
                    CanApplyPromotions = IsDiscountable(row)
                };
                foreach (MainPosDataSet.TicketRowDiscountsRow discount in row.GetTicketRowDiscountsRows())
                    item.Effects.Add(new Effect
                    {
                        DiscountCauseId = discount.IsNull("DiscountCauseId") ? 0 : discount.DiscountCauseId,
                        PromotionId = discount.IsPromotionIdNull() ? 0 : discount.PromotionId,
                        RowDiscountValue = discount.DiscountValue * row.Quantity * sign
                    });
                cart.Items.Add(item);

                // The first returned row with a receipt number tells the engine which transaction
                // is refunded; rows after that do not replace it.
                if (sign < 0 && cart.refundTransactionDetails == null && !row.IsNull("ReturnProductTicketNumber"))
                    cart.refundTransactionDetails = new RefundTransactionDetails
                    {
                        StoreId = PosApp.StoreId,
                        CashRegister = row.IsNull("ReturnProductCashRegister") ? PosApp.CashRegister : row.ReturnProductCashRegister,
                        TransactionNumber = row.ReturnProductTicketNumber,
                        TransactionSign = 1,
                        TransactionDateTime = row.IsNull("ReturnProductTicketDate") ? DateTime.MinValue : row.ReturnProductTicketDate
                    };
            }

            if (paymentDataSet != null)
                foreach (PaymentDataSet.WorkPaymentDetailsRow payment in paymentDataSet.WorkPaymentDetails.Where(p => p.RowState != DataRowState.Deleted))
                {
                    Voucher voucher = payment.IsVoucherNull() ? null : payment.Voucher as Voucher;
                    cart.Payments.Add(new Payment
                    {
                        PaymentTypeCode = payment.PosPaymentTypeCode,
                        Amount = payment.Amount,
                        VoucherCode = voucher?.VoucherCode,
                        VoucherGeneratorId = voucher?.VoucherGeneratorId,
                        VoucherCategoryCode = payment.IsCategoryCodeNull() ? null : payment.CategoryCode
                    });
                }
            return cart;
        }

        /// <summary>Books the receipt's points at its card's engine, or takes them back for a refund; false when the engine refuses.</summary>
        bool BookFidelityPoints()
        {
            // The cart has a card only when fidelityCard is set, so this must be called only for a
            // sale with a card.
            ShoppingCart cart = GetReceiptShoppingCart(mainPosDataSet);
            cart.PaybackCard.Mode = "COMMIT";
            using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(fidelityCard.FidelityCardCode))
                return (transactionSign == -1 ? engine.RefundPurchaseEvent(cart, PromoFidelityPoints) : engine.AddPoints(cart, PromoFidelityPoints, null, PromoFidelityMultiplier)).Error == null;
        }

        /// <summary>
        /// The rows of the receipt as it is kept (WorkReceiptRows): each ticket row gets its
        /// RowIndex; quantities and values take the receipt's sign, discounts are per unit and
        /// include the row's share of the receipt discounts, VAT rates are percentages.
        /// </summary>
        void CreateWorkReceiptRowsTable()
        {
            int sign = transactionSign == 0 ? 1 : transactionSign;
            // The discounts table is cleared too, because its rows point at the RowIndex values
            // rebuilt below.
            mainPosDataSet.WorkReceiptRowsDiscounts.Clear();
            mainPosDataSet.WorkReceiptRows.Clear();
            short index = 0;
            // Rows are numbered 1, 2, 3… in RowId order. The index is also written back onto the
            // ticket row, so CreateWorkReceiptRowsDiscountsTable must run after this.
            foreach (MainPosDataSet.TicketRowsRow row in mainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted).OrderBy(r => r.RowId))
            {
                row.RowIndex = ++index;
                MainPosDataSet.WorkReceiptRowsRow workRow = mainPosDataSet.WorkReceiptRows.NewWorkReceiptRowsRow();
                workRow.StoreId = PosApp.StoreId;
                workRow.CashRegister = PosApp.CashRegister;
                workRow.RowIndex = index;
                workRow.StyleId = row.IsNull("StyleId") ? 0 : row.StyleId;
                if (!row.IsNull("Barcode"))
                    workRow.Barcode = row.Barcode;
                workRow.Quantity = row.Quantity * sign;
                workRow.GrossPrice = row.GrossPrice;
                workRow.OriginalProductPrice = row.OriginalPrice;
                // The discount is stored per unit and includes the row's share of receipt
                // discounts: 6 off a row of 3 gives 2. A zero quantity gives 0 instead of dividing
                // by zero.
                workRow.TotalDiscountValue = row.Quantity == 0 ? 0 : (row.RowDiscountValue + row.RowDistributedDiscountValue) / row.Quantity;
                workRow.NetRowValueVatIncluded = row.NetRowValue * sign;
                if (!row.IsNull("VatId"))
                    workRow.VatId = row.VatId;
                if (!row.IsNull("VatRate"))
                    workRow.VatRate = row.VatRate * 100;
                if (!row.IsNull("ParentOrderDetailId"))
                    workRow.ParentOrderDetailId = row.ParentOrderDetailId;
                if (!row.IsNull("ReceiptId"))
                    workRow.OriginalReceiptId = row.ReceiptId;
                mainPosDataSet.WorkReceiptRows.Rows.Add(workRow);
            }
        }

        /// <summary>The rows' own discounts (per unit) as the receipt keeps them, by the RowIndex of their row.</summary>
        void CreateWorkReceiptRowsDiscountsTable()
        {
            mainPosDataSet.WorkReceiptRowsDiscounts.Clear();
            // Only the rows' own discounts go here, per unit and unsigned. Receipt discounts
            // spread on rows are in TotalDiscountValue and WorkReceiptDiscounts instead.
            foreach (MainPosDataSet.TicketRowDiscountsRow discount in mainPosDataSet.TicketRowDiscounts.Where(d => d.RowState != DataRowState.Deleted && d.TicketRowsRow != null))
            {
                MainPosDataSet.WorkReceiptRowsDiscountsRow workDiscount = mainPosDataSet.WorkReceiptRowsDiscounts.NewWorkReceiptRowsDiscountsRow();
                workDiscount.StoreId = PosApp.StoreId;
                workDiscount.CashRegister = PosApp.CashRegister;
                workDiscount.RowIndex = discount.TicketRowsRow.RowIndex;
                if (!discount.IsNull("DiscountCauseId"))
                    workDiscount.DiscountCauseId = discount.DiscountCauseId;
                if (!discount.IsPromotionIdNull())
                    workDiscount.PromotionId = discount.PromotionId;
                workDiscount.DiscountValue = discount.DiscountValue;
                mainPosDataSet.WorkReceiptRowsDiscounts.Rows.Add(workDiscount);
            }
        }

        /// <summary>Gives the receipt its id (a new one unless the sale has it already) and marks the work rows with it.</summary>
        void SetReceiptIdWorkTables()
        {
            // An id already given is kept, so running the commit steps again for the same sale
            // reuses one id. StartNewSale resets it to null.
            if (newReceiptId == null)
                newReceiptId = Guid.NewGuid();
            // This must run after both work tables are built, or the new rows would have no
            // receipt id.
            foreach (MainPosDataSet.WorkReceiptRowsRow row in mainPosDataSet.WorkReceiptRows)
                row.ReceiptId = newReceiptId.Value;
            foreach (MainPosDataSet.WorkReceiptRowsDiscountsRow row in mainPosDataSet.WorkReceiptRowsDiscounts)
                row.ReceiptId = newReceiptId.Value;
        }

        /// <summary>
        /// Writes the till's work tables in the commit's transaction: the receipt's rows, their
        /// discounts, the receipt discounts and the payments, in place of any left there before.
        /// </summary>
        void SaveWorkTables(SqlConnection connection, SqlTransaction transaction)
        {
            // Any work rows left for this store and till are deleted first. Because the delete is
            // in the same transaction, a rollback brings them back.
            foreach (string table in new[] { "WorkReceiptRows", "WorkReceiptRowsDiscounts", "WorkReceiptDiscounts", "WorkPaymentDetails" })
                ExecuteWork(connection, transaction, "DELETE FROM " + table + " WHERE StoreId = @StoreId AND CashRegister = @CashRegister");

            foreach (MainPosDataSet.WorkReceiptRowsRow row in mainPosDataSet.WorkReceiptRows)
                ExecuteWork(connection, transaction, "INSERT INTO WorkReceiptRows (StoreId, CashRegister, RowIndex, ReceiptId, StyleId, Barcode, Quantity, GrossPrice, " +
                    "OriginalProductPrice, TotalDiscountValue, NetRowValueVatIncluded, VatId, VatRate, ParentOrderDetailId, OriginalReceiptId) VALUES (@StoreId, " +
                    "@CashRegister, @RowIndex, @ReceiptId, @StyleId, @Barcode, @Quantity, @GrossPrice, @OriginalProductPrice, @TotalDiscountValue, " +
                    "@NetRowValueVatIncluded, @VatId, @VatRate, @ParentOrderDetailId, @OriginalReceiptId)", row);
            foreach (MainPosDataSet.WorkReceiptRowsDiscountsRow row in mainPosDataSet.WorkReceiptRowsDiscounts)
                ExecuteWork(connection, transaction, "INSERT INTO WorkReceiptRowsDiscounts (StoreId, CashRegister, RowIndex, ReceiptId, DiscountCauseId, PromotionId, " +
                    "DiscountValue) VALUES (@StoreId, @CashRegister, @RowIndex, @ReceiptId, @DiscountCauseId, @PromotionId, @DiscountValue)", row);
            foreach (MainPosDataSet.WorkReceiptDiscountsRow row in mainPosDataSet.WorkReceiptDiscounts)
                ExecuteWork(connection, transaction, "INSERT INTO WorkReceiptDiscounts (StoreId, CashRegister, DiscountCauseId, DiscountCauseName, DiscountValue, " +
                    "PointsUsed) VALUES (@StoreId, @CashRegister, @DiscountCauseId, @DiscountCauseName, @DiscountValue, @PointsUsed)", row);
            if (paymentDataSet != null)
                foreach (PaymentDataSet.WorkPaymentDetailsRow payment in paymentDataSet.WorkPaymentDetails.Where(p => p.RowState != DataRowState.Deleted))
                {
                    Voucher voucher = payment.IsVoucherNull() ? null : payment.Voucher as Voucher;
                    // Payments pass their values by name, with no row; a missing voucher and a
                    // generator id of 0 are stored as NULL.
                    ExecuteWork(connection, transaction, "INSERT INTO WorkPaymentDetails (StoreId, CashRegister, PosPaymentTypeCode, Amount, VoucherCode, VoucherGeneratorId) " +
                        "VALUES (@StoreId, @CashRegister, @PosPaymentTypeCode, @Amount, @VoucherCode, @VoucherGeneratorId)", null,
                        "@PosPaymentTypeCode", payment.PosPaymentTypeCode, "@Amount", payment.Amount, "@VoucherCode", voucher?.VoucherCode,
                        "@VoucherGeneratorId", voucher == null || voucher.VoucherGeneratorId == 0 ? null : (object)voucher.VoucherGeneratorId);
                }
        }

        /// <summary>Runs the statement with the till, the columns of the row (by their names) and the other values as parameters.</summary>
        private static void ExecuteWork(SqlConnection connection, SqlTransaction transaction, string sql, DataRow row = null, params object[] namesAndValues)
        {
            SqlCommand command = new SqlCommand(sql, connection, transaction);
            // The till's values are added first, so a column of the same name in the row is
            // skipped and these values are used.
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            if (row != null)
                foreach (DataColumn column in row.Table.Columns)
                    if (!command.Parameters.Contains("@" + column.ColumnName))
                        command.Parameters.AddWithValue("@" + column.ColumnName, row[column]);
            for (int i = 0; i < namesAndValues.Length; i += 2)
                command.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1] ?? DBNull.Value);
            command.ExecuteNonQuery();
        }
        #endregion
    }
}
