namespace NorvoVik.UserControls
{
    partial class AddNoteUserControl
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
            this.memoEditNote = new DevExpress.XtraEditors.MemoEdit();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // memoEditNote
            // 
            this.memoEditNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditNote.Location = new System.Drawing.Point(0, 0);
            this.memoEditNote.Name = "memoEditNote";
            this.memoEditNote.Size = new System.Drawing.Size(400, 200);
            this.memoEditNote.TabIndex = 0;
            // 
            // sbOk
            // 
            this.sbOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sbOk.Location = new System.Drawing.Point(0, 200);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(400, 50);
            this.sbOk.TabIndex = 1;
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // AddNoteUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.memoEditNote);
            this.Controls.Add(this.sbOk);
            this.Name = "AddNoteUserControl";
            this.Size = new System.Drawing.Size(400, 250);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit memoEditNote;
        private DevExpress.XtraEditors.SimpleButton sbOk;
    }
}
