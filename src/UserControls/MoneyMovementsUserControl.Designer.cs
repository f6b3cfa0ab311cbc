namespace NorvoVik.UserControls
{
    partial class MoneyMovementsUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoneyMovementsUserControl));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.pcBottom = new DevExpress.XtraEditors.PanelControl();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.glueMovementType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.pOSMoneyMovementsGetMovementTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.moneyMovementsDataSetDataSet = new NorvoVik.DataSources.MoneyMovementsDataSetDataSet();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditPayments = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.posPaymentTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lcMovementType = new DevExpress.XtraEditors.LabelControl();
            this.teAmount = new DevExpress.XtraEditors.TextEdit();
            this.lcAmount = new DevExpress.XtraEditors.LabelControl();
            this.luePaymentTypes = new DevExpress.XtraEditors.LookUpEdit();
            this.lcPaymentTypes = new DevExpress.XtraEditors.LabelControl();
            this.meNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lcNotes = new DevExpress.XtraEditors.LabelControl();
            this.panelControlPaymentOrder = new DevExpress.XtraEditors.PanelControl();
            this.lcSeries = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditSeries = new DevExpress.XtraEditors.TextEdit();
            this.textEditIdentityDocNumber = new DevExpress.XtraEditors.TextEdit();
            this.lcIdentityDocument = new DevExpress.XtraEditors.LabelControl();
            this.textEditIdentityDocument = new DevExpress.XtraEditors.TextEdit();
            this.lcPaymentReason = new DevExpress.XtraEditors.LabelControl();
            this.tePaymentReason = new DevExpress.XtraEditors.TextEdit();
            this.panelControlDocumentType = new System.Windows.Forms.Panel();
            this.deDate = new DevExpress.XtraEditors.DateEdit();
            this.lbDocType = new System.Windows.Forms.Label();
            this.teNumber = new DevExpress.XtraEditors.TextEdit();
            this.rgType = new DevExpress.XtraEditors.RadioGroup();
            this.lbDate = new System.Windows.Forms.Label();
            this.lcNumber = new System.Windows.Forms.Label();
            this.pOSMoneyMovementsGetMovementTypesTableAdapter = new NorvoVik.DataSources.MoneyMovementsDataSetDataSetTableAdapters.POSMoneyMovementsGetMovementTypesTableAdapter();
            this.posPaymentTypesTableAdapter = new NorvoVik.DataSources.MoneyMovementsDataSetDataSetTableAdapters.PosPaymentTypesTableAdapter();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).BeginInit();
            this.pcBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.glueMovementType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOSMoneyMovementsGetMovementTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyMovementsDataSetDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.posPaymentTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePaymentTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPaymentOrder)).BeginInit();
            this.panelControlPaymentOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIdentityDocNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIdentityDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePaymentReason.Properties)).BeginInit();
            this.panelControlDocumentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // pcBottom
            // 
            this.pcBottom.Controls.Add(this.sbOk);
            this.pcBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcBottom.Location = new System.Drawing.Point(0, 566);
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new System.Drawing.Size(684, 53);
            this.pcBottom.TabIndex = 2;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.ImageOptions.Image")));
            this.sbOk.Location = new System.Drawing.Point(558, 6);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(121, 42);
            this.sbOk.TabIndex = 1;
            this.sbOk.Text = "OK";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // glueMovementType
            // 
            this.glueMovementType.EditValue = "";
            this.glueMovementType.Location = new System.Drawing.Point(153, 33);
            this.glueMovementType.Name = "glueMovementType";
            this.glueMovementType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.glueMovementType.Properties.Appearance.Options.UseFont = true;
            this.glueMovementType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glueMovementType.Properties.DataSource = this.pOSMoneyMovementsGetMovementTypesBindingSource;
            this.glueMovementType.Properties.DisplayMember = "Name";
            this.glueMovementType.Properties.NullText = "";
            this.glueMovementType.Properties.PopupView = this.gridLookUpEdit1View;
            this.glueMovementType.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditPayments});
            this.glueMovementType.Properties.ValueMember = "MoneyMovementTypeId";
            this.glueMovementType.Size = new System.Drawing.Size(502, 36);
            this.glueMovementType.TabIndex = 3;
            this.glueMovementType.EditValueChanged += new System.EventHandler(this.glueMovementType_EditValueChanged);
            // 
            // pOSMoneyMovementsGetMovementTypesBindingSource
            // 
            this.pOSMoneyMovementsGetMovementTypesBindingSource.DataMember = "POSMoneyMovementsGetMovementTypes";
            this.pOSMoneyMovementsGetMovementTypesBindingSource.DataSource = this.moneyMovementsDataSetDataSet;
            // 
            // moneyMovementsDataSetDataSet
            // 
            this.moneyMovementsDataSetDataSet.DataSetName = "MoneyMovementsDataSetDataSet";
            this.moneyMovementsDataSetDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gridLookUpEdit1View.Appearance.Row.Options.UseFont = true;
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 269;
            // 
            // repositoryItemLookUpEditPayments
            // 
            this.repositoryItemLookUpEditPayments.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 14F);
            this.repositoryItemLookUpEditPayments.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemLookUpEditPayments.AutoHeight = false;
            this.repositoryItemLookUpEditPayments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditPayments.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpEditPayments.DataSource = this.posPaymentTypesBindingSource;
            this.repositoryItemLookUpEditPayments.DisplayMember = "Name";
            this.repositoryItemLookUpEditPayments.Name = "repositoryItemLookUpEditPayments";
            this.repositoryItemLookUpEditPayments.NullText = "";
            this.repositoryItemLookUpEditPayments.ValueMember = "PosPaymentTypeId";
            // 
            // posPaymentTypesBindingSource
            // 
            this.posPaymentTypesBindingSource.DataMember = "PosPaymentTypes";
            this.posPaymentTypesBindingSource.DataSource = this.moneyMovementsDataSetDataSet;
            // 
            // lcMovementType
            // 
            this.lcMovementType.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcMovementType.Appearance.Options.UseFont = true;
            this.lcMovementType.Location = new System.Drawing.Point(10, 12);
            this.lcMovementType.Name = "lcMovementType";
            this.lcMovementType.Size = new System.Drawing.Size(115, 19);
            this.lcMovementType.TabIndex = 4;
            this.lcMovementType.Text = "Tipo Movimento";
            // 
            // teAmount
            // 
            this.teAmount.Location = new System.Drawing.Point(153, 141);
            this.teAmount.Name = "teAmount";
            this.teAmount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.teAmount.Properties.Appearance.Options.UseFont = true;
            this.teAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teAmount.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teAmount.Properties.MaskSettings.Set("mask", "N2");
            this.teAmount.Size = new System.Drawing.Size(502, 30);
            this.teAmount.TabIndex = 9;
            // 
            // lcAmount
            // 
            this.lcAmount.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcAmount.Appearance.Options.UseFont = true;
            this.lcAmount.Location = new System.Drawing.Point(10, 115);
            this.lcAmount.Name = "lcAmount";
            this.lcAmount.Size = new System.Drawing.Size(58, 19);
            this.lcAmount.TabIndex = 6;
            this.lcAmount.Text = "Importo";
            // 
            // luePaymentTypes
            // 
            this.luePaymentTypes.Location = new System.Drawing.Point(153, 87);
            this.luePaymentTypes.Name = "luePaymentTypes";
            this.luePaymentTypes.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.luePaymentTypes.Properties.Appearance.Options.UseFont = true;
            this.luePaymentTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePaymentTypes.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nome", 59, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending, DevExpress.Utils.DefaultBoolean.Default)});
            this.luePaymentTypes.Properties.DataSource = this.posPaymentTypesBindingSource;
            this.luePaymentTypes.Properties.DisplayMember = "Name";
            this.luePaymentTypes.Properties.NullText = "";
            this.luePaymentTypes.Properties.ValueMember = "PosPaymentTypeId";
            this.luePaymentTypes.Size = new System.Drawing.Size(502, 36);
            this.luePaymentTypes.TabIndex = 7;
            // 
            // lcPaymentTypes
            // 
            this.lcPaymentTypes.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcPaymentTypes.Appearance.Options.UseFont = true;
            this.lcPaymentTypes.Location = new System.Drawing.Point(10, 66);
            this.lcPaymentTypes.Name = "lcPaymentTypes";
            this.lcPaymentTypes.Size = new System.Drawing.Size(116, 19);
            this.lcPaymentTypes.TabIndex = 8;
            this.lcPaymentTypes.Text = "Tipo Pagamento";
            // 
            // meNotes
            // 
            this.meNotes.Location = new System.Drawing.Point(153, 194);
            this.meNotes.Name = "meNotes";
            this.meNotes.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.meNotes.Properties.Appearance.Options.UseFont = true;
            this.meNotes.Properties.MaxLength = 50;
            this.meNotes.Size = new System.Drawing.Size(502, 114);
            this.meNotes.TabIndex = 11;
            // 
            // lcNotes
            // 
            this.lcNotes.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcNotes.Appearance.Options.UseFont = true;
            this.lcNotes.Location = new System.Drawing.Point(10, 164);
            this.lcNotes.Name = "lcNotes";
            this.lcNotes.Size = new System.Drawing.Size(80, 19);
            this.lcNotes.TabIndex = 10;
            this.lcNotes.Text = "Descrizione";
            // 
            // panelControlPaymentOrder
            // 
            this.panelControlPaymentOrder.Controls.Add(this.lcSeries);
            this.panelControlPaymentOrder.Controls.Add(this.labelControl1);
            this.panelControlPaymentOrder.Controls.Add(this.textEditSeries);
            this.panelControlPaymentOrder.Controls.Add(this.textEditIdentityDocNumber);
            this.panelControlPaymentOrder.Controls.Add(this.lcIdentityDocument);
            this.panelControlPaymentOrder.Controls.Add(this.textEditIdentityDocument);
            this.panelControlPaymentOrder.Controls.Add(this.lcPaymentReason);
            this.panelControlPaymentOrder.Controls.Add(this.tePaymentReason);
            this.panelControlPaymentOrder.Location = new System.Drawing.Point(3, 446);
            this.panelControlPaymentOrder.Name = "panelControlPaymentOrder";
            this.panelControlPaymentOrder.Size = new System.Drawing.Size(681, 109);
            this.panelControlPaymentOrder.TabIndex = 12;
            this.panelControlPaymentOrder.Visible = false;
            // 
            // lcSeries
            // 
            this.lcSeries.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcSeries.Appearance.Options.UseFont = true;
            this.lcSeries.Location = new System.Drawing.Point(311, 65);
            this.lcSeries.Name = "lcSeries";
            this.lcSeries.Size = new System.Drawing.Size(46, 19);
            this.lcSeries.TabIndex = 6;
            this.lcSeries.Text = "Serie :";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(457, 65);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 19);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Nr :";
            // 
            // textEditSeries
            // 
            this.textEditSeries.Location = new System.Drawing.Point(363, 59);
            this.textEditSeries.Name = "textEditSeries";
            this.textEditSeries.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.textEditSeries.Properties.Appearance.Options.UseFont = true;
            this.textEditSeries.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditSeries.Size = new System.Drawing.Size(80, 30);
            this.textEditSeries.TabIndex = 2;
            // 
            // textEditIdentityDocNumber
            // 
            this.textEditIdentityDocNumber.Location = new System.Drawing.Point(491, 59);
            this.textEditIdentityDocNumber.Name = "textEditIdentityDocNumber";
            this.textEditIdentityDocNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.textEditIdentityDocNumber.Properties.Appearance.Options.UseFont = true;
            this.textEditIdentityDocNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditIdentityDocNumber.Size = new System.Drawing.Size(161, 30);
            this.textEditIdentityDocNumber.TabIndex = 3;
            // 
            // lcIdentityDocument
            // 
            this.lcIdentityDocument.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcIdentityDocument.Appearance.Options.UseFont = true;
            this.lcIdentityDocument.Location = new System.Drawing.Point(7, 65);
            this.lcIdentityDocument.Name = "lcIdentityDocument";
            this.lcIdentityDocument.Size = new System.Drawing.Size(134, 19);
            this.lcIdentityDocument.TabIndex = 6;
            this.lcIdentityDocument.Text = "Actul de identitate:";
            // 
            // textEditIdentityDocument
            // 
            this.textEditIdentityDocument.Location = new System.Drawing.Point(150, 59);
            this.textEditIdentityDocument.Name = "textEditIdentityDocument";
            this.textEditIdentityDocument.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.textEditIdentityDocument.Properties.Appearance.Options.UseFont = true;
            this.textEditIdentityDocument.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditIdentityDocument.Size = new System.Drawing.Size(147, 30);
            this.textEditIdentityDocument.TabIndex = 1;
            // 
            // lcPaymentReason
            // 
            this.lcPaymentReason.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcPaymentReason.Appearance.Options.UseFont = true;
            this.lcPaymentReason.Location = new System.Drawing.Point(15, 26);
            this.lcPaymentReason.Name = "lcPaymentReason";
            this.lcPaymentReason.Size = new System.Drawing.Size(92, 19);
            this.lcPaymentReason.TabIndex = 6;
            this.lcPaymentReason.Text = "Scopul platii:";
            // 
            // tePaymentReason
            // 
            this.tePaymentReason.Location = new System.Drawing.Point(150, 20);
            this.tePaymentReason.Name = "tePaymentReason";
            this.tePaymentReason.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.tePaymentReason.Properties.Appearance.Options.UseFont = true;
            this.tePaymentReason.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.tePaymentReason.Size = new System.Drawing.Size(502, 30);
            this.tePaymentReason.TabIndex = 0;
            // 
            // panelControlDocumentType
            // 
            this.panelControlDocumentType.Controls.Add(this.deDate);
            this.panelControlDocumentType.Controls.Add(this.lbDocType);
            this.panelControlDocumentType.Controls.Add(this.teNumber);
            this.panelControlDocumentType.Controls.Add(this.rgType);
            this.panelControlDocumentType.Controls.Add(this.lbDate);
            this.panelControlDocumentType.Controls.Add(this.lcNumber);
            this.panelControlDocumentType.Location = new System.Drawing.Point(3, 331);
            this.panelControlDocumentType.Name = "panelControlDocumentType";
            this.panelControlDocumentType.Size = new System.Drawing.Size(681, 100);
            this.panelControlDocumentType.TabIndex = 13;
            this.panelControlDocumentType.Visible = false;
            // 
            // deDate
            // 
            this.deDate.EditValue = null;
            this.deDate.Location = new System.Drawing.Point(356, 45);
            this.deDate.Name = "deDate";
            this.deDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.deDate.Properties.Appearance.Options.UseFont = true;
            this.deDate.Properties.BeepOnError = false;
            this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Properties.MaskSettings.Set("mask", "d");
            this.deDate.Size = new System.Drawing.Size(296, 30);
            this.deDate.TabIndex = 15;
            // 
            // lbDocType
            // 
            this.lbDocType.AutoSize = true;
            this.lbDocType.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbDocType.Location = new System.Drawing.Point(3, 14);
            this.lbDocType.Name = "lbDocType";
            this.lbDocType.Size = new System.Drawing.Size(127, 19);
            this.lbDocType.TabIndex = 14;
            this.lbDocType.Text = "Document Type:";
            // 
            // teNumber
            // 
            this.teNumber.Location = new System.Drawing.Point(150, 46);
            this.teNumber.Name = "teNumber";
            this.teNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.teNumber.Properties.Appearance.Options.UseFont = true;
            this.teNumber.Properties.BeepOnError = false;
            this.teNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teNumber.Size = new System.Drawing.Size(147, 30);
            this.teNumber.TabIndex = 12;
            // 
            // rgType
            // 
            this.rgType.AllowDrop = true;
            this.rgType.Location = new System.Drawing.Point(150, 3);
            this.rgType.Name = "rgType";
            this.rgType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.rgType.Properties.Appearance.Options.UseFont = true;
            this.rgType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SC", "", true, "SC", "SC"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FT", "", true, "FT", "FT")});
            this.rgType.Size = new System.Drawing.Size(502, 30);
            this.rgType.TabIndex = 10;
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbDate.Location = new System.Drawing.Point(303, 52);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(47, 19);
            this.lbDate.TabIndex = 3;
            this.lbDate.Text = "Date:";
            // 
            // lcNumber
            // 
            this.lcNumber.AutoSize = true;
            this.lcNumber.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcNumber.Location = new System.Drawing.Point(3, 52);
            this.lcNumber.Name = "lcNumber";
            this.lcNumber.Size = new System.Drawing.Size(72, 19);
            this.lcNumber.TabIndex = 2;
            this.lcNumber.Text = "Number:";
            // 
            // pOSMoneyMovementsGetMovementTypesTableAdapter
            // 
            this.pOSMoneyMovementsGetMovementTypesTableAdapter.ClearBeforeFill = true;
            // 
            // posPaymentTypesTableAdapter
            // 
            this.posPaymentTypesTableAdapter.ClearBeforeFill = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lcNotes);
            this.panel1.Controls.Add(this.lcMovementType);
            this.panel1.Controls.Add(this.lcAmount);
            this.panel1.Controls.Add(this.lcPaymentTypes);
            this.panel1.Location = new System.Drawing.Point(7, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(140, 276);
            this.panel1.TabIndex = 15;
            // 
            // MoneyMovementsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelControlDocumentType);
            this.Controls.Add(this.panelControlPaymentOrder);
            this.Controls.Add(this.meNotes);
            this.Controls.Add(this.luePaymentTypes);
            this.Controls.Add(this.teAmount);
            this.Controls.Add(this.glueMovementType);
            this.Controls.Add(this.pcBottom);
            this.Name = "MoneyMovementsUserControl";
            this.Size = new System.Drawing.Size(684, 619);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).EndInit();
            this.pcBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.glueMovementType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOSMoneyMovementsGetMovementTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyMovementsDataSetDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.posPaymentTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePaymentTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPaymentOrder)).EndInit();
            this.panelControlPaymentOrder.ResumeLayout(false);
            this.panelControlPaymentOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIdentityDocNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIdentityDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePaymentReason.Properties)).EndInit();
            this.panelControlDocumentType.ResumeLayout(false);
            this.panelControlDocumentType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PanelControl pcBottom;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private System.Windows.Forms.BindingSource pOSMoneyMovementsGetMovementTypesBindingSource;
        private NorvoVik.DataSources.MoneyMovementsDataSetDataSet moneyMovementsDataSetDataSet;
        private NorvoVik.DataSources.MoneyMovementsDataSetDataSetTableAdapters.POSMoneyMovementsGetMovementTypesTableAdapter pOSMoneyMovementsGetMovementTypesTableAdapter;
        private System.Windows.Forms.BindingSource posPaymentTypesBindingSource;
        private NorvoVik.DataSources.MoneyMovementsDataSetDataSetTableAdapters.PosPaymentTypesTableAdapter posPaymentTypesTableAdapter;
        private DevExpress.XtraEditors.GridLookUpEdit glueMovementType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.LabelControl lcMovementType;
        private DevExpress.XtraEditors.TextEdit teAmount;
        private DevExpress.XtraEditors.LabelControl lcAmount;
        private DevExpress.XtraEditors.LookUpEdit luePaymentTypes;
        private DevExpress.XtraEditors.LabelControl lcPaymentTypes;
        private DevExpress.XtraEditors.MemoEdit meNotes;
        private DevExpress.XtraEditors.LabelControl lcNotes;
        private DevExpress.XtraEditors.PanelControl panelControlPaymentOrder;
        private DevExpress.XtraEditors.LabelControl lcPaymentReason;
        private DevExpress.XtraEditors.TextEdit tePaymentReason;
        private DevExpress.XtraEditors.LabelControl lcIdentityDocument;
        private DevExpress.XtraEditors.TextEdit textEditIdentityDocument;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditIdentityDocNumber;
        private DevExpress.XtraEditors.LabelControl lcSeries;
        private DevExpress.XtraEditors.TextEdit textEditSeries;
        private System.Windows.Forms.Panel panelControlDocumentType;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lcNumber;
        private DevExpress.XtraEditors.RadioGroup rgType;
        private DevExpress.XtraEditors.TextEdit teNumber;
        private System.Windows.Forms.Label lbDocType;
        private DevExpress.XtraEditors.DateEdit deDate;
        private System.Windows.Forms.Panel panel1;
    }
}
