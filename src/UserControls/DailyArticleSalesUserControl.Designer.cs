using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    partial class DailyArticleSalesUserControl
    {
        private void InitializeComponent()
        {
            dailyArticleSalesDataSet = new DataSources.DailyArticleSalesDataSet();
            dailySalesGetReportHeadersAndRowsTableAdapter = new DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetReportHeadersAndRowsTableAdapter();
            panelControlTop = new PanelControl { Name = "panelControlTop", Dock = DockStyle.Top, Height = 50 };
            labelControlDay = new LabelControl { Name = "labelControlDay", Location = new Point(10, 15), Size = new Size(80, 23) };
            dateEditDay = new DateEdit { Name = "dateEditDay", Location = new Point(100, 10), Size = new Size(160, 32) };
            simpleButtonPrint = new SimpleButton { Name = "simpleButtonPrint", Dock = DockStyle.Right, Width = 150 };
            gcSales = new GridControl { Name = "gcSales", Dock = DockStyle.Fill };
            gvSales = new GridView { Name = "gvSales", RowHeight = 40 };
            colProductFamily = new GridColumn { Name = "colProductFamily", FieldName = "ProductFamily", Visible = true };
            colProductCode = new GridColumn { Name = "colProductCode", FieldName = "ProductCode", Visible = true };
            colDescription = new GridColumn { Name = "colDescription", FieldName = "Description", Visible = true, Width = 200 };
            colColorName = new GridColumn { Name = "colColorName", FieldName = "ColorName", Visible = true };
            colSizeName = new GridColumn { Name = "colSizeName", FieldName = "SizeName", Visible = true };
            colQuantity = new GridColumn { Name = "colQuantity", FieldName = "Quantity", Visible = true };
            colStoreAvailableStockQuantity = new GridColumn { Name = "colStoreAvailableStockQuantity", FieldName = "StoreAvailableStockQuantity", Visible = true };
            SuspendLayout();
            dailyArticleSalesDataSet.DataSetName = "DailyArticleSalesDataSet";
            dailySalesGetReportHeadersAndRowsTableAdapter.ClearBeforeFill = true;
            dateEditDay.EditValueChanged += dateEditDay_EditValueChanged;
            simpleButtonPrint.Click += simpleButtonPrint_Click;
            panelControlTop.Controls.AddRange(new Control[] { labelControlDay, dateEditDay, simpleButtonPrint });
            gvSales.OptionsView.ShowGroupPanel = false;
            gvSales.OptionsBehavior.Editable = false;
            gvSales.Columns.AddRange(new[] { colProductFamily, colProductCode, colDescription, colColorName, colSizeName, colQuantity, colStoreAvailableStockQuantity });
            gcSales.DataSource = dailyArticleSalesDataSet;
            gcSales.DataMember = "DailySalesGetReportHeadersAndRows";
            gcSales.MainView = gvSales;
            Controls.Add(gcSales);
            Controls.Add(panelControlTop);
            Name = "DailyArticleSalesUserControl";
            Size = new Size(700, 400);
            ResumeLayout(false);
        }

        private DataSources.DailyArticleSalesDataSet dailyArticleSalesDataSet;
        private DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetReportHeadersAndRowsTableAdapter dailySalesGetReportHeadersAndRowsTableAdapter;
        private PanelControl panelControlTop;
        private LabelControl labelControlDay;
        private DateEdit dateEditDay;
        private SimpleButton simpleButtonPrint;
        private GridControl gcSales;
        private GridView gvSales;
        private GridColumn colProductFamily;
        private GridColumn colProductCode;
        private GridColumn colDescription;
        private GridColumn colColorName;
        private GridColumn colSizeName;
        private GridColumn colQuantity;
        private GridColumn colStoreAvailableStockQuantity;
    }
}
