namespace NorvoVik.UserControls
{
    partial class PaybackUserControl
    {
        private DevExpress.XtraEditors.GroupControl gcRegister;
        private DevExpress.XtraEditors.LabelControl lcCardNo;
        private DevExpress.XtraEditors.LabelControl lcPoints;
        private DevExpress.XtraEditors.TextEdit teEmail;
        private DevExpress.XtraEditors.CheckEdit ceTerms;
        private DevExpress.XtraEditors.CheckEdit ceMarketing;
        private DevExpress.XtraEditors.CheckEdit ceProfiling;
        private DevExpress.XtraEditors.SimpleButton sbRegister;
        private DevExpress.XtraEditors.SimpleButton sbCancel;

        private void InitializeComponent()
        {
            this.gcRegister = new DevExpress.XtraEditors.GroupControl();
            this.lcCardNo = new DevExpress.XtraEditors.LabelControl();
            this.lcPoints = new DevExpress.XtraEditors.LabelControl();
            this.teEmail = new DevExpress.XtraEditors.TextEdit();
            this.ceTerms = new DevExpress.XtraEditors.CheckEdit();
            this.ceMarketing = new DevExpress.XtraEditors.CheckEdit();
            this.ceProfiling = new DevExpress.XtraEditors.CheckEdit();
            this.sbRegister = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcRegister.SuspendLayout();
            this.SuspendLayout();
            this.gcRegister.Controls.AddRange(new System.Windows.Forms.Control[] { this.lcCardNo, this.lcPoints, this.teEmail, this.ceTerms, this.ceMarketing, this.ceProfiling, this.sbRegister, this.sbCancel });
            this.gcRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRegister.Name = "gcRegister";
            this.lcCardNo.Location = new System.Drawing.Point(20, 35);
            this.lcCardNo.Name = "lcCardNo";
            this.lcPoints.Location = new System.Drawing.Point(20, 65);
            this.lcPoints.Name = "lcPoints";
            this.teEmail.Location = new System.Drawing.Point(20, 100);
            this.teEmail.Name = "teEmail";
            this.teEmail.Size = new System.Drawing.Size(400, 22);
            this.ceTerms.Location = new System.Drawing.Point(20, 140);
            this.ceTerms.Name = "ceTerms";
            this.ceTerms.Size = new System.Drawing.Size(400, 20);
            this.ceTerms.CheckedChanged += new System.EventHandler(this.ceTerms_CheckedChanged);
            this.ceMarketing.Location = new System.Drawing.Point(20, 170);
            this.ceMarketing.Name = "ceMarketing";
            this.ceMarketing.Size = new System.Drawing.Size(400, 20);
            this.ceProfiling.Location = new System.Drawing.Point(20, 200);
            this.ceProfiling.Name = "ceProfiling";
            this.ceProfiling.Size = new System.Drawing.Size(400, 20);
            this.sbRegister.Location = new System.Drawing.Point(20, 250);
            this.sbRegister.Name = "sbRegister";
            this.sbRegister.Size = new System.Drawing.Size(120, 32);
            this.sbRegister.Click += new System.EventHandler(this.sbRegister_Click);
            this.sbCancel.Location = new System.Drawing.Point(160, 250);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(120, 32);
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            this.Controls.Add(this.gcRegister);
            this.Name = "PaybackUserControl";
            this.gcRegister.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
