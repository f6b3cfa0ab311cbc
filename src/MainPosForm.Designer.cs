namespace NorvoVik
{
    partial class MainPosForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar3 = new DevExpress.XtraBars.Bar();
            barButtonItemKeyboard = new DevExpress.XtraBars.BarButtonItem();
            barItemSync = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemDiscountGrids = new DevExpress.XtraBars.BarCheckItem();
            barButtonVeriFactu = new DevExpress.XtraBars.BarButtonItem();
            barStaticItemStatus = new DevExpress.XtraBars.BarStaticItem();
            barStaticItemsStock = new DevExpress.XtraBars.BarStaticItem();
            bsiLotNumber = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            mainPosDataSet = new NorvoVik.DataSources.MainPosDataSet();
            paymentDataSet = new NorvoVik.DataSources.PaymentDataSet();
            lotsDataSet1 = new NorvoVik.DataSources.LotsDataSet();
            ticketRowsBindingSource = new System.Windows.Forms.BindingSource(components);
            employeesViewBindingSource = new System.Windows.Forms.BindingSource(components);
            workReceiptDiscountsBindingSource = new System.Windows.Forms.BindingSource(components);
            ticketRowDiscountsBindingSource = new System.Windows.Forms.BindingSource(components);
            employeesViewTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.EmployeesViewTableAdapter();
            productSellingInfoTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.ProductSellingInfoTableAdapter();
            workReceiptRowsTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.WorkReceiptRowsTableAdapter();
            workReceiptDiscountsTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.WorkReceiptDiscountsTableAdapter();
            workReceiptRowsDiscountsTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.WorkReceiptRowsDiscountsTableAdapter();
            totalAmountAndQuantityPerDayTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.TotalAmountAndQuantityPerDayTableAdapter();
            promotionsTableAdapter1 = new NorvoVik.DataSources.MainPosDataSetTableAdapters.PromotionsTableAdapter();
            promotionDetailsTableAdapter1 = new NorvoVik.DataSources.MainPosDataSetTableAdapters.PromotionDetailsTableAdapter();
            promotionsCumulabilityTableAdapter1 = new NorvoVik.DataSources.MainPosDataSetTableAdapters.PromotionsCumulabilityTableAdapter();
            workPaymentDetailsTableAdapter = new NorvoVik.DataSources.PaymentDataSetTableAdapters.WorkPaymentDetailsTableAdapter();
            posLotsGetSeasonForProductsTableAdapter1 = new NorvoVik.DataSources.LotsDataSetTableAdapters.POSLotsGetSeasonForProductsTableAdapter();
            posLotsGetWarehouseAndSeasonForProductsTableAdapter1 = new NorvoVik.DataSources.LotsDataSetTableAdapters.POSLotsGetWarehouseAndSeasonForProductsTableAdapter();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            panelBarcode = new DevExpress.XtraEditors.PanelControl();
            pictureBoxBarcode = new System.Windows.Forms.PictureBox();
            tbBarcode = new System.Windows.Forms.TextBox();
            panelControlClientInfo = new DevExpress.XtraEditors.PanelControl();
            peContact = new DevExpress.XtraEditors.PictureEdit();
            textEditClientName = new DevExpress.XtraEditors.TextEdit();
            peCard = new DevExpress.XtraEditors.PictureEdit();
            textEditCardNumber = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            textEditCardPoints = new DevExpress.XtraEditors.TextEdit();
            textEditGainPoints = new DevExpress.XtraEditors.TextEdit();
            sbClearContact = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gvMainPosForm = new DevExpress.XtraGrid.Views.Grid.GridView();
            colPhoto = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            colProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colSalesmanId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            colLotName = new DevExpress.XtraGrid.Columns.GridColumn();
            colWarehouseType = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitOfMeasure = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colVatRate = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountPercentage = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscounts = new DevExpress.XtraGrid.Columns.GridColumn();
            colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            colDeleteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControlDiscountGrids = new DevExpress.XtraEditors.PanelControl();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colDiscountCauseName = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountValue = new DevExpress.XtraGrid.Columns.GridColumn();
            colPointsUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl3 = new DevExpress.XtraGrid.GridControl();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colProduct1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountCauseName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountPercentage1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControlTotals = new DevExpress.XtraEditors.PanelControl();
            panelControlTotalsTop = new DevExpress.XtraEditors.PanelControl();
            sbTaxRate = new DevExpress.XtraEditors.SimpleButton();
            sbTaxValue = new DevExpress.XtraEditors.SimpleButton();
            pcRefreshTotals = new DevExpress.XtraEditors.PanelControl();
            sbRefreshTotals = new DevExpress.XtraEditors.SimpleButton();
            pcButtonContainer = new DevExpress.XtraEditors.PanelControl();
            sbCancelAll = new DevExpress.XtraEditors.SimpleButton();
            sbUsePoints = new DevExpress.XtraEditors.SimpleButton();
            sbTotalDiscount = new DevExpress.XtraEditors.SimpleButton();
            sbGrandTotal = new DevExpress.XtraEditors.SimpleButton();
            panelUserControls = new DevExpress.XtraEditors.PanelControl();
            labelUserControlCaption = new DevExpress.XtraEditors.LabelControl();
            panelBackAndMsg = new DevExpress.XtraEditors.PanelControl();
            sbBack = new DevExpress.XtraEditors.SimpleButton();
            panelControlLogo = new DevExpress.XtraEditors.PanelControl();
            panelClientLogo = new System.Windows.Forms.Panel();
            pbApplicationLogo = new System.Windows.Forms.PictureBox();
            panelBBCLogo = new System.Windows.Forms.Panel();
            pictureBoxLogoBBC = new System.Windows.Forms.PictureBox();
            panelMenu = new DevExpress.XtraEditors.PanelControl();
            mainMenuUserControl1 = new NorvoVik.UserControls.MainMenuUserControl();
            panelControlKeyboard = new DevExpress.XtraEditors.PanelControl();
            keyboardDisplayUserControl1 = new NorvoVik.UserControls.KeyboardDisplayUserControl();
            numericKeyboardUserControl1 = new NorvoVik.UserControls.NumericKeyboardUserControl();
            acceptCancelUserControl1 = new NorvoVik.UserControls.AcceptCancelUserControl();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            timerShowLogo = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(mainPosDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(paymentDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lotsDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ticketRowsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(employeesViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(workReceiptDiscountsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ticketRowDiscountsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvMainPosForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pbApplicationLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxLogoBBC)).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            panelBarcode.SuspendLayout();
            panelControlClientInfo.SuspendLayout();
            panelControlDiscountGrids.SuspendLayout();
            panelControlTotals.SuspendLayout();
            panelUserControls.SuspendLayout();
            panelControlLogo.SuspendLayout();
            panelMenu.SuspendLayout();
            panelControlKeyboard.SuspendLayout();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar3});
            // 
            // bar3
            // 
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar3.AddItems(new DevExpress.XtraBars.BarItem[] {
            barButtonItemKeyboard,
            barItemSync,
            barCheckItemDiscountGrids,
            barButtonVeriFactu,
            barStaticItemStatus,
            barStaticItemsStock,
            bsiLotNumber,
            barStaticItem1});
            // 
            // barButtonItemKeyboard
            // 
            barButtonItemKeyboard.Name = "barButtonItemKeyboard";
            barButtonItemKeyboard.ItemClick += barButtonItemKeyboard_ItemClick;
            // 
            // barItemSync
            // 
            barItemSync.Name = "barItemSync";
            barItemSync.ItemClick += barItemSync_ItemClick;
            // 
            // barCheckItemDiscountGrids
            // 
            barCheckItemDiscountGrids.Name = "barCheckItemDiscountGrids";
            barCheckItemDiscountGrids.CheckedChanged += barCheckItem1_CheckedChanged;
            // 
            // barButtonVeriFactu
            // 
            barButtonVeriFactu.Caption = "VeriFactu";
            barButtonVeriFactu.Name = "barButtonVeriFactu";
            // 
            // barStaticItemStatus
            // 
            barStaticItemStatus.Name = "barStaticItemStatus";
            // 
            // barStaticItemsStock
            // 
            barStaticItemsStock.Name = "barStaticItemsStock";
            // 
            // bsiLotNumber
            // 
            bsiLotNumber.Name = "bsiLotNumber";
            // 
            // barStaticItem1
            // 
            barStaticItem1.Name = "barStaticItem1";
            // 
            // mainPosDataSet
            // 
            mainPosDataSet.DataSetName = "MainPosDataSet";
            mainPosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // paymentDataSet
            // 
            paymentDataSet.DataSetName = "PaymentDataSet";
            paymentDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lotsDataSet1
            // 
            lotsDataSet1.DataSetName = "LotsDataSet";
            lotsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ticketRowsBindingSource
            // 
            ticketRowsBindingSource.DataMember = "TicketRows";
            ticketRowsBindingSource.DataSource = mainPosDataSet;
            ticketRowsBindingSource.CurrentChanged += ticketRowsBindingSource_CurrentChanged;
            // 
            // employeesViewBindingSource
            // 
            employeesViewBindingSource.DataMember = "EmployeesView";
            employeesViewBindingSource.DataSource = mainPosDataSet;
            // 
            // workReceiptDiscountsBindingSource
            // 
            workReceiptDiscountsBindingSource.DataMember = "WorkReceiptDiscounts";
            workReceiptDiscountsBindingSource.DataSource = mainPosDataSet;
            // 
            // ticketRowDiscountsBindingSource
            // 
            ticketRowDiscountsBindingSource.DataMember = "TicketRowManualDiscounts";
            ticketRowDiscountsBindingSource.DataSource = mainPosDataSet;
            // 
            // table adapters
            // 
            employeesViewTableAdapter.ClearBeforeFill = true;
            productSellingInfoTableAdapter.ClearBeforeFill = true;
            workReceiptRowsTableAdapter.ClearBeforeFill = true;
            workReceiptDiscountsTableAdapter.ClearBeforeFill = true;
            workReceiptRowsDiscountsTableAdapter.ClearBeforeFill = true;
            totalAmountAndQuantityPerDayTableAdapter.ClearBeforeFill = true;
            promotionsTableAdapter1.ClearBeforeFill = true;
            promotionDetailsTableAdapter1.ClearBeforeFill = true;
            promotionsCumulabilityTableAdapter1.ClearBeforeFill = true;
            workPaymentDetailsTableAdapter.ClearBeforeFill = true;
            posLotsGetSeasonForProductsTableAdapter1.ClearBeforeFill = true;
            posLotsGetWarehouseAndSeasonForProductsTableAdapter1.ClearBeforeFill = true;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            splitContainerControl1.Location = new System.Drawing.Point(0, 25);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(panelUserControls);
            splitContainerControl1.Panel1.Controls.Add(gridControl1);
            splitContainerControl1.Panel1.Controls.Add(panelControlDiscountGrids);
            splitContainerControl1.Panel1.Controls.Add(panelControlTotals);
            splitContainerControl1.Panel1.Controls.Add(panelControlClientInfo);
            splitContainerControl1.Panel1.Controls.Add(panelBarcode);
            splitContainerControl1.Panel2.Controls.Add(panelMenu);
            splitContainerControl1.Panel2.Controls.Add(panelControlKeyboard);
            splitContainerControl1.Panel2.Controls.Add(panelControlLogo);
            splitContainerControl1.Size = new System.Drawing.Size(1024, 743);
            splitContainerControl1.SplitterDistance = 690;
            splitContainerControl1.TabIndex = 0;
            // 
            // panelBarcode
            // 
            panelBarcode.Controls.Add(tbBarcode);
            panelBarcode.Controls.Add(pictureBoxBarcode);
            panelBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            panelBarcode.Name = "panelBarcode";
            panelBarcode.Padding = new System.Windows.Forms.Padding(4);
            panelBarcode.Size = new System.Drawing.Size(690, 48);
            // 
            // pictureBoxBarcode
            // 
            pictureBoxBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxBarcode.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBoxBarcode.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBoxBarcode.Name = "pictureBoxBarcode";
            pictureBoxBarcode.Size = new System.Drawing.Size(48, 38);
            pictureBoxBarcode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxBarcode.Click += pictureBoxBarcode_Click;
            // 
            // tbBarcode
            // 
            tbBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            tbBarcode.Font = new System.Drawing.Font("Tahoma", 18F);
            tbBarcode.Name = "tbBarcode";
            tbBarcode.TabIndex = 0;
            tbBarcode.KeyPress += textBoxBarcode_KeyPressed;
            // 
            // panelControlClientInfo
            // 
            panelControlClientInfo.Controls.Add(textEditClientName);
            panelControlClientInfo.Controls.Add(peCard);
            panelControlClientInfo.Controls.Add(textEditCardNumber);
            panelControlClientInfo.Controls.Add(labelControl4);
            panelControlClientInfo.Controls.Add(textEditCardPoints);
            panelControlClientInfo.Controls.Add(textEditGainPoints);
            panelControlClientInfo.Controls.Add(sbClearContact);
            panelControlClientInfo.Controls.Add(peContact);
            panelControlClientInfo.Dock = System.Windows.Forms.DockStyle.Top;
            panelControlClientInfo.Name = "panelControlClientInfo";
            panelControlClientInfo.Padding = new System.Windows.Forms.Padding(2);
            panelControlClientInfo.Size = new System.Drawing.Size(690, 38);
            // 
            // peContact
            // 
            peContact.Dock = System.Windows.Forms.DockStyle.Left;
            peContact.Name = "peContact";
            peContact.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            peContact.Size = new System.Drawing.Size(34, 32);
            // 
            // textEditClientName
            // 
            textEditClientName.Dock = System.Windows.Forms.DockStyle.Fill;
            textEditClientName.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditClientName.Name = "textEditClientName";
            textEditClientName.Properties.ReadOnly = true;
            textEditClientName.TabStop = false;
            // 
            // peCard
            // 
            peCard.Dock = System.Windows.Forms.DockStyle.Right;
            peCard.Name = "peCard";
            peCard.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            peCard.Size = new System.Drawing.Size(34, 32);
            // 
            // textEditCardNumber
            // 
            textEditCardNumber.Dock = System.Windows.Forms.DockStyle.Right;
            textEditCardNumber.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditCardNumber.Name = "textEditCardNumber";
            textEditCardNumber.Properties.ReadOnly = true;
            textEditCardNumber.Size = new System.Drawing.Size(150, 32);
            textEditCardNumber.TabStop = false;
            // 
            // labelControl4
            // 
            labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl4.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(50, 32);
            labelControl4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textEditCardPoints
            // 
            textEditCardPoints.Dock = System.Windows.Forms.DockStyle.Right;
            textEditCardPoints.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditCardPoints.Name = "textEditCardPoints";
            textEditCardPoints.Properties.ReadOnly = true;
            textEditCardPoints.Size = new System.Drawing.Size(70, 32);
            textEditCardPoints.TabStop = false;
            textEditCardPoints.Click += textEditCardPoints_Click;
            // 
            // textEditGainPoints
            // 
            textEditGainPoints.Dock = System.Windows.Forms.DockStyle.Right;
            textEditGainPoints.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditGainPoints.Name = "textEditGainPoints";
            textEditGainPoints.Properties.ReadOnly = true;
            textEditGainPoints.Size = new System.Drawing.Size(70, 32);
            textEditGainPoints.TabStop = false;
            // 
            // sbClearContact
            // 
            sbClearContact.Dock = System.Windows.Forms.DockStyle.Right;
            sbClearContact.Name = "sbClearContact";
            sbClearContact.Size = new System.Drawing.Size(70, 32);
            sbClearContact.TabStop = false;
            sbClearContact.Text = NorvoVik.Properties.Resources.GeneralClear;
            sbClearContact.Click += sbClearContact_Click;
            // 
            // gridControl1
            // 
            gridControl1.DataSource = ticketRowsBindingSource;
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.MainView = gvMainPosForm;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemPictureEdit1,
            repositoryItemGridLookUpEdit1});
            gridControl1.TabStop = false;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gvMainPosForm});
            gridControl1.Click += gridControl1_Click;
            // 
            // gvMainPosForm
            // 
            gvMainPosForm.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
            gvMainPosForm.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            gvMainPosForm.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colPhoto,
            colProduct,
            colDescription,
            colNotes,
            colSalesmanId,
            colLotName,
            colWarehouseType,
            colQuantity,
            colUnitOfMeasure,
            colPrice,
            colVatRate,
            colDiscountPercentage,
            colDiscounts,
            colValue,
            colDeleteColumn});
            gvMainPosForm.GridControl = gridControl1;
            gvMainPosForm.Name = "gvMainPosForm";
            gvMainPosForm.OptionsBehavior.Editable = false;
            gvMainPosForm.OptionsCustomization.AllowSort = false;
            gvMainPosForm.OptionsView.ShowFooter = true;
            gvMainPosForm.OptionsView.ShowGroupPanel = false;
            gvMainPosForm.OptionsView.ShowIndicator = false;
            gvMainPosForm.RowHeight = 40;
            gvMainPosForm.CustomDrawCell += gridView1_CustomDrawCell;
            gvMainPosForm.RowCellClick += gridView1_RowCellClick;
            gvMainPosForm.CustomUnboundColumnData += GvMainPosForm_CustomUnboundColumnData;
            // 
            // colPhoto
            // 
            colPhoto.ColumnEdit = repositoryItemPictureEdit1;
            colPhoto.FieldName = "Photo";
            colPhoto.Name = "colPhoto";
            colPhoto.Width = 50;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // colProduct
            // 
            colProduct.FieldName = "Product";
            colProduct.Name = "colProduct";
            colProduct.Visible = true;
            colProduct.VisibleIndex = 0;
            colProduct.Width = 110;
            // 
            // colDescription
            // 
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            colDescription.Visible = true;
            colDescription.VisibleIndex = 1;
            colDescription.Width = 200;
            // 
            // colNotes
            // 
            colNotes.Caption = NorvoVik.Properties.Resources.GeneralNotes;
            colNotes.FieldName = "Notes";
            colNotes.Name = "colNotes";
            colNotes.Width = 100;
            // 
            // colSalesmanId
            // 
            colSalesmanId.Caption = NorvoVik.Properties.Resources.GeneralSalesman;
            colSalesmanId.ColumnEdit = repositoryItemGridLookUpEdit1;
            colSalesmanId.FieldName = "SalesmanId";
            colSalesmanId.Name = "colSalesmanId";
            colSalesmanId.Width = 100;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            repositoryItemGridLookUpEdit1.DataSource = employeesViewBindingSource;
            repositoryItemGridLookUpEdit1.DisplayMember = "UserName";
            repositoryItemGridLookUpEdit1.ValueMember = "UserId";
            // 
            // colLotName
            // 
            colLotName.FieldName = "LotName";
            colLotName.Name = "colLotName";
            colLotName.Width = 80;
            // 
            // colWarehouseType
            // 
            colWarehouseType.Caption = "Wh";
            colWarehouseType.FieldName = "WarehouseType";
            colWarehouseType.Name = "colWarehouseType";
            colWarehouseType.Width = 40;
            // 
            // colQuantity
            // 
            colQuantity.DisplayFormat.FormatString = "0.###";
            colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantity.FieldName = "Quantity";
            colQuantity.Name = "colQuantity";
            colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", NorvoVik.Properties.Resources.MainPosForm_colQuantity_Summary2)});
            colQuantity.Visible = true;
            colQuantity.VisibleIndex = 2;
            colQuantity.Width = 60;
            // 
            // colUnitOfMeasure
            // 
            colUnitOfMeasure.Caption = "UM";
            colUnitOfMeasure.FieldName = "UnitOfMeasure";
            colUnitOfMeasure.Name = "colUnitOfMeasure";
            colUnitOfMeasure.Width = 40;
            // 
            // colPrice
            // 
            colPrice.DisplayFormat.FormatString = "N2";
            colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrice.FieldName = "GrossPrice";
            colPrice.Name = "colPrice";
            colPrice.Visible = true;
            colPrice.VisibleIndex = 3;
            colPrice.Width = 80;
            // 
            // colVatRate
            // 
            colVatRate.DisplayFormat.FormatString = "p0";
            colVatRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colVatRate.FieldName = "VatRate";
            colVatRate.Name = "colVatRate";
            colVatRate.Width = 50;
            // 
            // colDiscountPercentage
            // 
            colDiscountPercentage.DisplayFormat.FormatString = "P0";
            colDiscountPercentage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscountPercentage.FieldName = "DiscountPercentage";
            colDiscountPercentage.Name = "colDiscountPercentage";
            colDiscountPercentage.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            colDiscountPercentage.Visible = true;
            colDiscountPercentage.VisibleIndex = 4;
            colDiscountPercentage.Width = 60;
            // 
            // colDiscounts
            // 
            colDiscounts.Caption = NorvoVik.Properties.Resources.GeneralDiscount;
            colDiscounts.FieldName = "Discounts";
            colDiscounts.Name = "colDiscounts";
            colDiscounts.UnboundType = DevExpress.Data.UnboundColumnType.String;
            colDiscounts.Visible = true;
            colDiscounts.VisibleIndex = 5;
            colDiscounts.Width = 60;
            // 
            // colValue
            // 
            colValue.DisplayFormat.FormatString = "N2";
            colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colValue.FieldName = "TotalValue";
            colValue.Name = "colValue";
            colValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalValue", NorvoVik.Properties.Resources.MainPosForm_colValue_Summary2)});
            colValue.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            colValue.Visible = true;
            colValue.VisibleIndex = 6;
            colValue.Width = 90;
            // 
            // colDeleteColumn
            // 
            colDeleteColumn.Caption = " ";
            colDeleteColumn.FieldName = "DeleteColumn";
            colDeleteColumn.Name = "colDeleteColumn";
            colDeleteColumn.OptionsColumn.FixedWidth = true;
            colDeleteColumn.Visible = true;
            colDeleteColumn.VisibleIndex = 7;
            colDeleteColumn.Width = 45;
            // 
            // panelControlDiscountGrids
            // 
            panelControlDiscountGrids.Controls.Add(splitContainerControl2);
            panelControlDiscountGrids.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControlDiscountGrids.Name = "panelControlDiscountGrids";
            panelControlDiscountGrids.Size = new System.Drawing.Size(690, 140);
            // 
            // splitContainerControl2
            // 
            splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(gridControl2);
            splitContainerControl2.Panel2.Controls.Add(gridControl3);
            splitContainerControl2.Size = new System.Drawing.Size(688, 138);
            splitContainerControl2.SplitterDistance = 300;
            // 
            // gridControl2
            // 
            gridControl2.DataSource = workReceiptDiscountsBindingSource;
            gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl2.MainView = gridView2;
            gridControl2.Name = "gridControl2";
            gridControl2.TabStop = false;
            gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView2});
            gridControl2.Click += gridControl2_Click;
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colDiscountCauseName,
            colDiscountValue,
            colPointsUsed});
            gridView2.GridControl = gridControl2;
            gridView2.Name = "gridView2";
            gridView2.OptionsBehavior.Editable = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.OptionsView.ShowIndicator = false;
            // 
            // colDiscountCauseName
            // 
            colDiscountCauseName.FieldName = "DiscountCauseName";
            colDiscountCauseName.Name = "colDiscountCauseName";
            colDiscountCauseName.Visible = true;
            colDiscountCauseName.VisibleIndex = 0;
            colDiscountCauseName.Width = 150;
            // 
            // colDiscountValue
            // 
            colDiscountValue.DisplayFormat.FormatString = "N2";
            colDiscountValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscountValue.FieldName = "DiscountValue";
            colDiscountValue.Name = "colDiscountValue";
            colDiscountValue.Visible = true;
            colDiscountValue.VisibleIndex = 1;
            // 
            // colPointsUsed
            // 
            colPointsUsed.FieldName = "PointsUsed";
            colPointsUsed.Name = "colPointsUsed";
            colPointsUsed.Visible = true;
            colPointsUsed.VisibleIndex = 2;
            // 
            // gridControl3
            // 
            gridControl3.DataSource = ticketRowDiscountsBindingSource;
            gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl3.MainView = gridView3;
            gridControl3.Name = "gridControl3";
            gridControl3.TabStop = false;
            gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView3});
            gridControl3.Click += gridControl3_Click;
            // 
            // gridView3
            // 
            gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colProduct1,
            colDiscountCauseName1,
            colDiscountPercentage1,
            colDiscountValue1});
            gridView3.GridControl = gridControl3;
            gridView3.Name = "gridView3";
            gridView3.OptionsBehavior.Editable = false;
            gridView3.OptionsView.ShowGroupPanel = false;
            gridView3.OptionsView.ShowIndicator = false;
            gridView3.CustomUnboundColumnData += gridView3_CustomUnboundColumnData;
            // 
            // colProduct1
            // 
            colProduct1.FieldName = "Product";
            colProduct1.Name = "colProduct1";
            colProduct1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            colProduct1.Visible = true;
            colProduct1.VisibleIndex = 0;
            colProduct1.Width = 100;
            // 
            // colDiscountCauseName1
            // 
            colDiscountCauseName1.FieldName = "DiscountCauseName";
            colDiscountCauseName1.Name = "colDiscountCauseName1";
            colDiscountCauseName1.Visible = true;
            colDiscountCauseName1.VisibleIndex = 1;
            colDiscountCauseName1.Width = 150;
            // 
            // colDiscountPercentage1
            // 
            colDiscountPercentage1.DisplayFormat.FormatString = "0.##";
            colDiscountPercentage1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscountPercentage1.FieldName = "DiscountPercentage";
            colDiscountPercentage1.Name = "colDiscountPercentage1";
            colDiscountPercentage1.Visible = true;
            colDiscountPercentage1.VisibleIndex = 2;
            colDiscountPercentage1.Width = 60;
            // 
            // colDiscountValue1
            // 
            colDiscountValue1.DisplayFormat.FormatString = "N2";
            colDiscountValue1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscountValue1.FieldName = "DiscountValue";
            colDiscountValue1.Name = "colDiscountValue1";
            colDiscountValue1.Visible = true;
            colDiscountValue1.VisibleIndex = 3;
            // 
            // panelControlTotals
            // 
            panelControlTotals.Controls.Add(pcButtonContainer);
            panelControlTotals.Controls.Add(pcRefreshTotals);
            panelControlTotals.Controls.Add(panelControlTotalsTop);
            panelControlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControlTotals.Name = "panelControlTotals";
            panelControlTotals.Size = new System.Drawing.Size(690, 110);
            // 
            // panelControlTotalsTop
            // 
            panelControlTotalsTop.Controls.Add(sbTaxValue);
            panelControlTotalsTop.Controls.Add(sbTaxRate);
            panelControlTotalsTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelControlTotalsTop.Name = "panelControlTotalsTop";
            panelControlTotalsTop.Size = new System.Drawing.Size(688, 36);
            // 
            // sbTaxRate
            // 
            sbTaxRate.Dock = System.Windows.Forms.DockStyle.Left;
            sbTaxRate.Font = new System.Drawing.Font("Tahoma", 11F);
            sbTaxRate.Name = "sbTaxRate";
            sbTaxRate.Size = new System.Drawing.Size(160, 34);
            sbTaxRate.TabStop = false;
            // 
            // sbTaxValue
            // 
            sbTaxValue.Dock = System.Windows.Forms.DockStyle.Left;
            sbTaxValue.Font = new System.Drawing.Font("Tahoma", 11F);
            sbTaxValue.Name = "sbTaxValue";
            sbTaxValue.Size = new System.Drawing.Size(160, 34);
            sbTaxValue.TabStop = false;
            // 
            // pcRefreshTotals
            // 
            pcRefreshTotals.Controls.Add(sbRefreshTotals);
            pcRefreshTotals.Dock = System.Windows.Forms.DockStyle.Right;
            pcRefreshTotals.Name = "pcRefreshTotals";
            pcRefreshTotals.Size = new System.Drawing.Size(80, 72);
            // 
            // sbRefreshTotals
            // 
            sbRefreshTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            sbRefreshTotals.Name = "sbRefreshTotals";
            sbRefreshTotals.TabStop = false;
            sbRefreshTotals.Text = NorvoVik.Properties.Resources.GeneralRefresh;
            sbRefreshTotals.Click += sbRefreshTotals_Click;
            // 
            // pcButtonContainer
            // 
            pcButtonContainer.Controls.Add(sbGrandTotal);
            pcButtonContainer.Controls.Add(sbTotalDiscount);
            pcButtonContainer.Controls.Add(sbUsePoints);
            pcButtonContainer.Controls.Add(sbCancelAll);
            pcButtonContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            pcButtonContainer.Name = "pcButtonContainer";
            // 
            // sbCancelAll
            // 
            sbCancelAll.Dock = System.Windows.Forms.DockStyle.Left;
            sbCancelAll.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            sbCancelAll.ForeColor = System.Drawing.Color.DarkRed;
            sbCancelAll.Name = "sbCancelAll";
            sbCancelAll.Size = new System.Drawing.Size(120, 70);
            sbCancelAll.TabStop = false;
            sbCancelAll.Click += simpleButtonCancelAll_Click;
            // 
            // sbUsePoints
            // 
            sbUsePoints.Dock = System.Windows.Forms.DockStyle.Left;
            sbUsePoints.Font = new System.Drawing.Font("Tahoma", 12F);
            sbUsePoints.Name = "sbUsePoints";
            sbUsePoints.Size = new System.Drawing.Size(110, 70);
            sbUsePoints.TabStop = false;
            sbUsePoints.Click += simpleButtonUsePoints_Click;
            // 
            // sbTotalDiscount
            // 
            sbTotalDiscount.Dock = System.Windows.Forms.DockStyle.Left;
            sbTotalDiscount.Font = new System.Drawing.Font("Tahoma", 14F);
            sbTotalDiscount.Name = "sbTotalDiscount";
            sbTotalDiscount.Size = new System.Drawing.Size(150, 70);
            sbTotalDiscount.TabStop = false;
            sbTotalDiscount.Click += simpleButtonChangeTotalDiscount_Click;
            // 
            // sbGrandTotal
            // 
            sbGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            sbGrandTotal.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            sbGrandTotal.Name = "sbGrandTotal";
            sbGrandTotal.TabStop = false;
            sbGrandTotal.Click += simpleButtonChangeGrandTotal_Click;
            // 
            // panelUserControls
            // 
            // The screens are shown here, over the ticket grid; hidden while the sale itself shows.
            panelUserControls.Controls.Add(panelBackAndMsg);
            panelUserControls.Controls.Add(labelUserControlCaption);
            panelUserControls.Dock = System.Windows.Forms.DockStyle.Fill;
            panelUserControls.Name = "panelUserControls";
            panelUserControls.Visible = false;
            // 
            // labelUserControlCaption
            // 
            labelUserControlCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelUserControlCaption.Dock = System.Windows.Forms.DockStyle.Top;
            labelUserControlCaption.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            labelUserControlCaption.Name = "labelUserControlCaption";
            labelUserControlCaption.Size = new System.Drawing.Size(690, 32);
            labelUserControlCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelBackAndMsg
            // 
            panelBackAndMsg.Controls.Add(sbBack);
            panelBackAndMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBackAndMsg.Name = "panelBackAndMsg";
            panelBackAndMsg.Size = new System.Drawing.Size(690, 52);
            // 
            // sbBack
            // 
            sbBack.Dock = System.Windows.Forms.DockStyle.Left;
            sbBack.Font = new System.Drawing.Font("Tahoma", 12F);
            sbBack.Name = "sbBack";
            sbBack.Size = new System.Drawing.Size(140, 50);
            sbBack.TabStop = false;
            sbBack.Click += sbBack_Click;
            // 
            // panelControlLogo
            // 
            panelControlLogo.Controls.Add(panelClientLogo);
            panelControlLogo.Controls.Add(panelBBCLogo);
            panelControlLogo.Dock = System.Windows.Forms.DockStyle.Top;
            panelControlLogo.Name = "panelControlLogo";
            panelControlLogo.Size = new System.Drawing.Size(329, 70);
            // 
            // panelClientLogo
            // 
            panelClientLogo.Controls.Add(pbApplicationLogo);
            panelClientLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            panelClientLogo.Name = "panelClientLogo";
            // 
            // pbApplicationLogo
            // 
            pbApplicationLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            pbApplicationLogo.Name = "pbApplicationLogo";
            pbApplicationLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // panelBBCLogo
            // 
            panelBBCLogo.Controls.Add(pictureBoxLogoBBC);
            panelBBCLogo.Dock = System.Windows.Forms.DockStyle.Right;
            panelBBCLogo.Name = "panelBBCLogo";
            panelBBCLogo.Size = new System.Drawing.Size(150, 68);
            // 
            // pictureBoxLogoBBC
            // 
            pictureBoxLogoBBC.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBoxLogoBBC.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBoxLogoBBC.Name = "pictureBoxLogoBBC";
            pictureBoxLogoBBC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxLogoBBC.Click += pictureBoxLogoBBC_Click;
            // 
            // panelMenu
            // 
            // The constructor brings panelControlKeyboard to the front, so while the keypad shows it
            // lies over the bottom of the menu.
            panelMenu.Controls.Add(mainMenuUserControl1);
            panelMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMenu.Name = "panelMenu";
            panelMenu.Size = new System.Drawing.Size(329, 383);
            // 
            // mainMenuUserControl1
            // 
            mainMenuUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            mainMenuUserControl1.Name = "mainMenuUserControl1";
            mainMenuUserControl1.ButtonPressed += mainMenuUserControl1_ButtonPressed;
            mainMenuUserControl1.Click += mainMenuUserControl1_Click;
            // 
            // panelControlKeyboard
            // 
            panelControlKeyboard.Controls.Add(numericKeyboardUserControl1);
            panelControlKeyboard.Controls.Add(acceptCancelUserControl1);
            panelControlKeyboard.Controls.Add(keyboardDisplayUserControl1);
            panelControlKeyboard.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControlKeyboard.Name = "panelControlKeyboard";
            panelControlKeyboard.Size = new System.Drawing.Size(329, 290);
            // 
            // keyboardDisplayUserControl1
            // 
            keyboardDisplayUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            keyboardDisplayUserControl1.Font = new System.Drawing.Font("Tahoma", 14F);
            keyboardDisplayUserControl1.Name = "keyboardDisplayUserControl1";
            keyboardDisplayUserControl1.Size = new System.Drawing.Size(327, 60);
            // 
            // numericKeyboardUserControl1
            // 
            // Docked at the bottom, not filling: the constructor adds it to panelControlKeyboard once
            // more, which may move it in the docking order.
            numericKeyboardUserControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            numericKeyboardUserControl1.KeyboardDisplayUserControl = keyboardDisplayUserControl1;
            numericKeyboardUserControl1.Name = "numericKeyboardUserControl1";
            numericKeyboardUserControl1.Size = new System.Drawing.Size(327, 176);
            // 
            // acceptCancelUserControl1
            // 
            acceptCancelUserControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            acceptCancelUserControl1.Font = new System.Drawing.Font("Tahoma", 12F);
            acceptCancelUserControl1.Name = "acceptCancelUserControl1";
            acceptCancelUserControl1.Size = new System.Drawing.Size(327, 50);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Name = "layoutControlGroup2";
            // 
            // timerShowLogo
            // 
            timerShowLogo.Interval = 1000;
            timerShowLogo.Tick += timerShowLogo_Tick;
            // 
            // MainPosForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1024, 768);
            Controls.Add(splitContainerControl1);
            MinimumSize = new System.Drawing.Size(1024, 700);
            Name = "MainPosForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Set after the form's own controls, so the bar is docked before the split container.
            barManager1.Form = this;
            Load += MainPosForm_Load;
            Resize += MainPosForm_Resize;
            ((System.ComponentModel.ISupportInitialize)(mainPosDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(paymentDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lotsDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ticketRowsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(employeesViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(workReceiptDiscountsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ticketRowDiscountsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvMainPosForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbApplicationLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxLogoBBC)).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            splitContainerControl1.Panel2.ResumeLayout(false);
            splitContainerControl1.ResumeLayout(false);
            panelBarcode.ResumeLayout(false);
            panelBarcode.PerformLayout();
            panelControlClientInfo.ResumeLayout(false);
            panelControlDiscountGrids.ResumeLayout(false);
            panelControlTotals.ResumeLayout(false);
            panelUserControls.ResumeLayout(false);
            panelControlLogo.ResumeLayout(false);
            panelMenu.ResumeLayout(false);
            panelControlKeyboard.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private void mainMenuUserControl1_ButtonPressed(object sender, NorvoVik.UserControls.ButtonPressedEventArgs e)
        {
            ActionMenuButtonPressed(e.Action);
        }

        private void sbBack_Click(object sender, System.EventArgs e)
        {
            ShowPreviousUserControl();
        }

        private void sbClearContact_Click(object sender, System.EventArgs e)
        {
            ClearClient();
        }

        private void barButtonItemKeyboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            keyboardFrm.Show();
            keyboardFrm.BringToFront();
        }

        // The product of the ticket row a manual discount belongs to (none for a discount on the subtotal).
        private void gridView3_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == colProduct1 && e.IsGetData)
                e.Value = ((System.Data.DataRowView)e.Row).Row.GetParentRow("TicketRows_TicketRowManualDiscounts")?["Product"];
        }
    }
}
