namespace NorvoVik.TaxFree
{
    partial class GlobalBlueForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalBlueForm));
            this.wbGlobalBluePage = new System.Windows.Forms.WebBrowser();
            this.lbLoading = new System.Windows.Forms.Label();
            this.pcWebPage = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pcWebPage)).BeginInit();
            this.pcWebPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wbGlobalBluePage
            // 
            this.wbGlobalBluePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbGlobalBluePage.Location = new System.Drawing.Point(2, 2);
            this.wbGlobalBluePage.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbGlobalBluePage.Name = "wbGlobalBluePage";
            this.wbGlobalBluePage.ScriptErrorsSuppressed = true;
            this.wbGlobalBluePage.Size = new System.Drawing.Size(1181, 630);
            this.wbGlobalBluePage.TabIndex = 0;
            this.wbGlobalBluePage.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wbGlobalBluePage_Navigated);
            // 
            // lbLoading
            // 
            this.lbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoading.Location = new System.Drawing.Point(203, 156);
            this.lbLoading.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new System.Drawing.Size(767, 279);
            this.lbLoading.TabIndex = 16;
            this.lbLoading.Text = "LOADING...";
            this.lbLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pcWebPage
            // 
            this.pcWebPage.Controls.Add(this.lbLoading);
            this.pcWebPage.Controls.Add(this.wbGlobalBluePage);
            this.pcWebPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcWebPage.Location = new System.Drawing.Point(0, 0);
            this.pcWebPage.Name = "pcWebPage";
            this.pcWebPage.Size = new System.Drawing.Size(1185, 634);
            this.pcWebPage.TabIndex = 17;
            // 
            // GlobalBlueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 634);
            this.Controls.Add(this.pcWebPage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GlobalBlueForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Global Blue Tax Free Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GlobalBlueForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pcWebPage)).EndInit();
            this.pcWebPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser wbGlobalBluePage;
        private System.Windows.Forms.Label lbLoading;
        private DevExpress.XtraEditors.PanelControl pcWebPage;
    }
}
