namespace NorvoVik
{
    partial class TicketInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TicketInfoForm));
            this.pcCheckNo = new DevExpress.XtraEditors.PanelControl();
            this.lcCheckNo = new DevExpress.XtraEditors.LabelControl();
            this.teCheckNo = new DevExpress.XtraEditors.TextEdit();
            this.pcBottom = new DevExpress.XtraEditors.PanelControl();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pcCheckNo)).BeginInit();
            this.pcCheckNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCheckNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).BeginInit();
            this.pcBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcCheckNo
            // 
            this.pcCheckNo.Controls.Add(this.lcCheckNo);
            this.pcCheckNo.Controls.Add(this.teCheckNo);
            this.pcCheckNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcCheckNo.Location = new System.Drawing.Point(0, 0);
            this.pcCheckNo.Name = "pcCheckNo";
            this.pcCheckNo.Size = new System.Drawing.Size(501, 44);
            this.pcCheckNo.TabIndex = 30;
            // 
            // lcCheckNo
            // 
            this.lcCheckNo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcCheckNo.Appearance.Options.UseFont = true;
            this.lcCheckNo.Appearance.Options.UseTextOptions = true;
            this.lcCheckNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lcCheckNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcCheckNo.Location = new System.Drawing.Point(12, 12);
            this.lcCheckNo.Name = "lcCheckNo";
            this.lcCheckNo.Size = new System.Drawing.Size(120, 19);
            this.lcCheckNo.TabIndex = 25;
            this.lcCheckNo.Text = "Check No";
            // 
            // teCheckNo
            // 
            this.teCheckNo.Location = new System.Drawing.Point(161, 3);
            this.teCheckNo.Name = "teCheckNo";
            this.teCheckNo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.teCheckNo.Properties.Appearance.Options.UseFont = true;
            this.teCheckNo.Size = new System.Drawing.Size(335, 36);
            this.teCheckNo.TabIndex = 24;
            // 
            // pcBottom
            // 
            this.pcBottom.Controls.Add(this.sbOK);
            this.pcBottom.Controls.Add(this.sbCancel);
            this.pcBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcBottom.Location = new System.Drawing.Point(0, 50);
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new System.Drawing.Size(501, 49);
            this.pcBottom.TabIndex = 31;
            // 
            // sbOK
            // 
            this.sbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbOK.ImageOptions.Image")));
            this.sbOK.Location = new System.Drawing.Point(214, 7);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(138, 37);
            this.sbOK.TabIndex = 1;
            this.sbOK.Text = "OK";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.ImageOptions.Image")));
            this.sbCancel.Location = new System.Drawing.Point(358, 7);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(138, 37);
            this.sbCancel.TabIndex = 0;
            this.sbCancel.Text = "Cancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // TicketInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 99);
            this.Controls.Add(this.pcBottom);
            this.Controls.Add(this.pcCheckNo);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("TicketInfoForm.IconOptions.Image")));
            this.Name = "TicketInfoForm";
            this.Text = "TicketInfoForm";
            ((System.ComponentModel.ISupportInitialize)(this.pcCheckNo)).EndInit();
            this.pcCheckNo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teCheckNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).EndInit();
            this.pcBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pcCheckNo;
        private DevExpress.XtraEditors.LabelControl lcCheckNo;
        public DevExpress.XtraEditors.TextEdit teCheckNo;
        private DevExpress.XtraEditors.PanelControl pcBottom;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
    }
}
