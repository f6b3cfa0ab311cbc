namespace NorvoVik.UserControls
{
    partial class GiftCardSelectorUserControl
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
            this.flowLayoutPanelGiftCards = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanelGiftCards
            // 
            this.flowLayoutPanelGiftCards.AutoScroll = true;
            this.flowLayoutPanelGiftCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelGiftCards.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelGiftCards.Name = "flowLayoutPanelGiftCards";
            this.flowLayoutPanelGiftCards.Size = new System.Drawing.Size(450, 300);
            this.flowLayoutPanelGiftCards.TabIndex = 0;
            // 
            // GiftCardSelectorUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanelGiftCards);
            this.Name = "GiftCardSelectorUserControl";
            this.Size = new System.Drawing.Size(450, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelGiftCards;
    }
}
