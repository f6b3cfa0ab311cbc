namespace NorvoVik.UserControls
{
    partial class BankDepositsUserControl
    {
        private DevExpress.XtraGrid.GridControl gcDeposits;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeposits;
        private DevExpress.XtraGrid.Columns.GridColumn colDepozitTime;
        private DevExpress.XtraGrid.Columns.GridColumn colPosPaymentTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraEditors.SimpleButton simpleButtonModify;
        private DevExpress.XtraEditors.GroupControl gcDeposit;
        private DevExpress.XtraEditors.LabelControl lcAmount;
        private DevExpress.XtraEditors.TextEdit teAmount;
        private DevExpress.XtraEditors.LabelControl lcPaymentType;
        private DevExpress.XtraEditors.LookUpEdit luePaymentType;
        private DevExpress.XtraEditors.SimpleButton sbSave;

        private void InitializeComponent()
        {
            this.gcDeposits = new DevExpress.XtraGrid.GridControl();
            this.gvDeposits = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDepozitTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosPaymentTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonModify = new DevExpress.XtraEditors.SimpleButton();
            this.gcDeposit = new DevExpress.XtraEditors.GroupControl();
            this.lcAmount = new DevExpress.XtraEditors.LabelControl();
            this.teAmount = new DevExpress.XtraEditors.TextEdit();
            this.lcPaymentType = new DevExpress.XtraEditors.LabelControl();
            this.luePaymentType = new DevExpress.XtraEditors.LookUpEdit();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.gcDeposit.SuspendLayout();
            this.SuspendLayout();
            this.gcDeposits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeposits.MainView = this.gvDeposits;
            this.gcDeposits.Name = "gcDeposits";
            this.gcDeposits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDeposits });
            this.gvDeposits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colDepozitTime, this.colPosPaymentTypeId, this.colAmount });
            this.gvDeposits.GridControl = this.gcDeposits;
            this.gvDeposits.Name = "gvDeposits";
            this.gvDeposits.OptionsBehavior.Editable = false;
            this.gvDeposits.OptionsView.ShowGroupPanel = false;
            this.colDepozitTime.FieldName = "CreateTime";
            this.colDepozitTime.Name = "colDepozitTime";
            this.colDepozitTime.VisibleIndex = 0;
            this.colPosPaymentTypeId.FieldName = "PaymentName";
            this.colPosPaymentTypeId.Name = "colPosPaymentTypeId";
            this.colPosPaymentTypeId.VisibleIndex = 1;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.VisibleIndex = 2;
            this.simpleButtonModify.Location = new System.Drawing.Point(10, 140);
            this.simpleButtonModify.Name = "simpleButtonModify";
            this.simpleButtonModify.Size = new System.Drawing.Size(120, 40);
            this.simpleButtonModify.Click += new System.EventHandler(this.simpleButtonModify_Click);
            this.gcDeposit.Controls.AddRange(new System.Windows.Forms.Control[] { this.lcAmount, this.teAmount, this.lcPaymentType, this.luePaymentType, this.sbSave, this.simpleButtonModify });
            this.gcDeposit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcDeposit.Name = "gcDeposit";
            this.gcDeposit.Size = new System.Drawing.Size(560, 190);
            this.lcAmount.Location = new System.Drawing.Point(10, 35);
            this.lcAmount.Name = "lcAmount";
            this.teAmount.Location = new System.Drawing.Point(150, 30);
            this.teAmount.Name = "teAmount";
            this.teAmount.Size = new System.Drawing.Size(200, 28);
            this.lcPaymentType.Location = new System.Drawing.Point(10, 85);
            this.lcPaymentType.Name = "lcPaymentType";
            this.luePaymentType.Location = new System.Drawing.Point(150, 80);
            this.luePaymentType.Name = "luePaymentType";
            this.luePaymentType.Properties.DisplayMember = "Name";
            this.luePaymentType.Properties.ValueMember = "PosPaymentTypeId";
            this.luePaymentType.Size = new System.Drawing.Size(200, 28);
            this.sbSave.Location = new System.Drawing.Point(150, 140);
            this.sbSave.Name = "sbSave";
            this.sbSave.Size = new System.Drawing.Size(120, 40);
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            this.Controls.Add(this.gcDeposits);
            this.Controls.Add(this.gcDeposit);
            this.Name = "BankDepositsUserControl";
            this.Size = new System.Drawing.Size(560, 460);
            this.gcDeposit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
