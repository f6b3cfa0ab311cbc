namespace NorvoVik.UserControls
{
    partial class InvoiceContactUserControl
    {
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl labelControlVatCode;
        private DevExpress.XtraEditors.TextEdit teVatCode;
        private DevExpress.XtraEditors.LabelControl labelControlStreetName;
        private DevExpress.XtraEditors.TextEdit teStreetName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit teCity;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton sbOk;

        private void InitializeComponent()
        {
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlVatCode = new DevExpress.XtraEditors.LabelControl();
            this.teVatCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControlStreetName = new DevExpress.XtraEditors.LabelControl();
            this.teStreetName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.teCity = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelControlName.Location = new System.Drawing.Point(20, 25);
            this.labelControlName.Name = "labelControlName";
            this.teName.Location = new System.Drawing.Point(150, 20);
            this.teName.Name = "teName";
            this.teName.Properties.ReadOnly = true;
            this.teName.Size = new System.Drawing.Size(300, 28);
            this.labelControlVatCode.Location = new System.Drawing.Point(20, 65);
            this.labelControlVatCode.Name = "labelControlVatCode";
            this.teVatCode.Location = new System.Drawing.Point(150, 60);
            this.teVatCode.Name = "teVatCode";
            this.teVatCode.Properties.ReadOnly = true;
            this.teVatCode.Size = new System.Drawing.Size(300, 28);
            this.labelControlStreetName.Location = new System.Drawing.Point(20, 105);
            this.labelControlStreetName.Name = "labelControlStreetName";
            this.teStreetName.Location = new System.Drawing.Point(150, 100);
            this.teStreetName.Name = "teStreetName";
            this.teStreetName.Properties.ReadOnly = true;
            this.teStreetName.Size = new System.Drawing.Size(300, 28);
            this.labelControl3.Location = new System.Drawing.Point(20, 145);
            this.labelControl3.Name = "labelControl3";
            this.teCity.Location = new System.Drawing.Point(150, 140);
            this.teCity.Name = "teCity";
            this.teCity.Properties.ReadOnly = true;
            this.teCity.Size = new System.Drawing.Size(300, 28);
            this.simpleButton1.Location = new System.Drawing.Point(150, 190);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(120, 40);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.sbOk.Location = new System.Drawing.Point(330, 190);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(120, 40);
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControlName, this.teName, this.labelControlVatCode, this.teVatCode, this.labelControlStreetName, this.teStreetName, this.labelControl3, this.teCity, this.simpleButton1, this.sbOk });
            this.Name = "InvoiceContactUserControl";
            this.Size = new System.Drawing.Size(480, 250);
            this.ResumeLayout(false);
        }
    }
}
