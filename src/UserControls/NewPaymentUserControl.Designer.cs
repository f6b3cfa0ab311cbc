namespace NorvoVik.UserControls
{
    partial class NewPaymentUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControlTotals = new DevExpress.XtraEditors.PanelControl();
            this.labelControlRest = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalPayed = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAmount = new DevExpress.XtraEditors.LabelControl();
            this.gcPayments = new DevExpress.XtraGrid.GridControl();
            this.workPaymentDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.paymentDataSet = new NorvoVik.DataSources.PaymentDataSet();
            this.gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPaymentDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.flowLayoutPanelPayments = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelCustomPayments = new System.Windows.Forms.FlowLayoutPanel();
            this.panelControlOptions = new DevExpress.XtraEditors.PanelControl();
            this.teVoucherCode = new DevExpress.XtraEditors.TextEdit();
            this.teLotteryCode = new DevExpress.XtraEditors.TextEdit();
            this.checkButtonPrintCourtesy = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonEmailCopy = new DevExpress.XtraEditors.CheckButton();
            this.sbEReceipt = new DevExpress.XtraEditors.CheckButton();
            this.acceptCancelUserControl = new NorvoVik.UserControls.AcceptCancelUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTotals)).BeginInit();
            this.panelControlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workPaymentDetailsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOptions)).BeginInit();
            this.panelControlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlTotals
            // 
            this.panelControlTotals.Controls.Add(this.labelControlRest);
            this.panelControlTotals.Controls.Add(this.labelControlTotalPayed);
            this.panelControlTotals.Controls.Add(this.labelControlAmount);
            this.panelControlTotals.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlTotals.Name = "panelControlTotals";
            this.panelControlTotals.Size = new System.Drawing.Size(700, 90);
            // 
            // labelControlRest
            // 
            this.labelControlRest.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControlRest.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlRest.Name = "labelControlRest";
            this.labelControlRest.Size = new System.Drawing.Size(700, 30);
            // 
            // labelControlTotalPayed
            // 
            this.labelControlTotalPayed.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControlTotalPayed.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTotalPayed.Name = "labelControlTotalPayed";
            this.labelControlTotalPayed.Size = new System.Drawing.Size(700, 30);
            // 
            // labelControlAmount
            // 
            this.labelControlAmount.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelControlAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlAmount.Name = "labelControlAmount";
            this.labelControlAmount.Size = new System.Drawing.Size(700, 30);
            // 
            // gcPayments
            // 
            this.gcPayments.DataSource = this.workPaymentDetailsBindingSource;
            this.gcPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPayments.MainView = this.gvPayments;
            this.gcPayments.Name = "gcPayments";
            this.gcPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments});
            // 
            // workPaymentDetailsBindingSource
            // 
            this.workPaymentDetailsBindingSource.DataMember = "WorkPaymentDetails";
            this.workPaymentDetailsBindingSource.DataSource = this.paymentDataSet;
            // 
            // paymentDataSet
            // 
            this.paymentDataSet.DataSetName = "PaymentDataSet";
            this.paymentDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvPayments
            // 
            this.gvPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPaymentDescription,
            this.colAmount});
            this.gvPayments.GridControl = this.gcPayments;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.OptionsView.ShowGroupPanel = false;
            this.gvPayments.RowHeight = 40;
            // 
            // colPaymentDescription
            // 
            this.colPaymentDescription.Caption = global::NorvoVik.Properties.Resources.NewPaymentUserControl_colPaymentDescription_Caption;
            this.colPaymentDescription.FieldName = "PosPaymentTypeName";
            this.colPaymentDescription.Name = "colPaymentDescription";
            this.colPaymentDescription.OptionsColumn.AllowEdit = false;
            this.colPaymentDescription.Visible = true;
            this.colPaymentDescription.VisibleIndex = 0;
            this.colPaymentDescription.Width = 300;
            // 
            // colAmount
            // 
            this.colAmount.Caption = global::NorvoVik.Properties.Resources.GeneralAmount;
            this.colAmount.DisplayFormat.FormatString = "N2";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 1;
            this.colAmount.Width = 150;
            // 
            // flowLayoutPanelPayments
            // 
            this.flowLayoutPanelPayments.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanelPayments.Name = "flowLayoutPanelPayments";
            this.flowLayoutPanelPayments.Size = new System.Drawing.Size(150, 400);
            // 
            // flowLayoutPanelCustomPayments
            // 
            this.flowLayoutPanelCustomPayments.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanelCustomPayments.Name = "flowLayoutPanelCustomPayments";
            this.flowLayoutPanelCustomPayments.Size = new System.Drawing.Size(150, 400);
            // 
            // panelControlOptions
            // 
            this.panelControlOptions.Controls.Add(this.sbEReceipt);
            this.panelControlOptions.Controls.Add(this.checkButtonEmailCopy);
            this.panelControlOptions.Controls.Add(this.checkButtonPrintCourtesy);
            this.panelControlOptions.Controls.Add(this.teLotteryCode);
            this.panelControlOptions.Controls.Add(this.teVoucherCode);
            this.panelControlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlOptions.Name = "panelControlOptions";
            this.panelControlOptions.Size = new System.Drawing.Size(700, 50);
            // 
            // teVoucherCode
            // 
            this.teVoucherCode.Location = new System.Drawing.Point(5, 12);
            this.teVoucherCode.Name = "teVoucherCode";
            this.teVoucherCode.Properties.NullValuePrompt = global::NorvoVik.Properties.Resources.VoucherSettingsFormMes1;
            this.teVoucherCode.Size = new System.Drawing.Size(160, 26);
            // 
            // teLotteryCode
            // 
            this.teLotteryCode.Location = new System.Drawing.Point(170, 12);
            this.teLotteryCode.Name = "teLotteryCode";
            this.teLotteryCode.Properties.MaxLength = 8;
            this.teLotteryCode.Properties.NullValuePrompt = global::NorvoVik.Properties.Resources.ResourceManager.GetString("NewPaymentUserControlLotteryCode");
            this.teLotteryCode.Size = new System.Drawing.Size(120, 26);
            // 
            // checkButtonPrintCourtesy
            // 
            this.checkButtonPrintCourtesy.Location = new System.Drawing.Point(295, 5);
            this.checkButtonPrintCourtesy.Name = "checkButtonPrintCourtesy";
            this.checkButtonPrintCourtesy.Size = new System.Drawing.Size(130, 40);
            this.checkButtonPrintCourtesy.Text = global::NorvoVik.Properties.Resources.NewPaymentUserControl_checkButtonPrintCourtesy_Text;
            // 
            // checkButtonEmailCopy
            // 
            this.checkButtonEmailCopy.Location = new System.Drawing.Point(430, 5);
            this.checkButtonEmailCopy.Name = "checkButtonEmailCopy";
            this.checkButtonEmailCopy.Size = new System.Drawing.Size(130, 40);
            this.checkButtonEmailCopy.Text = global::NorvoVik.Properties.Resources.NewPaymentUserControl_checkButtonEmailCopy_Text;
            // 
            // sbEReceipt
            // 
            this.sbEReceipt.Location = new System.Drawing.Point(565, 5);
            this.sbEReceipt.Name = "sbEReceipt";
            this.sbEReceipt.Size = new System.Drawing.Size(130, 40);
            this.sbEReceipt.Text = global::NorvoVik.Properties.Resources.NewPaymentUserControl_sbEReceipt_Text;
            // 
            // acceptCancelUserControl
            // 
            this.acceptCancelUserControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.acceptCancelUserControl.Name = "acceptCancelUserControl";
            // 
            // NewPaymentUserControl
            // 
            this.Controls.Add(this.gcPayments);
            this.Controls.Add(this.flowLayoutPanelCustomPayments);
            this.Controls.Add(this.flowLayoutPanelPayments);
            this.Controls.Add(this.panelControlTotals);
            this.Controls.Add(this.panelControlOptions);
            this.Controls.Add(this.acceptCancelUserControl);
            this.Name = "NewPaymentUserControl";
            this.Size = new System.Drawing.Size(700, 600);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTotals)).EndInit();
            this.panelControlTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workPaymentDetailsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOptions)).EndInit();
            this.panelControlOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlTotals;
        private DevExpress.XtraEditors.LabelControl labelControlRest;
        private DevExpress.XtraEditors.LabelControl labelControlTotalPayed;
        private DevExpress.XtraEditors.LabelControl labelControlAmount;
        private DevExpress.XtraGrid.GridControl gcPayments;
        private System.Windows.Forms.BindingSource workPaymentDetailsBindingSource;
        private NorvoVik.DataSources.PaymentDataSet paymentDataSet;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPayments;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCustomPayments;
        private DevExpress.XtraEditors.PanelControl panelControlOptions;
        private DevExpress.XtraEditors.TextEdit teVoucherCode;
        private DevExpress.XtraEditors.TextEdit teLotteryCode;
        private DevExpress.XtraEditors.CheckButton checkButtonPrintCourtesy;
        private DevExpress.XtraEditors.CheckButton checkButtonEmailCopy;
        private DevExpress.XtraEditors.CheckButton sbEReceipt;
        private NorvoVik.UserControls.AcceptCancelUserControl acceptCancelUserControl;
    }
}
