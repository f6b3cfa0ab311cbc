namespace NorvoVik.UserControls
{
    partial class ContactsFinderUserControl
    {
        private DevExpress.XtraEditors.PanelControl panelControlSearch;
        private DevExpress.XtraEditors.TextEdit teSearch;
        private DevExpress.XtraEditors.SimpleButton sbFind;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraGrid.GridControl gcContacts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvContacts;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colVatCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colTel;

        private void InitializeComponent()
        {
            this.panelControlSearch = new DevExpress.XtraEditors.PanelControl();
            this.teSearch = new DevExpress.XtraEditors.TextEdit();
            this.sbFind = new DevExpress.XtraEditors.SimpleButton();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.gcContacts = new DevExpress.XtraGrid.GridControl();
            this.gvContacts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiscalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControlSearch.SuspendLayout();
            this.SuspendLayout();
            this.panelControlSearch.Controls.AddRange(new System.Windows.Forms.Control[] { this.teSearch, this.sbFind, this.sbOk });
            this.panelControlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlSearch.Name = "panelControlSearch";
            this.panelControlSearch.Size = new System.Drawing.Size(640, 60);
            this.teSearch.Location = new System.Drawing.Point(10, 15);
            this.teSearch.Name = "teSearch";
            this.teSearch.Size = new System.Drawing.Size(300, 28);
            this.sbFind.Location = new System.Drawing.Point(320, 10);
            this.sbFind.Name = "sbFind";
            this.sbFind.Size = new System.Drawing.Size(120, 40);
            this.sbFind.Click += new System.EventHandler(this.sbFind_Click);
            this.sbOk.Location = new System.Drawing.Point(500, 10);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(120, 40);
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            this.gcContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcContacts.MainView = this.gvContacts;
            this.gcContacts.Name = "gcContacts";
            this.gcContacts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvContacts });
            this.gvContacts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colLastName, this.colFirstName, this.colFiscalCode, this.colVatCode, this.colCity, this.colTel });
            this.gvContacts.GridControl = this.gcContacts;
            this.gvContacts.Name = "gvContacts";
            this.gvContacts.OptionsBehavior.Editable = false;
            this.gvContacts.OptionsView.ShowGroupPanel = false;
            this.gvContacts.DoubleClick += new System.EventHandler(this.sbOk_Click);
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.VisibleIndex = 0;
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.VisibleIndex = 1;
            this.colFiscalCode.FieldName = "FiscalCode";
            this.colFiscalCode.Name = "colFiscalCode";
            this.colFiscalCode.VisibleIndex = 2;
            this.colVatCode.FieldName = "VatCode";
            this.colVatCode.Name = "colVatCode";
            this.colVatCode.VisibleIndex = 3;
            this.colCity.FieldName = "City";
            this.colCity.Name = "colCity";
            this.colCity.VisibleIndex = 4;
            this.colTel.FieldName = "Tel";
            this.colTel.Name = "colTel";
            this.colTel.VisibleIndex = 5;
            this.Controls.Add(this.gcContacts);
            this.Controls.Add(this.panelControlSearch);
            this.Name = "ContactsFinderUserControl";
            this.Size = new System.Drawing.Size(640, 420);
            this.panelControlSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
