namespace NorvoVik.PaymentTerminals
{
    partial class ScalapayForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScalapayForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lcStatus = new DevExpress.XtraEditors.LabelControl();
            this.tePhoneNumber = new DevExpress.XtraEditors.TextEdit();
            this.tePhoneCountryCode = new DevExpress.XtraEditors.TextEdit();
            this.lcPhone = new DevExpress.XtraEditors.LabelControl();
            this.teEmail = new DevExpress.XtraEditors.TextEdit();
            this.lcEmail = new DevExpress.XtraEditors.LabelControl();
            this.lcBarcode = new DevExpress.XtraEditors.LabelControl();
            this.rgFlow = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sbReject = new DevExpress.XtraEditors.SimpleButton();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.teBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lcValue = new DevExpress.XtraEditors.LabelControl();
            this.lcAmount = new DevExpress.XtraEditors.LabelControl();
            this.panelError = new System.Windows.Forms.Panel();
            this.lcError = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePhoneCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFlow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teBarcode.Properties)).BeginInit();
            this.panelError.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 69);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupControl1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 69);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(600, 391);
            this.panelMain.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lcStatus);
            this.groupControl1.Controls.Add(this.tePhoneNumber);
            this.groupControl1.Controls.Add(this.tePhoneCountryCode);
            this.groupControl1.Controls.Add(this.lcPhone);
            this.groupControl1.Controls.Add(this.teEmail);
            this.groupControl1.Controls.Add(this.lcEmail);
            this.groupControl1.Controls.Add(this.lcBarcode);
            this.groupControl1.Controls.Add(this.rgFlow);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.teBarcode);
            this.groupControl1.Controls.Add(this.lcValue);
            this.groupControl1.Controls.Add(this.lcAmount);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(600, 391);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "groupControl1";
            // 
            // lcStatus
            // 
            this.lcStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lcStatus.Appearance.Options.UseFont = true;
            this.lcStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lcStatus.Location = new System.Drawing.Point(91, 261);
            this.lcStatus.Name = "lcStatus";
            this.lcStatus.Size = new System.Drawing.Size(422, 0);
            this.lcStatus.TabIndex = 16;
            // 
            // tePhoneNumber
            // 
            this.tePhoneNumber.Location = new System.Drawing.Point(234, 225);
            this.tePhoneNumber.Name = "tePhoneNumber";
            this.tePhoneNumber.Properties.MaxLength = 30;
            this.tePhoneNumber.Size = new System.Drawing.Size(279, 20);
            this.tePhoneNumber.TabIndex = 15;
            // 
            // tePhoneCountryCode
            // 
            this.tePhoneCountryCode.Location = new System.Drawing.Point(139, 225);
            this.tePhoneCountryCode.Name = "tePhoneCountryCode";
            this.tePhoneCountryCode.Properties.MaxLength = 6;
            this.tePhoneCountryCode.Size = new System.Drawing.Size(89, 20);
            this.tePhoneCountryCode.TabIndex = 14;
            // 
            // lcPhone
            // 
            this.lcPhone.Location = new System.Drawing.Point(91, 228);
            this.lcPhone.Name = "lcPhone";
            this.lcPhone.Size = new System.Drawing.Size(30, 13);
            this.lcPhone.TabIndex = 13;
            this.lcPhone.Text = "Phone";
            // 
            // teEmail
            // 
            this.teEmail.Location = new System.Drawing.Point(139, 196);
            this.teEmail.Name = "teEmail";
            this.teEmail.Properties.MaxLength = 500;
            this.teEmail.Size = new System.Drawing.Size(374, 20);
            this.teEmail.TabIndex = 12;
            // 
            // lcEmail
            // 
            this.lcEmail.Location = new System.Drawing.Point(91, 199);
            this.lcEmail.Name = "lcEmail";
            this.lcEmail.Size = new System.Drawing.Size(24, 13);
            this.lcEmail.TabIndex = 11;
            this.lcEmail.Text = "Email";
            // 
            // lcBarcode
            // 
            this.lcBarcode.Location = new System.Drawing.Point(49, 149);
            this.lcBarcode.Name = "lcBarcode";
            this.lcBarcode.Size = new System.Drawing.Size(39, 13);
            this.lcBarcode.TabIndex = 10;
            this.lcBarcode.Text = "Barcode";
            // 
            // rgFlow
            // 
            this.rgFlow.EditValue = "Barcode";
            this.rgFlow.Location = new System.Drawing.Point(91, 70);
            this.rgFlow.Name = "rgFlow";
            this.rgFlow.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Barcode", "Receive/verify customer order"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PayByLink", "Send payment request to customer")});
            this.rgFlow.Size = new System.Drawing.Size(422, 55);
            this.rgFlow.TabIndex = 9;
            this.rgFlow.SelectedIndexChanged += new System.EventHandler(this.rgFlow_SelectedIndexChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sbReject);
            this.panelControl1.Controls.Add(this.sbAccept);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(2, 301);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(596, 88);
            this.panelControl1.TabIndex = 7;
            // 
            // sbReject
            // 
            this.sbReject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbReject.ImageOptions.Image")));
            this.sbReject.Location = new System.Drawing.Point(130, 19);
            this.sbReject.Name = "sbReject";
            this.sbReject.Size = new System.Drawing.Size(130, 45);
            this.sbReject.TabIndex = 6;
            this.sbReject.Text = "REJECT";
            this.sbReject.Click += new System.EventHandler(this.sbReject_Click);
            // 
            // sbAccept
            // 
            this.sbAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbAccept.ImageOptions.Image")));
            this.sbAccept.Location = new System.Drawing.Point(336, 19);
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Size = new System.Drawing.Size(130, 45);
            this.sbAccept.TabIndex = 5;
            this.sbAccept.Text = "ACCEPT";
            this.sbAccept.Click += new System.EventHandler(this.sbAccept_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(139, 144);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(36, 22);
            this.simpleButton1.TabIndex = 4;
            // 
            // teBarcode
            // 
            this.teBarcode.Location = new System.Drawing.Point(181, 146);
            this.teBarcode.Name = "teBarcode";
            this.teBarcode.Size = new System.Drawing.Size(332, 20);
            this.teBarcode.TabIndex = 3;
            this.teBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teBarcode_KeyDown);
            // 
            // lcValue
            // 
            this.lcValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lcValue.Appearance.Options.UseFont = true;
            this.lcValue.Appearance.Options.UseTextOptions = true;
            this.lcValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lcValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lcValue.Location = new System.Drawing.Point(321, 35);
            this.lcValue.Name = "lcValue";
            this.lcValue.Size = new System.Drawing.Size(65, 16);
            this.lcValue.TabIndex = 1;
            this.lcValue.Text = "10,99 EUR";
            // 
            // lcAmount
            // 
            this.lcAmount.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lcAmount.Appearance.Options.UseFont = true;
            this.lcAmount.Appearance.Options.UseTextOptions = true;
            this.lcAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lcAmount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lcAmount.Location = new System.Drawing.Point(229, 32);
            this.lcAmount.Name = "lcAmount";
            this.lcAmount.Size = new System.Drawing.Size(70, 19);
            this.lcAmount.TabIndex = 2;
            this.lcAmount.Text = "Amount:";
            // 
            // panelError
            // 
            this.panelError.Controls.Add(this.lcError);
            this.panelError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelError.Location = new System.Drawing.Point(0, 69);
            this.panelError.Name = "panelError";
            this.panelError.Size = new System.Drawing.Size(600, 391);
            this.panelError.TabIndex = 8;
            // 
            // lcError
            // 
            this.lcError.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lcError.Appearance.Options.UseFont = true;
            this.lcError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lcError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lcError.ImageOptions.Alignment = System.Drawing.ContentAlignment.TopLeft;
            this.lcError.ImageOptions.Image = global::NorvoVik.Properties.Resources.icoWarning;
            this.lcError.Location = new System.Drawing.Point(12, 60);
            this.lcError.Name = "lcError";
            this.lcError.Size = new System.Drawing.Size(576, 96);
            this.lcError.TabIndex = 0;
            this.lcError.Text = "An error occurred. Please check your internet connection and try again.\r\nIf the problem persists contact a system administrator for further help.";
            // 
            // timer1
            // 
            this.timer1.Interval = 4000;
            // 
            // ScalapayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 460);
            this.Controls.Add(this.panelError);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ScalapayForm";
            this.Text = "ScalapayForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScalapayForm_FormClosing);
            this.Load += new System.EventHandler(this.ScalapayForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePhoneCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFlow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teBarcode.Properties)).EndInit();
            this.panelError.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraEditors.LabelControl lcAmount;
        private DevExpress.XtraEditors.LabelControl lcValue;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit teBarcode;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton sbReject;
        private DevExpress.XtraEditors.SimpleButton sbAccept;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Panel panelError;
        private DevExpress.XtraEditors.LabelControl lcError;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.RadioGroup rgFlow;
        private DevExpress.XtraEditors.LabelControl lcBarcode;
        private DevExpress.XtraEditors.TextEdit teEmail;
        private DevExpress.XtraEditors.LabelControl lcEmail;
        private DevExpress.XtraEditors.LabelControl lcPhone;
        private DevExpress.XtraEditors.TextEdit tePhoneCountryCode;
        private DevExpress.XtraEditors.TextEdit tePhoneNumber;
        private DevExpress.XtraEditors.LabelControl lcStatus;
    }
}
