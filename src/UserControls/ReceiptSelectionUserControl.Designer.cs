namespace NorvoVik.UserControls
{
    partial class ReceiptSelectionUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptSelectionUserControl));
            this.dateEditTicketDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.dateEditTicketDate = new DevExpress.XtraEditors.DateEdit();
            this.panelControlFilter = new DevExpress.XtraEditors.PanelControl();
            this.textEditReceiptNumber = new DevExpress.XtraEditors.TextEdit();
            this.textEditReceiptNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this.rgSearchMode = new DevExpress.XtraEditors.RadioGroup();
            this.ceShowAllCashRegisters = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.receiptsInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PosDataSet = new NorvoVik.DataSources.MainPosDataSet();
            this.gvReceipts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReceiptNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCashierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCashRegister = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsTaxFreeInvoice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rIICBTaxFree = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.riteCheckLotteryCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutView1 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_bandedGridColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.ReceiptsInfoTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.ReceiptsInfoTableAdapter();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTicketDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTicketDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFilter)).BeginInit();
            this.panelControlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReceiptNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSearchMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowAllCashRegisters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiptsInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceipts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rIICBTaxFree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteCheckLotteryCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_bandedGridColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEditTicketDateLabel
            // 
            this.dateEditTicketDateLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dateEditTicketDateLabel.Appearance.Options.UseFont = true;
            this.dateEditTicketDateLabel.Location = new System.Drawing.Point(220, 12);
            this.dateEditTicketDateLabel.Name = "dateEditTicketDateLabel";
            this.dateEditTicketDateLabel.Size = new System.Drawing.Size(94, 19);
            this.dateEditTicketDateLabel.TabIndex = 3;
            this.dateEditTicketDateLabel.Text = "Receipt Date:";
            // 
            // dateEditTicketDate
            // 
            this.dateEditTicketDate.EditValue = null;
            this.dateEditTicketDate.Location = new System.Drawing.Point(334, 1);
            this.dateEditTicketDate.Name = "dateEditTicketDate";
            this.dateEditTicketDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.dateEditTicketDate.Properties.Appearance.Options.UseFont = true;
            this.dateEditTicketDate.Properties.AppearanceCalendar.DayCellHighlighted.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditTicketDate.Properties.AppearanceCalendar.DayCellHighlighted.Options.UseFont = true;
            this.dateEditTicketDate.Properties.AppearanceCalendar.Header.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditTicketDate.Properties.AppearanceCalendar.Header.Options.UseFont = true;
            this.dateEditTicketDate.Properties.AppearanceCalendar.HeaderHighlighted.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditTicketDate.Properties.AppearanceCalendar.HeaderHighlighted.Options.UseFont = true;
            this.dateEditTicketDate.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditTicketDate.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dateEditTicketDate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 16F);
            this.dateEditTicketDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.dateEditTicketDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditTicketDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditTicketDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateEditTicketDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditTicketDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateEditTicketDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditTicketDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dateEditTicketDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateEditTicketDate.Size = new System.Drawing.Size(150, 36);
            this.dateEditTicketDate.TabIndex = 2;
            this.dateEditTicketDate.EditValueChanged += new System.EventHandler(this.dateEditReceiptDate_EditValueChanged);
            // 
            // panelControlFilter
            // 
            this.panelControlFilter.Controls.Add(this.dateEditTicketDate);
            this.panelControlFilter.Controls.Add(this.dateEditTicketDateLabel);
            this.panelControlFilter.Controls.Add(this.textEditReceiptNumber);
            this.panelControlFilter.Controls.Add(this.textEditReceiptNumberLabel);
            this.panelControlFilter.Controls.Add(this.rgSearchMode);
            this.panelControlFilter.Controls.Add(this.ceShowAllCashRegisters);
            this.panelControlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlFilter.Location = new System.Drawing.Point(0, 0);
            this.panelControlFilter.Name = "panelControlFilter";
            this.panelControlFilter.Size = new System.Drawing.Size(1341, 42);
            this.panelControlFilter.TabIndex = 6;
            // 
            // textEditReceiptNumber
            // 
            this.textEditReceiptNumber.EditValue = 0;
            this.textEditReceiptNumber.Location = new System.Drawing.Point(334, 1);
            this.textEditReceiptNumber.Name = "textEditReceiptNumber";
            this.textEditReceiptNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.textEditReceiptNumber.Properties.Appearance.Options.UseFont = true;
            this.textEditReceiptNumber.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditReceiptNumber.Properties.MaskSettings.Set("mask", "d");
            this.textEditReceiptNumber.Properties.UseMaskAsDisplayFormat = true;
            this.textEditReceiptNumber.Size = new System.Drawing.Size(150, 36);
            this.textEditReceiptNumber.TabIndex = 8;
            this.textEditReceiptNumber.Visible = false;
            this.textEditReceiptNumber.EditValueChanged += new System.EventHandler(this.textEditReceiptNumber_EditValueChanged);
            // 
            // textEditReceiptNumberLabel
            // 
            this.textEditReceiptNumberLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.textEditReceiptNumberLabel.Appearance.Options.UseFont = true;
            this.textEditReceiptNumberLabel.Location = new System.Drawing.Point(197, 12);
            this.textEditReceiptNumberLabel.Name = "textEditReceiptNumberLabel";
            this.textEditReceiptNumberLabel.Size = new System.Drawing.Size(117, 19);
            this.textEditReceiptNumberLabel.TabIndex = 7;
            this.textEditReceiptNumberLabel.Text = "Receipt number:";
            this.textEditReceiptNumberLabel.Visible = false;
            // 
            // rgSearchMode
            // 
            this.rgSearchMode.EditValue = 0;
            this.rgSearchMode.Location = new System.Drawing.Point(490, 1);
            this.rgSearchMode.Name = "rgSearchMode";
            this.rgSearchMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rgSearchMode.Properties.Appearance.Options.UseFont = true;
            this.rgSearchMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Search by date", true, null, "showByDate"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Search by receipt number", true, null, "showByPeriod")});
            this.rgSearchMode.Size = new System.Drawing.Size(415, 36);
            this.rgSearchMode.TabIndex = 5;
            this.rgSearchMode.Visible = false;
            this.rgSearchMode.SelectedIndexChanged += new System.EventHandler(this.rgSearchMode_SelectedIndexChanged);
            // 
            // ceShowAllCashRegisters
            // 
            this.ceShowAllCashRegisters.Location = new System.Drawing.Point(5, 10);
            this.ceShowAllCashRegisters.Name = "ceShowAllCashRegisters";
            this.ceShowAllCashRegisters.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ceShowAllCashRegisters.Properties.Appearance.Options.UseFont = true;
            this.ceShowAllCashRegisters.Properties.Caption = "Show all cash registers";
            this.ceShowAllCashRegisters.Size = new System.Drawing.Size(205, 23);
            this.ceShowAllCashRegisters.TabIndex = 4;
            this.ceShowAllCashRegisters.CheckedChanged += new System.EventHandler(this.ceShowAllCashRegisters_CheckedChanged);
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.receiptsInfoBindingSource;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 42);
            this.gridControl.MainView = this.gvReceipts;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riteCheckLotteryCode,
            this.rIICBTaxFree});
            this.gridControl.Size = new System.Drawing.Size(1341, 441);
            this.gridControl.TabIndex = 7;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReceipts,
            this.layoutView1});
            this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseUp);
            // 
            // receiptsInfoBindingSource
            // 
            this.receiptsInfoBindingSource.DataMember = "ReceiptsInfo";
            this.receiptsInfoBindingSource.DataSource = this.PosDataSet;
            // 
            // PosDataSet
            // 
            this.PosDataSet.DataSetName = "ReceiptSelectionDataSet";
            this.PosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvReceipts
            // 
            this.gvReceipts.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvReceipts.Appearance.GroupRow.Options.UseFont = true;
            this.gvReceipts.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 11F);
            this.gvReceipts.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvReceipts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReceiptNumber,
            this.colCreateTime,
            this.colTotalAmount,
            this.colDiscountValue,
            this.colCashierName,
            this.colOrderId,
            this.colCardBarcode,
            this.colCashRegister,
            this.colIsTaxFreeInvoice});
            this.gvReceipts.GridControl = this.gridControl;
            this.gvReceipts.GroupCount = 1;
            this.gvReceipts.Name = "gvReceipts";
            this.gvReceipts.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvReceipts.OptionsBehavior.Editable = false;
            this.gvReceipts.OptionsBehavior.ReadOnly = true;
            this.gvReceipts.OptionsView.ColumnAutoWidth = false;
            this.gvReceipts.OptionsView.ShowAutoFilterRow = true;
            this.gvReceipts.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvReceipts.OptionsView.ShowGroupPanel = false;
            this.gvReceipts.RowHeight = 55;
            this.gvReceipts.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCashRegister, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCreateTime, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colReceiptNumber
            // 
            this.colReceiptNumber.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colReceiptNumber.AppearanceCell.Options.UseFont = true;
            this.colReceiptNumber.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colReceiptNumber.AppearanceHeader.Options.UseFont = true;
            this.colReceiptNumber.Caption = "Receipt";
            this.colReceiptNumber.FieldName = "ReceiptNumber";
            this.colReceiptNumber.Name = "colReceiptNumber";
            this.colReceiptNumber.Visible = true;
            this.colReceiptNumber.VisibleIndex = 0;
            this.colReceiptNumber.Width = 181;
            // 
            // colCreateTime
            // 
            this.colCreateTime.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCreateTime.AppearanceCell.Options.UseFont = true;
            this.colCreateTime.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCreateTime.AppearanceHeader.Options.UseFont = true;
            this.colCreateTime.Caption = "Time";
            this.colCreateTime.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.colCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 1;
            this.colCreateTime.Width = 170;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colTotalAmount.AppearanceCell.Options.UseFont = true;
            this.colTotalAmount.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colTotalAmount.AppearanceHeader.Options.UseFont = true;
            this.colTotalAmount.DisplayFormat.FormatString = "C2";
            this.colTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colTotalAmount.FieldName = "TotalAmount";
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.Visible = true;
            this.colTotalAmount.VisibleIndex = 2;
            this.colTotalAmount.Width = 134;
            // 
            // colDiscountValue
            // 
            this.colDiscountValue.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colDiscountValue.AppearanceCell.Options.UseFont = true;
            this.colDiscountValue.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colDiscountValue.AppearanceHeader.Options.UseFont = true;
            this.colDiscountValue.DisplayFormat.FormatString = "C2";
            this.colDiscountValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDiscountValue.FieldName = "DiscountValue";
            this.colDiscountValue.Name = "colDiscountValue";
            this.colDiscountValue.Visible = true;
            this.colDiscountValue.VisibleIndex = 3;
            this.colDiscountValue.Width = 136;
            // 
            // colCashierName
            // 
            this.colCashierName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCashierName.AppearanceCell.Options.UseFont = true;
            this.colCashierName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCashierName.AppearanceHeader.Options.UseFont = true;
            this.colCashierName.Caption = "Cashier";
            this.colCashierName.FieldName = "CashierName";
            this.colCashierName.Name = "colCashierName";
            this.colCashierName.Visible = true;
            this.colCashierName.VisibleIndex = 4;
            this.colCashierName.Width = 207;
            // 
            // colOrderId
            // 
            this.colOrderId.Caption = "Ordine";
            this.colOrderId.FieldName = "OrderId";
            this.colOrderId.Name = "colOrderId";
            this.colOrderId.Width = 126;
            // 
            // colCardBarcode
            // 
            this.colCardBarcode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCardBarcode.AppearanceCell.Options.UseFont = true;
            this.colCardBarcode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCardBarcode.AppearanceHeader.Options.UseFont = true;
            this.colCardBarcode.FieldName = "CardBarcode";
            this.colCardBarcode.Name = "colCardBarcode";
            this.colCardBarcode.Visible = true;
            this.colCardBarcode.VisibleIndex = 5;
            this.colCardBarcode.Width = 255;
            // 
            // colCashRegister
            // 
            this.colCashRegister.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCashRegister.AppearanceCell.Options.UseFont = true;
            this.colCashRegister.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 11F);
            this.colCashRegister.AppearanceHeader.Options.UseFont = true;
            this.colCashRegister.Caption = "Cash Register";
            this.colCashRegister.FieldName = "CashRegister";
            this.colCashRegister.Name = "colCashRegister";
            this.colCashRegister.Visible = true;
            this.colCashRegister.VisibleIndex = 6;
            this.colCashRegister.Width = 140;
            // 
            // colIsTaxFreeInvoice
            // 
            this.colIsTaxFreeInvoice.Caption = " ";
            this.colIsTaxFreeInvoice.ColumnEdit = this.rIICBTaxFree;
            this.colIsTaxFreeInvoice.FieldName = "TaxFreeCode";
            this.colIsTaxFreeInvoice.Name = "colIsTaxFreeInvoice";
            this.colIsTaxFreeInvoice.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colIsTaxFreeInvoice.OptionsColumn.ReadOnly = true;
            this.colIsTaxFreeInvoice.Visible = true;
            this.colIsTaxFreeInvoice.VisibleIndex = 6;
            this.colIsTaxFreeInvoice.Width = 146;
            // 
            // rIICBTaxFree
            // 
            this.rIICBTaxFree.AutoHeight = false;
            this.rIICBTaxFree.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rIICBTaxFree.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rIICBTaxFree.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "GB", 0)});
            this.rIICBTaxFree.LargeImages = this.imageCollection;
            this.rIICBTaxFree.Name = "rIICBTaxFree";
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(70, 20);
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.InsertImage(global::NorvoVik.Properties.Resources.tax_free, "tax_free", typeof(global::NorvoVik.Properties.Resources), 0);
            this.imageCollection.Images.SetKeyName(0, "tax_free");
            // 
            // riteCheckLotteryCode
            // 
            this.riteCheckLotteryCode.AutoHeight = false;
            this.riteCheckLotteryCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riteCheckLotteryCode.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.riteCheckLotteryCode.Name = "riteCheckLotteryCode";
            this.riteCheckLotteryCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // layoutView1
            // 
            this.layoutView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.bandedGridColumn1});
            this.layoutView1.GridControl = this.gridControl;
            this.layoutView1.Name = "layoutView1";
            this.layoutView1.TemplateCard = this.layoutViewCard1;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "MyFirstButton";
            this.bandedGridColumn1.ColumnEdit = this.riteCheckLotteryCode;
            this.bandedGridColumn1.LayoutViewField = this.layoutViewField_bandedGridColumn1;
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            // 
            // layoutViewField_bandedGridColumn1
            // 
            this.layoutViewField_bandedGridColumn1.EditorPreferredWidth = 124;
            this.layoutViewField_bandedGridColumn1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_bandedGridColumn1.Name = "layoutViewField_bandedGridColumn1";
            this.layoutViewField_bandedGridColumn1.Size = new System.Drawing.Size(203, 20);
            this.layoutViewField_bandedGridColumn1.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_bandedGridColumn1});
            this.layoutViewCard1.Name = "layoutViewCard1";
            // 
            // ReceiptsInfoTableAdapter
            // 
            this.ReceiptsInfoTableAdapter.ClearBeforeFill = true;
            // 
            // ReceiptSelectionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panelControlFilter);
            this.Name = "ReceiptSelectionUserControl";
            this.Size = new System.Drawing.Size(1341, 483);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTicketDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTicketDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFilter)).EndInit();
            this.panelControlFilter.ResumeLayout(false);
            this.panelControlFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReceiptNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSearchMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowAllCashRegisters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiptsInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceipts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rIICBTaxFree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteCheckLotteryCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_bandedGridColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private TouchScrollHelper touchScrollHelper;
        private bool allowPrintCourtesyTicket;
        private DevExpress.XtraEditors.LabelControl dateEditTicketDateLabel;
        private DevExpress.XtraEditors.DateEdit dateEditTicketDate; 
        private DevExpress.XtraEditors.PanelControl panelControlFilter;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReceipts;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riteCheckLotteryCode;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_bandedGridColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DataSources.MainPosDataSet PosDataSet;
        private DataSources.MainPosDataSetTableAdapters.ReceiptsInfoTableAdapter ReceiptsInfoTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountValue;
        private DevExpress.XtraGrid.Columns.GridColumn colCashierName;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private System.Windows.Forms.BindingSource receiptsInfoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderId;
        private DevExpress.XtraGrid.Columns.GridColumn colCardBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colCashRegister;
        private DevExpress.XtraEditors.CheckEdit ceShowAllCashRegisters;
        private DevExpress.XtraGrid.Columns.GridColumn colIsTaxFreeInvoice;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rIICBTaxFree;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraEditors.RadioGroup rgSearchMode;
        private DevExpress.XtraEditors.LabelControl textEditReceiptNumberLabel;
        private DevExpress.XtraEditors.TextEdit textEditReceiptNumber;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
    }
}
