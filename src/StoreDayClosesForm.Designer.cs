namespace NorvoVik
{
    partial class StoreDayClosesForm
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
            this.storeDayCloseUserControl1 = new NorvoVik.UserControls.StoreDayCloseUserControl();
            this.SuspendLayout();
            // 
            // storeDayCloseUserControl1
            // 
            this.storeDayCloseUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.storeDayCloseUserControl1.Location = new System.Drawing.Point(0, 0);
            this.storeDayCloseUserControl1.Name = "storeDayCloseUserControl1";
            this.storeDayCloseUserControl1.Size = new System.Drawing.Size(1112, 690);
            this.storeDayCloseUserControl1.TabIndex = 0;
            // 
            // StoreDayClosesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 690);
            this.Controls.Add(this.storeDayCloseUserControl1);
            this.MinimizeBox = false;
            this.Name = "StoreDayClosesForm";
            this.Text = "Chiusura di cassa";
            this.Load += new System.EventHandler(this.StoreDayClosesForm_Load);
            this.ResumeLayout(false);
        }

        private NorvoVik.UserControls.StoreDayCloseUserControl storeDayCloseUserControl1;
    }
}
