using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    partial class ReturnProductUserControl
    {
        private void InitializeComponent()
        {
            gcMovements = new GridControl { Name = "gcMovements", Dock = DockStyle.Fill };
            gvMovements = new GridView { Name = "gvMovements", RowHeight = 40 };
            colCreateTime = new GridColumn { Name = "colCreateTime", FieldName = "CreateTime", Visible = true, Width = 150 };
            colCashRegister = new GridColumn { Name = "colCashRegister", FieldName = "CashRegister", Visible = true };
            colReceiptNumber = new GridColumn { Name = "colReceiptNumber", FieldName = "ReceiptNumber", Visible = true };
            colBarcode = new GridColumn { Name = "colBarcode", FieldName = "Barcode", Visible = true, Width = 150 };
            colColorName = new GridColumn { Name = "colColorName", FieldName = "ColorName", Visible = true };
            colSizeName = new GridColumn { Name = "colSizeName", FieldName = "SizeName", Visible = true };
            colQuantity = new GridColumn { Name = "colQuantity", FieldName = "Quantity", Visible = true };
            colValue = new GridColumn { Name = "colValue", FieldName = "Value", Visible = true };
            SuspendLayout();
            colCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colCreateTime.DisplayFormat.FormatString = "g";
            colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colValue.DisplayFormat.FormatString = "n2";
            gvMovements.OptionsView.ShowGroupPanel = false;
            gvMovements.OptionsBehavior.Editable = false;
            gvMovements.Columns.AddRange(new[] { colCreateTime, colCashRegister, colReceiptNumber, colBarcode, colColorName, colSizeName, colQuantity, colValue });
            gcMovements.MainView = gvMovements;
            Controls.Add(gcMovements);
            Name = "ReturnProductUserControl";
            Size = new System.Drawing.Size(700, 400);
            ResumeLayout(false);
        }

        private GridControl gcMovements;
        private GridView gvMovements;
        private GridColumn colCreateTime;
        private GridColumn colCashRegister;
        private GridColumn colReceiptNumber;
        private GridColumn colBarcode;
        private GridColumn colColorName;
        private GridColumn colSizeName;
        private GridColumn colQuantity;
        private GridColumn colValue;
    }
}
