namespace NorvoVik.UserControls
{
    partial class ViewReservationsUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewReservationsUserControl));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridControlClientReservations = new DevExpress.XtraGrid.GridControl();
            this.reserveProductGetClientReservationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reservationsDataSet = new NorvoVik.DataSources.ReservationsDataSet();
            this.gridViewClientReservations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpiryTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalOrderValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderStateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCBOrderStates = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icOrderStates = new DevExpress.Utils.ImageCollection(this.components);
            this.colActionDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicActionDescription = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icActionDescription = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemProductImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.panelControlReservationActions = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonDeleteReservation = new DevExpress.XtraEditors.SimpleButton();
            this.sbLoadOrder = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNewReservation = new DevExpress.XtraEditors.SimpleButton();
            this.reserveProductGetClientReservationsTableAdapter = new NorvoVik.DataSources.ReservationsDataSetTableAdapters.ReserveProductGetClientReservationsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlClientReservations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveProductGetClientReservationsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservationsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewClientReservations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCBOrderStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icOrderStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicActionDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icActionDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProductImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReservationActions)).BeginInit();
            this.panelControlReservationActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlClientReservations
            // 
            this.gridControlClientReservations.DataMember = null;
            this.gridControlClientReservations.DataSource = this.reserveProductGetClientReservationsBindingSource;
            this.gridControlClientReservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlClientReservations.Font = new System.Drawing.Font("Tahoma", 8F);
            this.gridControlClientReservations.Location = new System.Drawing.Point(0, 0);
            this.gridControlClientReservations.MainView = this.gridViewClientReservations;
            this.gridControlClientReservations.Name = "gridControlClientReservations";
            this.gridControlClientReservations.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProductImage,
            this.repositoryItemImageEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemImageEdit2,
            this.repositoryItemCheckEdit1,
            this.repositoryItemDateEdit1,
            this.riCBOrderStates,
            this.riicActionDescription});
            this.gridControlClientReservations.Size = new System.Drawing.Size(961, 342);
            this.gridControlClientReservations.TabIndex = 17;
            this.gridControlClientReservations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewClientReservations});
            // 
            // reserveProductGetClientReservationsBindingSource
            // 
            this.reserveProductGetClientReservationsBindingSource.DataMember = "ReserveProductGetClientReservations";
            this.reserveProductGetClientReservationsBindingSource.DataSource = this.reservationsDataSet;
            // 
            // reservationsDataSet
            // 
            this.reservationsDataSet.DataSetName = "ReservationsDataSet";
            this.reservationsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewClientReservations
            // 
            this.gridViewClientReservations.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gridViewClientReservations.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewClientReservations.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridViewClientReservations.Appearance.Row.Options.UseFont = true;
            this.gridViewClientReservations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBarcode,
            this.colCreateTime,
            this.colExpiryTime,
            this.colTotalOrderValue,
            this.colClientName,
            this.colClientPhone,
            this.colOrderStateCode,
            this.colActionDescription});
            this.gridViewClientReservations.GridControl = this.gridControlClientReservations;
            this.gridViewClientReservations.Name = "gridViewClientReservations";
            this.gridViewClientReservations.OptionsView.ShowAutoFilterRow = true;
            this.gridViewClientReservations.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewClientReservations.OptionsView.ShowGroupPanel = false;
            this.gridViewClientReservations.RowHeight = 50;
            this.gridViewClientReservations.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCreateTime, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewClientReservations.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewClientReservations_RowStyle);
            this.gridViewClientReservations.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewClientReservations_CellValueChanged);
            // 
            // colBarcode
            // 
            this.colBarcode.Caption = "Codice";
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.OptionsColumn.AllowEdit = false;
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 0;
            this.colBarcode.Width = 179;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Caption = "Data";
            this.colCreateTime.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreateTime.FieldName = "OrderDate";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.OptionsColumn.AllowEdit = false;
            this.colCreateTime.OptionsColumn.ReadOnly = true;
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 1;
            this.colCreateTime.Width = 187;
            // 
            // colExpiryTime
            // 
            this.colExpiryTime.DisplayFormat.FormatString = "dd/MM hh:mm";
            this.colExpiryTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpiryTime.FieldName = "ExpiryTime";
            this.colExpiryTime.Name = "colExpiryTime";
            this.colExpiryTime.OptionsColumn.AllowEdit = false;
            this.colExpiryTime.OptionsColumn.ReadOnly = true;
            this.colExpiryTime.Width = 187;
            // 
            // colTotalOrderValue
            // 
            this.colTotalOrderValue.Caption = "Totale";
            this.colTotalOrderValue.DisplayFormat.FormatString = "C2";
            this.colTotalOrderValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalOrderValue.FieldName = "TotalOrderValue";
            this.colTotalOrderValue.Name = "colTotalOrderValue";
            this.colTotalOrderValue.OptionsColumn.AllowEdit = false;
            this.colTotalOrderValue.Visible = true;
            this.colTotalOrderValue.VisibleIndex = 4;
            this.colTotalOrderValue.Width = 160;
            // 
            // colClientName
            // 
            this.colClientName.Caption = "Cliente";
            this.colClientName.FieldName = "ClientName";
            this.colClientName.Name = "colClientName";
            this.colClientName.OptionsColumn.AllowEdit = false;
            this.colClientName.OptionsColumn.ReadOnly = true;
            this.colClientName.Visible = true;
            this.colClientName.VisibleIndex = 2;
            this.colClientName.Width = 198;
            // 
            // colClientPhone
            // 
            this.colClientPhone.FieldName = "ClientPhone";
            this.colClientPhone.Name = "colClientPhone";
            this.colClientPhone.OptionsColumn.AllowEdit = false;
            this.colClientPhone.OptionsColumn.ReadOnly = true;
            this.colClientPhone.Visible = true;
            this.colClientPhone.VisibleIndex = 5;
            this.colClientPhone.Width = 175;
            // 
            // colOrderStateCode
            // 
            this.colOrderStateCode.ColumnEdit = this.riCBOrderStates;
            this.colOrderStateCode.FieldName = "OrderStateCode";
            this.colOrderStateCode.Name = "colOrderStateCode";
            this.colOrderStateCode.OptionsColumn.AllowEdit = false;
            this.colOrderStateCode.Visible = true;
            this.colOrderStateCode.VisibleIndex = 6;
            this.colOrderStateCode.Width = 293;
            // 
            // riCBOrderStates
            // 
            this.riCBOrderStates.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.riCBOrderStates.Appearance.Options.UseFont = true;
            this.riCBOrderStates.AutoHeight = false;
            this.riCBOrderStates.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCBOrderStates.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("NUOVO", "NUV", 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("LAVORAZIONE", "LAV", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("PARZIALMENTE PRONTO", "PPR", 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("PRONTO", "PRT", 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("CHIUSO", "CHI", 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ANNULLATO", "CAN", 3)});
            this.riCBOrderStates.Name = "riCBOrderStates";
            this.riCBOrderStates.SmallImages = this.icOrderStates;
            // 
            // icOrderStates
            // 
            this.icOrderStates.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icOrderStates.ImageStream")));
            this.icOrderStates.InsertGalleryImage("ide_16x16.png", "images/programming/ide_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/programming/ide_16x16.png"), 0);
            this.icOrderStates.Images.SetKeyName(0, "ide_16x16.png");
            this.icOrderStates.InsertGalleryImage("add_16x16.png", "images/actions/add_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/add_16x16.png"), 1);
            this.icOrderStates.Images.SetKeyName(1, "add_16x16.png");
            this.icOrderStates.InsertGalleryImage("bopermission_16x16.png", "images/business%20objects/bopermission_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/business%20objects/bopermission_16x16.png"), 2);
            this.icOrderStates.Images.SetKeyName(2, "bopermission_16x16.png");
            this.icOrderStates.InsertGalleryImage("clear_16x16.png", "images/actions/clear_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/clear_16x16.png"), 3);
            this.icOrderStates.Images.SetKeyName(3, "clear_16x16.png");
            this.icOrderStates.InsertGalleryImage("edittask_16x16.png", "images/tasks/edittask_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/tasks/edittask_16x16.png"), 4);
            this.icOrderStates.Images.SetKeyName(4, "edittask_16x16.png");
            this.icOrderStates.InsertGalleryImage("apply_16x16.png", "images/actions/apply_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/apply_16x16.png"), 5);
            this.icOrderStates.Images.SetKeyName(5, "apply_16x16.png");
            // 
            // colActionDescription
            // 
            this.colActionDescription.ColumnEdit = this.riicActionDescription;
            this.colActionDescription.FieldName = "ActionDescription";
            this.colActionDescription.Name = "colActionDescription";
            this.colActionDescription.Visible = true;
            this.colActionDescription.VisibleIndex = 3;
            this.colActionDescription.Width = 241;
            // 
            // riicActionDescription
            // 
            this.riicActionDescription.AutoHeight = false;
            this.riicActionDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicActionDescription.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Richiesta Caparra", "RA1", 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ritiro", "RVS", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Nota di Credito", "ENB", 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reso Caparra", "EBC", 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Cambia Componente", "CHN", 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Richiesta Consegna", "RCN", 5)});
            this.riicActionDescription.Name = "riicActionDescription";
            this.riicActionDescription.SmallImages = this.icActionDescription;
            // 
            // icActionDescription
            // 
            this.icActionDescription.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icActionDescription.ImageStream")));
            this.icActionDescription.InsertGalleryImage("boorder_16x16.png", "images/business%20objects/boorder_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/business%20objects/boorder_16x16.png"), 0);
            this.icActionDescription.Images.SetKeyName(0, "boorder_16x16.png");
            this.icActionDescription.InsertGalleryImage("undo_16x16.png", "images/history/undo_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/history/undo_16x16.png"), 1);
            this.icActionDescription.Images.SetKeyName(1, "undo_16x16.png");
            this.icActionDescription.InsertGalleryImage("financial_16x16.png", "images/function%20library/financial_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/function%20library/financial_16x16.png"), 2);
            this.icActionDescription.Images.SetKeyName(2, "financial_16x16.png");
            this.icActionDescription.InsertGalleryImage("outbox_16x16.png", "images/mail/outbox_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/mail/outbox_16x16.png"), 3);
            this.icActionDescription.Images.SetKeyName(3, "outbox_16x16.png");
            this.icActionDescription.InsertGalleryImage("replace_16x16.png", "images/format/replace_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/format/replace_16x16.png"), 4);
            this.icActionDescription.Images.SetKeyName(4, "replace_16x16.png");
            this.icActionDescription.Images.SetKeyName(5, "transit_16x16.png");
            // 
            // repositoryItemProductImage
            // 
            this.repositoryItemProductImage.Name = "repositoryItemProductImage";
            this.repositoryItemProductImage.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.repositoryItemProductImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            serializableAppearanceObject1.Options.UseImage = true;
            serializableAppearanceObject2.Options.UseImage = true;
            serializableAppearanceObject3.Options.UseImage = true;
            serializableAppearanceObject4.Options.UseImage = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemImageEdit2
            // 
            this.repositoryItemImageEdit2.AutoHeight = false;
            serializableAppearanceObject5.Options.UseImage = true;
            serializableAppearanceObject6.Options.UseImage = true;
            serializableAppearanceObject7.Options.UseImage = true;
            serializableAppearanceObject8.Options.UseImage = true;
            this.repositoryItemImageEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemImageEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemImageEdit2.Name = "repositoryItemImageEdit2";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = global::NorvoVik.Properties.Resources.add;
            this.repositoryItemCheckEdit1.ImageOptions.ImageGrayed = global::NorvoVik.Properties.Resources.add;
            this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = global::NorvoVik.Properties.Resources.add;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // panelControlReservationActions
            // 
            this.panelControlReservationActions.Controls.Add(this.simpleButtonDeleteReservation);
            this.panelControlReservationActions.Controls.Add(this.sbLoadOrder);
            this.panelControlReservationActions.Controls.Add(this.simpleButtonNewReservation);
            this.panelControlReservationActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlReservationActions.Location = new System.Drawing.Point(0, 342);
            this.panelControlReservationActions.Name = "panelControlReservationActions";
            this.panelControlReservationActions.Size = new System.Drawing.Size(961, 58);
            this.panelControlReservationActions.TabIndex = 18;
            // 
            // simpleButtonDeleteReservation
            // 
            this.simpleButtonDeleteReservation.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButtonDeleteReservation.Appearance.Options.UseFont = true;
            this.simpleButtonDeleteReservation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDeleteReservation.ImageOptions.Image")));
            this.simpleButtonDeleteReservation.Location = new System.Drawing.Point(743, 6);
            this.simpleButtonDeleteReservation.Name = "simpleButtonDeleteReservation";
            this.simpleButtonDeleteReservation.Size = new System.Drawing.Size(102, 40);
            this.simpleButtonDeleteReservation.TabIndex = 2;
            this.simpleButtonDeleteReservation.Text = "Cancel";
            this.simpleButtonDeleteReservation.Visible = false;
            this.simpleButtonDeleteReservation.Click += new System.EventHandler(this.simpleButtonDeleteReservation_Click);
            // 
            // sbLoadOrder
            // 
            this.sbLoadOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbLoadOrder.Appearance.Options.UseFont = true;
            this.sbLoadOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbLoadOrder.ImageOptions.Image")));
            this.sbLoadOrder.Location = new System.Drawing.Point(5, 6);
            this.sbLoadOrder.Name = "sbLoadOrder";
            this.sbLoadOrder.Size = new System.Drawing.Size(133, 40);
            this.sbLoadOrder.TabIndex = 1;
            this.sbLoadOrder.Text = "Load";
            this.sbLoadOrder.Click += new System.EventHandler(this.simpleButtonRetriveReservation_Click);
            // 
            // simpleButtonNewReservation
            // 
            this.simpleButtonNewReservation.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButtonNewReservation.Appearance.Options.UseFont = true;
            this.simpleButtonNewReservation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonNewReservation.ImageOptions.Image")));
            this.simpleButtonNewReservation.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonNewReservation.Location = new System.Drawing.Point(851, 6);
            this.simpleButtonNewReservation.Name = "simpleButtonNewReservation";
            this.simpleButtonNewReservation.Size = new System.Drawing.Size(102, 40);
            this.simpleButtonNewReservation.TabIndex = 0;
            this.simpleButtonNewReservation.Text = "New";
            this.simpleButtonNewReservation.Visible = false;
            this.simpleButtonNewReservation.Click += new System.EventHandler(this.simpleButtonNewReservation_Click);
            // 
            // reserveProductGetClientReservationsTableAdapter
            // 
            this.reserveProductGetClientReservationsTableAdapter.ClearBeforeFill = true;
            // 
            // ViewReservationsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlClientReservations);
            this.Controls.Add(this.panelControlReservationActions);
            this.Name = "ViewReservationsUserControl";
            this.Size = new System.Drawing.Size(961, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlClientReservations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveProductGetClientReservationsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservationsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewClientReservations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCBOrderStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icOrderStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicActionDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icActionDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProductImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReservationActions)).EndInit();
            this.panelControlReservationActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlClientReservations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewClientReservations;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemProductImage;
        private NorvoVik.DataSources.ReservationsDataSet reservationsDataSet;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.PanelControl panelControlReservationActions;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteReservation;
        private DevExpress.XtraEditors.SimpleButton sbLoadOrder;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNewReservation;
        private System.Windows.Forms.BindingSource reserveProductGetClientReservationsBindingSource;
        private NorvoVik.DataSources.ReservationsDataSetTableAdapters.ReserveProductGetClientReservationsTableAdapter reserveProductGetClientReservationsTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colExpiryTime;
        private DevExpress.XtraGrid.Columns.GridColumn colClientName;
        private DevExpress.XtraGrid.Columns.GridColumn colClientPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalOrderValue;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderStateCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riCBOrderStates;
        private DevExpress.Utils.ImageCollection icOrderStates;
        private DevExpress.XtraGrid.Columns.GridColumn colActionDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicActionDescription;
        private DevExpress.Utils.ImageCollection icActionDescription;
    }
}
