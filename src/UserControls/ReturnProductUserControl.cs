/*
 * Fills a read-only grid with the rows POSGetProductMovements returns for one product id in this
 * store. The product id and caption match what ProductDetailsUserControl's Movements event
 * carries, its product id and name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>The receipt rows that moved a product in the store, newest first; refunds count negative.</summary>
    public partial class ReturnProductUserControl : BaseUserControl
    {
        public ReturnProductUserControl()
        {
            InitializeComponent();
            colCreateTime.Caption = Resources.ReturnProductUserControl_colDate_Caption;
            colCashRegister.Caption = Resources.GeneralCashRegister;
            colReceiptNumber.Caption = Resources.GeneralReceiptNumber;
            colBarcode.Caption = Resources.GeneralBarcode;
            colColorName.Caption = Resources.GeneralColor;
            colSizeName.Caption = Resources.GeneralSize;
            colQuantity.Caption = Resources.GeneralQuantity;
            colValue.Caption = Resources.GeneralValue;
        }

        public void SetParametersProductId(string productId, string caption)
        {
            Caption = caption;
            // Uses the remote connection string, unlike the product searches, which use the local
            // one. No exception is caught here, so a query failure reaches the caller of
            // SetParametersProductId.
            SqlCommand command = new SqlCommand("POSGetProductMovements", new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@ProductId", productId);
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            gcMovements.DataSource = DatabaseOperations.SqlFillDataTable(command);
        }
    }
}
