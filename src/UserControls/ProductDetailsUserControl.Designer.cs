using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    partial class ProductDetailsUserControl
    {
        private void InitializeComponent()
        {
            labelControlProduct = new LabelControl { Name = "labelControlProduct", Dock = DockStyle.Top, Height = 40, Font = new Font("Tahoma", 14F) };
            gcStyles = new GridControl { Name = "gcStyles", Dock = DockStyle.Fill };
            gvStyles = new GridView { Name = "gvStyles", RowHeight = 40 };
            colBarcode = new GridColumn { Name = "colBarcode", FieldName = "Barcode", Visible = true, Width = 150 };
            colColorName = new GridColumn { Name = "colColorName", FieldName = "ColorName", Visible = true };
            colSizeName = new GridColumn { Name = "colSizeName", FieldName = "SizeName", Visible = true };
            colPrice = new GridColumn { Name = "colPrice", FieldName = "Price", Visible = true };
            colAvailableStockQuantity = new GridColumn { Name = "colAvailableStockQuantity", FieldName = "AvailableStockQuantity", Visible = true };
            panelControlButtons = new PanelControl { Name = "panelControlButtons", Dock = DockStyle.Bottom, Height = 50 };
            simpleButtonOk = new SimpleButton { Name = "simpleButtonOk", Dock = DockStyle.Right, Width = 150 };
            simpleButtonSubstitute = new SimpleButton { Name = "simpleButtonSubstitute", Dock = DockStyle.Right, Width = 150, Visible = false };
            simpleButtonMovements = new SimpleButton { Name = "simpleButtonMovements", Dock = DockStyle.Left, Width = 150 };
            simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Dock = DockStyle.Left, Width = 150, Visible = false };
            SuspendLayout();
            colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrice.DisplayFormat.FormatString = "n2";
            gvStyles.OptionsView.ShowGroupPanel = false;
            gvStyles.OptionsBehavior.Editable = false;
            gvStyles.Columns.AddRange(new[] { colBarcode, colColorName, colSizeName, colPrice, colAvailableStockQuantity });
            gvStyles.FocusedRowChanged += gvStyles_FocusedRowChanged;
            gcStyles.MainView = gvStyles;
            simpleButtonOk.Click += simpleButtonOk_Click;
            simpleButtonSubstitute.Click += simpleButtonSubstitute_Click;
            simpleButtonMovements.Click += simpleButtonMovements_Click;
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            panelControlButtons.Controls.AddRange(new Control[] { simpleButtonSubstitute, simpleButtonOk, simpleButtonCancel, simpleButtonMovements });
            Controls.Add(gcStyles);
            Controls.Add(labelControlProduct);
            Controls.Add(panelControlButtons);
            Name = "ProductDetailsUserControl";
            Size = new Size(600, 400);
            ResumeLayout(false);
        }

        private LabelControl labelControlProduct;
        private GridControl gcStyles;
        private GridView gvStyles;
        private GridColumn colBarcode;
        private GridColumn colColorName;
        private GridColumn colSizeName;
        private GridColumn colPrice;
        private GridColumn colAvailableStockQuantity;
        private PanelControl panelControlButtons;
        private SimpleButton simpleButtonOk;
        private SimpleButton simpleButtonSubstitute;
        private SimpleButton simpleButtonMovements;
        internal SimpleButton simpleButtonCancel;
    }
}
