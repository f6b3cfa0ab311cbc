namespace NorvoVik.UserControls
{
    partial class ReturnProductReasonsUserControl
    {
        private NorvoVik.DataSources.MainPosDataSet posDataSet;
        private NorvoVik.DataSources.MainPosDataSetTableAdapters.ReturnProductReasonsTableAdapter returnProductReasonsTableAdapter;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileControl tileControlMeniu;
        private DevExpress.XtraEditors.TileGroup tileGroupButtons;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            this.posDataSet = new NorvoVik.DataSources.MainPosDataSet();
            this.returnProductReasonsTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.ReturnProductReasonsTableAdapter();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem1 = new DevExpress.XtraEditors.TileItem();
            this.tileControlMeniu = new DevExpress.XtraEditors.TileControl();
            this.tileGroupButtons = new DevExpress.XtraEditors.TileGroup();
            ((System.ComponentModel.ISupportInitialize)(this.posDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // posDataSet
            // 
            this.posDataSet.DataSetName = "PosDataSet";
            this.posDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // returnProductReasonsTableAdapter
            // 
            this.returnProductReasonsTableAdapter.ClearBeforeFill = true;
            // 
            // tileGroup2
            // 
            this.tileGroup2.Name = "tileGroup2";
            // 
            // tileItem1
            // 
            tileItemElement1.ImageLocation = new System.Drawing.Point(0, 0);
            tileItemElement1.Text = "tileItem1";
            tileItemElement1.TextLocation = new System.Drawing.Point(0, 0);
            this.tileItem1.Elements.Add(tileItemElement1);
            this.tileItem1.Id = 5;
            this.tileItem1.Name = "tileItem1";
            // 
            // tileControlMeniu
            // 
            this.tileControlMeniu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControlMeniu.Groups.Add(this.tileGroupButtons);
            this.tileControlMeniu.ItemSize = 90;
            this.tileControlMeniu.Location = new System.Drawing.Point(0, 0);
            this.tileControlMeniu.Name = "tileControlMeniu";
            this.tileControlMeniu.Size = new System.Drawing.Size(300, 383);
            this.tileControlMeniu.TabIndex = 0;
            this.tileControlMeniu.Text = "tileControl1";
            // 
            // tileGroupButtons
            // 
            this.tileGroupButtons.Name = "tileGroupButtons";
            // 
            // ReturnProductReasonsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileControlMeniu);
            this.Name = "ReturnProductReasonsUserControl";
            this.Size = new System.Drawing.Size(300, 383);
            ((System.ComponentModel.ISupportInitialize)(this.posDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
