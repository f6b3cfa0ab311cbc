namespace NorvoVik {
    partial class VolumeCalculatorForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VolumeCalculatorForm));
            this.pcUnitOfMeasure = new DevExpress.XtraEditors.PanelControl();
            this.lcTotal = new DevExpress.XtraEditors.LabelControl();
            this.teTotal = new DevExpress.XtraEditors.TextEdit();
            this.lcHeigth = new DevExpress.XtraEditors.LabelControl();
            this.lcWidth = new DevExpress.XtraEditors.LabelControl();
            this.lcLength = new DevExpress.XtraEditors.LabelControl();
            this.teHeight = new DevExpress.XtraEditors.TextEdit();
            this.teWidth = new DevExpress.XtraEditors.TextEdit();
            this.teLength = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pcUnitOfMeasure)).BeginInit();
            this.pcUnitOfMeasure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcUnitOfMeasure
            // 
            this.pcUnitOfMeasure.Controls.Add(this.lcTotal);
            this.pcUnitOfMeasure.Controls.Add(this.teTotal);
            this.pcUnitOfMeasure.Controls.Add(this.lcHeigth);
            this.pcUnitOfMeasure.Controls.Add(this.lcWidth);
            this.pcUnitOfMeasure.Controls.Add(this.lcLength);
            this.pcUnitOfMeasure.Controls.Add(this.teHeight);
            this.pcUnitOfMeasure.Controls.Add(this.teWidth);
            this.pcUnitOfMeasure.Controls.Add(this.teLength);
            this.pcUnitOfMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcUnitOfMeasure.Location = new System.Drawing.Point(0, 0);
            this.pcUnitOfMeasure.Name = "pcUnitOfMeasure";
            this.pcUnitOfMeasure.Size = new System.Drawing.Size(325, 232);
            this.pcUnitOfMeasure.TabIndex = 35;
            // 
            // lcTotal
            // 
            this.lcTotal.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lcTotal.Appearance.Options.UseFont = true;
            this.lcTotal.Location = new System.Drawing.Point(42, 187);
            this.lcTotal.Name = "lcTotal";
            this.lcTotal.Size = new System.Drawing.Size(62, 23);
            this.lcTotal.TabIndex = 17;
            this.lcTotal.Text = "Volume";
            // 
            // teTotal
            // 
            this.teTotal.EditValue = "";
            this.teTotal.Enabled = false;
            this.teTotal.Location = new System.Drawing.Point(132, 176);
            this.teTotal.Name = "teTotal";
            this.teTotal.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.teTotal.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            this.teTotal.Properties.Appearance.Options.UseBackColor = true;
            this.teTotal.Properties.Appearance.Options.UseFont = true;
            this.teTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.teTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teTotal.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teTotal.Properties.MaskSettings.Set("mask", "N2");
            this.teTotal.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.teTotal.Size = new System.Drawing.Size(170, 40);
            this.teTotal.TabIndex = 16;
            // 
            // lcHeigth
            // 
            this.lcHeigth.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lcHeigth.Appearance.Options.UseFont = true;
            this.lcHeigth.Location = new System.Drawing.Point(42, 118);
            this.lcHeigth.Name = "lcHeigth";
            this.lcHeigth.Size = new System.Drawing.Size(55, 23);
            this.lcHeigth.TabIndex = 15;
            this.lcHeigth.Text = "Heigth";
            // 
            // lcWidth
            // 
            this.lcWidth.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lcWidth.Appearance.Options.UseFont = true;
            this.lcWidth.Location = new System.Drawing.Point(42, 70);
            this.lcWidth.Name = "lcWidth";
            this.lcWidth.Size = new System.Drawing.Size(49, 23);
            this.lcWidth.TabIndex = 14;
            this.lcWidth.Text = "Width";
            // 
            // lcLength
            // 
            this.lcLength.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lcLength.Appearance.Options.UseFont = true;
            this.lcLength.Location = new System.Drawing.Point(42, 22);
            this.lcLength.Name = "lcLength";
            this.lcLength.Size = new System.Drawing.Size(58, 23);
            this.lcLength.TabIndex = 13;
            this.lcLength.Text = "Length";
            // 
            // teHeight
            // 
            this.teHeight.EditValue = "";
            this.teHeight.Location = new System.Drawing.Point(132, 110);
            this.teHeight.Name = "teHeight";
            this.teHeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teHeight.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            this.teHeight.Properties.Appearance.Options.UseBackColor = true;
            this.teHeight.Properties.Appearance.Options.UseFont = true;
            this.teHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.teHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teHeight.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teHeight.Properties.MaskSettings.Set("mask", "N2");
            this.teHeight.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.teHeight.Size = new System.Drawing.Size(170, 40);
            this.teHeight.TabIndex = 12;
            this.teHeight.EditValueChanged += new System.EventHandler(this.measureChanged);
            // 
            // teWidth
            // 
            this.teWidth.EditValue = "";
            this.teWidth.Location = new System.Drawing.Point(132, 61);
            this.teWidth.Name = "teWidth";
            this.teWidth.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teWidth.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            this.teWidth.Properties.Appearance.Options.UseBackColor = true;
            this.teWidth.Properties.Appearance.Options.UseFont = true;
            this.teWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.teWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teWidth.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teWidth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teWidth.Properties.MaskSettings.Set("mask", "N2");
            this.teWidth.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.teWidth.Size = new System.Drawing.Size(170, 40);
            this.teWidth.TabIndex = 11;
            this.teWidth.EditValueChanged += new System.EventHandler(this.measureChanged);
            // 
            // teLength
            // 
            this.teLength.EditValue = "";
            this.teLength.Location = new System.Drawing.Point(132, 12);
            this.teLength.Name = "teLength";
            this.teLength.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teLength.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            this.teLength.Properties.Appearance.Options.UseBackColor = true;
            this.teLength.Properties.Appearance.Options.UseFont = true;
            this.teLength.Properties.Appearance.Options.UseTextOptions = true;
            this.teLength.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teLength.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teLength.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teLength.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teLength.Properties.MaskSettings.Set("mask", "N2");
            this.teLength.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.teLength.Size = new System.Drawing.Size(170, 40);
            this.teLength.TabIndex = 10;
            this.teLength.EditValueChanged += new System.EventHandler(this.measureChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Controls.Add(this.sbCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 232);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(325, 46);
            this.panelControl1.TabIndex = 36;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.ImageOptions.Image")));
            this.sbOk.Location = new System.Drawing.Point(120, 5);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(97, 36);
            this.sbOk.TabIndex = 1;
            this.sbOk.Text = "OK";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.ImageOptions.Image")));
            this.sbCancel.Location = new System.Drawing.Point(223, 5);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(97, 36);
            this.sbCancel.TabIndex = 0;
            this.sbCancel.Text = "Cancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // VolumeCalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 278);
            this.Controls.Add(this.pcUnitOfMeasure);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "VolumeCalculatorForm";
            this.Text = "Volume";
            this.Load += new System.EventHandler(this.VolumeCalculatorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcUnitOfMeasure)).EndInit();
            this.pcUnitOfMeasure.ResumeLayout(false);
            this.pcUnitOfMeasure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pcUnitOfMeasure;
        private DevExpress.XtraEditors.LabelControl lcHeigth;
        private DevExpress.XtraEditors.LabelControl lcWidth;
        private DevExpress.XtraEditors.LabelControl lcLength;
        private DevExpress.XtraEditors.TextEdit teHeight;
        private DevExpress.XtraEditors.TextEdit teWidth;
        private DevExpress.XtraEditors.TextEdit teLength;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.LabelControl lcTotal;
        private DevExpress.XtraEditors.TextEdit teTotal;
    }
}
