using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    partial class ProductsFinderUserControl
    {
        private void InitializeComponent()
        {
            gcProducts = new GridControl { Name = "gcProducts", Dock = DockStyle.Fill };
            gvProducts = new GridView { Name = "gvProducts", RowHeight = 40 };
            colProductId = new GridColumn { Name = "colProductId", FieldName = "ProductId", Visible = true };
            colProductCode = new GridColumn { Name = "colProductCode", FieldName = "ProductCode", Visible = true };
            colProductName = new GridColumn { Name = "colProductName", FieldName = "ProductName", Visible = true, Width = 250 };
            colProductFamilyName = new GridColumn { Name = "colProductFamilyName", FieldName = "ProductFamilyName", Visible = true };
            colPrice = new GridColumn { Name = "colPrice", FieldName = "Price", Visible = true };
            colStockQuantity = new GridColumn { Name = "colStockQuantity", FieldName = "StockQuantity", Visible = true };
            panelControlButtons = new PanelControl { Name = "panelControlButtons", Dock = DockStyle.Bottom, Height = 50 };
            sbOk = new SimpleButton { Name = "sbOk", Dock = DockStyle.Right, Width = 150 };
            SuspendLayout();
            colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrice.DisplayFormat.FormatString = "n2";
            gvProducts.OptionsView.ShowGroupPanel = false;
            gvProducts.OptionsBehavior.Editable = false;
            gvProducts.Columns.AddRange(new[] { colProductId, colProductCode, colProductName, colProductFamilyName, colPrice, colStockQuantity });
            gcProducts.MainView = gvProducts;
            sbOk.Click += sbOk_Click;
            panelControlButtons.Controls.Add(sbOk);
            Controls.Add(gcProducts);
            Controls.Add(panelControlButtons);
            Name = "ProductsFinderUserControl";
            Size = new System.Drawing.Size(700, 400);
            ResumeLayout(false);
        }

        private GridControl gcProducts;
        private GridView gvProducts;
        private GridColumn colProductId;
        private GridColumn colProductCode;
        private GridColumn colProductName;
        private GridColumn colProductFamilyName;
        private GridColumn colPrice;
        private GridColumn colStockQuantity;
        private PanelControl panelControlButtons;
        private SimpleButton sbOk;
    }
}
