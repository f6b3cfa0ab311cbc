using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    partial class VisualizeStockUserControl
    {
        private void InitializeComponent()
        {
            gcStock = new GridControl { Name = "gcStock", Dock = DockStyle.Fill };
            gvStock = new GridView { Name = "gvStock", RowHeight = 40 };
            colStoreCode = new GridColumn { Name = "colStoreCode", FieldName = "StoreCode", Visible = true };
            colStoreName = new GridColumn { Name = "colStoreName", FieldName = "StoreName", Visible = true, Width = 200 };
            colProductCode = new GridColumn { Name = "colProductCode", FieldName = "ProductCode", Visible = true };
            colColorName = new GridColumn { Name = "colColorName", FieldName = "ColorName", Visible = true };
            colSizeName = new GridColumn { Name = "colSizeName", FieldName = "SizeName", Visible = true };
            colQuantity = new GridColumn { Name = "colQuantity", FieldName = "Quantity", Visible = true };
            panelControlButtons = new PanelControl { Name = "panelControlButtons", Dock = DockStyle.Bottom, Height = 50 };
            sbCreateOrder = new SimpleButton { Name = "sbCreateOrder", Dock = DockStyle.Right, Width = 150 };
            sbRequestAdvance = new SimpleButton { Name = "sbRequestAdvance", Dock = DockStyle.Right, Width = 150 };
            SuspendLayout();
            gvStock.OptionsView.ShowGroupPanel = false;
            gvStock.OptionsBehavior.Editable = false;
            gvStock.Columns.AddRange(new[] { colStoreCode, colStoreName, colProductCode, colColorName, colSizeName, colQuantity });
            gcStock.MainView = gvStock;
            sbCreateOrder.Click += sbCreateOrder_Click;
            sbRequestAdvance.Click += sbRequestAdvance_Click;
            panelControlButtons.Controls.AddRange(new Control[] { sbCreateOrder, sbRequestAdvance });
            Controls.Add(gcStock);
            Controls.Add(panelControlButtons);
            Name = "VisualizeStockUserControl";
            Size = new System.Drawing.Size(700, 400);
            ResumeLayout(false);
        }

        private GridControl gcStock;
        private GridView gvStock;
        private GridColumn colStoreCode;
        private GridColumn colStoreName;
        private GridColumn colProductCode;
        private GridColumn colColorName;
        private GridColumn colSizeName;
        private GridColumn colQuantity;
        private PanelControl panelControlButtons;
        private SimpleButton sbCreateOrder;
        private SimpleButton sbRequestAdvance;
    }
}
