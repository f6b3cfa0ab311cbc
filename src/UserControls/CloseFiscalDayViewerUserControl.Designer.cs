namespace NorvoVik.UserControls
{
    partial class CloseFiscalDayViewerUserControl
    {
        private DevExpress.XtraEditors.PanelControl panelControlTop;
        private DevExpress.XtraEditors.LabelControl labelControlFrom;
        private DevExpress.XtraEditors.DateEdit dateEditFrom;
        private DevExpress.XtraEditors.LabelControl labelControlTo;
        private DevExpress.XtraEditors.DateEdit dateEditTo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraGrid.GridControl gcDays;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDays;
        private DevExpress.XtraGrid.Columns.GridColumn colDay;
        private DevExpress.XtraGrid.Columns.GridColumn colOpenDayCash;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesCash;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesCreditCard;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesDebitCard;
        private DevExpress.XtraGrid.Columns.GridColumn colCloseDayCash;

        private void InitializeComponent()
        {
            this.panelControlTop = new DevExpress.XtraEditors.PanelControl();
            this.labelControlFrom = new DevExpress.XtraEditors.LabelControl();
            this.dateEditFrom = new DevExpress.XtraEditors.DateEdit();
            this.labelControlTo = new DevExpress.XtraEditors.LabelControl();
            this.dateEditTo = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.gcDays = new DevExpress.XtraGrid.GridControl();
            this.gvDays = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpenDayCash = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesCash = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesCreditCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesDebitCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCloseDayCash = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControlTop.SuspendLayout();
            this.SuspendLayout();
            this.panelControlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControlFrom, this.dateEditFrom, this.labelControlTo, this.dateEditTo, this.simpleButtonOpen });
            this.panelControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlTop.Name = "panelControlTop";
            this.panelControlTop.Size = new System.Drawing.Size(640, 60);
            this.labelControlFrom.Location = new System.Drawing.Point(10, 20);
            this.labelControlFrom.Name = "labelControlFrom";
            this.dateEditFrom.Location = new System.Drawing.Point(60, 15);
            this.dateEditFrom.Name = "dateEditFrom";
            this.dateEditFrom.Size = new System.Drawing.Size(140, 28);
            this.labelControlTo.Location = new System.Drawing.Point(220, 20);
            this.labelControlTo.Name = "labelControlTo";
            this.dateEditTo.Location = new System.Drawing.Point(260, 15);
            this.dateEditTo.Name = "dateEditTo";
            this.dateEditTo.Size = new System.Drawing.Size(140, 28);
            this.simpleButtonOpen.Location = new System.Drawing.Point(500, 10);
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Size = new System.Drawing.Size(120, 40);
            this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
            this.gcDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDays.MainView = this.gvDays;
            this.gcDays.Name = "gcDays";
            this.gcDays.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDays });
            this.gvDays.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colDay, this.colOpenDayCash, this.colSalesCash, this.colSalesCreditCard, this.colSalesDebitCard, this.colCloseDayCash });
            this.gvDays.GridControl = this.gcDays;
            this.gvDays.Name = "gvDays";
            this.gvDays.OptionsBehavior.Editable = false;
            this.gvDays.OptionsView.ShowGroupPanel = false;
            this.colDay.FieldName = "Day";
            this.colDay.Name = "colDay";
            this.colDay.VisibleIndex = 0;
            this.colOpenDayCash.FieldName = "OpenDayCash";
            this.colOpenDayCash.Name = "colOpenDayCash";
            this.colOpenDayCash.VisibleIndex = 1;
            this.colSalesCash.FieldName = "SalesCash";
            this.colSalesCash.Name = "colSalesCash";
            this.colSalesCash.VisibleIndex = 2;
            this.colSalesCreditCard.FieldName = "SalesCreditCard";
            this.colSalesCreditCard.Name = "colSalesCreditCard";
            this.colSalesCreditCard.VisibleIndex = 3;
            this.colSalesDebitCard.FieldName = "SalesDebitCard";
            this.colSalesDebitCard.Name = "colSalesDebitCard";
            this.colSalesDebitCard.VisibleIndex = 4;
            this.colCloseDayCash.FieldName = "CloseDayCash";
            this.colCloseDayCash.Name = "colCloseDayCash";
            this.colCloseDayCash.VisibleIndex = 5;
            this.Controls.Add(this.gcDays);
            this.Controls.Add(this.panelControlTop);
            this.Name = "CloseFiscalDayViewerUserControl";
            this.Size = new System.Drawing.Size(640, 420);
            this.panelControlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
