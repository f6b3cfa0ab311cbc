namespace NorvoVik.UserControls
{
    partial class QwertyKeyboardUserControl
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
            this.flowLayoutPanelKeys = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanelKeys
            // 
            this.flowLayoutPanelKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelKeys.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelKeys.Name = "flowLayoutPanelKeys";
            this.flowLayoutPanelKeys.Size = new System.Drawing.Size(735, 212);
            this.flowLayoutPanelKeys.TabIndex = 0;
            // 
            // QwertyKeyboardUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanelKeys);
            this.Name = "QwertyKeyboardUserControl";
            this.Size = new System.Drawing.Size(735, 212);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelKeys;
    }
}
