/*
 * LoadProductStock keeps the style id and fills the grid from a stored procedure on the remote
 * database. Both buttons go through RaiseForFocusedStore, which pairs the focused row's StoreId
 * with the kept style id and raises one of the two events. The control itself creates no order;
 * that is left to whoever handles the events. LoadProductStock must run first, or the events carry
 * the style id 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Handlers receive only the arguments, with no sender parameter.
    /// </summary>
    public delegate void CreateClientOrderEventHandler(CreateClientOrderEventArgs e);

    /// <summary>A client order for a style, to come from the store it was picked in.</summary>
    public class CreateClientOrderEventArgs : EventArgs
    {
        public CreateClientOrderEventArgs(int selectedStoreId, int styleId)
        {
            SelectedStoreId = selectedStoreId;
            StyleId = styleId;
        }

        public int SelectedStoreId { get; }

        public int StyleId { get; }
    }

    /// <summary>
    /// The stock of a style in each store. Create Order orders it for a client from the focused
    /// store (CreateClientOrder); Advance Request does the same and then takes the advance
    /// (CreateAndLoadClientOrder).
    /// </summary>
    public partial class VisualizeStockUserControl : BaseUserControl
    {
        public event CreateClientOrderEventHandler CreateClientOrder;
        public event CreateClientOrderEventHandler CreateAndLoadClientOrder;

        /// <summary>
        /// Set before the query runs, so it changes even when loading then fails.
        /// </summary>
        private int styleId;

        public VisualizeStockUserControl()
        {
            InitializeComponent();
            colStoreCode.Caption = Resources.GeneralStoreCode;
            colStoreName.Caption = Resources.GeneralStore;
            colProductCode.Caption = Resources.VisualizeStockUserControl_gridColumnProductCode_Caption;
            colColorName.Caption = Resources.GeneralColor;
            colSizeName.Caption = Resources.GeneralSize;
            colQuantity.Caption = Resources.GeneralQuantity;
            sbCreateOrder.Text = Resources.GeneralCreateOrder;
            sbRequestAdvance.Text = Resources.GeneralRequestAdvance;
        }

        public void LoadProductStock(int styleId)
        {
            this.styleId = styleId;
            Caption = Resources.ProductdetailsUserControl_StockOtherStores;
            try
            {
                // This query uses the remote connection string, unlike the local one used for
                // suspended receipts.
                SqlCommand command = new SqlCommand("POSGetStyleStockByStore", new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@StyleId", styleId);
                gcStock.DataSource = DatabaseOperations.SqlFillDataTable(command);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void RaiseForFocusedStore(CreateClientOrderEventHandler handler)
        {
            DataRow store = gvStock.GetFocusedDataRow();
            // A grid with no focused row raises nothing. StoreId is read from the data row, not
            // from a grid column, so the procedure's result must contain it.
            if (store != null)
                handler?.Invoke(new CreateClientOrderEventArgs(Convert.ToInt32(store["StoreId"]), styleId));
        }

        private void sbCreateOrder_Click(object sender, EventArgs e)
        {
            RaiseForFocusedStore(CreateClientOrder);
        }

        /// <summary>
        /// Same store and style as Create Order; only the event that is raised differs.
        /// </summary>
        private void sbRequestAdvance_Click(object sender, EventArgs e)
        {
            RaiseForFocusedStore(CreateAndLoadClientOrder);
        }
    }
}
