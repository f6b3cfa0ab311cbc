/*
 * Re-exports fidelity (loyalty) points for the receipts of the current store and cash register.
 * Four table adapters load receipt headers, item rows, per-row discounts and payments from the
 * remote database into one typed dataset, and each header is rebuilt as a PromoEngine shopping
 * cart from its related rows. The cart is sent to a fidelity engine, which adds points for a sale
 * (sign 1) or reverses the purchase event for a refund (sign -1). On success the receipt's
 * FidelityPointsExportTime is stamped and its TransferredTime is cleared; an engine error is
 * logged and the loop moves to the next header.
 */
using System;
using System.Linq;
using DevExpress.Xpo;

namespace NorvoVik
{
    public static class FidelityExporter
    {
        /// <summary>
        /// Takes no arguments and returns nothing; store id, store code, cash register and
        /// connection strings all come from PosApp.
        /// </summary>
        public static void ExportFidelityPoints()
        {
            // A single try wraps the whole run, so an exception on any receipt stops the remaining
            // receipts too, and only its message is logged.
            try
            {
                var syncInDataSet = new DataSources.SyncInDataSet();
                var headersAdapter = new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsHeadersTableAdapter();
                var rowsAdapter = new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsRowsTableAdapter();
                var rowDiscountsAdapter = new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsRowDiscountsTableAdapter();
                var paymentsAdapter = new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsPaymentsTableAdapter();
                
                // All four adapters are pointed at the remote connection string before any Fill,
                // so the dataset is read from that database.
                headersAdapter.Connection.ConnectionString = PosApp.RemoteConnectionString;
                rowsAdapter.Connection.ConnectionString = PosApp.RemoteConnectionString;
                rowDiscountsAdapter.Connection.ConnectionString = PosApp.RemoteConnectionString;
                paymentsAdapter.Connection.ConnectionString = PosApp.RemoteConnectionString;

                // Every Fill is filtered by the same store id and cash register, and the child
                // tables are later matched to their header through the dataset relations used by
                // the Get...Rows calls.
                headersAdapter.Fill(syncInDataSet.POSExportFidelityPointsHeaders, PosApp.StoreId, (int)PosApp.CashRegister);
                rowsAdapter.Fill(syncInDataSet.POSExportFidelityPointsRows, PosApp.StoreId, (int)PosApp.CashRegister);
                rowDiscountsAdapter.Fill(syncInDataSet.POSExportFidelityPointsRowDiscounts, PosApp.StoreId, (int)PosApp.CashRegister);
                paymentsAdapter.Fill(syncInDataSet.POSExportFidelityPointsPayments, PosApp.StoreId, (int)PosApp.CashRegister);

                BbcCore.LogHandling.LogMessageToDisk($"Found {syncInDataSet.POSExportFidelityPointsHeaders.Rows.Count} receipts that needs to be re-exported");

                // One unit of work serves the whole loop; it is used only to look up the receipt
                // that issued a voucher used in a payment.
                var uow = BbcCore.Defaults.CreateStoreServerUnitOfWork();
                foreach (var headerRow in syncInDataSet.POSExportFidelityPointsHeaders)
                {
                    // ActionType is nullable, and reading a null typed column throws, so the null
                    // check must come first.
                    var isEbcReceipt = !headerRow.IsActionTypeNull() && headerRow.ActionType == "EBC";
                    // A refund needs its original receipt to fill the refund details. A refund
                    // without an original receipt id is skipped unless it is an EBC receipt, which
                    // is sent with no refund details.
                    if (headerRow.TransactionSign == -1 && headerRow.IsOriginalReceiptIdNull() && !isEbcReceipt)
                    {
                        BbcCore.LogHandling.LogMessageToDisk(
                            $"Skip refund fidelity points for receipt {headerRow.ReceiptId} because the original receipt details could not be found.");
                        continue;
                    }
                    
                    var cart = new PromoEngine.ShoppingCart();
                    cart.Items = new System.Collections.Generic.List<PromoEngine.CartItem>();
                    cart.PaybackCard = new PromoEngine.PaybackCard(headerRow.CardBarcode, "COMMIT");
                    cart.TransactionNumber = headerRow.ReceiptNumber;
                    cart.TransactionDateTime = headerRow.CreateTime;
                    cart.StoreId = PosApp.StoreId;
                    cart.StoreCode = PosApp.StoreCode;
                    cart.CashRegister = (int)PosApp.CashRegister;
                    cart.TransactionSign = headerRow.TransactionSign;
                    // Optional header columns are copied only when present, because reading a null
                    // column of a typed row throws.
                    if(!headerRow.IsCountryIdNull())
                        cart.CountryId = headerRow.CountryId;
                    if(!headerRow.IsOrderIdNull())
                        cart.OrderId = headerRow.OrderId;
                    if (!headerRow.IsCashierUserIdNull())
                        cart.CashierUserId = headerRow.CashierUserId;

                    // The refund details describe the original sale, taken from the
                    // OriginalReceipt columns, while the sign is copied from the current refund.
                    if (headerRow.TransactionSign == -1 && !isEbcReceipt)
                    {
                        cart.refundTransactionDetails = new PromoEngine.RefundTransactionDetails();
                        cart.refundTransactionDetails.StoreId = headerRow.OriginalReceiptStoreId;
                        cart.refundTransactionDetails.CashRegister = (int)headerRow.OriginalReceiptCashRegister;
                        cart.refundTransactionDetails.TransactionNumber = headerRow.OriginalReceiptNumber;
                        cart.refundTransactionDetails.TransactionSign = headerRow.TransactionSign;
                        cart.refundTransactionDetails.TransactionDateTime = headerRow.OriginalReceiptCreateTime;
                    }
                    var rowRows = headerRow.GetPOSExportFidelityPointsRowsRows();
                    // A header with no item rows gets no payments and is never sent, so its
                    // receipt is not updated.
                    if (rowRows.Length != 0)
                    {
                        foreach (var itemRow in rowRows)
                        {
                            var item = new PromoEngine.CartItem();
                            item.CanApplyPromotions = true;
                            item.StyleId = itemRow.StyleId;
                            item.ProductCode = itemRow.ProductCode;
                            item.GrossUnitValueVatIncluded = itemRow.GrossPrice;
                            item.Quantity = itemRow.Quantity;
                            // The row discount is the per-unit discount times the quantity,
                            // rounded to two decimals; for example, 0.333 × 3 = 0.999 becomes
                            // 1.00.
                            item.RowDiscountValue = Math.Round(itemRow.TotalDiscountValue * itemRow.Quantity, 2);
                            
                            if (!itemRow.IsOriginalProductPriceNull()) item.OriginalUnitValueVatIncluded = itemRow.OriginalProductPrice;
                            if (!itemRow.IsVatIdNull()) item.VatId = itemRow.VatId;
                            // VatRate is stored as a percentage and becomes a fraction: 22 /
                            // 100.0f = 0.22f, which Convert.ToDecimal turns into 0.22m.
                            if (!itemRow.IsVatRateNull()) item.NewVatRate = Convert.ToDecimal(itemRow.VatRate / 100.0f);
                            if (!itemRow.IsBarcodeNull()) item.Barcode = itemRow.Barcode;
                            if (!itemRow.IsParentOrderDetailIdNull()) item.ParentOrderDetailId = itemRow.ParentOrderDetailId;

                            // Each discount row for this item becomes one Effect, carrying its
                            // cause, its promotion and its value.
                            var discountRows = itemRow.GetPOSExportFidelityPointsRowDiscountsRows();
                            foreach (var discountRow in discountRows)
                            {
                                var discount = new PromoEngine.Effect();
                                discount.DiscountCauseId = discountRow.DiscountCauseId;
                                discount.PromotionId = discountRow.PromotionId;
                                discount.RowDiscountValue = discountRow.DiscountValue;
                                item.Effects.Add(discount);
                            }
                            cart.Items.Add(item);
                        }

                        cart.Payments = new System.Collections.Generic.List<PromoEngine.Payment>();
                        var paymentRows = headerRow.GetPOSExportFidelityPointsPaymentsRows();
                        foreach (var paymentRow in paymentRows)
                        {
                            var pagament = new PromoEngine.Payment();
                            pagament.PaymentTypeId = paymentRow.PosPaymentTypeId;
                            pagament.PaymentTypeCode = paymentRow.PosPaymentTypeCode;
                            pagament.Amount = paymentRow.Amount;
                            if (!paymentRow.IsVoucherCodeNull()) pagament.VoucherCode = paymentRow.VoucherCode;
                            if (!paymentRow.IsVoucherGeneratorIdNull()) pagament.VoucherGeneratorId = paymentRow.VoucherGeneratorId;
                            if (!paymentRow.IsCategoryCodeNull()) pagament.VoucherCategoryCode = paymentRow.CategoryCode;
                            if (!paymentRow.IsVoucherTypeNull()) pagament.VoucherType = paymentRow.VoucherType;
                            // For a voucher payment, the financing contract number comes from the
                            // receipt that issued the voucher, using that receipt's "CR" payment
                            // with a loan number. If no such receipt or payment exists, the number
                            // stays unset. For any other payment, the row's own LoanNo is used
                            // when present.
                            if (!paymentRow.IsVoucherCodeNull())
                            {
                                // This runs one query per voucher payment and takes the first
                                // receipt whose issued voucher code matches.
                                var receipt = uow.Query<IPosXPO.Receipts>().FirstOrDefault(x =>
                                    x.IssuedVoucherCode != null && x.IssuedVoucherCode == paymentRow.VoucherCode);
                                if (receipt != null)
                                {
                                    var receiptCrPayment = receipt.ReceiptPaymentsCollection.FirstOrDefault(x =>
                                        x.PosPaymentTypeId.Code == "CR" && x.LoanNo != null);
                                    if (receiptCrPayment != null)
                                    {
                                        pagament.FinancingContractNumber = receiptCrPayment.LoanNo;
                                    }
                                }
                            }else
                            {
                                if (!paymentRow.IsLoanNoNull()) pagament.FinancingContractNumber = paymentRow.LoanNo;
                            }
                            // This assignment sits inside the payment loop, so the issued voucher
                            // code reaches the cart only when the header has at least one payment
                            // row; repeating it gives the same value each time.
                            if (!headerRow.IsIssuedVoucherCodeNull()) cart.IssuedVoucherCode = headerRow.IssuedVoucherCode;
                            cart.Payments.Add(pagament);
                        }

                        // A fidelity engine is created for this card and disposed after each
                        // receipt.
                        using (var engine = PromoEngine.FidelityEngine.CreateFidelityEngine(headerRow.CardBarcode))
                        {
                            BbcCore.LogHandling.LogMessageToDisk($"Trying to export fidelity points for receipt '{headerRow.ReceiptId}', card '{headerRow.CardBarcode}'");
                            var promotions = new PromoEngine.Engine(PosApp.RemoteConnectionString, PosApp.CentralServerConnectionString, PosApp.StoreId);
                            // The cart is passed to the promotions engine before the points call,
                            // so any item properties it fills are included in the export.
                            promotions.RetrieveCartItemsProperties(cart);
                            PromoEngine.FidelityResponse result = null;
                            // Sign 1 adds the purchase points with the receipt's ExtraPoints; sign
                            // -1 reverses the purchase event.
                            if (headerRow.TransactionSign == 1)
                                result = engine.AddPoints(cart, headerRow.ExtraPoints, null, 1);
                            else if (headerRow.TransactionSign == -1)
                                result = engine.RefundPurchaseEvent(cart, headerRow.ExtraPoints);

                            // On an engine error, only the code and message are logged; the
                            // receipt keeps its old export time and the loop continues.
                            if (result.Error != null)
                            {
                                BbcCore.LogHandling.LogMessageToDisk($"{result.Error.Code}: {result.Error.SystemErrorMessage}");
                            }
                            else
                            {
                                // The whole cart is serialized to the log as JSON on each
                                // successful export.
                                BbcCore.LogHandling.LogMessageToDisk($"Exported shoppingCart: {Newtonsoft.Json.JsonConvert.SerializeObject(cart)}");
                                BbcCore.LogHandling.LogMessageToDisk($"Fidelity points for receipt '{headerRow.ReceiptId}', card '{headerRow.CardBarcode}' exported successfully");
                                // One update per exported receipt, on its own connection: it
                                // records the export with the local time and sets TransferredTime
                                // back to null.
                                var sqlCommand = new System.Data.SqlClient.SqlCommand(
                                    "Update Receipts set FidelityPointsExportTime = @TransferTime, TransferredTime = null WHERE ReceiptId = @ReceiptId",
                                    new System.Data.SqlClient.SqlConnection(PosApp.RemoteConnectionString));
                                sqlCommand.CommandType = System.Data.CommandType.Text;
                                sqlCommand.Parameters.AddWithValue("@ReceiptId", headerRow.ReceiptId);
                                sqlCommand.Parameters.AddWithValue("@TransferTime", DateTime.Now);
                                BbcCore.DatabaseOperations.SqlExecuteNonQuery(sqlCommand);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Only the exception message is written; the stack trace and the receipt being
                // processed are not logged.
                BbcCore.LogHandling.LogMessageToDisk(exc.Message);
            }
        }
    }
}
