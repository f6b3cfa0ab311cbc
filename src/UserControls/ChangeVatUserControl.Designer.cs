using DevExpress.XtraEditors;

namespace NorvoVik.UserControls
{
    partial class ChangeVatUserControl
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeVatUserControl));
            this.gcChangeVat = new DevExpress.XtraGrid.GridControl();
            this.pOSLoadVatsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.changeVatDataSet = new NorvoVik.DataSources.ChangeVatDataSet();
            this.gvVats = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCountryVatId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountryVatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiscalPrinterDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.pOSLoadVatsTableAdapter = new NorvoVik.DataSources.ChangeVatDataSetTableAdapters.POSLoadVatsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.gcChangeVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOSLoadVatsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeVatDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcChangeVat
            // 
            this.gcChangeVat.DataSource = this.pOSLoadVatsBindingSource;
            this.gcChangeVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcChangeVat.Location = new System.Drawing.Point(0, 0);
            this.gcChangeVat.MainView = this.gvVats;
            this.gcChangeVat.Name = "gcChangeVat";
            this.gcChangeVat.Size = new System.Drawing.Size(561, 298);
            this.gcChangeVat.TabIndex = 0;
            this.gcChangeVat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVats});
            // 
            // pOSLoadVatsBindingSource
            // 
            this.pOSLoadVatsBindingSource.DataMember = "POSLoadVats";
            this.pOSLoadVatsBindingSource.DataSource = this.changeVatDataSet;
            // 
            // changeVatDataSet
            // 
            this.changeVatDataSet.DataSetName = "ChangeVatDataSet";
            this.changeVatDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvVats
            // 
            this.gvVats.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCountryVatId,
            this.colCode,
            this.colCountryVatName,
            this.colVatId,
            this.colVatName,
            this.colCountry,
            this.colRate,
            this.colFiscalPrinterDepartment});
            this.gvVats.GridControl = this.gcChangeVat;
            this.gvVats.Name = "gvVats";
            this.gvVats.OptionsView.ShowGroupPanel = false;
            this.gvVats.RowHeight = 40;
            // 
            // colCountryVatId
            // 
            this.colCountryVatId.FieldName = "CountryVatId";
            this.colCountryVatId.Name = "colCountryVatId";
            this.colCountryVatId.OptionsColumn.AllowEdit = false;
            this.colCountryVatId.OptionsColumn.ReadOnly = true;
            // 
            // colCode
            // 
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            this.colCode.Width = 180;
            // 
            // colCountryVatName
            // 
            this.colCountryVatName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.colCountryVatName.AppearanceCell.Options.UseFont = true;
            this.colCountryVatName.Caption = "Vat";
            this.colCountryVatName.FieldName = "CountryVatName";
            this.colCountryVatName.Name = "colCountryVatName";
            this.colCountryVatName.OptionsColumn.AllowEdit = false;
            this.colCountryVatName.Visible = true;
            this.colCountryVatName.VisibleIndex = 1;
            this.colCountryVatName.Width = 419;
            // 
            // colVatId
            // 
            this.colVatId.FieldName = "VatId";
            this.colVatId.Name = "colVatId";
            this.colVatId.OptionsColumn.AllowEdit = false;
            // 
            // colVatName
            // 
            this.colVatName.FieldName = "VatName";
            this.colVatName.Name = "colVatName";
            this.colVatName.OptionsColumn.AllowEdit = false;
            // 
            // colCountry
            // 
            this.colCountry.FieldName = "Country";
            this.colCountry.Name = "colCountry";
            this.colCountry.OptionsColumn.AllowEdit = false;
            // 
            // colRate
            // 
            this.colRate.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.colRate.AppearanceCell.Options.UseFont = true;
            this.colRate.DisplayFormat.FormatString = "p";
            this.colRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRate.FieldName = "Rate";
            this.colRate.Name = "colRate";
            this.colRate.OptionsColumn.AllowEdit = false;
            this.colRate.Visible = true;
            this.colRate.VisibleIndex = 0;
            this.colRate.Width = 157;
            // 
            // colFiscalPrinterDepartment
            // 
            this.colFiscalPrinterDepartment.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.colFiscalPrinterDepartment.AppearanceCell.Options.UseFont = true;
            this.colFiscalPrinterDepartment.FieldName = "FiscalPrinterDepartment";
            this.colFiscalPrinterDepartment.Name = "colFiscalPrinterDepartment";
            this.colFiscalPrinterDepartment.OptionsColumn.AllowEdit = false;
            this.colFiscalPrinterDepartment.Width = 502;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sbOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 298);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(561, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // sbOK
            // 
            this.sbOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sbOK.Image = ((System.Drawing.Image)(resources.GetObject("sbOK.Image")));
            this.sbOK.Location = new System.Drawing.Point(406, 5);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(150, 40);
            this.sbOK.TabIndex = 1;
            this.sbOK.Text = "OK";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // pOSLoadVatsTableAdapter
            // 
            this.pOSLoadVatsTableAdapter.ClearBeforeFill = true;
            // 
            // ChangeVatUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcChangeVat);
            this.Controls.Add(this.panelControl1);
            this.Name = "ChangeVatUserControl";
            this.Size = new System.Drawing.Size(561, 348);
            ((System.ComponentModel.ISupportInitialize)(this.gcChangeVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOSLoadVatsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeVatDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcChangeVat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVats;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private SimpleButton sbOK;
        private System.Windows.Forms.BindingSource pOSLoadVatsBindingSource;
        private DataSources.ChangeVatDataSet changeVatDataSet;
        private DevExpress.XtraGrid.Columns.GridColumn colCountryVatId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCountryVatName;
        private DevExpress.XtraGrid.Columns.GridColumn colVatId;
        private DevExpress.XtraGrid.Columns.GridColumn colVatName;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalPrinterDepartment;
        private DataSources.ChangeVatDataSetTableAdapters.POSLoadVatsTableAdapter pOSLoadVatsTableAdapter;
    }
}
