namespace NorvoVik.UserControls
{
    partial class DiscountCausesUserControl
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.getDiscountCausesBindingSource = new System.Windows.Forms.BindingSource();
            this.discountCausesDataSet = new NorvoVik.DataSources.DiscountCausesDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDiscountCauseId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discountCausesGetInfoTableAdapter = new NorvoVik.DataSources.DiscountCausesDataSetTableAdapters.DiscountCausesGetInfoTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.getDiscountCausesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountCausesDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.getDiscountCausesBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(495, 228);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseUp);
            // 
            // getDiscountCausesBindingSource
            // 
            this.getDiscountCausesBindingSource.DataMember = "DiscountCausesGetInfo";
            this.getDiscountCausesBindingSource.DataSource = this.discountCausesDataSet;
            // 
            // discountCausesDataSet
            // 
            this.discountCausesDataSet.DataSetName = "DiscountCausesDataSet";
            this.discountCausesDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 11F);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDiscountCauseId,
            this.colName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowHeight = 55;
            // 
            // colDiscountCauseId
            // 
            this.colDiscountCauseId.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colDiscountCauseId.AppearanceCell.Options.UseFont = true;
            this.colDiscountCauseId.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colDiscountCauseId.AppearanceHeader.Options.UseFont = true;
            this.colDiscountCauseId.Caption = "ID";
            this.colDiscountCauseId.FieldName = "DiscountCauseId";
            this.colDiscountCauseId.Name = "colDiscountCauseId";
            this.colDiscountCauseId.OptionsColumn.AllowEdit = false;
            this.colDiscountCauseId.OptionsColumn.ReadOnly = true;
            this.colDiscountCauseId.Visible = true;
            this.colDiscountCauseId.VisibleIndex = 0;
            this.colDiscountCauseId.Width = 40;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colName.AppearanceHeader.Options.UseFont = true;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 327;
            // 
            // discountCausesGetInfoTableAdapter
            // 
            this.discountCausesGetInfoTableAdapter.ClearBeforeFill = true;
            // 
            // DiscountCausesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "DiscountCausesUserControl";
            this.Size = new System.Drawing.Size(495, 228);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.getDiscountCausesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountCausesDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

      
        #endregion
    }
}
