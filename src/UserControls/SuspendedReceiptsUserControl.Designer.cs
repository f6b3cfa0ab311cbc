namespace NorvoVik.UserControls
{
    partial class SuspendedReceiptsUserControl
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
            this.gridControlSuspendedReceipts = new DevExpress.XtraGrid.GridControl();
            this.gridViewSuspendedReceipts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.sbSuspend = new DevExpress.XtraEditors.SimpleButton();
            this.sbResume = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSuspendedReceipts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSuspendedReceipts)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlSuspendedReceipts
            // 
            this.gridControlSuspendedReceipts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSuspendedReceipts.Location = new System.Drawing.Point(0, 0);
            this.gridControlSuspendedReceipts.MainView = this.gridViewSuspendedReceipts;
            this.gridControlSuspendedReceipts.Name = "gridControlSuspendedReceipts";
            this.gridControlSuspendedReceipts.Size = new System.Drawing.Size(500, 250);
            this.gridControlSuspendedReceipts.TabIndex = 0;
            this.gridControlSuspendedReceipts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSuspendedReceipts});
            // 
            // gridViewSuspendedReceipts
            // 
            this.gridViewSuspendedReceipts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCreateTime,
            this.colUserName,
            this.colQuantity,
            this.colTotalValue});
            this.gridViewSuspendedReceipts.GridControl = this.gridControlSuspendedReceipts;
            this.gridViewSuspendedReceipts.Name = "gridViewSuspendedReceipts";
            this.gridViewSuspendedReceipts.OptionsBehavior.Editable = false;
            this.gridViewSuspendedReceipts.OptionsView.ShowGroupPanel = false;
            this.gridViewSuspendedReceipts.RowHeight = 40;
            // 
            // colCreateTime
            // 
            this.colCreateTime.DisplayFormat.FormatString = "g";
            this.colCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 0;
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 1;
            // 
            // colQuantity
            // 
            this.colQuantity.DisplayFormat.FormatString = "N0";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 2;
            // 
            // colTotalValue
            // 
            this.colTotalValue.DisplayFormat.FormatString = "N2";
            this.colTotalValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalValue.FieldName = "TotalValue";
            this.colTotalValue.Name = "colTotalValue";
            this.colTotalValue.Visible = true;
            this.colTotalValue.VisibleIndex = 3;
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.Controls.Add(this.sbSuspend);
            this.panelControlButtons.Controls.Add(this.sbResume);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButtons.Location = new System.Drawing.Point(0, 250);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(500, 50);
            this.panelControlButtons.TabIndex = 1;
            // 
            // sbSuspend
            // 
            this.sbSuspend.Dock = System.Windows.Forms.DockStyle.Left;
            this.sbSuspend.Name = "sbSuspend";
            this.sbSuspend.Size = new System.Drawing.Size(150, 50);
            this.sbSuspend.TabIndex = 0;
            this.sbSuspend.Click += new System.EventHandler(this.sbSuspend_Click);
            // 
            // sbResume
            // 
            this.sbResume.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbResume.Name = "sbResume";
            this.sbResume.Size = new System.Drawing.Size(150, 50);
            this.sbResume.TabIndex = 1;
            this.sbResume.Click += new System.EventHandler(this.sbResume_Click);
            // 
            // SuspendedReceiptsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlSuspendedReceipts);
            this.Controls.Add(this.panelControlButtons);
            this.Name = "SuspendedReceiptsUserControl";
            this.Size = new System.Drawing.Size(500, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSuspendedReceipts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSuspendedReceipts)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlSuspendedReceipts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSuspendedReceipts;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalValue;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraEditors.SimpleButton sbSuspend;
        private DevExpress.XtraEditors.SimpleButton sbResume;
    }
}
