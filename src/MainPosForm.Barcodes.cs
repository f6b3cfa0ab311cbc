/*
 * Handles what the cashier scans into the barcode box, plus reservations and discount alerts for
 * the current ticket. On Enter, the key-press handler classifies the trimmed text by prefix,
 * length and store settings. It hands the text to at most one branch of an if/else chain: a
 * contact QR code, a receipt, a serial-number, lot or pack-unit product barcode, a boarding pass,
 * a 61-character voucher QR, a plain product, or, when no product matches, a fidelity card,
 * contact, voucher, fiscal code or advanced search. The branches share form state such as
 * currentLot, scannedSN, contact, saleOrder and orderHeaderRow, and orderHeaderRow decides whether
 * products or contacts may be changed. Reservations are written to the remote database through
 * stored procedures in a fixed order: header, rows, then stock movement.
 */
using BbcCore;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using PromoEngine;
using PromoEngine.Vouchers;
using NorvoVik.DataSources;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NorvoVik
{
    public partial class MainPosForm : XtraForm
    {
        /// <summary>
        /// Consumes the reservation behind the current sale order: it first generates the stock
        /// movement for it as an existing reservation, then marks the order as used, then refreshes
        /// the reservations list.
        /// </summary>
        private void TryUseReservation()
        {
            // Without an order id there is no reservation to consume, so the method does nothing.
            if (saleOrder?.OrderId == null) return;
            try
            {
                // Each command gets its own new connection built from the remote connection
                // string.
                var myCommand = new SqlCommand("ReserveProductGenerateMovement_1_10")
                {
                    Connection = new SqlConnection(PosApp.RemoteConnectionString),
                    CommandType = CommandType.StoredProcedure
                };
                myCommand.Parameters.Add("@StoreId", SqlDbType.Int).Value = PosApp.StoreId;
                myCommand.Parameters.Add("@CashRegister", SqlDbType.Char, 8).Value = PosApp.CashRegister;
                myCommand.Parameters.Add("@SuspendedReceiptId", SqlDbType.UniqueIdentifier).Value = saleOrder.OrderId;
                // False tells the procedure this movement is for an existing reservation;
                // ReserveProducts passes true for a freshly created one.
                myCommand.Parameters.Add("@IsNewReservation", SqlDbType.Bit).Value = false;
                DatabaseOperations.SqlExecuteNonQuery(myCommand);

                // Runs only after the movement call returns, because any exception jumps to the
                // handler and skips marking the order as used.
                var command = new SqlCommand("ReserveProductMarkAsUsed")
                {
                    Connection = new SqlConnection(PosApp.RemoteConnectionString),
                    CommandType = CommandType.StoredProcedure
                };
                command.Parameters.Add("@ClientOrderId", SqlDbType.UniqueIdentifier).Value = saleOrder.OrderId;
                DatabaseOperations.SqlExecuteNonQuery(command);

                // Reloads the reservations control so the used order shows its new state.
                ViewReservationsUserControl.SetParameters();
            }
            catch (Exception x)
            {
                ErrorHandling.HandleException(x);
            }
        }

        /// <summary>
        /// Builds a message listing every ticket row whose total discount exceeds half its gross
        /// price and pushes it to the device id stored in the RegistrationId setting. Returns false
        /// only when an exception occurs; it returns true even when nothing was sent.
        /// </summary>
        private bool TrySendNotification()
        {
            try
            {
                bool wasDiscounted = false;

                // The first line names the store and the current user, using the resource format
                // string.
                var notificationBody = new StringBuilder();
                _ = notificationBody.AppendLine(string.Format(Resources.MainPosFormConfirmDiscount,
                    PosApp.StoreName, PosApp.User.UserName));

                // Worked example: gross price 100 with row discount 40 and distributed discount 15
                // gives 55 / 100 = 0.55, which is above 0.5, so the row is listed as a "p2"
                // percentage followed by its description.
                foreach (var product in mainPosDataSet.TicketRows)
                {
                    var discountPrice = product.RowDiscountValue;
                    discountPrice += product.RowDistributedDiscountValue;
                    // A row with a gross price of zero makes this division throw, which lands in
                    // the catch and returns false.
                    var discountPercent = discountPrice / product.GrossPrice;

                    // Exactly 50% is not enough; the ratio must be strictly greater than 0.5.
                    if (discountPercent > 0.5m)
                    {
                        _ = notificationBody.AppendLine(string.Format("{0:p2} {1}", discountPercent, product.Description));
                        wasDiscounted = true;
                    }
                }

                // The setting is read only when at least one row qualified, so tickets without
                // heavy discounts never touch the database.
                if (wasDiscounted == true)
                {
                    var registrationId = PosApp.GetSettingFromDataBase("RegistrationId", null,
                        "Area Manager mobile device registrationId used for notifications.");
                    // An empty or missing registration id skips sending silently, and the method
                    // still returns true.
                    if (!string.IsNullOrEmpty(registrationId))
                        PosApp.SendNotification(registrationId, notificationBody.ToString());
                }
            }
            catch (Exception msg)
            {
                // Failures are only logged to disk, not shown to the cashier.
                BbcCore.LogHandling.LogMessageToDisk("Cannot Send Mobile notification:" + msg.Message);
                return false;
            }
            // Also reached when no row qualified or no registration id was configured.
            return true;
        }

        /// <summary>
        /// Turns the current ticket into a reservation. It creates the header, which returns the
        /// new order id, inserts one row per ticket line under that id, generates the stock
        /// movement as a new reservation, then confirms to the cashier and starts a new sale. The
        /// clientName, phone and email parameters are not read in the shown body.
        /// </summary>
        private void ReserveProducts(string clientName, string phone, string  email, DateTime expiryTime)
        {
            try
            {
                // The header total is the sum of NetRowValue over all ticket rows; an empty ticket
                // gives 0.
                var netValueVatIncluded = 0.0m;

                foreach (DataSources.MainPosDataSet.TicketRowsRow mainPosDsTicketRow in mainPosDataSet.TicketRows.Rows)
                    netValueVatIncluded += mainPosDsTicketRow.NetRowValue;

                // This scalar call must come first because its returned Guid is the key that every
                // row insert and the movement call depend on.
                var myCommand = new SqlCommand("ReserveProductSetNewReservation_1_8_12")
                {
                    Connection = new SqlConnection(PosApp.RemoteConnectionString),
                    CommandType = CommandType.StoredProcedure
                };
                myCommand.Parameters.Add("@StoreId", SqlDbType.Int).Value = PosApp.StoreId;
                myCommand.Parameters.Add("@CashRegister", SqlDbType.Int).Value = PosApp.CashRegister;
                myCommand.Parameters.Add("@CreateUserId", SqlDbType.UniqueIdentifier).Value = PosApp.User.UserId;

                // A sale without a selected contact stores a database NULL contact.
                myCommand.Parameters.Add("@ContactId", SqlDbType.UniqueIdentifier).Value =
                    contact == null ? DBNull.Value : (object)contact.ContactId;

                myCommand.Parameters.Add("@ExpireTime", SqlDbType.SmallDateTime).Value = expiryTime;
                myCommand.Parameters.Add("@NetValueVatIncluded", SqlDbType.Money).Value = netValueVatIncluded;

                // The cast assumes the procedure returns a Guid; any other result throws and the
                // whole reservation stops in the catch below.
                var clientOrderId = (Guid)DatabaseOperations.SqlExecuteScalar(myCommand);

                // One command is built with typed parameters and reused for every ticket row; only
                // the values change inside the loop.
                var command = new SqlCommand("ReserveProductSetNewReservationRow_1_10")
                {
                    Connection = new SqlConnection(PosApp.RemoteConnectionString),
                    CommandType = CommandType.StoredProcedure
                };
                command.Parameters.Add("@ClientOrderId", SqlDbType.UniqueIdentifier).Value = clientOrderId;
                command.Parameters.Add("@StyleId", SqlDbType.Int);
                command.Parameters.Add("@Quantity", SqlDbType.Decimal);
                command.Parameters.Add("@GrossUnitValueVatIncluded", SqlDbType.Money);
                command.Parameters.Add("@DiscountValue", SqlDbType.Decimal);
                command.Parameters.Add("@SN", SqlDbType.VarChar, 100);
                command.Parameters.Add("@VatId", SqlDbType.Int);
                command.Parameters.Add("@VatRate", SqlDbType.Decimal);
                command.Parameters.Add("@OrderDetailRowNumber", SqlDbType.Int);

                foreach (DataSources.MainPosDataSet.TicketRowsRow mainPosDsTicketRow in mainPosDataSet.TicketRows.Rows)
                {
                    command.Parameters["@StyleId"].Value = mainPosDsTicketRow.StyleId;
                    command.Parameters["@Quantity"].Value = mainPosDsTicketRow.Quantity;
                    command.Parameters["@GrossUnitValueVatIncluded"].Value = mainPosDsTicketRow.GrossPrice;
                    // The stored discount is the row's own discount plus its share of distributed
                    // discounts, the same sum TrySendNotification uses.
                    command.Parameters["@DiscountValue"].Value = mainPosDsTicketRow.RowDiscountValue +
                                                                  mainPosDsTicketRow.RowDistributedDiscountValue;
                    // The SN value must be reset on every row, otherwise a row without a serial
                    // number would keep the previous row's value.
                    if (!mainPosDsTicketRow.IsSNNull())
                        command.Parameters["@SN"].Value = mainPosDsTicketRow.SN;
                    else
                        command.Parameters["@SN"].Value = DBNull.Value;

                    command.Parameters["@VatId"].Value = mainPosDsTicketRow.VatId;
                    command.Parameters["@VatRate"].Value = mainPosDsTicketRow.VatRate;
                    // RowId becomes the detail row number, so reservation rows keep the ticket's
                    // own numbering.
                    command.Parameters["@OrderDetailRowNumber"].Value = mainPosDsTicketRow.RowId;
                    DatabaseOperations.SqlExecuteNonQuery(command);
                }

                // The movement is generated only after all rows exist, presumably so the procedure
                // can read them; true marks this as a new reservation.
                var myCommand1 = new SqlCommand("ReserveProductGenerateMovement_1_10")
                {
                    Connection = new SqlConnection(PosApp.RemoteConnectionString),
                    CommandType = CommandType.StoredProcedure
                };
                myCommand1.Parameters.Add("@StoreId", SqlDbType.Int).Value = PosApp.StoreId;
                myCommand1.Parameters.Add("@CashRegister", SqlDbType.Int).Value = PosApp.CashRegister;
                myCommand1.Parameters.Add("@SuspendedReceiptId", SqlDbType.UniqueIdentifier).Value = clientOrderId;
                myCommand1.Parameters.Add("@IsNewReservation", SqlDbType.Bit).Value = true;
                DatabaseOperations.SqlExecuteNonQuery(myCommand1);

                // Confirmation and the new sale happen only when every database step succeeded; an
                // exception skips both and the ticket stays on screen.
                Messages.ShowMessageInfo(Resources.MainPosMessage61);

                StartNewSale();
            }
            catch (Exception x)
            {
                ErrorHandling.HandleException(x);
            }
        }
        /// <summary>
        /// Acts only when Enter is pressed; other keys leave the box untouched. The branch order
        /// matters because the first matching test wins: for example, an 18-character code with the
        /// receipt prefix is handled as a receipt and is never looked up as a product.
        /// </summary>
        private void textBoxBarcode_KeyPressed(object sender, KeyPressEventArgs e)
        {
            var barcode = tbBarcode.Text.Trim();
            if (e.KeyChar == '\r')
            {
                // Logs the trimmed text for every Enter press, including an empty one.
                LogHandling.LogMessageToDisk(string.Format("Barcode {0} scanned", barcode));

                // The lot from the previous scan is cleared before each new scan, so a later lot
                // check cannot reuse it by mistake.
                currentLot = null;
                bsiLotNumber.Caption = "";

                // Selecting all the text lets the next scan overwrite it.
                tbBarcode.SelectAll();
                if (barcode == string.Empty)
                {
                    Messages.ShowMessageExclamationAndBeep(Resources.MainPosMessage23);
                    return;
                }

                if (barcode.Length < 1)
                    return;

                // Holds the first two characters, or the whole code when it is shorter, for
                // comparison with the receipt prefix.
                var firstBarcodeFragment = barcode.Length >= 2 ? barcode.Substring(0, 2) : barcode;
                // The second pattern is the first one as typed on an Italian layout: by the map in
                // ConvertStringFromItalianToEnglishKeyboardLayout, é°anag°ç becomes {"anag": and a
                // trailing * becomes }.
                if ((barcode.StartsWith("{\"anag\":") && barcode.EndsWith("}")) ||
                    (barcode.StartsWith(@"é°anag°ç") && barcode.EndsWith("*")))
                {
                    ProcessEIQRCode(barcode);
                    tbBarcode.Clear();
                }
                else if (firstBarcodeFragment == PosApp.BarcodePrefixReceipt && barcode.Length == 18)
                {
                    // Only 18-character codes that start with the receipt prefix reach this
                    // branch.
                    ProcessReceiptBarcode(barcode);
                }
                else if (PosApp.ClientName == PROMO_PromoMessage && barcode.Length == 44)
                {
                    // Products may be added when there is no order header, or when its
                    // PosAllowAddProducts flag is set and true; a header with a NULL flag blocks
                    // adding.
                    if (orderHeaderRow == null || !orderHeaderRow.IsPosAllowAddProductsNull() &&
                        orderHeaderRow.PosAllowAddProducts)
                    {
                        // Layout of the 44-character code: characters 3 to 15 are the 13-character
                        // product barcode and characters 18 to 29 are the 12-character serial
                        // number.
                        var productBarcode = barcode.Substring(3, 13);
                        var productRow = RetrieveProductInformation(productBarcode);
                        // scannedSN is form state read while the product row is processed, so it
                        // must be set before ProcessProductRow.
                        scannedSN = barcode.Substring(18, 12);
                        ProcessProductRow(productRow);
                    }
                }
                else if (PosApp.IsLotManagementEnabled && barcode.Length == 42)
                {
                    // Layout of the 42-character lot code: characters 4 to 15 are the product
                    // barcode and characters 34 to 41 the lot number, both trimmed.
                    var productBarcode = barcode;
                    var lotNumber = "";

                    if (orderHeaderRow == null || !orderHeaderRow.IsPosAllowAddProductsNull() &&
                        orderHeaderRow.PosAllowAddProducts)
                    {
                        productBarcode = barcode.Substring(4, 12).Trim();
                        lotNumber = barcode.Substring(34, 8).Trim();
                        bsiLotNumber.Caption = string.Format("Lotto: {0}", lotNumber);

                        // The whole 42-character code is sent to the central server; a lot is
                        // attached only when the server returns an id, yet the product is added
                        // either way.
                        var lotId = ProcessLot(barcode);
                        if (lotId != null)
                            currentLot = new Lot(lotId.Value, lotNumber, DateTime.Now, DateTime.Now);

                        ProcessProductRow(RetrieveProductInformation(productBarcode));
                    }
                }
                else if (PosApp.PosPackUnitsRequired && barcode.Length == 26)
                {
                    try
                    {
                        // Errors from decoding, such as a bad quantity or an unknown product, are
                        // shown here instead of reaching the key handler.
                        DecodeBarcodeForProductsManagedByPackage(barcode);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.HandleException(ex);
                    }
                }
                else if (PosApp.PosPackUnitsRequired && barcode.StartsWith("10"))
                {
                    // A code starting with "10" stores the rest of the text, after those two
                    // characters, as notes on the selected ticket row; nothing happens when no row
                    // is selected.
                    if (selectedTicketRow != null)
                        selectedTicketRow.Notes = barcode.Substring(2);
                }
                else if (BarcodeOperations.IsBoardingPass(barcode))
                {
                    // An invalid boarding pass only warns; a valid one is stored on the form for
                    // the receipt.
                    if (!BarcodeOperations.IsBoardingPassValid(barcode))
                        Messages.ShowMessageWarning(Resources.MainPosInvalidBoardingPass);
                    else
                        SaveBoardingPassIntoReceipt(barcode);
                }
                else if (IsAenaPromoCode(tbBarcode.Text))
                {
                    // This test and the value used here come from the untrimmed box text, so any
                    // surrounding spaces count toward the 61-character length and are kept in the
                    // code.
                    barcode = tbBarcode.Text;
                    try
                    {
                        ProcessAENAQRAsVoucher(barcode);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.HandleException(ex);
                    }
                }
                else if (PosApp.POSMixTransactionsEnable || (!PosApp.POSMixTransactionsEnable && !IsVerifiedReturn()))
                {
                    // This branch runs when mixed transactions are allowed, or when the current
                    // sale is not a verified return.
                    DataSources.MainPosDataSet.ProductSellingInfoRow productRow = RetrieveProductInformation(barcode);
                    if (productRow != null)
                    {
                        if (orderHeaderRow == null || !orderHeaderRow.IsPosAllowAddProductsNull() &&
                            orderHeaderRow.PosAllowAddProducts)
                        {
                            // For lot-managed products, a lot must be resolved before the row is
                            // added.
                            if (ShouldRequestLot(productRow))
                            {
                                // A barcode seen before is looked up in the local database, so its
                                // lot is assigned without asking the cashier.
                                var barcodeToRegister = barcode;

                                //Check if barcode has already been registered, if so the lot can be assigned automatically
                                var lotForBarcodeCommand = new SqlCommand
                                {
                                    CommandType = CommandType.StoredProcedure,
                                    CommandText = "POSGetLotForBarcode",
                                    Connection = new SqlConnection(PosApp.LocalConnectionString)
                                };

                                lotForBarcodeCommand.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                                lotForBarcodeCommand.Parameters.AddWithValue("@Barcode", barcodeToRegister);
                                // Only the first returned row is used when several match.
                                var lotForBarcodeTable = DatabaseOperations.SqlFillDataTable(lotForBarcodeCommand);
                                if (lotForBarcodeTable.Rows.Count > 0)
                                {
                                    var lotNumberForBarcode = lotForBarcodeTable.Rows[0]["LotNumber"].ToString();
                                    var startDate = (DateTime)lotForBarcodeTable.Rows[0]["StartDate"];
                                    var endDate = (DateTime)lotForBarcodeTable.Rows[0]["EndDate"];

                                    bsiLotNumber.Caption = string.Format("Lotto: {0}", lotNumberForBarcode);
                                    // The lot is keyed by SeasonId and keeps the start and end
                                    // dates from the lookup.
                                    var seasonId = Convert.ToInt32(lotForBarcodeTable.Rows[0]["SeasonId"]);
                                    currentLot = new Lot(seasonId, lotNumberForBarcode, startDate, endDate);

                                    LogHandling.LogMessageToDisk(string.Format(
                                        "Selected lot: '{0}', StartDate: '{1}', EndDate: '{2}'", lotNumberForBarcode,
                                        startDate, endDate));
                                }
                                else
                                {
                                    // If no lot is chosen in the request, currentLot stays null,
                                    // because it was cleared at the start of this scan.
                                    TryRequestLot(productRow.ProductId);
                                    // With BlockSaleWithoutLot set, the product is not added
                                    // without a lot; otherwise it is added with no lot.
                                    if (PosApp.BlockSaleWithoutLot && currentLot == null)
                                    {
                                        LogHandling.LogMessageToDisk(
                                            "Blocked sale of a lot managed product that is not assigned to a lot.");
                                        return;
                                    }
                                }

                                ProcessProductRow(productRow);
                            }
                            else if (objectType == "PRDN")
                            {
                                // For the PRDN object type, the scan opens the product details
                                // view instead of adding the product, and the menu is disabled
                                // while that view is shown.
                                ProductDetailsUserControl.SetParameters(productRow.ProductId);
                                panelMenu.Enabled = false;
                                ShowUserControl(ProductDetailsUserControl);
                            }
                            else
                                ProcessProductRow(productRow);
                        }
                    }
                    else
                    {
                        // When that setting is on, a 13-digit code starting with "048" is resolved
                        // through the fidelity engine. The returned contact is saved locally, and
                        // the scanned code is replaced by the contact's card code, so the contact
                        // lookup below uses the card code.
                        if (PosApp.IsWebNetCRMFidelityEnabled == true && barcode.Length == 13 &&
                            barcode.All(char.IsDigit) && barcode.StartsWith("048"))
                        {
                            FidelityEngine fidelityEngine = FidelityEngine.CreateFidelityEngine(barcode);
                            var fidelityContact = fidelityEngine.GetContact(barcode).contactInfo;
                            BbcCore.Helpers.ContactsHelper.CreateUpdate(fidelityContact,
                                BbcCore.Defaults.CreateStoreServerUnitOfWork());
                            if (barcode != fidelityContact.FidelityCardCode)
                            {
                                barcode = fidelityContact.FidelityCardCode;
                            }
                        }

                        // Contacts are looked up only when the remote connection check passes;
                        // otherwise the code goes straight to the voucher and fiscal-code checks.
                        if (PosApp.ValidateRemoteConnectionWithoutRetryMessage(PosApp.RemoteConnectionString, 3))
                        {
                            Contact contactInfo = Contact.GetContactByBarcode(barcode);
                            if (contactInfo != null)
                            {
                                // A matching contact is applied only if the order header allows
                                // changing the contact; if it does not, the code falls through to
                                // the voucher lookup.
                                if (orderHeaderRow == null || !orderHeaderRow.IsPosAllowModifyContactNull() &&
                                    orderHeaderRow.PosAllowModifyContact)
                                {
                                    fidelityCardBarcode = null;
                                    LogHandling.LogMessageToDisk(string.Format(
                                        "Action ActionFidelityCardSelected. Card Barcode {0}", barcode));
                                    ProcessContact(contactInfo);
                                    return;
                                }
                            }
                        }

                        // Vouchers are read only for an ordinary sale. When a sale order is
                        // loaded, a scanned voucher is rejected with a message and the handler
                        // returns.
                        Voucher voucher = null;
                        try
                        {
                            if (saleOrder == null)
                            {
                                voucher = Voucher.GetVoucherByCode(barcode);
                            }
                            else
                            {
                                if (voucherInfoHelper.IsVoucher(barcode))
                                {
                                    Messages.ShowMessageExclamation(Resources.MainPosFormCannotUseVoucherInWO);
                                    return;
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            // The lookup error for a code that is not a voucher is ignored
                            // quietly, while any other error is written to disk. In both cases
                            // voucher stays null and the scan is then tried as a fiscal code or
                            // search text.
                            if (!x.Message.Contains("Cannot Find VoucherGenerator using where condition"))
                                ErrorHandling.WriteExceptionToDisk(x);
                        }

                        if (voucher != null)
                        {
                            ProcessVoucherBarcode(voucher);
                        }
                        else
                        {
                            //Fidelity card or fiscal code
                            if (barcode.Length == 16 && ValidateFiscalCodeCheckDigit(barcode))
                            {
                                //Fiscal Code!!!
                                if (orderHeaderRow == null || !orderHeaderRow.IsPosAllowModifyContactNull() &&
                                    orderHeaderRow.PosAllowModifyContact)
                                {
                                    // A 16-character code with a valid check digit is treated as a
                                    // fiscal code, and the contact is first requested from the
                                    // central server into the local database.
                                    LogHandling.LogMessageToDisk(string.Format(
                                        "Trying to download contact from central server. Fiscal Code: {0}", barcode));
                                    var res = ContactOperations.DownloadContactByFiscalCode(PosApp.StoreId, barcode,
                                        new SqlConnection(PosApp.LocalConnectionString));
                                    // res is a nullable bool, so the download counts as successful
                                    // only when it is exactly true.
                                    if (res != null && res == true)
                                    {
                                        LogHandling.LogMessageToDisk(string.Format("Contact donwloaded from server."));
                                        // After the download, the contact is read back locally by
                                        // the same code; if it is still not found, nothing more
                                        // happens.
                                        contact = Contact.GetContactByBarcode(barcode);
                                        if (contact != null)
                                        {
                                            fidelityCardBarcode = null;
                                            LogHandling.LogMessageToDisk(string.Format(
                                                "Action ActionFidelityCardSelected. Card Barcode {0}", barcode));
                                            ProcessContact(contact);
                                        }
                                    }
                                    else
                                    {
                                        LogHandling.LogMessageToDisk(string.Format("Contact not found in HQ."));
                                        // When the head office has no such contact, the current
                                        // client is cleared and the fiscal code is remembered for
                                        // this sale before the cashier is asked what to do.
                                        ClearClient();
                                        fiscalCode = barcode;
                                        // Yes opens the editor for a new individual prefilled with
                                        // the fiscal code; No keeps only the fiscal code as the
                                        // client name on this sale.
                                        if (Messages.ShowCustomMessageQuestionYesNo(Resources.MainPosFormMess90,
                                                Resources.GeneralAdd, Resources.GeneralUse) == DialogResult.Yes)
                                        {
                                            LogHandling.LogMessageToDisk(string.Format("Adding the new contact "));
                                            ContactsEditorUserControlIndividual.SetParameters(contact, barcode);
                                            ShowIndividualPersonEditorUserControl();
                                        }
                                        else
                                        {
                                            LogHandling.LogMessageToDisk(string.Format(
                                                "Use only the fiscal code in this transaction: {0}", fiscalCode));
                                            textEditClientName.Text = fiscalCode;
                                        }
                                    }
                                }
                            }
                            else if (barcode.Length >= 2)
                            {
                                // Text of two or more characters that matched nothing else becomes
                                // an advanced search, with a confirmation first when
                                // POSBarcodeAdvancedSearchShowWarning is set; a single character
                                // does nothing.
                                if (PosApp.POSBarcodeAdvancedSearchShowWarning == false ||
                                    Messages.ShowMessageQuestionOKCancel(Resources.StoreDayCloseAdvancedSearch) ==
                                    DialogResult.OK)
                                {
                                    // The search control opens only when StartAdvancedFilter
                                    // reports results; otherwise a not-found message is shown.
                                    var res = AdvancedFilterUserControl.StartAdvancedFilter(barcode);
                                    if (res)
                                    {
                                        panelMenu.Enabled = false;
                                        currentSelectedAction = UserControls.ButtonActions.AdvanceSearch;
                                        ShowUserControl(AdvancedFilterUserControl);

                                        // The box is cleared only when ClearBarcodeAfterScan is
                                        // true, so by default the text stays selected for the next
                                        // scan.
                                        if (PosApp.ClearBarcodeAfterScan == true)
                                            tbBarcode.Clear();
                                    }
                                    else
                                    {
                                        Messages.ShowMessageExclamation(Resources.GeneralBarcodeNotFound);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the boarding pass details returned by the helper on the form field, so they can
        /// go with the receipt.
        /// </summary>
        private void SaveBoardingPassIntoReceipt(string barcode)
        {
            boardingPass = BarcodeOperations.GetAndShowBoardingPassInfo(barcode);
        }

        /// <summary>
        /// The test is by length alone: any 61-character text counts, whatever its content.
        /// </summary>
        public bool IsAenaPromoCode(string barcode)
        {
            return barcode.Length == 61;
        }

        /// <summary>
        /// Reads a 61-character code as three fixed fields and applies the voucher only if it
        /// matches the customer already linked to this sale.
        /// </summary>
        private void ProcessAENAQRAsVoucher(string barcode)
        {
            // Worked layout: characters 16 to 30 are the 15-character voucher code, 31 to 40 the
            // customer code and 41 to 60 the passenger code, ending exactly at character 61. If
            // the lookup returns null, the next line throws and the caller's catch handles it.
            Voucher voucher = Voucher.GetVoucherByCode(barcode.Substring(16, 15));
            voucher.COD_AENACLI = barcode.Substring(31, 10).Trim();
            voucher.COD_CLIE_PAX = barcode.Substring(41, 20).Trim();
            // A mismatch is reported only when the form value and the voucher value are both
            // non-empty and differ; an empty value on either side never blocks the voucher.
            if (!string.IsNullOrEmpty(COD_AENACLI) && !string.IsNullOrEmpty(voucher.COD_AENACLI) &&
                    COD_AENACLI != voucher.COD_AENACLI ||
                    !string.IsNullOrEmpty(COD_CLIE_PAX) && !string.IsNullOrEmpty(voucher.COD_CLIE_PAX) &&
                    COD_CLIE_PAX != voucher.COD_CLIE_PAX)
                Messages.ShowMessageError("Cannot use vouchers for different AENA customers on the same transaction!");
            else
            {
                // The voucher's codes replace the form's, even when empty, so the first accepted
                // voucher fixes the customer for later vouchers on the same sale.
                COD_AENACLI = voucher.COD_AENACLI;
                COD_CLIE_PAX = voucher.COD_CLIE_PAX;
                ProcessVoucherBarcode(voucher);
            }
        }
        /// <summary>
        /// Splits a 26-character pack code into a product barcode and a unit quantity, then adds
        /// the product with that quantity. It throws when the product is unknown, and the key
        /// handler catches that.
        /// </summary>
        private void DecodeBarcodeForProductsManagedByPackage(string barcode)
        {
            string productBarcode;
            // When characters 2 to 8 are seven zeros, the product code is the 7 characters at 9 to
            // 15; otherwise it is the 13 characters at 3 to 15.
            if (barcode.Substring(2, 7) == "0000000")
                productBarcode = barcode.Substring(9, 7);
            else
                productBarcode = barcode.Substring(3, 13);

            DataSources.MainPosDataSet.ProductSellingInfoRow productRow = RetrieveProductInformation(productBarcode);
            // The quantity is decoded before the product lookup result is checked, so a bad
            // quantity throws even for an unknown product.
            var quantity = DecodePackUnitsFromBarcode(barcode);
            if (productRow != null)
                ProcessProductRow(productRow, quantity);
            else
                throw new Exception(Resources.GeneralBarcodeNotFound);
        }

        /// <summary>
        /// Reads the quantity from characters 18 to 25 of the barcode, which are the last eight of
        /// a 26-character code.
        /// </summary>
        private decimal DecodePackUnitsFromBarcode(string barcode)
        {
            // Example: "00000012" parses as 12.
            var quantityString = barcode.Substring(18, 8);
            decimal quantity;
            if (!decimal.TryParse(quantityString, out quantity))
                throw new Exception("Cannot decode quantity from the barcode, the decoded value is not a number: " +
                                    quantityString);
            // The accepted range is 1 to 10000 inclusive; zero, negatives and larger values throw.
            if (quantity < 1 || quantity > 10000)
                throw new Exception("The decoded quantity value is invalid: " + quantityString);
            return quantity;
        }


        /// <summary>
        /// Adds every item of a cart code to the ticket. The first two characters are skipped and
        /// the rest is a ';'-separated list of "productId,quantity" entries; empty entries, such as
        /// the one after a trailing ';', are skipped.
        /// </summary>
        private void ProcessQRCodeSelfOrder(string barcode)
        {
            try
            {

                var barcodeStringTrimmed = barcode.Substring(2, barcode.Length - 2);
                char[] cartItemSpliter = { ';' };
                var cartItemArray = barcodeStringTrimmed.Split(cartItemSpliter);
                foreach (var cartItem in cartItemArray)
                {
                    if (!string.IsNullOrEmpty(cartItem))
                    {
                        // The split uses the last comma, so only the text after it is the
                        // quantity. For example, "A12,3" gives product "A12" and quantity 3.
                        var productId = cartItem.Substring(0, cartItem.LastIndexOf(','));
                        var quantityString = cartItem.Substring(cartItem.LastIndexOf(',') + 1, cartItem.Length - cartItem.LastIndexOf(',') - 1);
                        var quantity = Convert.ToInt32(quantityString);

                        var productDT = new DataSources.ProductDetailsDataSet.POSGetProductDetailsDataTable();
                        var productTa = new DataSources.ProductDetailsDataSetTableAdapters.POSGetProductDetailsTableAdapter();
                        // Each product id is resolved to its barcode through the product details
                        // query, and the normal product lookup then runs on that barcode.
                        productDT =  productTa.GetData(productId.ToString(), PosApp.StoreId);
                        if (productDT.Count > 0)
                        {
                            var row = productDT.Rows[0] as DataSources.ProductDetailsDataSet.POSGetProductDetailsRow;
                            var productInfo = RetrieveProductInformation(row.Barcode);
                            // Items are added with the current scannedSN form value.
                            AddRowToTicket(productInfo, quantity, false, 0, scannedSN, false, null, true);
                        }
                        else
                        {
                            Messages.ShowMessageExclamation(string.Format(Resources.ProductIdNotFound, productId));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text, and the remaining entries are not
                // processed.
                Messages.ShowMessageError(ex.ToString());
            }
        }

        /// <summary>
        /// Reads a JSON contact QR code. The code is converted from the Italian layout,
        /// deserialized, and its VAT code is looked up locally; a known contact gets its address
        /// updated and opens in the legal-person editor, and an unknown one can be created there
        /// after the cashier agrees.
        /// </summary>
        private void ProcessEIQRCode(string code)
        {
            try
            {
                // Nothing happens when the order header explicitly forbids changing the contact; a
                // NULL flag allows it.
                if (orderHeaderRow != null && orderHeaderRow.IsPosAllowModifyContactNull() ==
                    false && orderHeaderRow.PosAllowModifyContact == false)
                    return;

                // Conversion must come before deserializing, because text typed on an Italian
                // layout is not valid JSON.
                code = ConvertStringFromItalianToEnglishKeyboardLayout(code);
                var eic = JsonConvert.DeserializeObject<EIContact>(code);
                var vatCode = eic.PersonalInfo.VatCode;

                LogHandling.LogMessageToDisk(string.Format("Searching contact on local database. Vat Code: {0}", vatCode));
                // The VAT code is used as the lookup key through the barcode contact search.
                var contactInfo = Contact.GetContactByBarcode(vatCode);
                if (contactInfo != null)
                {
                    // The existing contact is not saved here; it only gets the scanned address and
                    // is opened in the editor.
                    contactInfo = eic.UpdateContactAddress(contactInfo);
                    ContactsEditorUserControlLegal.SetParameters(contactInfo);
                    ShowLegalPersonEditorUserControl();
                }
                else
                {
                    // Answering No leaves everything unchanged.
                    if (Messages.ShowCustomMessageQuestionYesNo(Resources.MainPosFormAddScannedContact,
                            Resources.GeneralYes, Resources.GeneralNo) == DialogResult.Yes)
                    {
                        contactInfo = eic.GetContact();
                        ContactsEditorUserControlLegal.SetParameters(contactInfo);
                        ShowLegalPersonEditorUserControl();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Rewrites text that a scanner typed through an Italian keyboard layout into the
        /// characters the US layout would have given, one character at a time. For example,
        /// é°anag°ç becomes {"anag":.
        /// </summary>
        private string ConvertStringFromItalianToEnglishKeyboardLayout(string code)
        {
            // With any other active layout the text is returned unchanged.
            if (InputLanguage.CurrentInputLanguage.Culture.KeyboardLayoutId != 1040) //Italian
                return code;

            var translatedCode = new StringBuilder("");
            foreach (var item in code)
            {
                char translatedLetter;
                switch (item)
                {
                    case '\\':
                        translatedLetter = '`';
                        break;
                    case '|':
                        translatedLetter = '~';
                        break;
                    case '!':
                        translatedLetter = '!';
                        break;
                    case '"':
                        translatedLetter = '@';
                        break;
                    case '£':
                        translatedLetter = '#';
                        break;
                    case '$':
                        translatedLetter = '$';
                        break;
                    case '%':
                        translatedLetter = '%';
                        break;
                    case '&':
                        translatedLetter = '^';
                        break;
                    case '/':
                        translatedLetter = '&';
                        break;
                    case '(':
                        translatedLetter = '*';
                        break;
                    case ')':
                        translatedLetter = '(';
                        break;
                    case '=':
                        translatedLetter = ')';
                        break;
                    case '\'':
                        translatedLetter = '-';
                        break;
                    case '?':
                        translatedLetter = '_';
                        break;
                    case 'ì':
                        translatedLetter = '=';
                        break;
                    case '^':
                        translatedLetter = '+';
                        break;
                    case ',':
                        translatedLetter = ',';
                        break;
                    case ';':
                        translatedLetter = '<';
                        break;
                    case '.':
                        translatedLetter = '.';
                        break;
                    case ':':
                        translatedLetter = '>';
                        break;
                    case '-':
                        translatedLetter = '/';
                        break;
                    case '_':
                        translatedLetter = '?';
                        break;
                    case 'ò':
                        translatedLetter = ';';
                        break;
                    case 'ç':
                        translatedLetter = ':';
                        break;
                    case 'à':
                        translatedLetter = '\'';
                        break;
                    case '°':
                        translatedLetter = '"';
                        break;
                    case 'ù':
                        translatedLetter = '\\';
                        break;
                    case '§':
                        translatedLetter = '|';
                        break;
                    case 'è':
                        translatedLetter = '[';
                        break;
                    case 'é':
                        translatedLetter = '{';
                        break;
                    case '+':
                        translatedLetter = ']';
                        break;
                    case '*':
                        translatedLetter = '}';
                        break;
                    // Characters not listed, including letters and digits, pass through unchanged;
                    // several listed ones also map to themselves.
                    default:
                        translatedLetter = item;
                        break;
                }
                translatedCode.Append(translatedLetter);
            }

            return translatedCode.ToString();
        }

        /// <summary>
        /// Registers a lot barcode on the central server and returns the lot id from the
        /// procedure's return value. When no value comes back, it warns the cashier, logs the
        /// barcode and returns null.
        /// </summary>
        private int? ProcessLot(string barcode)
        {
            var lotCommand = new SqlCommand
            {
                CommandType = CommandType.StoredProcedure,
                CommandText = "POSProcessLotBarcode",
                Connection = new SqlConnection(PosApp.CentralServerConnectionString)
            };
            lotCommand.Parameters.AddWithValue("@Barcode", barcode);

            // The value comes from the procedure's RETURN statement, so it is readable only after
            // the command has run.
            var returnValue = lotCommand.Parameters.Add("@LotId", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.ReturnValue;

            DatabaseOperations.SqlExecuteNonQuery(lotCommand);
            var retVal = returnValue.Value;
            if (retVal != null)
                return Convert.ToInt32(retVal);

            Messages.ShowMessageExclamation(Resources.ProcessLotBarcodeError);
            LogHandling.LogMessageToDisk("Unable to process lot barcode: " + barcode);
            return null;
        }

        /// <summary>
        /// Asks the fidelity engine for the card's data and returns null after showing an error
        /// when the engine reports an error, the card is inactive or an exception occurs. A blocked
        /// card is only logged and its data is still returned.
        /// </summary>
        private CardInfo GetFidelityCardInfo(string barcode)
        {
            try
            {
                LogHandling.LogMessageToDisk("Creating FidelityEngine.");

                // The using block disposes the engine on every return path, including the early
                // returns.
                using (FidelityEngine fidelityEngine = FidelityEngine.CreateFidelityEngine(barcode))
                {
                    FidelityResponse cardInfoResponse = fidelityEngine.GetCardInfo(barcode);
                    // The log gets the error code and the system message, while the cashier sees
                    // the friendly message.
                    if (cardInfoResponse.Error != null)
                    {
                        LogHandling.LogMessageToDisk(string.Format("{0}: {1}", cardInfoResponse.Error.Code,
                            cardInfoResponse.Error.SystemErrorMessage));
                        Messages.ShowMessageError(cardInfoResponse.Error.UserFriendlyMessage);
                        return null;
                    }

                    if (cardInfoResponse.CardInfo != null &&
                        cardInfoResponse.CardInfo.CardStatus == PromoEngine.CardStatus.Inactive)
                    {
                        LogHandling.LogMessageToDisk("Numero carta non e valido: " + barcode);
                        Messages.ShowMessageError(Resources.CardNumberInvalid);
                        return null;
                    }

                    // A blocked card does not stop the sale here; callers receive its data.
                    if (cardInfoResponse.CardInfo != null &&
                        cardInfoResponse.CardInfo.CardStatus == PromoEngine.CardStatus.Blocked)
                    {
                        LogHandling.LogMessageToDisk("La carta non e attiva: " + barcode);
                    }

                    // This can be null when the response has neither an error nor card data.
                    return cardInfoResponse.CardInfo;
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception, Resources.MainPosMess90);
                return null;
            }
        }
        /// <summary>
        /// Processes a scanned fidelity card; the boolean returned by ProcessOnlyFidelityCard gates
        /// both follow-ups below.
        /// </summary>
        private void ProcessFidelityCard(string barcode)
        {
            Contact updatedContact = null;
            bool showMessages = ProcessOnlyFidelityCard(barcode, out updatedContact);
            // The card's contact is also applied as the sale's contact only when
            // AllowProcessContactAfterFidelity is set and a contact came back.
            if (showMessages && (updatedContact != null) && AllowProcessContactAfterFidelity)
            {
                LogHandling.LogMessageToDisk(string.Format("AllowProcessContactAfterFidelity: {0}, FirstSelection: {1}",
                    AllowProcessContactAfterFidelity, firstSelection.ToString()));
                ProcessOnlyContact(updatedContact);
            }
            // The card is recorded as the first client selection only if nothing was selected
            // before.
            if (showMessages && (firstSelection == ClientSelection.None))
                firstSelection = ClientSelection.FidelityCard;
        }

        /// <summary>
        /// Returns false only when the card's known point balance is above its type's per-season
        /// maximum; a missing balance, or a maximum that is null or zero, allows the card.
        /// </summary>
        private bool CanUseFidelityCard(Guid contactId)
        {
            CardInfo cardInfo = null;
            // The form's selected card takes priority over the contact's own card.
            FidelityCard card = fidelityCard ?? contact.FidelityCard;
            cardInfo = GetFidelityCardInfo(card.FidelityCardCode);
            // -1 means the card data could not be read, and the check below then lets the card
            // through; the balance is also kept in the employeeContactUsedPoints field.
            employeeContactUsedPoints = cardInfo?.AvailablePointsAmount ?? -1;

            FidelityCardType cardType = card.FidelityCardType;
            var maxAllowed = cardType?.MaxAllowedPointsPerSeason;

            // Example: a balance of 120 against a maximum of 100 returns false, while the same
            // balance with a maximum of 0 returns true.
            if (employeeContactUsedPoints != -1 && maxAllowed != null && maxAllowed != 0 &&
                employeeContactUsedPoints > maxAllowed)
                return false;

            return true;
        }
    }
}
