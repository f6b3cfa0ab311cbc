namespace NorvoVik.UserControls
{
    partial class ReserveProductUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReserveProductUserControl));
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.dateEditExpireTime = new DevExpress.XtraEditors.DateEdit();
            this.labelPhone = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlEmail = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMandatory = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExpireTime = new DevExpress.XtraEditors.LabelControl();
            this.textEditPhone = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmail = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonAddClient = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSaveReservation = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditExpireTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditExpireTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlName
            // 
            this.labelControlName.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControlName.Location = new System.Drawing.Point(3, 30);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(56, 23);
            this.labelControlName.TabIndex = 18;
            this.labelControlName.Text = "Name:";
            // 
            // textEditName
            // 
            this.textEditName.Enabled = false;
            this.textEditName.Location = new System.Drawing.Point(118, 21);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.textEditName.Properties.Appearance.Options.UseFont = true;
            this.textEditName.Size = new System.Drawing.Size(231, 36);
            this.textEditName.TabIndex = 17;
            // 
            // dateEditExpireTime
            // 
            this.dateEditExpireTime.EditValue = null;
            this.dateEditExpireTime.Location = new System.Drawing.Point(118, 147);
            this.dateEditExpireTime.Name = "dateEditExpireTime";
            this.dateEditExpireTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.dateEditExpireTime.Properties.Appearance.Options.UseFont = true;
            this.dateEditExpireTime.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditExpireTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dateEditExpireTime.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditExpireTime.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dateEditExpireTime.Properties.AppearanceDropDownHeaderHighlight.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditExpireTime.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dateEditExpireTime.Properties.AppearanceDropDownHighlight.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditExpireTime.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dateEditExpireTime.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditExpireTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.dateEditExpireTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditExpireTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditExpireTime.Properties.DisplayFormat.FormatString = "g";
            this.dateEditExpireTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditExpireTime.Properties.EditFormat.FormatString = "g";
            this.dateEditExpireTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditExpireTime.Properties.Mask.EditMask = "g";
            this.dateEditExpireTime.Size = new System.Drawing.Size(277, 36);
            this.dateEditExpireTime.TabIndex = 27;
            // 
            // labelPhone
            // 
            this.labelPhone.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelPhone.Location = new System.Drawing.Point(3, 72);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(59, 23);
            this.labelPhone.TabIndex = 19;
            this.labelPhone.Text = "Phone:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(42, 76);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(6, 13);
            this.labelControl1.TabIndex = 26;
            this.labelControl1.Text = "*";
            // 
            // labelControlEmail
            // 
            this.labelControlEmail.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControlEmail.Location = new System.Drawing.Point(3, 114);
            this.labelControlEmail.Name = "labelControlEmail";
            this.labelControlEmail.Size = new System.Drawing.Size(59, 23);
            this.labelControlEmail.TabIndex = 20;
            this.labelControlEmail.Text = "E-mail:";
            // 
            // labelControlMandatory
            // 
            this.labelControlMandatory.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControlMandatory.Location = new System.Drawing.Point(46, 30);
            this.labelControlMandatory.Name = "labelControlMandatory";
            this.labelControlMandatory.Size = new System.Drawing.Size(6, 13);
            this.labelControlMandatory.TabIndex = 25;
            this.labelControlMandatory.Text = "*";
            // 
            // labelControlExpireTime
            // 
            this.labelControlExpireTime.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControlExpireTime.Location = new System.Drawing.Point(3, 156);
            this.labelControlExpireTime.Name = "labelControlExpireTime";
            this.labelControlExpireTime.Size = new System.Drawing.Size(106, 23);
            this.labelControlExpireTime.TabIndex = 21;
            this.labelControlExpireTime.Text = "Expire Time:";
            // 
            // textEditPhone
            // 
            this.textEditPhone.Enabled = false;
            this.textEditPhone.Location = new System.Drawing.Point(118, 63);
            this.textEditPhone.Name = "textEditPhone";
            this.textEditPhone.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.textEditPhone.Properties.Appearance.Options.UseFont = true;
            this.textEditPhone.Size = new System.Drawing.Size(278, 36);
            this.textEditPhone.TabIndex = 22;
            // 
            // textEditEmail
            // 
            this.textEditEmail.Location = new System.Drawing.Point(118, 105);
            this.textEditEmail.Name = "textEditEmail";
            this.textEditEmail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.textEditEmail.Properties.Appearance.Options.UseFont = true;
            this.textEditEmail.Size = new System.Drawing.Size(278, 36);
            this.textEditEmail.TabIndex = 23;
            // 
            // simpleButtonAddClient
            // 
            this.simpleButtonAddClient.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonAddClient.Appearance.BackColor2 = System.Drawing.Color.White;
            this.simpleButtonAddClient.Appearance.BorderColor = System.Drawing.Color.White;
            this.simpleButtonAddClient.Appearance.Options.UseBackColor = true;
            this.simpleButtonAddClient.Appearance.Options.UseBorderColor = true;
            this.simpleButtonAddClient.BackgroundImage = global::NorvoVik.Properties.Resources.abacus;
            this.simpleButtonAddClient.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAddClient.Image")));
            this.simpleButtonAddClient.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButtonAddClient.Location = new System.Drawing.Point(355, 21);
            this.simpleButtonAddClient.Name = "simpleButtonAddClient";
            this.simpleButtonAddClient.Size = new System.Drawing.Size(39, 36);
            this.simpleButtonAddClient.TabIndex = 28;
            this.simpleButtonAddClient.Text = "Add";
            this.simpleButtonAddClient.Click += new System.EventHandler(this.simpleButtonAddClient_Click);
            // 
            // simpleButtonSaveReservation
            // 
            this.simpleButtonSaveReservation.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButtonSaveReservation.Appearance.Options.UseFont = true;
            this.simpleButtonSaveReservation.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSaveReservation.Image")));
            this.simpleButtonSaveReservation.Location = new System.Drawing.Point(117, 189);
            this.simpleButtonSaveReservation.Name = "simpleButtonSaveReservation";
            this.simpleButtonSaveReservation.Size = new System.Drawing.Size(122, 40);
            this.simpleButtonSaveReservation.TabIndex = 24;
            this.simpleButtonSaveReservation.Text = "Save";
            this.simpleButtonSaveReservation.Click += new System.EventHandler(this.simpleButtonSaveReservation_Click);
            // 
            // ReserveProductUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonAddClient);
            this.Controls.Add(this.labelControlName);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.dateEditExpireTime);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlEmail);
            this.Controls.Add(this.labelControlMandatory);
            this.Controls.Add(this.labelControlExpireTime);
            this.Controls.Add(this.simpleButtonSaveReservation);
            this.Controls.Add(this.textEditPhone);
            this.Controls.Add(this.textEditEmail);
            this.Name = "ReserveProductUserControl";
            this.Size = new System.Drawing.Size(412, 248);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditExpireTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditExpireTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonAddClient;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.DateEdit dateEditExpireTime;
        private DevExpress.XtraEditors.LabelControl labelPhone;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlEmail;
        private DevExpress.XtraEditors.LabelControl labelControlMandatory;
        private DevExpress.XtraEditors.LabelControl labelControlExpireTime;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveReservation;
        private DevExpress.XtraEditors.TextEdit textEditPhone;
        private DevExpress.XtraEditors.TextEdit textEditEmail;
    }
}
