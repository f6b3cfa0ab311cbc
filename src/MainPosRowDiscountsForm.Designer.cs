namespace NorvoVik
{
    partial class MainPosRowDiscountsForm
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
            mainPosRowDiscountsUserControl1 = new UserControls.MainPosRowDiscountsUserControl();
            SuspendLayout();
            // 
            // mainPosRowDiscountsUserControl1
            // 
            mainPosRowDiscountsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPosRowDiscountsUserControl1.Location = new System.Drawing.Point(0, 0);
            mainPosRowDiscountsUserControl1.Name = "mainPosRowDiscountsUserControl1";
            mainPosRowDiscountsUserControl1.Size = new System.Drawing.Size(746, 374);
            mainPosRowDiscountsUserControl1.TabIndex = 0;
            // 
            // MainPosRowDiscountsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(746, 374);
            Controls.Add(mainPosRowDiscountsUserControl1);
            Name = "MainPosRowDiscountsForm";
            Text = "MainPosRowDiscountsForm";
            FormClosed += MainPosRowDiscountsForm_FormClosed;
            ResumeLayout(false);
        }

        #endregion
        private UserControls.MainPosRowDiscountsUserControl mainPosRowDiscountsUserControl1;
    }
}
