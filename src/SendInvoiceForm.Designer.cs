namespace NorvoVik
{
    partial class SendInvoiceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendInvoiceForm));
            this.lcQuestion = new DevExpress.XtraEditors.LabelControl();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cbPrint = new DevExpress.XtraEditors.CheckButton();
            this.cbPreview = new DevExpress.XtraEditors.CheckButton();
            this.cbMail = new DevExpress.XtraEditors.CheckButton();
            this.pcMethodOfPrint = new DevExpress.XtraEditors.PanelControl();
            this.sbCancelInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.invoiceClientInfoUserControl1 = new NorvoVik.UserControls.InvoiceClientInfoUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.pcMethodOfPrint)).BeginInit();
            this.pcMethodOfPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lcQuestion
            // 
            this.lcQuestion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcQuestion.Appearance.Options.UseFont = true;
            this.lcQuestion.Location = new System.Drawing.Point(31, 12);
            this.lcQuestion.Name = "lcQuestion";
            this.lcQuestion.Size = new System.Drawing.Size(126, 18);
            this.lcQuestion.TabIndex = 1;
            this.lcQuestion.Text = "Request invoice as:";
            // 
            // sbOk
            // 
            this.sbOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.ImageOptions.Image")));
            this.sbOk.Location = new System.Drawing.Point(431, 104);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(103, 37);
            this.sbOk.TabIndex = 5;
            this.sbOk.Text = "Ok";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.ImageOptions.Image")));
            this.sbCancel.Location = new System.Drawing.Point(555, 104);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(103, 37);
            this.sbCancel.TabIndex = 6;
            this.sbCancel.Text = "Cancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // cbPrint
            // 
            this.cbPrint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cbPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cbPrint.ImageOptions.Image")));
            this.cbPrint.Location = new System.Drawing.Point(170, 43);
            this.cbPrint.Name = "cbPrint";
            this.cbPrint.Size = new System.Drawing.Size(103, 40);
            this.cbPrint.TabIndex = 3;
            this.cbPrint.Text = "Print";
            this.cbPrint.CheckedChanged += new System.EventHandler(this.cbMail_CheckedChanged);
            // 
            // cbPreview
            // 
            this.cbPreview.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cbPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cbPreview.ImageOptions.Image")));
            this.cbPreview.Location = new System.Drawing.Point(31, 43);
            this.cbPreview.Name = "cbPreview";
            this.cbPreview.Size = new System.Drawing.Size(103, 40);
            this.cbPreview.TabIndex = 2;
            this.cbPreview.Text = "Preview";
            this.cbPreview.CheckedChanged += new System.EventHandler(this.cbMail_CheckedChanged);
            // 
            // cbMail
            // 
            this.cbMail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cbMail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cbMail.ImageOptions.Image")));
            this.cbMail.Location = new System.Drawing.Point(307, 43);
            this.cbMail.Name = "cbMail";
            this.cbMail.Size = new System.Drawing.Size(103, 40);
            this.cbMail.TabIndex = 4;
            this.cbMail.Text = "Mail";
            this.cbMail.CheckedChanged += new System.EventHandler(this.cbMail_CheckedChanged);
            // 
            // pcMethodOfPrint
            // 
            this.pcMethodOfPrint.Controls.Add(this.sbCancelInvoice);
            this.pcMethodOfPrint.Controls.Add(this.lcQuestion);
            this.pcMethodOfPrint.Controls.Add(this.sbOk);
            this.pcMethodOfPrint.Controls.Add(this.sbCancel);
            this.pcMethodOfPrint.Controls.Add(this.cbPrint);
            this.pcMethodOfPrint.Controls.Add(this.cbPreview);
            this.pcMethodOfPrint.Controls.Add(this.cbMail);
            this.pcMethodOfPrint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcMethodOfPrint.Location = new System.Drawing.Point(2, 460);
            this.pcMethodOfPrint.Name = "pcMethodOfPrint";
            this.pcMethodOfPrint.Size = new System.Drawing.Size(712, 159);
            this.pcMethodOfPrint.TabIndex = 6;
            // 
            // sbCancelInvoice
            // 
            this.sbCancelInvoice.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCancelInvoice.ImageOptions.Image")));
            this.sbCancelInvoice.Location = new System.Drawing.Point(31, 104);
            this.sbCancelInvoice.Name = "sbCancelInvoice";
            this.sbCancelInvoice.Size = new System.Drawing.Size(126, 37);
            this.sbCancelInvoice.TabIndex = 7;
            this.sbCancelInvoice.Text = "Eliminate Invoice";
            this.sbCancelInvoice.Click += new System.EventHandler(this.sbEliminateInvoice_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.invoiceClientInfoUserControl1);
            this.panelControl1.Controls.Add(this.pcMethodOfPrint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(716, 621);
            this.panelControl1.TabIndex = 6;
            // 
            // invoiceClientInfoUserControl1
            // 
            this.invoiceClientInfoUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invoiceClientInfoUserControl1.Location = new System.Drawing.Point(2, 2);
            this.invoiceClientInfoUserControl1.Name = "invoiceClientInfoUserControl1";
            this.invoiceClientInfoUserControl1.Size = new System.Drawing.Size(712, 458);
            this.invoiceClientInfoUserControl1.TabIndex = 1;
            // 
            // SendInvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 621);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SendInvoiceForm";
            this.Text = "SendInvoiceForm";
            ((System.ComponentModel.ISupportInitialize)(this.pcMethodOfPrint)).EndInit();
            this.pcMethodOfPrint.ResumeLayout(false);
            this.pcMethodOfPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lcQuestion;
        public DevExpress.XtraEditors.SimpleButton sbOk;
        public DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.CheckButton cbPrint;
        private DevExpress.XtraEditors.CheckButton cbPreview;
        private DevExpress.XtraEditors.CheckButton cbMail;
        private DevExpress.XtraEditors.PanelControl pcMethodOfPrint;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private NorvoVik.UserControls.InvoiceClientInfoUserControl invoiceClientInfoUserControl1;
        public DevExpress.XtraEditors.SimpleButton sbCancelInvoice;
    }
}
