namespace NorvoVik.UserControls
{
    partial class CurrencyDivisionUserControl
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão a ser usados.
        /// </summary>
        /// <param name="disposing">true se for necessário eliminar os recursos geridos; caso contrário, false.</param>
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
        /// Método necessário para suporte do Designer - não modificar 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrencyDivisionUserControl));
            this.gcCoins = new DevExpress.XtraGrid.GridControl();
            this.currencyDivisionsBindingSourceCoins = new System.Windows.Forms.BindingSource(this.components);
            this.currencyDivisionsDataSet = new NorvoVik.DataSources.CurrencyDivisionsDataSet();
            this.gvCoins = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditCoins = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcBanknotes = new DevExpress.XtraGrid.GridControl();
            this.currencyDivisionsBindingSourceBanknotes = new System.Windows.Forms.BindingSource(this.components);
            this.gvBanknotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditBanknotes = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.currencyDivisionsTableAdapter = new NorvoVik.DataSources.CurrencyDivisionsDataSetTableAdapters.CurrencyDivisionsTableAdapter();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.pOSOperatorClosureGetPaymentTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvPaymentTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPosPaymentTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pOSOperatorClosureGetPaymentTypesTableAdapter = new NorvoVik.DataSources.CurrencyDivisionsDataSetTableAdapters.POSOperatorClosureGetPaymentTypesTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.gcCoins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyDivisionsBindingSourceCoins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyDivisionsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCoins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCoins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBanknotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyDivisionsBindingSourceBanknotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBanknotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBanknotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOSOperatorClosureGetPaymentTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPaymentTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // gcCoins
            // 
            this.gcCoins.DataSource = this.currencyDivisionsBindingSourceCoins;
            this.gcCoins.Location = new System.Drawing.Point(3, 182);
            this.gcCoins.MainView = this.gvCoins;
            this.gcCoins.Name = "gcCoins";
            this.gcCoins.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditCoins});
            this.gcCoins.Size = new System.Drawing.Size(196, 269);
            this.gcCoins.TabIndex = 2;
            this.gcCoins.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCoins});
            // 
            // currencyDivisionsBindingSourceCoins
            // 
            this.currencyDivisionsBindingSourceCoins.DataMember = "CurrencyDivisions";
            this.currencyDivisionsBindingSourceCoins.DataSource = this.currencyDivisionsDataSet;
            // 
            // currencyDivisionsDataSet
            // 
            this.currencyDivisionsDataSet.DataSetName = "CurrencyDivisionsDataSet";
            this.currencyDivisionsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvCoins
            // 
            this.gvCoins.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 18F);
            this.gvCoins.Appearance.Row.Options.UseFont = true;
            this.gvCoins.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gvCoins.Appearance.ViewCaption.Options.UseFont = true;
            this.gvCoins.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue,
            this.colCount});
            this.gvCoins.GridControl = this.gcCoins;
            this.gvCoins.Name = "gvCoins";
            this.gvCoins.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gvCoins.OptionsView.ShowColumnHeaders = false;
            this.gvCoins.OptionsView.ShowDetailButtons = false;
            this.gvCoins.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvCoins.OptionsView.ShowGroupPanel = false;
            this.gvCoins.OptionsView.ShowIndicator = false;
            this.gvCoins.HiddenEditor += new System.EventHandler(this.gvCoins_HiddenEditor);
            this.gvCoins.ShownEditor += new System.EventHandler(this.gvCoins_ShownEditor);
            // 
            // colValue
            // 
            this.colValue.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.colValue.AppearanceCell.Options.UseFont = true;
            this.colValue.DisplayFormat.FormatString = "c2";
            this.colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 607;
            // 
            // colCount
            // 
            this.colCount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.colCount.AppearanceCell.Options.UseFont = true;
            this.colCount.ColumnEdit = this.repositoryItemTextEditCoins;
            this.colCount.FieldName = "Count";
            this.colCount.Name = "colCount";
            this.colCount.Visible = true;
            this.colCount.VisibleIndex = 0;
            this.colCount.Width = 487;
            // 
            // repositoryItemTextEditCoins
            // 
            this.repositoryItemTextEditCoins.AutoHeight = false;
            this.repositoryItemTextEditCoins.Name = "repositoryItemTextEditCoins";
            // 
            // gcBanknotes
            // 
            this.gcBanknotes.DataSource = this.currencyDivisionsBindingSourceBanknotes;
            this.gcBanknotes.Location = new System.Drawing.Point(214, 182);
            this.gcBanknotes.MainView = this.gvBanknotes;
            this.gcBanknotes.Name = "gcBanknotes";
            this.gcBanknotes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditBanknotes});
            this.gcBanknotes.Size = new System.Drawing.Size(188, 269);
            this.gcBanknotes.TabIndex = 12;
            this.gcBanknotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBanknotes});
            // 
            // currencyDivisionsBindingSourceBanknotes
            // 
            this.currencyDivisionsBindingSourceBanknotes.DataMember = "CurrencyDivisions";
            this.currencyDivisionsBindingSourceBanknotes.DataSource = this.currencyDivisionsDataSet;
            // 
            // gvBanknotes
            // 
            this.gvBanknotes.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 18F);
            this.gvBanknotes.Appearance.Row.Options.UseFont = true;
            this.gvBanknotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue1,
            this.colCount1});
            this.gvBanknotes.GridControl = this.gcBanknotes;
            this.gvBanknotes.Name = "gvBanknotes";
            this.gvBanknotes.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gvBanknotes.OptionsView.ShowColumnHeaders = false;
            this.gvBanknotes.OptionsView.ShowDetailButtons = false;
            this.gvBanknotes.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvBanknotes.OptionsView.ShowGroupPanel = false;
            this.gvBanknotes.OptionsView.ShowIndicator = false;
            this.gvBanknotes.HiddenEditor += new System.EventHandler(this.gvBanknotes_HiddenEditor);
            this.gvBanknotes.ShownEditor += new System.EventHandler(this.gvBanknotes_ShownEditor);
            // 
            // colValue1
            // 
            this.colValue1.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.colValue1.AppearanceCell.Options.UseFont = true;
            this.colValue1.DisplayFormat.FormatString = "c2";
            this.colValue1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValue1.FieldName = "Value";
            this.colValue1.Name = "colValue1";
            this.colValue1.OptionsColumn.AllowEdit = false;
            this.colValue1.Visible = true;
            this.colValue1.VisibleIndex = 1;
            this.colValue1.Width = 612;
            // 
            // colCount1
            // 
            this.colCount1.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.colCount1.AppearanceCell.Options.UseFont = true;
            this.colCount1.ColumnEdit = this.repositoryItemTextEditBanknotes;
            this.colCount1.FieldName = "Count";
            this.colCount1.Name = "colCount1";
            this.colCount1.Visible = true;
            this.colCount1.VisibleIndex = 0;
            this.colCount1.Width = 482;
            // 
            // repositoryItemTextEditBanknotes
            // 
            this.repositoryItemTextEditBanknotes.AutoHeight = false;
            this.repositoryItemTextEditBanknotes.Name = "repositoryItemTextEditBanknotes";
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.ImageOptions.Image")));
            this.sbOk.Location = new System.Drawing.Point(423, 415);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(116, 36);
            this.sbOk.TabIndex = 15;
            this.sbOk.Text = "OK";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // currencyDivisionsTableAdapter
            // 
            this.currencyDivisionsTableAdapter.ClearBeforeFill = true;
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.pOSOperatorClosureGetPaymentTypesBindingSource;
            this.gridControl2.Location = new System.Drawing.Point(3, 0);
            this.gridControl2.MainView = this.gvPaymentTypes;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(399, 176);
            this.gridControl2.TabIndex = 20;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPaymentTypes});
            // 
            // pOSOperatorClosureGetPaymentTypesBindingSource
            // 
            this.pOSOperatorClosureGetPaymentTypesBindingSource.DataMember = "POSOperatorClosureGetPaymentTypes";
            this.pOSOperatorClosureGetPaymentTypesBindingSource.DataSource = this.currencyDivisionsDataSet;
            this.pOSOperatorClosureGetPaymentTypesBindingSource.CurrentChanged += new System.EventHandler(this.pOSOperatorClosureGetPaymentTypesBindingSource_CurrentChanged);
            // 
            // gvPaymentTypes
            // 
            this.gvPaymentTypes.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gvPaymentTypes.Appearance.Row.Options.UseFont = true;
            this.gvPaymentTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPosPaymentTypeId,
            this.colName,
            this.colCode,
            this.colCategoryCode,
            this.colValue2});
            this.gvPaymentTypes.GridControl = this.gridControl2;
            this.gvPaymentTypes.Name = "gvPaymentTypes";
            this.gvPaymentTypes.OptionsView.ShowColumnHeaders = false;
            this.gvPaymentTypes.OptionsView.ShowGroupPanel = false;
            this.gvPaymentTypes.OptionsView.ShowIndicator = false;
            this.gvPaymentTypes.ShownEditor += new System.EventHandler(this.gvShowEditor_ShownEditor);
            // 
            // colPosPaymentTypeId
            // 
            this.colPosPaymentTypeId.FieldName = "PosPaymentTypeId";
            this.colPosPaymentTypeId.Name = "colPosPaymentTypeId";
            this.colPosPaymentTypeId.OptionsColumn.AllowEdit = false;
            this.colPosPaymentTypeId.OptionsColumn.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colCode
            // 
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            // 
            // colCategoryCode
            // 
            this.colCategoryCode.FieldName = "CategoryCode";
            this.colCategoryCode.Name = "colCategoryCode";
            this.colCategoryCode.OptionsColumn.AllowEdit = false;
            // 
            // colValue2
            // 
            this.colValue2.DisplayFormat.FormatString = "c2";
            this.colValue2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValue2.FieldName = "Value";
            this.colValue2.Name = "colValue2";
            this.colValue2.OptionsColumn.AllowEdit = false;
            this.colValue2.OptionsColumn.ReadOnly = true;
            this.colValue2.Visible = true;
            this.colValue2.VisibleIndex = 1;
            // 
            // pOSOperatorClosureGetPaymentTypesTableAdapter
            // 
            this.pOSOperatorClosureGetPaymentTypesTableAdapter.ClearBeforeFill = true;
            // 
            // CurrencyDivisionUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.sbOk);
            this.Controls.Add(this.gcBanknotes);
            this.Controls.Add(this.gcCoins);
            this.Name = "CurrencyDivisionUserControl";
            this.Size = new System.Drawing.Size(552, 456);
            this.Load += new System.EventHandler(this.CurrencyDivisionUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcCoins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyDivisionsBindingSourceCoins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyDivisionsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCoins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCoins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBanknotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyDivisionsBindingSourceBanknotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBanknotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBanknotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOSOperatorClosureGetPaymentTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPaymentTypes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gcCoins;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCoins;
        private DevExpress.XtraGrid.GridControl gcBanknotes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBanknotes;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private System.Windows.Forms.BindingSource currencyDivisionsBindingSourceCoins;
        private DataSources.CurrencyDivisionsDataSet currencyDivisionsDataSet;
        private DataSources.CurrencyDivisionsDataSetTableAdapters.CurrencyDivisionsTableAdapter currencyDivisionsTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colCount;
        private DevExpress.XtraGrid.Columns.GridColumn colValue1;
        private DevExpress.XtraGrid.Columns.GridColumn colCount1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditCoins;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditBanknotes;
        private System.Windows.Forms.BindingSource currencyDivisionsBindingSourceBanknotes;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPaymentTypes;
        private System.Windows.Forms.BindingSource pOSOperatorClosureGetPaymentTypesBindingSource;
        private DataSources.CurrencyDivisionsDataSetTableAdapters.POSOperatorClosureGetPaymentTypesTableAdapter pOSOperatorClosureGetPaymentTypesTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colPosPaymentTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryCode;
        private DevExpress.XtraGrid.Columns.GridColumn colValue2;
    }
}
