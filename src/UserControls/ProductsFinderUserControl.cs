/*
 * Loads the products of this store and till from POSProductsFinderGetProducts into a read-only
 * grid when the host calls SetParameters, and turns OK into ProductSelected with the focused row's
 * ProductId. A failed load goes to ErrorHandling and leaves the grid with whatever it showed
 * before, because DataSource is only replaced after the fill succeeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Lists the products the till's last ProductsFilterUserControl search kept, with their lowest
    /// price and stock in the store; OK raises ProductSelected with the focused one.
    /// </summary>
    public partial class ProductsFinderUserControl : BaseUserControl
    {
        public event ProductSelectedEventHandler ProductSelected;

        private readonly TouchScrollHelper touchScrollHelper;

        public ProductsFinderUserControl()
        {
            InitializeComponent();
            colProductId.Caption = Resources.ProductsFinderUserControl_colProductId1_Caption;
            colProductCode.Caption = Resources.GeneralProductCode;
            colProductName.Caption = Resources.GeneralDescription;
            colProductFamilyName.Caption = Resources.ProductsFinderUserControl_colDepartment1_Caption;
            colPrice.Caption = Resources.GeneralPrice;
            colStockQuantity.Caption = Resources.GeneralQuantity;
            sbOk.Text = Resources.GeneralOk;
            // Must come after InitializeComponent, which is what creates gvProducts; before it the
            // field is null.
            touchScrollHelper = new TouchScrollHelper(gvProducts);
        }

        /// <summary>Only products are searched, so every view mode lists the products found.</summary>
        public void SetParameters(ProductViewMode viewMode)
        {
            Caption = Resources.ProductFinderSearchProduct;
            try
            {
                // Reads the local database, filtered by the same store and cash register values
                // that POSProductsFilter was given.
                SqlCommand command = new SqlCommand("POSProductsFinderGetProducts", new SqlConnection(PosApp.LocalConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                gcProducts.DataSource = DatabaseOperations.SqlFillDataTable(command);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            DataRow product = gvProducts.GetFocusedDataRow();
            // No row is focused when the grid is empty, and OK then raises nothing.
            if (product != null)
                ProductSelected?.Invoke(this, new ProductSelectedEventArgs((string)product["ProductId"]));
        }
    }
}
