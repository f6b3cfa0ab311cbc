namespace NorvoVik
{
    partial class LoginForm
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonPOS = new DevExpress.XtraEditors.SimpleButton();
            this.labelProgresMessage = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 20);
            this.labelControl1.TabIndex = 0;
            // 
            // textEditUser
            // 
            this.textEditUser.Location = new System.Drawing.Point(130, 20);
            this.textEditUser.Name = "textEditUser";
            this.textEditUser.Size = new System.Drawing.Size(220, 24);
            this.textEditUser.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 62);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 20);
            this.labelControl2.TabIndex = 2;
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(130, 58);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(220, 24);
            this.textEditPassword.TabIndex = 3;
            // 
            // simpleButtonPOS
            // 
            this.simpleButtonPOS.Location = new System.Drawing.Point(230, 100);
            this.simpleButtonPOS.Name = "simpleButtonPOS";
            this.simpleButtonPOS.Size = new System.Drawing.Size(120, 36);
            this.simpleButtonPOS.TabIndex = 4;
            this.simpleButtonPOS.Click += new System.EventHandler(this.simpleButtonPOS_Click);
            // 
            // labelProgresMessage
            // 
            this.labelProgresMessage.Location = new System.Drawing.Point(20, 148);
            this.labelProgresMessage.Name = "labelProgresMessage";
            this.labelProgresMessage.Size = new System.Drawing.Size(330, 40);
            this.labelProgresMessage.TabIndex = 5;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.simpleButtonPOS;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 200);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEditUser);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.simpleButtonPOS);
            this.Controls.Add(this.labelProgresMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditUser;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPOS;
        internal DevExpress.XtraEditors.LabelControl labelProgresMessage;
    }
}
