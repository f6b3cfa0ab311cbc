namespace NorvoVik
{
    partial class QwertyKeyboardXtraForm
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
            this.qwertyKeyboardUserControl1 = new UserControls.QwertyKeyboardUserControl();
            this.SuspendLayout();
            // 
            // qwertyKeyboardUserControl1
            // 
            this.qwertyKeyboardUserControl1.Location = new System.Drawing.Point(2, 2);
            this.qwertyKeyboardUserControl1.Name = "qwertyKeyboardUserControl1";
            this.qwertyKeyboardUserControl1.Size = new System.Drawing.Size(735, 212);
            this.qwertyKeyboardUserControl1.TabIndex = 0;
            // 
            // QwertyKeyboardXtraForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(739, 210);
            this.Controls.Add(this.qwertyKeyboardUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QwertyKeyboardXtraForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QwertyKeyboardXtraForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.QwertyKeyboardUserControl qwertyKeyboardUserControl1;
    }
}
