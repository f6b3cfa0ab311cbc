namespace NorvoVik
{
    partial class ProductDetailsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.productDetailsUserControl1 = new UserControls.ProductDetailsUserControl();
            this.SuspendLayout();
            // 
            // productDetailsUserControl1
            // 
            this.productDetailsUserControl1.Caption = null;
            this.productDetailsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productDetailsUserControl1.Location = new System.Drawing.Point(0, 0);
            this.productDetailsUserControl1.Name = "productDetailsUserControl1";
            this.productDetailsUserControl1.Size = new System.Drawing.Size(532, 541);
            this.productDetailsUserControl1.TabIndex = 0;
            // 
            // ProductDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 541);
            this.Controls.Add(this.productDetailsUserControl1);
            this.Name = "ProductDetailsForm";
            this.Text = "Product Details";
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.ProductDetailsUserControl productDetailsUserControl1;

    }
}
