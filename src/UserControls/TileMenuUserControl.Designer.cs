namespace NorvoVik.UserControls
{
    partial class TileMenuUserControl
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
            this.tileControlStyles = new DevExpress.XtraEditors.TileControl();
            this.tileGroupStyles = new DevExpress.XtraEditors.TileGroup();
            this.tileControlCategories = new DevExpress.XtraEditors.TileControl();
            this.tileGroupCategories = new DevExpress.XtraEditors.TileGroup();
            this.SuspendLayout();
            // 
            // tileControlStyles
            // 
            this.tileControlStyles.AllowDrag = false;
            this.tileControlStyles.AllowSelectedItem = true;
            this.tileControlStyles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControlStyles.Groups.Add(this.tileGroupStyles);
            this.tileControlStyles.ItemImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            this.tileControlStyles.ItemImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            this.tileControlStyles.ItemSize = 75;
            this.tileControlStyles.Location = new System.Drawing.Point(0, 78);
            this.tileControlStyles.MaxId = 5;
            this.tileControlStyles.Name = "tileControlStyles";
            this.tileControlStyles.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileControlStyles.Size = new System.Drawing.Size(709, 282);
            this.tileControlStyles.TabIndex = 0;
            this.tileControlStyles.Text = "Styles";
            this.tileControlStyles.RightItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileControlStyles_RightItemClick);
            // 
            // tileGroupStyles
            // 
            this.tileGroupStyles.Name = "tileGroupStyles";
            this.tileGroupStyles.Text = "Styles";
            // 
            // tileControlCategories
            // 
            this.tileControlCategories.AllowDrag = false;
            this.tileControlCategories.AllowSelectedItem = true;
            this.tileControlCategories.ColumnCount = 5;
            this.tileControlCategories.Dock = System.Windows.Forms.DockStyle.Top;
            this.tileControlCategories.Groups.Add(this.tileGroupCategories);
            this.tileControlCategories.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileControlCategories.ItemSize = 50;
            this.tileControlCategories.Location = new System.Drawing.Point(0, 0);
            this.tileControlCategories.MaxId = 7;
            this.tileControlCategories.Name = "tileControlCategories";
            this.tileControlCategories.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileControlCategories.Size = new System.Drawing.Size(709, 78);
            this.tileControlCategories.TabIndex = 1;
            this.tileControlCategories.Text = "Categories";
            this.tileControlCategories.RightItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileControlCategories_RightItemClick);
            // 
            // tileGroupCategories
            // 
            this.tileGroupCategories.Name = "tileGroupCategories";
            this.tileGroupCategories.Text = "Categories";
            // 
            // TileMenuUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileControlStyles);
            this.Controls.Add(this.tileControlCategories);
            this.Name = "TileMenuUserControl";
            this.Size = new System.Drawing.Size(709, 360);
            this.Load += new System.EventHandler(this.TileMenuUserControl_Load);
            this.ResumeLayout(false);
        }

        public DevExpress.XtraEditors.TileControl tileControlCategories;
        public DevExpress.XtraEditors.TileControl tileControlStyles;
    }
}
