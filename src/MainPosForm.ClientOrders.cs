/*
 * Turns client order rows into point-of-sale ticket rows, creates client orders through a stored
 * procedure, records lost sales, and prepares the payment screen for work order advances and their
 * refunds. Several properties create a user control on first access, wire its events to handlers
 * in this form, and return the same instance afterwards. CreateNewTicketRow copies one order row
 * into mainPosDataSet.TicketRows and attaches that row's discounts. It also fills receipt-level
 * fields (referenceReceiptNumber, receiptDate, receiptZReportNumber, receiptFiscalPrinterSN) from
 * the first row that carries them. Client order creation stores its arguments in fields before
 * choosing a path, so that when no contact is selected yet the order can be created later from the
 * stored state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BackOffice;
using BbcCore;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PromoEngine;
using PromoEngine.Vouchers;
using NorvoVik.DataSources;
using NorvoVik.DataSources.MainPosDataSetTableAdapters;
using NorvoVik.UserControls;
using TableAdapterManager = NorvoVik.DataSources.OLSTableAdapters.TableAdapterManager;

namespace NorvoVik
{
    public partial class MainPosForm : XtraForm
    {
        /// <summary>
        /// Create a new TicketRow from a OrderRows row
        /// </summary>
        /// <param name="orderDetailRow"></param>
        /// <param name="actionRow"></param>
        private void CreateNewTicketRow(ReservationsDataSet.OrderRowsRow orderDetailRow, ReservationsDataSet.OrderDiscountsDataTable orderDiscounts, ReservationsDataSet.OrderActionsRow actionRow)
        {
            // Unit price, VAT id and VAT rate are required; a missing one throws with the product
            // code appended before any ticket row is created, so nothing is added for that order
            // row.
            if (orderDetailRow.IsGrossUnitValueVatIncludedNull())
                throw new Exception(Properties.Resources.MainPosPriceNotByItem + " " + orderDetailRow.ProductCode);

            if (orderDetailRow.IsVatIdNull())
                throw new Exception(Properties.Resources.MainPOSVatNotSetByArticle + " " + orderDetailRow.ProductCode);

            if (orderDetailRow.IsVatRateNull())
                throw new Exception(Properties.Resources.MainPosVatRateNotSet + " " + orderDetailRow.ProductCode);

            //create new row
            MainPosDataSet.TicketRowsRow ticketRow = mainPosDataSet.TicketRows.NewTicketRowsRow();

            // The row type follows the action type: "RVS" is a sale, "ENB" and "EMB" are returns,
            // and "CHN" is decided by the sign of the quantity. For example, CHN with quantity -1
            // gives RowTypeId 2. A CHN row with quantity 0, or any other action type, leaves
            // RowTypeId at its default.
            if (actionRow.ActionType == "RVS" || (actionRow.ActionType == "CHN" && orderDetailRow.Quantity > 0))
                ticketRow.RowTypeId = 1; //Sales
            else if (actionRow.ActionType == "ENB" || actionRow.ActionType == "EMB" || (actionRow.ActionType == "CHN" && orderDetailRow.Quantity < 0))
                ticketRow.RowTypeId = 2; //Return

            // The quantity is copied with its sign, so change rows keep negative quantities for
            // returned items.
            ticketRow.Quantity = orderDetailRow.Quantity;
            ticketRow.StyleId = orderDetailRow.StyleId;

            if (!orderDetailRow.IsBarcodeNull())
                ticketRow.Barcode = orderDetailRow.Barcode;

            ticketRow.Product = orderDetailRow.ProductCode;
            ticketRow.ProductId = orderDetailRow.ProductId;
            if (!orderDetailRow.IsReturnProductReasonIdNull())
                ticketRow.ReturnProductReasonId = orderDetailRow.ReturnProductReasonId;
            if (!orderDetailRow.IsReturnProductReasonNull())
                ticketRow.ReturnProductReason = orderDetailRow.ReturnProductReason;
            if (!orderDetailRow.IsMedicalDeviceNull())
                ticketRow.MedicalDevice = orderDetailRow.MedicalDevice;
            if (!orderDetailRow.IsFiscalExpenseTypeIdNull())
                ticketRow.FiscalExpenseTypeId = orderDetailRow.FiscalExpenseTypeId; //ES HealthInsurance
            if (!orderDetailRow.IsFiscalExpenseTypeCodeNull())
                ticketRow.FiscalExpenseTypeCode = orderDetailRow.FiscalExpenseTypeCode; //ES HealthInsurance
            // The order's ProductDescription takes precedence, and ProductName is used only when
            // the description is null.
            if (orderDetailRow.IsProductDescriptionNull())
                ticketRow.Description = orderDetailRow.ProductName;
            else
                ticketRow.Description = orderDetailRow.ProductDescription;

            // The ticket date is today's local date at midnight, not the date of the order.
            ticketRow.Date = DateTime.Now.Date;
            ticketRow.IsRowPrinted = false;
            // The salesman is the user logged in at this register, not anyone recorded on the
            // order.
            ticketRow.SalesmanId = PosApp.User.UserId;

            // The receipt number is stored twice: as text in ReceiptNumber and as a number in
            // ReturnProductTicketNumber.
            if (!orderDetailRow.IsReceiptNumberNull())
            {
                ticketRow.ReceiptNumber = orderDetailRow.ReceiptNumber.ToString();
                ticketRow.ReturnProductTicketNumber = orderDetailRow.ReceiptNumber;
            }

            if (!orderDetailRow.IsReceiptFiscalNumberNull())
            {
                ticketRow.ReceiptFiscalNumber = orderDetailRow.ReceiptFiscalNumber;
                // referenceReceiptNumber is replaced only while it still equals 999, so the first
                // row with a fiscal number sets it and later rows leave it unchanged.
                if (referenceReceiptNumber == 999)
                    referenceReceiptNumber = orderDetailRow.ReceiptFiscalNumber;
            }

            if (!orderDetailRow.IsReturnProductCashRegisterNull())
                ticketRow.ReturnProductCashRegister = orderDetailRow.ReturnProductCashRegister;

            if (!orderDetailRow.IsReturnProductTicketDateNull())
            {
                ticketRow.ReturnProductTicketDate = orderDetailRow.ReturnProductTicketDate;
                // receiptDate is likewise set only while it is still DateTime.MinValue, so the
                // first row that has a ticket date wins.
                if (receiptDate == DateTime.MinValue)
                    receiptDate = orderDetailRow.ReturnProductTicketDate;
            }
            // GrossPrice is the unit price with VAT included. OriginalPrice falls back to that
            // same value when the order has none, so such rows show no difference between the two
            // prices.
            ticketRow.GrossPrice = orderDetailRow.GrossUnitValueVatIncluded;

            if (!orderDetailRow.IsOriginalPriceNull())
                ticketRow.OriginalPrice = orderDetailRow.OriginalPrice;
            else
                ticketRow.OriginalPrice = orderDetailRow.GrossUnitValueVatIncluded;

            // Starts at zero; the row's own discounts are added below through AddTicketRowDiscount
            // after the row is in the table.
            ticketRow.RowDistributedDiscountValue = 0;
            ticketRow.VatId = orderDetailRow.VatId;
            ticketRow.VatRate = orderDetailRow.VatRate;
            ticketRow.FiscalPrinterDepartment = orderDetailRow.FiscalPrinterDepartment;

            if (!orderDetailRow.IsUnitOfMeasureNull())
                ticketRow.UnitOfMeasure = orderDetailRow.UnitOfMeasure;
            if (!orderDetailRow.IsDecimalPlacesNull())
                ticketRow.DecimalPlaces = orderDetailRow.DecimalPlaces;

            // OrderDetailId links the ticket row back to its order row, and the discount loop
            // below matches discounts on it.
            ticketRow.OrderDetailId = orderDetailRow.OrderDetailId;

            if (!orderDetailRow.IsParentOrderDetailIdNull())
                ticketRow.ParentOrderDetailId = orderDetailRow.ParentOrderDetailId;

            if (!orderDetailRow.IsParentNameNull())
                ticketRow.ParentName = orderDetailRow.ParentName;

            ticketRow.OrderActionId = orderDetailRow.OrderActionId;
            // The order row's MovementId is kept as ReturnProductMovementId for the returned item.
            if (!orderDetailRow.IsMovementIdNull())
                ticketRow.ReturnProductMovementId = orderDetailRow.MovementId;

            if (!orderDetailRow.IsIsInventoriableNull())
                ticketRow.IsInventoriable = orderDetailRow.IsInventoriable;

            if (!orderDetailRow.IsIsInventoriableNull())
                ticketRow.IsInventoriable = orderDetailRow.IsInventoriable;

            // The Z report number and fiscal printer serial are taken from the first row that has
            // them and are not overwritten by later rows.
            if (!receiptZReportNumber.HasValue && !orderDetailRow.IsZReportNumberNull())
                receiptZReportNumber = orderDetailRow.ZReportNumber;

            if (receiptFiscalPrinterSN == null && !orderDetailRow.IsFiscalPrinterSNNull())
                receiptFiscalPrinterSN = orderDetailRow.FiscalPrinterSN;

            //health insurance
            if (!orderDetailRow.IsAllowSendToHealthInsuranceCardNull())
                ticketRow.AllowSendToHealthInsuranceCard = orderDetailRow.AllowSendToHealthInsuranceCard;

            // The lottery flag is read only for ENB and EMB actions; each such row with a value
            // overwrites the previous one, so the last row wins.
            if (actionRow.ActionType == "ENB" || actionRow.ActionType == "EMB")
            {
                if (!orderDetailRow.IsHasLotteryCodeNull())
                    receiptHasLotteryCode = orderDetailRow.HasLotteryCode;
            }

            if (!orderDetailRow.IsNotesNull())
                ticketRow.Notes = orderDetailRow.Notes;

            if (!orderDetailRow.IsUsageInstructionsNull())
            {
                ticketRow.UsageInstructions = orderDetailRow.UsageInstructions;
            }
            if (!orderDetailRow.IsCompositionExtendedNull())
            {
                ticketRow.CompositionExtended = orderDetailRow.CompositionExtended;
            }

            if (!orderDetailRow.IsProductFamilyNameNull())
            {
                ticketRow.ProductFamilyName = orderDetailRow.ProductFamilyName;
            }

            if (!orderDetailRow.IsHasLotNumberNull())
            {
                ticketRow.HasLotNumber = orderDetailRow.HasLotNumber;
            }

            if (!orderDetailRow.IsUnitOfMeasureCodeNull())
            {
                ticketRow.UnitOfMeasureCode = orderDetailRow.UnitOfMeasureCode;
            }

            if (!orderDetailRow.IsWeightInGramsNull())
            {
                ticketRow.WeightInGrams = orderDetailRow.WeightInGrams;
            }

            if (!orderDetailRow.IsProductImageIconNull())
            {
                ticketRow.Photo =  orderDetailRow.ProductImageIcon;
            }

            if (!orderDetailRow.IsProductSubfamilyCodeNull())
            {
                ticketRow.ProductSubfamilyCode = orderDetailRow.ProductSubfamilyCode;
            }
            // Promotion details for this style are loaded from the local database into
            // PromotionDetails. ClearBeforeFill is false, so details loaded for earlier rows stay
            // in the table. A failure is handled and the ticket row is still added.
            try
            {
                promotionDetailsTableAdapter1.Connection.ConnectionString = PosApp.LocalConnectionString;
                promotionDetailsTableAdapter1.ClearBeforeFill = false;
                promotionDetailsTableAdapter1.Fill(mainPosDataSet.PromotionDetails, PosApp.StoreId, (int)PosApp.CashRegister, ticketRow.StyleId);
            }
            catch (Exception e)
            {
                ErrorHandling.HandleException(e);
            }

            //add it to ticket rows table
            mainPosDataSet.TicketRows.AddTicketRowsRow(ticketRow);

            //Individual discounts from the row
            foreach (ReservationsDataSet.OrderDiscountsRow odRow in orderDiscounts)
            {
                // Only discounts whose OrderDetailId matches this ticket row apply; all other
                // entries in orderDiscounts are skipped.
                if (odRow.OrderDetailId == ticketRow.OrderDetailId)
                {
                    if (!odRow.IsPromotionIdNull())
                    {
                        //dummy promotion in order to appear in some transfers.
                        MainPosDataSet.PromotionsRow prow = mainPosDataSet.Promotions.FindByPromotionId(odRow.PromotionId);
                        // When the referenced promotion is not in the local Promotions table, a
                        // placeholder row with that id is added, enabled on all seven weekdays and
                        // not exclusive, so the discount has a PromotionsRow to point to.
                        if (prow == null)
                        {
                            prow = mainPosDataSet.Promotions.NewPromotionsRow();
                            prow.PromotionId = odRow.PromotionId;
                            prow.Name = "Dummy";
                            prow.Code = "DM";
                            prow.PromotionTypeId = 1;
                            prow.IsExclusive = false;
                            prow.IssueVoucherForTotalDiscountValue = false;
                            prow.WeekDay1Enabled = true;
                            prow.WeekDay2Enabled = true;
                            prow.WeekDay3Enabled = true;
                            prow.WeekDay4Enabled = true;
                            prow.WeekDay5Enabled = true;
                            prow.WeekDay6Enabled = true;
                            prow.WeekDay7Enabled = true;
                            mainPosDataSet.Promotions.AddPromotionsRow(prow);
                        }

                        // The order stores a discount total for the row, which is divided by the
                        // quantity to get a per-unit value. For example, 6.00 on quantity 3 gives
                        // 2.00 per unit.
                        AddTicketRowDiscount(ticketRow, null, odRow.DiscountValue / orderDetailRow.Quantity, odRow.DiscountCauseId, "Promo", prow, false, null, null);
                    }
                    else
                    {
                        // A discount without a promotion is added with an empty description and no
                        // promotion row.
                        AddTicketRowDiscount(ticketRow, null, odRow.DiscountValue / orderDetailRow.Quantity, odRow.DiscountCauseId, "", null, false, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Built on first access with its LoadOrder and NewReservation handlers; later accesses
        /// return the same instance, so the handlers are subscribed once.
        /// </summary>
        ViewReservationsUserControl ViewReservationsUserControl
        {
            get
            {
                if (viewReservationsUserControl == null)
                {
                    viewReservationsUserControl = new ViewReservationsUserControl();
                    viewReservationsUserControl.LoadOrder += viewReservationsUserControl_LoadOrder;
                    viewReservationsUserControl.NewReservation += viewReservationsUserControl_NewReservation;
                }
                return viewReservationsUserControl;
            }
        }

        /// <summary>
        /// Built on first access with its suspend and resume handlers attached once, then reused.
        /// </summary>
        SuspendedReceiptsUserControl SuspendedReceiptsUserControl
        {
            get
            {
                if (suspendedReceiptsUserControl == null)
                {
                    suspendedReceiptsUserControl = new SuspendedReceiptsUserControl();
                    suspendedReceiptsUserControl.SuspendReceipt += suspendedReceiptsUserControl_SuspendReceipt;
                    suspendedReceiptsUserControl.ResumeReceipt += suspendedReceiptsUserControl_ResumeReceipt;
                }

                return suspendedReceiptsUserControl;
            }
        }

        /// <summary>
        /// Built on first access; both client order events end in CreateClientOrder and differ only
        /// in whether an advance is paid.
        /// </summary>
        VisualizeStockUserControl VisualizeStockUserControl
        {
            get
            {
                if (visualizeStockUserControl == null)
                {
                    visualizeStockUserControl = new VisualizeStockUserControl();
                    visualizeStockUserControl.CreateClientOrder += VisualizeStockUserControl_CreateClientOrder;
                    visualizeStockUserControl.CreateAndLoadClientOrder += VisualizeStockUserControl_CreateAndLoadClientOrder;
                }

                return visualizeStockUserControl;
            }
        }

        /// <summary>
        /// Creates the order and then moves on to paying its advance.
        /// </summary>
        private void VisualizeStockUserControl_CreateAndLoadClientOrder(CreateClientOrderEventArgs orderArgs)
        {
            CreateClientOrder(orderArgs, true);
        }

        /// <summary>
        /// Creates the order without an advance; afterwards the stock view is reloaded.
        /// </summary>
        private void VisualizeStockUserControl_CreateClientOrder(CreateClientOrderEventArgs orderArgs)
        {
            CreateClientOrder(orderArgs, false);
        }

        /// <summary>
        /// The arguments go into fields first because CreateOrderForSelectedContact reads them from
        /// there. When no contact is selected, only the contacts filter is shown here and no order
        /// is created yet.
        /// </summary>
        void CreateClientOrder(CreateClientOrderEventArgs orderArgs, bool payAdvance)
        {
            clientOrderArgs = orderArgs;
            payClientOrderAdvance = payAdvance;
            if (contact != null)
                CreateOrderForSelectedContact();
            else
            {
                ContactsFilterUserControl.SetParameters("");
                ShowUserControl(ContactsFilterUserControl);
            }
        }

        /// <summary>
        /// Runs POSCreateClientOrder on the local database for the stored style, destination store,
        /// contact and salesman. On success it shows a confirmation and then either opens the
        /// advance payment or refreshes stock. Any error is passed to ErrorHandling.
        /// </summary>
        private void CreateOrderForSelectedContact()
        {
            try
            {
                string orderNumber = "";
                SqlCommand myCommand = new SqlCommand("POSCreateClientOrder", new SqlConnection(PosApp.LocalConnectionString));
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                myCommand.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                myCommand.Parameters.AddWithValue("@DestinationStoreId", clientOrderArgs.SelectedStoreId);
                myCommand.Parameters.AddWithValue("@StyleId", clientOrderArgs.StyleId);
                myCommand.Parameters.AddWithValue("@ContactId", contact.ContactId);
                myCommand.Parameters.AddWithValue("@SalesmanId", salesmanId);
                // The new order number comes back as the procedure's return value, declared as an
                // int and read as text after execution.
                myCommand.Parameters.Add("@OrderNumber", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                DatabaseOperations.SqlExecuteScalar(myCommand);
                orderNumber = myCommand.Parameters["@OrderNumber"].Value.ToString();
                // The confirmation names the contact and is shown before either branch, whether or
                // not an advance follows.
                Messages.ShowMessageExclamation(String.Format(Properties.Resources.MainPosFormMess97, contact.FullName));
                if (payClientOrderAdvance)
                {
                    // The client order screen opens only when the remote connection validates and
                    // an order number came back; otherwise nothing further is shown.
                    if (PosApp.ValidateRemoteConnection(PosApp.RemoteConnectionString) && !string.IsNullOrEmpty(orderNumber))
                    {
                        ClientOrderUserControl.SetParameters(orderNumber, clientOrderArgs.SelectedStoreId);
                        ShowUserControl(ClientOrderUserControl);
                    }
                }
                else
                    VisualizeStockUserControl.LoadProductStock(clientOrderArgs.StyleId);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Built on first access with its DiscountCauseSelected handler, then reused.
        /// </summary>
        DiscountCausesUserControl DiscountCausesUserControl
        {
            get
            {
                if (discountCausesUserControl == null)
                {
                    discountCausesUserControl = new DiscountCausesUserControl();
                    discountCausesUserControl.DiscountCauseSelected += discountCausesUserControl_DiscountCauseSelected;
                }
                return discountCausesUserControl;
            }
        }

        /// <summary>
        /// Built on first access with both salesman selection handlers, then reused.
        /// </summary>
        SalesmanUserControl SalesmanUserControl
        {
            get
            {
                if (salesmanUserControl == null)
                {
                    salesmanUserControl = new SalesmanUserControl();
                    salesmanUserControl.SalesmanSelected += salesmanUserControl_SalesmanSelected;
                    salesmanUserControl.SalesmanSelectedForGiftCard += salesmanUserControl_SalesmanSelectedForGiftCard;
                }
                return salesmanUserControl;
            }
        }

        /// <summary>
        /// Built on first access with its AddNote handler, then reused.
        /// </summary>
        AddNoteUserControl AddNoteUserControl
        {
            get
            {
                if (addNoteUserControl == null)
                {
                    addNoteUserControl = new AddNoteUserControl();
                    addNoteUserControl.AddNote += addNoteUserControl_AddNote;
                }
                return addNoteUserControl;
            }
        }

        void addNoteUserControl_AddNote(object sender, AddNoteEventArgs e)
        {
            // The note is applied only while the current action is adding a row note; in any other
            // state it is ignored.
            if (currentSelectedAction == ButtonActions.ActionAddRowNote)
                ChangeTicketRowValue(e.Note);
        }

        /// <summary>
        /// Records every row of the current ticket as a lost sale through
        /// POSLostSalesGenerateMovements. It requires a selected row, but it then processes all
        /// rows, not only the selected one.
        /// </summary>
        void GenerateMovementsForLostSales()
        {
            if (selectedTicketRow == null)
                return;

            // One command is reused for all rows. Fixed values are set once, and the per-row
            // parameters are declared with SQL types and refilled on each pass of the loop.
            SqlCommand myCommand = new SqlCommand("POSLostSalesGenerateMovements");

            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            myCommand.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            myCommand.Parameters.AddWithValue("@CurrencyId", PosApp.CurrencyId);
            myCommand.Parameters.AddWithValue("@IsConnectedToRegister", PosApp.IsPrinterConnected);
            myCommand.Parameters.AddWithValue("@SalesmanUserId", PosApp.User.UserId);
            // The same logged-in user is sent as both salesman and cashier.
            myCommand.Parameters.AddWithValue("@CashierUserId", PosApp.User.UserId);
            myCommand.Parameters.Add("@StyleId", SqlDbType.Int);
            myCommand.Parameters.Add("@Quantity", SqlDbType.Decimal);
            myCommand.Parameters.Add("@GrossUnitValueVatIncluded", SqlDbType.Money);
            myCommand.Parameters.Add("@Notes", SqlDbType.VarChar, 1000);

            myCommand.Connection = new SqlConnection(PosApp.LocalConnectionString);
            try
            {
                myCommand.Connection.Open();
                // All rows run in one transaction committed after the last row. An exception on
                // any row skips the commit and shows the message with the exception text.
                myCommand.Transaction = myCommand.Connection.BeginTransaction();

                foreach (MainPosDataSet.TicketRowsRow row in mainPosDataSet.TicketRows.Rows)
                {
                    myCommand.Parameters["@StyleId"].Value = row.StyleId;
                    myCommand.Parameters["@Quantity"].Value = row.Quantity;
                    myCommand.Parameters["@GrossUnitValueVatIncluded"].Value = row.GrossPrice;
                    myCommand.Parameters["@Notes"].Value = row.IsNotesNull() ? null : row.Notes;

                    DatabaseOperations.SqlExecuteNonQuery(myCommand);
                }
                myCommand.Transaction.Commit();
                Messages.ShowMessageInfo(Properties.Resources.GeneralLostSaleRegistration);
            }
            catch (Exception ex)
            {
                Messages.ShowMessageExclamationAndBeep(Properties.Resources.MainPosUnableToRecordLostSales + " " + ex.Message);
            }
            finally
            {
                // The connection is closed on both the success and the failure path.
                myCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Built on first access with both the points-amount and voucher handlers, then reused.
        /// </summary>
        FidelityPointsUserControl FidelityPointsUserControl
        {
            get
            {
                if (fidelityPointsUserControl == null)
                {
                    fidelityPointsUserControl = new FidelityPointsUserControl();
                    fidelityPointsUserControl.FidelityPointsAmountSelected += fidelityPointsUserControl_FidelityPointsAmountSelected;
                    fidelityPointsUserControl.VoucherSelected += FidelityPointsUserControl_VoucherSelected;
                }
                return fidelityPointsUserControl;
            }
        }

        void FidelityPointsUserControl_VoucherSelected(object sender, VoucherSelectedEventArgs e)
        {
            // Nothing happens while the receipt net total is zero or negative, and the first user
            // control is not shown in that case either.
            if (totalReceiptNetValue <= 0)
                return;

            try
            {
                ComputeTotals();
                // After totals are recomputed, a code recognized as a voucher is refused while a
                // work order is being paid. A code for which GetVoucherByCode returns null is
                // ignored without a message.
                if (saleOrder != null && voucherInfoHelper.IsVoucher(e.VoucherCode))
                {
                    Messages.ShowMessageExclamation(Properties.Resources.MainPosFormCannotUseVoucherInWO);
                    return;
                }

                Voucher v = Voucher.GetVoucherByCode(e.VoucherCode);
                if (v != null)
                    ProcessVoucherBarcode(v);
            }
            catch (Exception ex)
            {
                // Errors are only written to disk, and the first user control is then shown
                // whatever the outcome.
                ErrorHandling.WriteExceptionToDisk(ex);
            }

            ShowFirstUserControl();
        }

        BankDepositsUserControl BankDepositsUserControl
        {
            get
            {
                if (bankDepositsUserControl == null)
                {
                    bankDepositsUserControl = new BankDepositsUserControl();
                }
                return bankDepositsUserControl;
            }
        }

        StoreExpensesUserControl StoreExpensesUserControl
        {
            get
            {
                if (storeExpensesUserControl == null)
                {
                    storeExpensesUserControl = new StoreExpensesUserControl();
                }
                return storeExpensesUserControl;
            }
        }

        CloseFiscalDayViewerUserControl CloseFiscalDayViewerUserControl
        {
            get
            {
                if (closeFiscalDayViewerUserControl == null)
                {
                    closeFiscalDayViewerUserControl = new CloseFiscalDayViewerUserControl();
                }
                return closeFiscalDayViewerUserControl;
            }
        }

        /// <summary>
        /// Removes every financial voucher linked to a fidelity card with redemption type "VCH" or
        /// "VTR". Matches are collected first, because removing from financialVouchersList while
        /// looping over it would throw.
        /// </summary>
        public void deleteVoucherFidelityCardInfo()
        {
            List<Voucher> voucherWithFidelityCardInformation = new List<Voucher>();
            foreach (Voucher v in financialVouchersList)
            {
                if (v.FidelityCard != null)
                    if (v.FidelityCard.FidelityRedemptionType == "VCH" || v.FidelityCard.FidelityRedemptionType == "VTR")
                        voucherWithFidelityCardInformation.Add(v);
            }

            if (voucherWithFidelityCardInformation != null)
            {
                // Used points are reset and the totals refreshed once per removed voucher; when no
                // voucher matches, nothing changes.
                foreach (Voucher v in voucherWithFidelityCardInformation)
                {
                    financialVouchersList.Remove(v);
                    usedFidelityPoints = 0;
                    UpdateGUITotals();
                }
            }
        }

        public void PayAdvance(SaleOrder saleOrder)
        {
            // The order is kept in a field because later payment steps receive it through
            // this.saleOrder.
            this.saleOrder = saleOrder;
            bool isRomania = false;

            // With advance type "MLT", a ticket row for the advance is created first; false marks
            // it as a payment rather than a return.
            if (PosApp.POSWorkOrderAdvanceType == "MLT")
                CreateNewAdvancePaymentTicketRow(saleOrder, false);

            LogHandling.LogMessageToDisk("Advance Payment of " + saleOrder.AdvanceRequiredValue.ToString("N2"));

            ticketType = TicketType.AdvancePayment;

            // The contact is looked up by passing the order's ContactId, as text, to the barcode
            // lookup.
            contact = Contact.GetContactByBarcode(saleOrder.ContactId.ToString());

            // The Romania flag is true only for country code "ROU" and is passed on to the payment
            // control.
            if (PosApp.CountryCode == "ROU") isRomania = true;

            // The amount due is the order's AdvanceRequiredValue, and the keyboard stays visible
            // on the payment screen while the accept/cancel control is hidden.
            PaymentUserControl.SetParameters(saleOrder.AdvanceRequiredValue, contact, isRomania, false, false, this.saleOrder, ticketType);
            PosApp.ShowMessageOnDisplay(Properties.Resources.GeneralTotal + " " + PosApp.CurrencyId, saleOrder.AdvanceRequiredValue);
            ShowKeyboardDisplay = true;
            ShowAcceptCancelUserControl = false;
            this.panelControlKeyboard.Visible = true;
            ShowUserControl(PaymentUserControl);
        }

        /// <summary>
        /// Sets up a refund of the order's remaining advance. The payment screen is limited to
        /// refund methods and, when allowed, a return voucher is preloaded for the full amount.
        /// </summary>
        public void ReturnAdvance(SaleOrder saleOrder)
        {
            this.saleOrder = saleOrder;
            bool isRomania = false;

            LogHandling.LogMessageToDisk("Return Advance of " + saleOrder.AdvanceRemainingValue.ToString("N2"));

            // The ticket type is set before the optional "MLT" row is created; true marks that row
            // as a return of the advance.
            ticketType = TicketType.ReturnAdvance;

            if (PosApp.POSWorkOrderAdvanceType == "MLT")
                CreateNewAdvancePaymentTicketRow(saleOrder, true);

            contact = Contact.GetContactByBarcode(saleOrder.ContactId.ToString());

            if (PosApp.CountryCode == "ROU") isRomania = true;

            PaymentUserControl.SetParameters(saleOrder.AdvanceRemainingValue, contact, isRomania, false, false, this.saleOrder, ticketType);
            // All payment methods are hidden and then only refund methods are shown, with custom
            // payments visible.
            PaymentUserControl.HideAllPayments();
            PaymentUserControl.ShowPaymentMethod(PaymentVisibility.Refunds);
            PaymentUserControl.ViewCustomPayments = true;

            // A null answer from IsRefundEnabled counts as enabled, so the "BR" voucher is added
            // unless refunds of that kind are explicitly disabled.
            if (PosApp.IsRefundEnabled("BR") ?? true)
            {
                // The new voucher comes from the return voucher generator and is set to creation
                // state with the remaining advance as its amount. For example, a 40.00 remaining
                // advance yields a 40.00 voucher.
                Voucher v = Voucher.CreateVoucherByGeneratorCode(PosApp.ReturnVoucherGeneratorCode);
                v.Amount = saleOrder.AdvanceRemainingValue;
                v.VoucherAction = VoucherStates.Creation;
                PaymentUserControl.AddNewFinancialVoucherPayment(v, "BR");
            }

            PosApp.ShowMessageOnDisplay(Properties.Resources.GeneralTotal + " " + PosApp.CurrencyId, saleOrder.AdvanceRequiredValue);
            ShowKeyboardDisplay = true;
            ShowAcceptCancelUserControl = false;
            this.panelControlKeyboard.Visible = true;
            ShowUserControl(PaymentUserControl);
        }
    }
}
