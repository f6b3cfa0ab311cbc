using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    partial class MainPosRowDiscountsUserControl
    {
        private void InitializeComponent()
        {
            gcDiscounts = new GridControl { Name = "gcDiscounts", Dock = DockStyle.Fill };
            gvDiscounts = new GridView { Name = "gvDiscounts", RowHeight = 40 };
            colProduct = new GridColumn { Name = "colProduct", FieldName = "Product", UnboundType = DevExpress.Data.UnboundColumnType.String, Visible = true, Width = 250 };
            colDiscountCauseName = new GridColumn { Name = "colDiscountCauseName", FieldName = "DiscountCauseName", Visible = true, Width = 200 };
            colDiscountPercentage = new GridColumn { Name = "colDiscountPercentage", FieldName = "DiscountPercentage", Visible = true };
            colDiscountValue = new GridColumn { Name = "colDiscountValue", FieldName = "DiscountValue", Visible = true };
            panelControlButtons = new PanelControl { Name = "panelControlButtons", Dock = DockStyle.Bottom, Height = 50 };
            sbDelete = new SimpleButton { Name = "sbDelete", Dock = DockStyle.Right, Width = 150 };
            SuspendLayout();
            colDiscountValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscountValue.DisplayFormat.FormatString = "n2";
            gvDiscounts.OptionsView.ShowGroupPanel = false;
            gvDiscounts.OptionsBehavior.Editable = false;
            gvDiscounts.Columns.AddRange(new[] { colProduct, colDiscountCauseName, colDiscountPercentage, colDiscountValue });
            gvDiscounts.CustomUnboundColumnData += gvDiscounts_CustomUnboundColumnData;
            gcDiscounts.MainView = gvDiscounts;
            sbDelete.Click += sbDelete_Click;
            panelControlButtons.Controls.Add(sbDelete);
            Controls.Add(gcDiscounts);
            Controls.Add(panelControlButtons);
            Name = "MainPosRowDiscountsUserControl";
            Size = new System.Drawing.Size(746, 374);
            ResumeLayout(false);
        }

        private GridControl gcDiscounts;
        private GridView gvDiscounts;
        private GridColumn colProduct;
        private GridColumn colDiscountCauseName;
        private GridColumn colDiscountPercentage;
        private GridColumn colDiscountValue;
        private PanelControl panelControlButtons;
        private SimpleButton sbDelete;
    }
}
