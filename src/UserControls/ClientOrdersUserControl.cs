/*
 * Looks up a client order by its scanned barcode, shows its rows and the next pending action, and
 * lets the cashier record an advance, a retrieve, a component change or a carrier request. A scan
 * flows through TryProcessBarcode or SetParameters, then TryHandleBarcodeInserted, then
 * DecodeOrderBarcode, which fills reservationsDataSet1 from the remote database and picks which
 * action panel to show from the first loaded action row. The action buttons then read that same
 * dataset: CreateAction writes a new action through a stored procedure, and SendToPayment reloads
 * the order and hands the dataset to OnOrderScanned subscribers. Order header rows are always read
 * as OrderHeaders[0], so a successful scan must come before any button handler.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.DataSources;

namespace NorvoVik.UserControls {
    public partial class ClientOrdersUserControl : BaseUserControl {
        /// <summary>
        /// Raised with the shared reservationsDataSet1 instance, not a copy, so subscribers see the
        /// rows this control has just loaded.
        /// </summary>
        public event OnOrderScannedEventHandler OnOrderScanned;
        /// <summary>
        /// Raised only after POSCommitOrderSale_1_10_3 has run for a confirmed carrier dialog.
        /// </summary>
        public event EventHandler OnCarrierRequested;
        /// <summary>
        /// XPO session on the local database; it serves payment type lookups, order detail lookups
        /// for the advance and the compliance reports.
        /// </summary>
        private DevExpress.Xpo.UnitOfWork UnitOfWork;
        /// <summary>
        /// Set by sbAdvancePayment_Click and read by ValidateAdvance for the minimum advance;
        /// TryPrintComplianceReport also overwrites it with the last GL row it loads.
        /// </summary>
        private IPosXPO.OrderDetails orderDetail;
        /// <summary>
        /// True while one barcode is being decoded, so a second Enter or click during that work is
        /// ignored.
        /// </summary>
        bool operationPending = false;
        /// <summary>
        /// Store passed to the header query; it stays 0 until SetParameters(barcode, orderStoreId)
        /// sets it, and later manual scans reuse the last value.
        /// </summary>
        int orderStoreId = 0;

        /// <summary>
        /// InitializeComponent must run first because SetCaptions writes into the controls it
        /// creates.
        /// </summary>
        public ClientOrdersUserControl() {
            InitializeComponent();
            SetCaptions();
            if (UnitOfWork == null)
                UnitOfWork = new DevExpress.Xpo.UnitOfWork(DevExpress.Xpo.XpoDefault.GetDataLayer(PosApp.LocalConnectionString, DevExpress.Xpo.DB.AutoCreateOption.SchemaAlreadyExists));
        }

        /// <summary>
        /// Replaces the designer's fixed texts with localized resources. The riceSaleState items
        /// were created with values 0 to 17 in order, so Items[n] labels rows whose SaleState
        /// equals n.
        /// </summary>
        private void SetCaptions() {
            colProductCode.Caption = Properties.Resources.VisualizeStockUserControl_gridColumnProductCode_Caption;
            colProductName.Caption = Properties.Resources.GeneralProduct;
            colQuantity.Caption = Properties.Resources.GeneralQuantity;
            colNetRowValueVatIncluded.Caption = Properties.Resources.GeneralPrice;
            labelControlClient.Text = Properties.Resources.GeneralClient;
            labelControlOrder.Text = Properties.Resources.GeneralOrder;
            sbRetrive.Text = Properties.Resources.OrderActions_Balance + " " + Properties.Resources.GeneralTotal;
            lcAdvance.Text = Properties.Resources.GeneralAdvance;
            spCancel.Text = Properties.Resources.GeneralCancel;
            sbAdvancePayment.Text = Properties.Resources.GeneralAdvance;
            colSaleState.Caption = Properties.Resources.GeneralSaleState;
            sbChangeComponent.Text = Properties.Resources.GeneralChangeComponent;

            riceSaleState.Items[0].Description = Properties.Resources.GeneralQuotatation;
            riceSaleState.Items[1].Description = Properties.Resources.GeneralNotConfirmed;
            riceSaleState.Items[2].Description = Properties.Resources.GeneralDelivered;
            riceSaleState.Items[3].Description = Properties.Resources.GeneralReturned;
            riceSaleState.Items[4].Description = Properties.Resources.GeneralPreparing;
            riceSaleState.Items[5].Description = Properties.Resources.GeneralOrderedToSupplier;
            riceSaleState.Items[6].Description = Properties.Resources.GeneralReserved;
            riceSaleState.Items[7].Description = Properties.Resources.GeneralArrivedFromSupplier;
            riceSaleState.Items[9].Description = Properties.Resources.GeneralReady;
            riceSaleState.Items[10].Description = Properties.Resources.GeneralPartiallyReady;
            riceSaleState.Items[11].Description = Properties.Resources.GeneralCanceled;
            riceSaleState.Items[12].Description = Properties.Resources.GeneralToBeOrdered;
            riceSaleState.Items[13].Description = Properties.Resources.GeneralOrderToSupplier;
            riceSaleState.Items[14].Description = Properties.Resources.GeneralReserveFromStock;
            riceSaleState.Items[15].Description = Properties.Resources.GeneralLoadInStock;
            riceSaleState.Items[16].Description = Properties.Resources.GeneralReturnToSupplier;
            riceSaleState.Items[17].Description = Properties.Resources.GeneralReturnedToSupplier;

            sbRequestCarrier.Text = Properties.Resources.GeneralRequestCarrier;
        }

        /// <summary>
        /// Resets the control for a new scan: clears the barcode and hides every order detail
        /// control.
        /// </summary>
        public void SetParameters() {
            teBarcode.Text = string.Empty;
            SetOrdersParametersInvisible();
        }

        /// <summary>
        /// Entry point for a barcode supplied from outside: it stores the store id for the header
        /// query, shows the detail area and decodes at once.
        /// </summary>
        public void SetParameters(string barcode, int orderStoreId) {
            teBarcode.Text = barcode;
            this.orderStoreId = orderStoreId;

            SetOrdersParametersVisible();

            TryHandleBarcodeInserted();
        }

        /// <summary>
        /// Hands the loaded order to subscribers without writing anything to the database.
        /// </summary>
        private void sbPayment_Click(object sender, EventArgs e) {
            if (OnOrderScanned != null)            
                OnOrderScanned(this, new OnOrderScannedEventArgs(reservationsDataSet1));
        }

        /// <summary>
        /// Runs the decode and, on any exception, starts a new sale on the main form before
        /// reporting the error, so a failed scan does not leave a sale half set up.
        /// </summary>
        private void TryHandleBarcodeInserted() {
            // Re-entry guard: a scan that arrives while another is being handled is dropped,
            // before the try, so the finally block clears only the flag its own scan set.
            if (operationPending) 
                return;
            try {
                operationPending = true;

                if (teBarcode.Text != string.Empty)
                    DecodeOrderBarcode(teBarcode.Text);
            }
            catch (Exception ex) {
                PosApp.MainPosForm.StartNewSale();
                ErrorHandling.HandleException(ex);
            }
            finally {
                operationPending = false;
            }
        }

        /// <summary>
        /// Loads the order whose barcode was scanned and chooses the visible panel. Only
        /// OrderActions[0], the first row the action query returns for LastActionIndex, decides the
        /// branch.
        /// </summary>
        private void DecodeOrderBarcode(string orderBarcode) {
            // Each adapter is pointed at the remote database on every scan, before any Fill.
            orderHeadersTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            orderRowsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            orderDiscountsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            orderActionsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            // Detail tables are cleared by hand so that an unknown barcode leaves no rows from a
            // previous order; headers are replaced by Fill because ClearBeforeFill is set on every
            // adapter.
            reservationsDataSet1.OrderRows.Clear();
            reservationsDataSet1.OrderDiscounts.Clear();
            reservationsDataSet1.OrderActions.Clear();

            LogHandling.LogMessageToDisk("Order Barcode " + orderBarcode + " scanned.");

            // Returns null when the query for orderStoreId and this barcode finds no row, which
            // leads to the not found branch at the end.
            ReservationsDataSet.OrderHeadersRow orderHeader = GetOrderHeader(orderBarcode);
            if (orderHeader != null) {
                // Actions, rows and discounts are all read at the header's LastActionIndex, so
                // they describe the same step of the order.
                GetOrderActions(orderHeader.OrderId, orderHeader.LastActionIndex);
                GetOrderRows(orderHeader.OrderId, orderHeader.LastActionIndex);
                GetOrderDiscounts(orderHeader.OrderId, orderHeader.LastActionIndex);
                // Only rows with PrintType F reach the grid, and the footer sums for Quantity and
                // price count only those rows.
                bindingSourceOrderRow.Filter = "PrintType = 'F'";

                textEditClient.Text = orderHeader.ClientName;
                textEditOrder.Text = string.Format("{0} - {1}", orderHeader.OrderNumber, orderHeader.CreateTime);

                //block payment if deliver and action is not ENB
                if (!orderHeader.IsOrderSaleStateNull() && orderHeader.OrderSaleState == 5
                    && (reservationsDataSet1.OrderActions.Count == 0 || reservationsDataSet1.OrderActions[0].ActionType != "ENB")) {
                    //show message dialog
                    Messages.ShowMessageExclamation(Properties.Resources.MainPosFormCloseOrder);
                    // With OrderSaleState 5 and no ENB action first, everything is hidden after
                    // the message, and SetOrdersParametersVisible is not called, so the cashier
                    // can only scan again.
                    pcActions.Visible = false;
                    pcActions.SendToBack();
                    pcAdvance.Visible = false;
                    pcPayment.SendToBack();
                    pcChangeComponent.Visible = false;
                    pcChangeComponent.SendToBack();
                    pcDeliver.Visible = false;
                    pcDeliver.SendToBack();
                    textEditAction.Visible = false;
                    textEditClient.Visible = false;
                    textEditOrder.Visible = false;
                    gridControlDetails.Visible = false;
                    labelControlAction.Visible = false;
                    labelControlClient.Visible = false;
                    labelControlOrder.Visible = false;
                    pcPayment.Visible = false;
                }
                else {

                    // Each case sets the action caption and sbPayment text, then shows one of the
                    // panels that share the same spot at the right of the header area.
                    if (reservationsDataSet1.OrderActions.Count > 0) {
                        ReservationsDataSet.OrderActionsRow action = reservationsDataSet1.OrderActions[0];
                        switch (action.ActionType) {
                            // RA1 shows VoucherValue, while RVS shows Amount.
                            case "RA1":
                                textEditAction.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.ActionRA1, action.VoucherValue, PosApp.CurrencyId);
                                sbPayment.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.GeneralPayment, action.VoucherValue, PosApp.CurrencyId);
                                // Description POS sends the cashier to pcActions (advance or
                                // retrieve) and blanks the action box; any other or null
                                // description shows pcPayment instead.
                                if (!action.IsDescriptionNull() ? (action.Description == "POS" ? true : false) : false) {
                                    pcActions.Visible = true;
                                    pcActions.BringToFront();
                                    pcAdvance.Visible = false;
                                    pcChangeComponent.Visible = false;
                                    pcPayment.SendToBack();
                                    textEditAction.EditValue = null;
                                    pcDeliver.Visible = false;
                                }
                                else {
                                    pcPayment.BringToFront();
                                    pcPayment.Visible = true;
                                    pcAdvance.Visible = false;
                                    pcChangeComponent.Visible = false;
                                    pcDeliver.Visible = false;
                                    lcPaymentMessage.Visible = false;
                                    lcPaymentMethod.Visible = false;

                                    // For CNC orders the payment message is shown; the method name
                                    // comes from the local PosPaymentTypes row whose Code matches
                                    // the action, and if no row matches the label keeps its
                                    // previous text.
                                    if (!orderHeader.IsOrderTypeCodeNull() && orderHeader.OrderTypeCode == "CNC") {
                                        lcPaymentMessage.Visible = true;
                                        lcPaymentMethod.Visible = true;
                                        
                                        if (!action.IsPaymentTypeCodeNull()) {
                                            IPosXPO.PosPaymentTypes paymentType = UnitOfWork.FindObject<IPosXPO.PosPaymentTypes>(DevExpress.Data.Filtering.CriteriaOperator.TryParse("Code = ?", action.PaymentTypeCode));
                                            if (paymentType != null)
                                                lcPaymentMethod.Text = paymentType.Name;
                                        } else
                                            lcPaymentMethod.Text = "Pagamento in negozio";
                                    }
                                }
                                break;
                            // Same layout rules as RA1, but the amount comes from action.Amount.
                            case "RVS":                                
                                textEditAction.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.ActionRVS, action.Amount, PosApp.CurrencyId);
                                sbPayment.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.GeneralPayment, action.Amount, PosApp.CurrencyId);
                                if (!action.IsDescriptionNull() ? (action.Description == "POS" ? true : false) : false) {
                                    pcActions.Visible = true;
                                    pcActions.BringToFront();
                                    pcAdvance.Visible = false;
                                    pcChangeComponent.Visible = false;
                                    pcPayment.SendToBack();
                                    textEditAction.EditValue = null;
                                    pcDeliver.Visible = false;
                                }
                                else {
                                    pcPayment.BringToFront();
                                    pcPayment.Visible = true;
                                    pcAdvance.Visible = false;
                                    pcChangeComponent.Visible = false;
                                    pcDeliver.Visible = false;
                                    lcPaymentMessage.Visible = false;
                                    lcPaymentMethod.Visible = false;

                                    if (!orderHeader.IsOrderTypeCodeNull() && orderHeader.OrderTypeCode == "CNC") {
                                        lcPaymentMessage.Visible = true;
                                        lcPaymentMethod.Visible = true;
                                        
                                        if (!action.IsPaymentTypeCodeNull()) {
                                            IPosXPO.PosPaymentTypes paymentType = UnitOfWork.FindObject<IPosXPO.PosPaymentTypes>(DevExpress.Data.Filtering.CriteriaOperator.TryParse("Code = ?", action.PaymentTypeCode));
                                            if (paymentType != null)
                                                lcPaymentMethod.Text = paymentType.Name;
                                        } else
                                            lcPaymentMethod.Text = "Pagamento in negozio";
                                    }
                                }
                                break;
                            // ENB and EBC always go to pcPayment; ENB shows Amount and EBC shows
                            // VoucherValue.
                            case "ENB":
                                textEditAction.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.ActionENB, action.Amount, PosApp.CurrencyId);
                                sbPayment.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.GeneralPayment, action.Amount, PosApp.CurrencyId);
                                pcPayment.BringToFront();
                                pcPayment.Visible = true;
                                pcAdvance.Visible = false;
                                pcChangeComponent.Visible = false;
                                pcDeliver.Visible = false;
                                break;
                            case "EBC":
                                textEditAction.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.ActionEBC, action.VoucherValue, PosApp.CurrencyId);
                                sbPayment.Text = string.Format("{0} - {1:N2} {2}", Properties.Resources.GeneralPayment, action.VoucherValue, PosApp.CurrencyId);
                                pcPayment.BringToFront();
                                pcPayment.Visible = true;
                                pcAdvance.Visible = false;
                                pcChangeComponent.Visible = false;
                                pcDeliver.Visible = false;
                                break;
                            // CHN leaves textEditAction and sbPayment texts as the previous scan
                            // set them.
                            case "CHN":
                                pcChangeComponent.BringToFront();
                                pcChangeComponent.Visible = true;
                                pcPayment.Visible = false;
                                pcAdvance.Visible = false;
                                pcDeliver.Visible = false;
                                break;
                            // RCN shows only pcDeliver, whose button runs sbRequestCarrier_Click.
                            case "RCN":
                                textEditAction.Text = Properties.Resources.GeneralRequestCarrier;

                                pcDeliver.BringToFront();
                                pcDeliver.Visible = true;
                                pcChangeComponent.Visible = false;
                                pcPayment.Visible = false;
                                pcAdvance.Visible = false;
                                break;
                            // For any other action type only the z order of pcActions changes; its
                            // Visible flag stays as earlier code set it.
                            default:
                                textEditAction.Text = Properties.Resources.GeneralPayment;
                                sbPayment.Text = Properties.Resources.GeneralPayment;

                                pcActions.BringToFront();
                                break;
                        }
                    }
                    else {
                        // An order with no action rows gets pcActions, so the cashier can take an
                        // advance or retrieve the order.
                        textEditAction.Text = "-";
                        sbPayment.Text = Properties.Resources.GeneralPayment;

                        pcActions.BringToFront();
                        pcActions.Visible = true;
                        pcAdvance.Visible = false;
                        pcDeliver.Visible = false;
                    }

                    // Shows the grid, client, order and action fields for every branch except the
                    // blocked one above.
                    SetOrdersParametersVisible();
                }
            }
            else {
                // Hides the detail area before the message so no data of an earlier order stays on
                // screen.
                SetOrdersParametersInvisible();
                LogHandling.LogMessageToDisk("Order not found.");
                Messages.ShowMessageExclamation(Properties.Resources.GeneralBarcodeNotFound);
            }
        }

        /// <summary>
        /// Runs SyncInDownloadContact on the local database for one contact; exceptions reach the
        /// caller.
        /// </summary>
        private void SyncInContactLocalDb(Guid contactId) {
            SqlCommand command = new SqlCommand("SyncInDownloadContact");
            command.CommandType = CommandType.StoredProcedure;
            command.Connection = new SqlConnection(PosApp.LocalConnectionString);            
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            command.Parameters.AddWithValue("@ContactId", contactId);
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        /// <summary>
        /// Runs SyncInClientOrders on the remote database; unlike the other sync methods it only
        /// logs a failure instead of throwing.
        /// </summary>
        private void SyncInClientOrders() {
            try {
                SqlCommand command = new SqlCommand("SyncInClientOrders");
                command.CommandType = CommandType.StoredProcedure;
                command.Connection = new SqlConnection(PosApp.RemoteConnectionString);
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                DatabaseOperations.SqlExecuteNonQuery(command);
            }
            catch (Exception ex) {
                LogHandling.LogMessageToDisk("Unable to sync Contacts and Orders. " + ex.Message);
            }
        }

        /// <summary>
        /// SyncInFidelityCardsPOS against the remote database; SyncInContactsLocalDb runs the same
        /// procedure with the same parameters against the local one.
        /// </summary>
        private void SyncInContactsStoreServer() {
            SqlCommand command = new SqlCommand("SyncInFidelityCardsPOS");
            command.CommandType = CommandType.StoredProcedure;
            command.Connection = new SqlConnection(PosApp.RemoteConnectionString);
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        private void SyncInContactsLocalDb() {
            SqlCommand command = new SqlCommand("SyncInFidelityCardsPOS");
            command.CommandType = CommandType.StoredProcedure;
            command.Connection = new SqlConnection(PosApp.LocalConnectionString);
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        /// <summary>
        /// The barcode is passed as the adapter's query parameter together with orderStoreId; when
        /// several rows come back only the first is used.
        /// </summary>
        private ReservationsDataSet.OrderHeadersRow GetOrderHeader(string orderBarcode) {
            orderHeadersTableAdapter1.Fill(reservationsDataSet1.OrderHeaders, orderStoreId, orderBarcode);
            if (reservationsDataSet1.OrderHeaders.Count > 0)
                return reservationsDataSet1.OrderHeaders[0];
            else
                return null;
        }

        private void GetOrderActions(Guid OrderId, int ActionIndex) {
            orderActionsTableAdapter1.Fill(reservationsDataSet1.OrderActions, OrderId, ActionIndex);
        }

        private void GetOrderRows(Guid OrderId, int ActionIndex) {
            orderRowsTableAdapter1.Fill(reservationsDataSet1.OrderRows, OrderId, ActionIndex);
        }

        private void GetOrderDiscounts(Guid orderId, int actionIndex) {
            orderDiscountsTableAdapter1.Fill(reservationsDataSet1.OrderDiscounts, orderId, actionIndex);
        }

        /// <summary>
        /// Puts the cursor in the barcode box so a scanner's input lands there when the control is
        /// shown.
        /// </summary>
        public override void LoadUserControl() {
            teBarcode.Focus();            
            teBarcode.Select();
        }

        /// <summary>
        /// Does not touch the action panels; DecodeOrderBarcode chooses those before calling this.
        /// </summary>
        public void SetOrdersParametersVisible() {
            gridControlDetails.Visible = true;
            labelControlClient.Visible = true;
            textEditClient.Visible = true;
            labelControlOrder.Visible = true;
            textEditOrder.Visible = true;
            labelControlAction.Visible = true;
            textEditAction.Visible = true;
            sbPayment.Visible = true;
        }

        /// <summary>
        /// Hides the detail fields and the action panels pcActions, pcAdvance, pcPayment and
        /// pcDeliver; pcChangeComponent is not among them.
        /// </summary>
        public void SetOrdersParametersInvisible() {
            gridControlDetails.Visible = false;
            labelControlClient.Visible = false;
            textEditClient.Visible = false;
            labelControlOrder.Visible = false;
            textEditOrder.Visible = false;
            labelControlAction.Visible = false;
            textEditAction.Visible = false;
            pcActions.Visible = false;
            pcAdvance.Visible = false;
            pcPayment.Visible = false;
            pcDeliver.Visible = false;
            sbPayment.Visible = false;
        }
        
        private void teBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, which a barcode scanner usually sends after the code.
            if (e.KeyChar == (char)13)
            {
                TryProcessBarcode();
            }
        }
        
        private void sbOK_Click(object sender, EventArgs e)
        {
            TryProcessBarcode();
        }
        
        /// <summary>
        /// An empty barcode hides the order details instead of running a query.
        /// </summary>
        private void TryProcessBarcode()
        {
            try
            {
                if (teBarcode.Text == string.Empty) {
                    SetOrdersParametersInvisible();
                    return;
                } else
                    TryHandleBarcodeInserted();
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }

        private void CreateAction(string actionType, decimal voucherValue) {
            SqlCommand command = new SqlCommand("POSOrdersCreateOrderAction_1_14_5", new SqlConnection(PosApp.RemoteConnectionString));
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            command.Parameters.AddWithValue("@OrderId", reservationsDataSet1.OrderHeaders[0].OrderId);
            command.Parameters.AddWithValue("@ActionType",actionType);
            command.Parameters.AddWithValue("@VoucherValue", voucherValue);            
            command.Parameters.AddWithValue("@CreateUserId", PosApp.User.UserId);
            var parMaxAccountAmount = command.Parameters.Add("@MaxAccountAmount", SqlDbType.Money);
            parMaxAccountAmount.Direction = ParameterDirection.Output;
            var parValidationMessage = command.Parameters.Add("@IsOk", SqlDbType.Bit);
            parValidationMessage.Direction = ParameterDirection.Output;
            DatabaseOperations.SqlExecuteNonQuery(command);
            if (parValidationMessage.Value != DBNull.Value && !(bool)parValidationMessage.Value)
                throw new Exception(string.Format(Properties.Resources.ClientOrderUserControlMess1, parMaxAccountAmount.Value, PosApp.CurrencyId));
        }

        /// <summary>
        /// Prepares the advance panel with a suggested amount. The percent comes from the item
        /// template of the first top level GL or CL detail when it is nonzero, otherwise from
        /// PosApp.AdvanceRequiredValue.
        /// </summary>
        private void sbAdvancePayment_Click(object sender, EventArgs e) {
            try {
                int minimumAdvance = 0;
                ReservationsDataSet.OrderHeadersRow orderHeader = reservationsDataSet1.OrderHeaders[0];
                // The found detail is kept in orderDetail so that ValidateAdvance can later apply
                // the same template minimum.
                orderDetail = UnitOfWork.FindObject<IPosXPO.OrderDetails>(DevExpress.Data.Filtering.CriteriaOperator.TryParse("OrderId = ? AND ParentOrderDetailId IS NULL AND RowType IN ('GL','CL')", orderHeader.OrderId));
                if (orderHeader == null)
                    return;
                // An order with no net value cannot take an advance; the exception goes to the
                // catch below and is reported.
                if (orderHeader.IsNetValueVatIncludedNull())
                    throw new Exception(Properties.Resources.ClientOrdersOrderWithoutPrice);
                if (!ValidateOrderState())
                    return;
                if (orderDetail != null && orderDetail.ItemTemplateId != null && orderDetail.ItemTemplateId.MinimumAdvanceRequired != 0) {
                    minimumAdvance = orderDetail.ItemTemplateId.MinimumAdvanceRequired;
                    // Rounds up to the next multiple of 5: net 123.40 at 30 percent gives 37.02,
                    // 37.02 / 5 = 7.404, ceiling 8, times 5 = 40.00.
                    teAdvance.EditValue = Math.Round(Math.Ceiling(orderHeader.NetValueVatIncluded * minimumAdvance / 100 / 5) * 5, 2);
                }
                else {
                    teAdvance.EditValue = Math.Round(Math.Ceiling(orderHeader.NetValueVatIncluded * PosApp.AdvanceRequiredValue / 100 / 5) * 5, 2);
                }

                // The suggestion never exceeds the order total; with a net of 30.00 the 40.00
                // above becomes 30.00.
                if (Convert.ToDecimal(teAdvance.EditValue) > orderHeader.NetValueVatIncluded) {
                    teAdvance.EditValue = orderHeader.NetValueVatIncluded;
                }

                // Swaps pcActions for the advance panel and selects the text so typing replaces
                // the suggestion.
                pcAdvance.Visible = true;
                pcActions.Visible = false;
                pcPayment.Visible = false;
                pcDeliver.Visible = false;
                teAdvance.Focus();
                teAdvance.SelectAll();
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Settles the order: checks that the header is unchanged since it was read and that
        /// delivery and lens rules allow it before writing anything.
        /// </summary>
        private void sbRetrive_Click(object sender, EventArgs e) {
            try {
                ReservationsDataSet.OrderHeadersRow orderHeader = reservationsDataSet1.OrderHeaders[0];
                if (!Defaults.ValidateTimeStamp(orderHeader.OrderId, orderHeader.ModifyTime, PosApp.RemoteConnectionString))
                    return;

                if (!AllowRetrieveOrder())
                    return;


                // CreateActionBalance passes its exceptions on, so SendToPayment and the compliance
                // reports do not run when action creation fails. Every step stops this handler on
                // the first exception.
                CreateActionBalance();
                SendToPayment();
                TryPrintComplianceReport();
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Records an RVS action whose voucher value is the advance already paid, or 0 when none
        /// was recorded; for example, a paid advance of 40.00 is passed as 40.00.
        /// </summary>
        private void CreateActionBalance() {
            ReservationsDataSet.OrderHeadersRow orderHeader = reservationsDataSet1.OrderHeaders[0];
            decimal advanceValue = 0;
            if (orderHeader != null && !orderHeader.IsAdvancePayedValueNull())
                advanceValue = orderHeader.AdvancePayedValue;

            CreateAction("RVS", advanceValue);
        }

        /// <summary>
        /// The advance is checked before the order state, and both must pass before the RA1 action
        /// is written.
        /// </summary>
        private void spOK_Click(object sender, EventArgs e) {
            try {
                if (!ValidateAdvance())
                    return;

                if (!ValidateOrderState())
                    return;

                CreateActionAdvance();
                SendToPayment();
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Applies only while the order has no action rows: any row with a delivered quantity above
        /// zero blocks the operation with a message.
        /// </summary>
        private bool ValidateOrderState() {
            if (reservationsDataSet1.OrderActions.Count == 0) {
                foreach (ReservationsDataSet.OrderRowsRow row in reservationsDataSet1.OrderRows)
                    if (!row.IsDeliveredQuantityNull() && row.DeliveredQuantity > 0) {
                        Messages.ShowMessageExclamation(Properties.Resources.ClientOrdersUserControlValidationMessage);
                        return false;
                    }
            }

            return true;
        }

        /// <summary>
        /// Active only when PosApp.WorkOrderRetrieveRequireLensEntrance is set; every LNR or LNL
        /// row must then have SaleState 6 or 7, the values labelled by GeneralReserved and
        /// GeneralArrivedFromSupplier in SetCaptions.
        /// </summary>
        private bool ValidateLensState() {
            foreach (ReservationsDataSet.OrderRowsRow row in reservationsDataSet1.OrderRows) {
                if (PosApp.WorkOrderRetrieveRequireLensEntrance) {
                    if ((row.RowType == "LNR" || row.RowType == "LNL")
                        && (row.SaleState != 7 && row.SaleState != 6)) {
                        Messages.ShowMessageExclamation(string.Format(Properties.Resources.WorkOrderLensNotDelivered));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Retrieve needs both checks; the first failure shows its own message and stops.
        /// </summary>
        private bool AllowRetrieveOrder() {
            if (!ValidateOrderState())
                return false;

            if (!ValidateLensState())
                return false;

            return true;
        }

        /// <summary>
        /// Rejects the advance when the header's ModifyTime no longer matches, when the amount is
        /// zero or above the net total, or when it is under the template minimum.
        /// </summary>
        private bool ValidateAdvance() {
            ReservationsDataSet.OrderHeadersRow orderHeader = reservationsDataSet1.OrderHeaders[0];
            if (!orderHeader.IsModifyTimeNull() && !Defaults.ValidateTimeStamp(orderHeader.OrderId, orderHeader.ModifyTime, PosApp.RemoteConnectionString))
                return false;
            else {
                decimal advanceValue = Convert.ToDecimal(teAdvance.EditValue);
                if (advanceValue == 0 || advanceValue > orderHeader.NetValueVatIncluded) {
                    Messages.ShowMessageExclamation(string.Format(Properties.Resources.MainPosMessage86, orderHeader.NetValueVatIncluded.ToString("F")));
                    return false;
                }

                decimal minimumAdvance = 0;
                if (orderDetail != null && orderDetail.ItemTemplateId != null && orderDetail.ItemTemplateId.MinimumAdvanceRequired != 0)
                    minimumAdvance = Convert.ToDecimal(orderDetail.ItemTemplateId.MinimumAdvanceRequired);

                // Net 123.40 with a 30 percent template gives a minimum of 37.02, so 36.00 is
                // rejected; without a template percent the minimum is 0.
                decimal minimumAdvanceValue = Math.Round(orderHeader.NetValueVatIncluded * minimumAdvance / 100, 2);
                if (advanceValue < minimumAdvanceValue) {
                    Messages.ShowMessageExclamation(string.Format(Properties.Resources.ClientOrderUserControlMess2, minimumAdvanceValue, PosApp.CurrencyId));
                    return false;
                }


                return true;
            }
        }

        /// <summary>
        /// Records an RA1 action with the amount typed in teAdvance.
        /// </summary>
        private void CreateActionAdvance() {
            if (reservationsDataSet1.OrderHeaders[0] == null)
                return;

            CreateAction("RA1", Convert.ToDecimal(teAdvance.EditValue));
        }

        /// <summary>
        /// Reloads the order by its number so subscribers see the action just created at the new
        /// LastActionIndex, then raises OnOrderScanned.
        /// </summary>
        private void SendToPayment() {
            ReservationsDataSet.OrderHeadersRow orderHeader = GetOrderHeader(reservationsDataSet1.OrderHeaders[0].OrderNumber.ToString());
            GetOrderActions(orderHeader.OrderId, orderHeader.LastActionIndex);
            GetOrderRows(orderHeader.OrderId, orderHeader.LastActionIndex);
            GetOrderDiscounts(orderHeader.OrderId, orderHeader.LastActionIndex);

            if (OnOrderScanned != null)
                OnOrderScanned(this, new OnOrderScannedEventArgs(reservationsDataSet1));
        }

        /// <summary>
        /// Shows a compliance report preview for each GL row in turn; its own catch keeps a report
        /// failure from reaching the retrieve handler.
        /// </summary>
        private void TryPrintComplianceReport() {
            try {                                
                foreach (ReservationsDataSet.OrderRowsRow row in reservationsDataSet1.OrderRows) {
                    if (row.RowType == "GL") {
                        orderDetail = UnitOfWork.GetObjectByKey<IPosXPO.OrderDetails>(row.OrderDetailId);
                        ShowComplianceReport(orderDetail);
                    }
                }
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// The report reads its data through the remote connection and the optical catalog version.
        /// </summary>
        private void ShowComplianceReport(IPosXPO.OrderDetails glasses) {
            BbcCore.Reports.ConformityReport report = new BbcCore.Reports.ConformityReport(glasses, PosApp.RemoteConnectionString, PosApp.OpticalCatalogVersion);
            report.ShowPreview();
        }

        /// <summary>
        /// The print tool is disposed after the ribbon preview dialog closes.
        /// </summary>
        private void PrintPreview(DevExpress.XtraReports.UI.XtraReport report) {
            try {
                using (DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(report, false)) {
                    // Invoke the Print Preview dialog.
                    printTool.ShowRibbonPreviewDialog();
                }
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
                return;
            }
        }

        /// <summary>
        /// Returns from the advance panel to the action buttons without writing anything.
        /// </summary>
        private void spCancel_Click(object sender, EventArgs e) {
            try {
                pcAdvance.Visible = false;
                pcActions.Visible = true;
                pcActions.BringToFront();
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Enter in the advance box runs the same steps as spOK_Click, except that
        /// ValidateOrderState is not called here.
        /// </summary>
        private void teAdvance_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (e.KeyChar == (char)13) {
                    if (!ValidateAdvance())
                        return;
                    CreateActionAdvance();
                    SendToPayment();
                }
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Like sbPayment_Click, it only hands the loaded order to subscribers.
        /// </summary>
        private void sbChangeComponent_Click(object sender, EventArgs e) {
            if (OnOrderScanned != null)
                OnOrderScanned(this, new OnOrderScannedEventArgs(reservationsDataSet1));
        }

        /// <summary>
        /// Books a carrier for the order: checks the header timestamp and order state, builds a
        /// shipment from the order read through a separate XPO session, and lets the cashier
        /// confirm it in OrderCarrierForm.
        /// </summary>
        private void sbRequestCarrier_Click(object sender, EventArgs e) {
            try {                                
                ReservationsDataSet.OrderHeadersRow orderHeader = reservationsDataSet1.OrderHeaders[0];

                if (!Defaults.ValidateTimeStamp(orderHeader.OrderId, orderHeader.ModifyTime, PosApp.RemoteConnectionString))
                    return;
                                
                if (!ValidateOrderState())
                    return;

                DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(DevExpress.Xpo.XpoDefault.GetDataLayer(BbcCore.Defaults.ConnectionString, DevExpress.Xpo.DB.AutoCreateOption.SchemaAlreadyExists));
                var order = uow.GetObjectByKey<IPosXPO.Orders>(orderHeader.OrderId);

                LogHandling.LogMessageToDisk("Starting request carrier operation");

                BbcCore.Shipment.Ship shipment = new BbcCore.Shipment.Ship();
                shipment.createShipment(order);
                LogHandling.LogMessageToDisk(string.Format("Shipment created! Destination Contact: {0}, Destination Address: {1} Destination Email: {2}"
                    , shipment.to_address.name, shipment.to_address.street1, shipment.to_address.email));

                using (BbcCore.OrderCarrierForm orderCarrierForm = new BbcCore.OrderCarrierForm(shipment)) {
                    orderCarrierForm.StartPosition = FormStartPosition.CenterParent;

                    // Nothing is written when the dialog is cancelled.
                    if (DialogResult.OK == orderCarrierForm.ShowDialog()) {
                        // The commit needs an RCN action with ActionState 0 among the loaded
                        // actions; if none is found an exception is thrown before the procedure
                        // runs.
                        var action = reservationsDataSet1.OrderActions.FirstOrDefault(a => a.ActionType == "RCN" && a.ActionState == 0);
                        if (action == null)
                            throw new Exception("No \"Delivery Required\" Action found.");
                        LogHandling.LogMessageToDisk(string.Format("Calling POSCommitOrderSale_1_10_3. CarrierId: {0}, CarrierName:{1}", shipment.CarrierID, shipment.CarrierName));
                        SqlCommand command = new SqlCommand("POSCommitOrderSale_1_10_3", new SqlConnection(PosApp.RemoteConnectionString));
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                        command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                        command.Parameters.AddWithValue("@OrderId", orderHeader.OrderId);
                        command.Parameters.AddWithValue("@OrderActionId", action.OrderActionId);
                        // ReceiptId is sent as DBNull; the tracking number and carrier id come
                        // from the dialog, and the external carrier fields from the shipment.
                        command.Parameters.AddWithValue("@ReceiptId", DBNull.Value);
                        command.Parameters.AddWithValue("@TrackingNumber", orderCarrierForm.TrackingNumber);
                        command.Parameters.AddWithValue("@CarrierId", orderCarrierForm.CarrierId);
                        command.Parameters.AddWithValue("@ExternalCarrierId", shipment.CarrierID);
                        command.Parameters.AddWithValue("@ExternalCarrierName", shipment.CarrierName);
                        DatabaseOperations.SqlExecuteNonQuery(command);
                        OnCarrierRequested?.Invoke(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex) {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
