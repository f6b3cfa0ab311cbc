/*
 * Lists a store's client reservations in a grid bound through a binding source to a typed dataset
 * table, which LoadReservations refills through a table adapter for PosApp.StoreId. The selected
 * grid row is read through CurrentReservation, and GetCurrentSaleOrder copies it into a SaleOrder.
 * Loading and creating a reservation are not done here; they are raised as the LoadOrder and
 * NewReservation events for the host to handle. Cancelling runs two stored procedures and then
 * reloads the grid. The constructor only builds the controls and localizes captions, so the grid
 * stays empty until SetParameters is called.
 */
using BbcCore;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoVik.DataSources;
using NorvoVik.DataSources.ReservationsDataSetTableAdapters;
using System;
using System.Data;
using System.Data.SqlClient;
using NorvoVik.Properties;
using System.Windows.Forms;
using System.Drawing;


namespace NorvoVik.UserControls
{
    public partial class ViewReservationsUserControl : BaseUserControl
    {

        private const string OrderTypes_WEBORDER = "WEB";
        private const string OrderTypes_RESERVATION = "RES";
        private const string OrderTypes_WORKORDER = "WO";

        /// <summary>
        /// State codes as stored in OrderStateCode; "NUV", "LAV" and "CAN" are also the values of
        /// the state combo items, which is how the grid shows them with an image and caption.
        /// </summary>
        private const string OrderStates_RECEIVED = "REC";
        private const string OrderStates_CANCELED = "CAN";
        private const string OrderStates_PAYED = "PAY";
        private const string OrderStates_DELIVERED = "DEL";
        private const string OrderStates_NEW = "NUV";
        private const string OrderStates_ADVANCERECEIVED = "LAV";

        public Guid? ContactId = null;

        #region Properties

        /// <summary>
        /// Both events are raised with this control as sender and null event args, so a handler
        /// reads the selection through CurrentReservation or GetCurrentSaleOrder.
        /// </summary>
        public event EventHandler LoadOrder;
        public event EventHandler NewReservation;

        /// <summary>
        /// Requires a selected reservation: when CurrentReservation is null the first dereference
        /// throws. Nullable columns are copied only after their Is...Null check, because typed-row
        /// getters throw on DBNull, so SaleOrder keeps its defaults for them. ContactId, OrderDate
        /// and ModifyTime are read unguarded.
        /// </summary>
        public SaleOrder GetCurrentSaleOrder()
        {

            SaleOrder so = new SaleOrder();
            so.OrderId = CurrentReservation.ClientOrderId;
            if (!CurrentReservation.IsPrescriptionTypeNull())
                so.PrescriptionType = CurrentReservation.PrescriptionType;
            if (!CurrentReservation.IsClientNameNull())
                so.ClientName = CurrentReservation.ClientName;
            if (!CurrentReservation.IsAdvanceRequiredValueNull())
                so.AdvanceRequiredValue = CurrentReservation.AdvanceRequiredValue;
            if (!CurrentReservation.IsAdvancePayedValueNull())
                so.AdvancePayedValue = CurrentReservation.AdvancePayedValue;
            if (!CurrentReservation.IsTotalOrderValueNull())
                so.TotalOrderValue = CurrentReservation.TotalOrderValue;
            if (!CurrentReservation.IsPrescriptionTypeNull())
                so.PrescriptionType = CurrentReservation.PrescriptionType;

            so.ContactId = CurrentReservation.ContactId;
            so.OrderDate = CurrentReservation.OrderDate;
            so.ModifyTime = CurrentReservation.ModifyTime;

            return so;
            
        }

        public ReservationsDataSet.ReserveProductGetClientReservationsRow CurrentReservation
        {
            // Returns null when the binding source has no current item, for example after a fill
            // that returned no rows; otherwise it unwraps the DataRowView to the typed row.
            get {
                
                if (reserveProductGetClientReservationsBindingSource.Current==null)
                    return null;                
                else
                    return (reserveProductGetClientReservationsBindingSource.Current as DataRowView).Row as ReservationsDataSet.ReserveProductGetClientReservationsRow; 
            }
        }
        #endregion

        #region Constructor

        public ViewReservationsUserControl()
        {
            InitializeComponent();

            SetCaptions();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Each date change triggers a full refetch; the fill takes only the store id, so the dates
        /// do not narrow the result.
        /// </summary>
        private void deOrderDateFrom_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                LoadReservations();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void deOrderDateTo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                LoadReservations();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void SetCaptions()
        {
            // Designer captions are overwritten here with resource strings, so caption changes
            // belong in the resources, not the designer.
            colBarcode.Caption = Resources.GeneralOrderNumber;
            colCreateTime.Caption = Resources.ViewReservationsUserControl_colCreateTime_Caption;
            colExpiryTime.Caption = Resources.ViewReservationsUserControl_colExpiryTime_Caption;
            colTotalOrderValue.Caption = Resources.GeneralTotal;
            colClientName.Caption = Resources.GeneralClient;
            colClientPhone.Caption = Resources.ViewReservationsUserControl_colClientPhone_Caption;
            colOrderStateCode.Caption = Resources.GeneralOrderState;
            colActionDescription.Caption = Resources.GeneralCurrentAction;

            simpleButtonDeleteReservation.Text = Resources.GeneralCancel;
            simpleButtonNewReservation.Text = Resources.GeneralNew;
            sbLoadOrder.Text = Resources.GeneralLoad;

            try
            {
                // Items are addressed by position, so this must follow the designer order: 0 NUV,
                // 1 LAV, 2 PPR, 3 PRT, 4 CHI, 5 CAN. Reordering the combo items would put the
                // wrong caption on a state. Only Description changes; the stored value stays the
                // code.
                if (riCBOrderStates.Items[0]!=null)
                    riCBOrderStates.Items[0].Description = Resources.GeneralWorkOrderNew;
                if (riCBOrderStates.Items[1] != null)
                    riCBOrderStates.Items[1].Description = Resources.GeneralWorkInProgress;
                if (riCBOrderStates.Items[2] != null)
                    riCBOrderStates.Items[2].Description = Resources.GeneralPartiallyReady;
                if (riCBOrderStates.Items[3] != null)
                    riCBOrderStates.Items[3].Description = Resources.GeneralReady;
                if (riCBOrderStates.Items[4] != null)
                    riCBOrderStates.Items[4].Description = Resources.GeneralClosed;
                if (riCBOrderStates.Items[5] != null)
                    riCBOrderStates.Items[5].Description = Resources.GeneralCancelled;

                // Same positional mapping for the action combo: 0 RA1, 1 RVS, 2 ENB, 3 EBC, 4 CHN,
                // 5 RCN.
                if (riicActionDescription.Items[0] != null)
                    riicActionDescription.Items[0].Description = (Resources.GeneralRequestAdvance);
                if (riicActionDescription.Items[1] != null)
                    riicActionDescription.Items[1].Description = (Resources.GeneralWithdrawal);
                if (riicActionDescription.Items[2] != null)
                    riicActionDescription.Items[2].Description = (Resources.GeneralCreditNote);
                if (riicActionDescription.Items[3] != null)
                    riicActionDescription.Items[3].Description = (Resources.GeneralReturnAdvance);
                if (riicActionDescription.Items[4] != null)
                    riicActionDescription.Items[4].Description = (Resources.GeneralChangeComponent);
                if (riicActionDescription.Items[5] != null)
                    riicActionDescription.Items[5].Description = (Resources.GeneralRequestCarrier);

            }
            catch(Exception ex)
            {
                // An exception here stops the remaining assignments, so later items keep their
                // designer text; it is only logged to disk and the control still opens.
                ErrorHandling.WriteExceptionToDisk(ex);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Entry point for the host to populate the grid; call it after construction and whenever
        /// the list must be refreshed.
        /// </summary>
        public void SetParameters()
        {
            try
            {
                
                LoadReservations();

            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        #endregion

        #region Private Methods

        private void LoadReservations()
        {
            try
            {
                // The connection string is set on every call, so a change to
                // PosApp.RemoteConnectionString takes effect on the next reload.
                reserveProductGetClientReservationsTableAdapter.Connection.ConnectionString = PosApp.RemoteConnectionString;
                // With ClearBeforeFill the table is emptied first, so repeated loads replace rows
                // instead of appending duplicates.
                reserveProductGetClientReservationsTableAdapter.ClearBeforeFill = true;
                reserveProductGetClientReservationsTableAdapter.Fill(reservationsDataSet.ReserveProductGetClientReservations, PosApp.StoreId);

            }
            catch (Exception ex)
            {
                // Failures are handled inside, so callers wrapping this in their own try/catch do
                // not see load errors and the grid keeps whatever the table held.
                ErrorHandling.HandleException(ex);
            }

        }
        #endregion

        private void gridViewClientReservations_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative handles belong to group rows and the auto-filter row, which the view shows;
            // they have no data row to inspect.
            if (e.RowHandle < 0) return;
            
            ReservationsDataSet.ReserveProductGetClientReservationsRow row = view.GetDataRow(e.RowHandle) as ReservationsDataSet.ReserveProductGetClientReservationsRow;
            
            // Example: a reservation whose ExpiryTime was an hour ago gets a salmon-to-seashell
            // background even though the expiry column is hidden; a cancelled one ("CAN") is
            // shaded whatever its expiry.
            if (    (!row.IsExpiryTimeNull() && row.ExpiryTime < System.DateTime.Now)
                 || (!row.IsOrderStateNull() && row.OrderStateCode == OrderStates_CANCELED))
            {
                e.Appearance.BackColor = Color.Salmon;
                e.Appearance.BackColor2 = Color.SeaShell;
            }

        }

        /// <summary>
        /// Only forwards the request; with no subscriber the click does nothing.
        /// </summary>
        private void simpleButtonNewReservation_Click(object sender, EventArgs e)
        {
            if (NewReservation != null)
                NewReservation(this, null);
        }

        private void simpleButtonRetriveReservation_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Check if no reservation selected
                if ((CurrentReservation == null) || gridViewClientReservations.GetFocusedRow()==null)
                {
                    // GetFocusedRow is also checked, since the focused row can be the filter row
                    // while the binding source still has a current item.
                    Messages.ShowMessageExclamation(Resources.MainPosFormNoOrderSelected);                    
                    return;
                }

                // A closed order ("CHI") may be loaded only when its current action is "ENB", the
                // credit-note action; any other closed order is rejected with a message.
                if (CurrentReservation.OrderStateCode == "CHI" && CurrentReservation.ActionDescription != "ENB")
                {
                    Messages.ShowMessageExclamation(Resources.MainPosFormCloseOrder);    
                    return;
                }
                

                if (LoadOrder != null)
                    LoadOrder(this, null);
                        
            }
            catch(Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }

        }

        private void simpleButtonDeleteReservation_Click(object sender, EventArgs e)
        {
            if (CurrentReservation == null) return;

            // Nothing is changed unless the user answers Yes.
            if (Messages.ShowMessageQuestion(Resources.MainPosMessage43, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // The movement procedure runs before the delete procedure, both for the same
                    // ClientOrderId; if the first call throws, the delete is skipped and the grid
                    // is not reloaded. CurrentReservation still points at the same row between the
                    // calls because the table is refilled only afterwards.
                    SqlCommand cmd = new SqlCommand("ReserveProductGenerateMovement_1_8_12", new SqlConnection(PosApp.RemoteConnectionString));
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@StoreId", SqlDbType.Int).Value = PosApp.StoreId;
                    cmd.Parameters.Add("@CashRegister", SqlDbType.Char, 8).Value = PosApp.CashRegister;
                    cmd.Parameters.Add("@SuspendedReceiptId", SqlDbType.UniqueIdentifier).Value = CurrentReservation.ClientOrderId;
                    cmd.Parameters.Add("@IsNewReservation", SqlDbType.Bit).Value = false;
                    DatabaseOperations.SqlExecuteNonQuery(cmd);

                    SqlCommand cmd2 = new SqlCommand("ReserveProductDeleteReservation_1_8_12", new SqlConnection(PosApp.RemoteConnectionString));
                    cmd2.CommandType = CommandType.StoredProcedure;
                    cmd2.Parameters.Add("@ClientOrderId", SqlDbType.UniqueIdentifier).Value = CurrentReservation.ClientOrderId;
                    DatabaseOperations.SqlExecuteNonQuery(cmd2);

                    // Reload Reservations
                    LoadReservations();
                    

                }
                catch(Exception ex)
                {
                    ErrorHandling.HandleException(ex, Resources.ViewReservationsCannotCancelOrderOrReservation);
                }
            }

        }

        private void gridViewClientReservations_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only the action column is editable in this grid, but the write below sends the row's
            // TrackingNumber, and rows without one are skipped.
            if (CurrentReservation == null) return;
            if (CurrentReservation.IsTrackingNumberNull()) return;

            try
            {

                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE Orders SET TrackingNumber = @TrackingNumber WHERE OrderId = @OrderId";
                cmd.CommandType = CommandType.Text;
                cmd.Connection = new SqlConnection(PosApp.RemoteConnectionString);
                cmd.Parameters.AddWithValue("@TrackingNumber", CurrentReservation.TrackingNumber);
                cmd.Parameters.AddWithValue("@OrderId", CurrentReservation.ClientOrderId);

                DatabaseOperations.SqlExecuteNonQuery(cmd);

                // The reload refetches every row from the database, replacing the edited values in
                // the table with what the database returns.
                LoadReservations();
            }
            catch(Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }

        }
    }
}
