namespace NorvoVik.PaymentTerminals
{
    partial class SatispayForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SatispayForm));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAmountToPay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPaymentStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcBottom = new DevExpress.XtraEditors.PanelControl();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelError = new System.Windows.Forms.Panel();
            this.lcErrorDetails = new DevExpress.XtraEditors.LabelControl();
            this.lcError = new DevExpress.XtraEditors.LabelControl();
            this.labelsDataSet1 = new BbcCore.DataSources.LabelsDataSet();
            this.panelMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).BeginInit();
            this.pcBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelsDataSet1)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(753, 320);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.DetailTip.BackColor = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.DetailTip.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCustomerName,
            this.gcAmountToPay,
            this.gcCurrency,
            this.gcPaymentStatus});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PaintStyleName = "Web";
            this.gridView1.RowHeight = 65;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // gcCustomerName
            // 
            this.gcCustomerName.Caption = "Customer Name";
            this.gcCustomerName.FieldName = "CustomerName";
            this.gcCustomerName.Name = "gcCustomerName";
            this.gcCustomerName.Visible = true;
            this.gcCustomerName.VisibleIndex = 0;
            this.gcCustomerName.Width = 348;
            // 
            // gcAmountToPay
            // 
            this.gcAmountToPay.Caption = "Amount To Pay";
            this.gcAmountToPay.DisplayFormat.FormatString = "N2";
            this.gcAmountToPay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcAmountToPay.FieldName = "AmountToPay";
            this.gcAmountToPay.Name = "gcAmountToPay";
            this.gcAmountToPay.Visible = true;
            this.gcAmountToPay.VisibleIndex = 1;
            this.gcAmountToPay.Width = 109;
            // 
            // gcCurrency
            // 
            this.gcCurrency.Caption = "Currency";
            this.gcCurrency.FieldName = "Currency";
            this.gcCurrency.Name = "gcCurrency";
            this.gcCurrency.Visible = true;
            this.gcCurrency.VisibleIndex = 2;
            this.gcCurrency.Width = 72;
            // 
            // gcPaymentStatus
            // 
            this.gcPaymentStatus.Caption = "Payment Status";
            this.gcPaymentStatus.FieldName = "Payment Status";
            this.gcPaymentStatus.Name = "gcPaymentStatus";
            this.gcPaymentStatus.Width = 235;
            // 
            // pcBottom
            // 
            this.pcBottom.Controls.Add(this.sbCancel);
            this.pcBottom.Controls.Add(this.sbAccept);
            this.pcBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcBottom.Location = new System.Drawing.Point(0, 320);
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new System.Drawing.Size(753, 66);
            this.pcBottom.TabIndex = 1;
            // 
            // sbCancel
            // 
            this.sbCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.ImageOptions.Image")));
            this.sbCancel.Location = new System.Drawing.Point(249, 6);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(136, 52);
            this.sbCancel.TabIndex = 1;
            this.sbCancel.Text = "REJECT";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // sbAccept
            // 
            this.sbAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbAccept.ImageOptions.Image")));
            this.sbAccept.Location = new System.Drawing.Point(433, 6);
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Size = new System.Drawing.Size(136, 52);
            this.sbAccept.TabIndex = 0;
            this.sbAccept.Text = "ACCEPT";
            this.sbAccept.Click += new System.EventHandler(this.sbAccept_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::NorvoVik.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(753, 66);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelError
            // 
            this.panelError.Controls.Add(this.lcErrorDetails);
            this.panelError.Controls.Add(this.lcError);
            this.panelError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelError.Location = new System.Drawing.Point(0, 66);
            this.panelError.Name = "panelError";
            this.panelError.Size = new System.Drawing.Size(753, 386);
            this.panelError.TabIndex = 4;
            // 
            // lcErrorDetails
            // 
            this.lcErrorDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcErrorDetails.Location = new System.Drawing.Point(118, 211);
            this.lcErrorDetails.Name = "lcErrorDetails";
            this.lcErrorDetails.Size = new System.Drawing.Size(448, 59);
            this.lcErrorDetails.TabIndex = 2;
            this.lcErrorDetails.Text = "-";
            // 
            // lcError
            // 
            this.lcError.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcError.Appearance.Options.UseFont = true;
            this.lcError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lcError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lcError.ImageOptions.Image = global::NorvoVik.Properties.Resources.icoWarning;
            this.lcError.Location = new System.Drawing.Point(128, 87);
            this.lcError.Name = "lcError";
            this.lcError.Size = new System.Drawing.Size(517, 76);
            this.lcError.TabIndex = 0;
            this.lcError.Text = "An error occurred. Please check your internet connection and try again.\r\nIf the problem persists contact a system administrator for further help.";
            // 
            // labelsDataSet1
            // 
            this.labelsDataSet1.DataSetName = "LabelsDataSet";
            this.labelsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.gridControl1);
            this.panelMain.Controls.Add(this.pcBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 66);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(753, 386);
            this.panelMain.TabIndex = 1;
            // 
            // SatispayForm
            // 
            this.AcceptButton = this.sbAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 452);
            this.Controls.Add(this.panelError);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.pictureBox1);
            this.Name = "SatispayForm";
            this.Text = "Satispay Payment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SatispayForm_FormClosing);
            this.Load += new System.EventHandler(this.SatispayForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).EndInit();
            this.pcBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelsDataSet1)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl pcBottom;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbAccept;
        private DevExpress.XtraGrid.Columns.GridColumn gcCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn gcCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn gcPaymentStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraGrid.Columns.GridColumn gcAmountToPay;
        private System.Windows.Forms.Panel panelError;
        private DevExpress.XtraEditors.LabelControl lcError;
        private BbcCore.DataSources.LabelsDataSet labelsDataSet1;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraEditors.LabelControl lcErrorDetails;
    }
}
