namespace NorvoVik.UserControls
{
    partial class MainMenuUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.sbBack = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.AutoScroll = true;
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelButtons.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size(300, 450);
            this.flowLayoutPanelButtons.TabIndex = 0;
            // 
            // sbBack
            // 
            this.sbBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sbBack.Location = new System.Drawing.Point(0, 450);
            this.sbBack.Name = "sbBack";
            this.sbBack.Size = new System.Drawing.Size(300, 50);
            this.sbBack.TabIndex = 1;
            this.sbBack.Click += new System.EventHandler(this.sbBack_Click);
            // 
            // MainMenuUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Controls.Add(this.sbBack);
            this.Name = "MainMenuUserControl";
            this.Size = new System.Drawing.Size(300, 500);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private DevExpress.XtraEditors.SimpleButton sbBack;
    }
}
