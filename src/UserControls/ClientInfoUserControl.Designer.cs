namespace NorvoVik.UserControls
{
    partial class ClientInfoUserControl
    {
        private DevExpress.XtraEditors.LabelControl lcName;
        private DevExpress.XtraEditors.LabelControl lcCode;
        private DevExpress.XtraEditors.LabelControl lcPhone;
        private DevExpress.XtraEditors.LabelControl lcEmail;
        private DevExpress.XtraEditors.LabelControl lcCard;

        private void InitializeComponent()
        {
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.lcCode = new DevExpress.XtraEditors.LabelControl();
            this.lcPhone = new DevExpress.XtraEditors.LabelControl();
            this.lcEmail = new DevExpress.XtraEditors.LabelControl();
            this.lcCard = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            this.lcName.Location = new System.Drawing.Point(20, 20);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(400, 24);
            this.lcCode.Location = new System.Drawing.Point(20, 55);
            this.lcCode.Name = "lcCode";
            this.lcCode.Size = new System.Drawing.Size(400, 20);
            this.lcPhone.Location = new System.Drawing.Point(20, 85);
            this.lcPhone.Name = "lcPhone";
            this.lcPhone.Size = new System.Drawing.Size(400, 20);
            this.lcEmail.Location = new System.Drawing.Point(20, 115);
            this.lcEmail.Name = "lcEmail";
            this.lcEmail.Size = new System.Drawing.Size(400, 20);
            this.lcCard.Location = new System.Drawing.Point(20, 145);
            this.lcCard.Name = "lcCard";
            this.lcCard.Size = new System.Drawing.Size(400, 20);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lcName, this.lcCode, this.lcPhone, this.lcEmail, this.lcCard });
            this.Name = "ClientInfoUserControl";
            this.Size = new System.Drawing.Size(440, 185);
            this.ResumeLayout(false);
        }
    }
}
