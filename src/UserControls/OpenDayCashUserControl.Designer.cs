namespace NorvoVik.UserControls
{
    partial class OpenDayCashUserControl
    {
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.LabelControl lcAmount;
        private DevExpress.XtraEditors.TextEdit teAmount;
        private DevExpress.XtraEditors.LabelControl lcReason;
        private DevExpress.XtraEditors.TextEdit teReason;
        private DevExpress.XtraEditors.SimpleButton sbOk;

        private void InitializeComponent()
        {
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.lcAmount = new DevExpress.XtraEditors.LabelControl();
            this.teAmount = new DevExpress.XtraEditors.TextEdit();
            this.lcReason = new DevExpress.XtraEditors.LabelControl();
            this.teReason = new DevExpress.XtraEditors.TextEdit();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lcTitle.Location = new System.Drawing.Point(20, 20);
            this.lcTitle.Name = "lcTitle";
            this.lcTitle.Size = new System.Drawing.Size(400, 24);
            this.lcAmount.Location = new System.Drawing.Point(20, 60);
            this.lcAmount.Name = "lcAmount";
            this.lcAmount.Size = new System.Drawing.Size(400, 20);
            this.teAmount.Location = new System.Drawing.Point(20, 85);
            this.teAmount.Name = "teAmount";
            this.teAmount.Size = new System.Drawing.Size(200, 28);
            this.lcReason.Location = new System.Drawing.Point(20, 130);
            this.lcReason.Name = "lcReason";
            this.lcReason.Size = new System.Drawing.Size(400, 20);
            this.teReason.Location = new System.Drawing.Point(20, 155);
            this.teReason.Name = "teReason";
            this.teReason.Size = new System.Drawing.Size(400, 28);
            this.sbOk.Location = new System.Drawing.Point(20, 210);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(120, 40);
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lcTitle, this.lcAmount, this.teAmount, this.lcReason, this.teReason, this.sbOk });
            this.Name = "OpenDayCashUserControl";
            this.Size = new System.Drawing.Size(460, 270);
            this.ResumeLayout(false);
        }
    }
}
