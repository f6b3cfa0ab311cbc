using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace NorvoVik.UserControls
{
    partial class ClientOrdersUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientOrdersUserControl));
            reservationsDataSet1 = new NorvoVik.DataSources.ReservationsDataSet();
            orderHeadersTableAdapter1 = new NorvoVik.DataSources.ReservationsDataSetTableAdapters.OrderHeadersTableAdapter();
            orderRowsTableAdapter1 = new NorvoVik.DataSources.ReservationsDataSetTableAdapters.OrderRowsTableAdapter();
            orderActionsTableAdapter1 = new NorvoVik.DataSources.ReservationsDataSetTableAdapters.OrderActionsTableAdapter();
            orderDiscountsTableAdapter1 = new NorvoVik.DataSources.ReservationsDataSetTableAdapters.OrderDiscountsTableAdapter();
            gridControlDetails = new DevExpress.XtraGrid.GridControl();
            bindingSourceOrderRow = new System.Windows.Forms.BindingSource(components);
            gridViewDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            colOrderId = new DevExpress.XtraGrid.Columns.GridColumn();
            colRowType = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrderDetailId = new DevExpress.XtraGrid.Columns.GridColumn();
            colStyleId = new DevExpress.XtraGrid.Columns.GridColumn();
            colCloseTime = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkApprovedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colApproveTime = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colNetRowValueVatIncluded = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountValue = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            colVatId = new DevExpress.XtraGrid.Columns.GridColumn();
            colVatRate = new DevExpress.XtraGrid.Columns.GridColumn();
            colFiscalPrinterDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitOfMeasure = new DevExpress.XtraGrid.Columns.GridColumn();
            colDecimalPlaces = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrintType = new DevExpress.XtraGrid.Columns.GridColumn();
            colOperationType = new DevExpress.XtraGrid.Columns.GridColumn();
            colActionIndexRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colReturnProductInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoiceContactId = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrderActionId = new DevExpress.XtraGrid.Columns.GridColumn();
            colSaleState = new DevExpress.XtraGrid.Columns.GridColumn();
            riceSaleState = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            pcActions = new DevExpress.XtraEditors.PanelControl();
            sbRetrive = new DevExpress.XtraEditors.SimpleButton();
            sbAdvancePayment = new DevExpress.XtraEditors.SimpleButton();
            pcAdvance = new DevExpress.XtraEditors.PanelControl();
            teAdvance = new DevExpress.XtraEditors.TextEdit();
            spCancel = new DevExpress.XtraEditors.SimpleButton();
            spOK = new DevExpress.XtraEditors.SimpleButton();
            lcAdvance = new DevExpress.XtraEditors.LabelControl();
            pcPayment = new DevExpress.XtraEditors.PanelControl();
            lcPaymentMethod = new DevExpress.XtraEditors.LabelControl();
            lcPaymentMessage = new DevExpress.XtraEditors.LabelControl();
            sbPayment = new DevExpress.XtraEditors.SimpleButton();
            labelControlClient = new DevExpress.XtraEditors.LabelControl();
            labelControlAction = new DevExpress.XtraEditors.LabelControl();
            textEditClient = new DevExpress.XtraEditors.TextEdit();
            textEditAction = new DevExpress.XtraEditors.TextEdit();
            labelControlOrder = new DevExpress.XtraEditors.LabelControl();
            teBarcode = new DevExpress.XtraEditors.TextEdit();
            textEditOrder = new DevExpress.XtraEditors.TextEdit();
            lcBarcode = new DevExpress.XtraEditors.LabelControl();
            sbOK = new DevExpress.XtraEditors.SimpleButton();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            pcChangeComponent = new DevExpress.XtraEditors.PanelControl();
            sbChangeComponent = new DevExpress.XtraEditors.SimpleButton();
            pcDeliver = new System.Windows.Forms.Panel();
            sbRequestCarrier = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)reservationsDataSet1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceOrderRow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)riceSaleState).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pcActions).BeginInit();
            pcActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pcAdvance).BeginInit();
            pcAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)teAdvance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcPayment).BeginInit();
            pcPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditClient.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditAction.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teBarcode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditOrder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pcChangeComponent).BeginInit();
            pcChangeComponent.SuspendLayout();
            pcDeliver.SuspendLayout();
            SuspendLayout();
            // 
            // reservationsDataSet1
            // 
            reservationsDataSet1.DataSetName = "ReservationsDataSet";
            reservationsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // orderHeadersTableAdapter1
            // 
            orderHeadersTableAdapter1.ClearBeforeFill = true;
            // 
            // orderRowsTableAdapter1
            // 
            orderRowsTableAdapter1.ClearBeforeFill = true;
            // 
            // orderActionsTableAdapter1
            // 
            orderActionsTableAdapter1.ClearBeforeFill = true;
            // 
            // orderDiscountsTableAdapter1
            // 
            orderDiscountsTableAdapter1.ClearBeforeFill = true;
            // 
            // gridControlDetails
            // 
            gridControlDetails.DataSource = bindingSourceOrderRow;
            gridControlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControlDetails.Location = new System.Drawing.Point(0, 0);
            gridControlDetails.MainView = gridViewDetails;
            gridControlDetails.Name = "gridControlDetails";
            gridControlDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { riceSaleState });
            gridControlDetails.Size = new System.Drawing.Size(672, 287);
            gridControlDetails.TabIndex = 3;
            gridControlDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewDetails });
            gridControlDetails.Visible = false;
            // 
            // bindingSourceOrderRow
            // 
            bindingSourceOrderRow.DataMember = "OrderRows";
            bindingSourceOrderRow.DataSource = reservationsDataSet1;
            // 
            // gridViewDetails
            // 
            gridViewDetails.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            gridViewDetails.Appearance.FooterPanel.Options.UseFont = true;
            gridViewDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colOrderId, colRowType, colOrderDetailId, colStyleId, colCloseTime, colWorkApprovedQuantity, colApproveTime, colQuantity, colNetRowValueVatIncluded, colDiscountValue, colProductName, colProductDescription, colProductCode, colBarcode, colVatId, colVatRate, colFiscalPrinterDepartment, colUnitOfMeasure, colDecimalPlaces, colPrintType, colOperationType, colActionIndexRowNumber, colReturnProductInvoiceNumber, colInvoiceContactId, colOrderActionId, colSaleState });
            gridViewDetails.GridControl = gridControlDetails;
            gridViewDetails.Name = "gridViewDetails";
            gridViewDetails.OptionsBehavior.Editable = false;
            gridViewDetails.OptionsView.ColumnAutoWidth = false;
            gridViewDetails.OptionsView.ShowFooter = true;
            gridViewDetails.OptionsView.ShowGroupPanel = false;
            // 
            // colOrderId
            // 
            colOrderId.FieldName = "OrderId";
            colOrderId.Name = "colOrderId";
            // 
            // colRowType
            // 
            colRowType.FieldName = "RowType";
            colRowType.Name = "colRowType";
            // 
            // colOrderDetailId
            // 
            colOrderDetailId.FieldName = "OrderDetailId";
            colOrderDetailId.Name = "colOrderDetailId";
            // 
            // colStyleId
            // 
            colStyleId.FieldName = "StyleId";
            colStyleId.Name = "colStyleId";
            // 
            // colCloseTime
            // 
            colCloseTime.FieldName = "CloseTime";
            colCloseTime.Name = "colCloseTime";
            // 
            // colWorkApprovedQuantity
            // 
            colWorkApprovedQuantity.FieldName = "WorkApprovedQuantity";
            colWorkApprovedQuantity.Name = "colWorkApprovedQuantity";
            // 
            // colApproveTime
            // 
            colApproveTime.FieldName = "ApproveTime";
            colApproveTime.Name = "colApproveTime";
            // 
            // colQuantity
            // 
            colQuantity.DisplayFormat.FormatString = "N0";
            colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantity.FieldName = "Quantity";
            colQuantity.Name = "colQuantity";
            colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:N0}") });
            colQuantity.Visible = true;
            colQuantity.VisibleIndex = 2;
            colQuantity.Width = 64;
            // 
            // colNetRowValueVatIncluded
            // 
            colNetRowValueVatIncluded.Caption = "Price";
            colNetRowValueVatIncluded.DisplayFormat.FormatString = "C2";
            colNetRowValueVatIncluded.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colNetRowValueVatIncluded.FieldName = "NetRowValueVatIncluded";
            colNetRowValueVatIncluded.Name = "colNetRowValueVatIncluded";
            colNetRowValueVatIncluded.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "NetRowValueVatIncluded", "{0:C2}") });
            colNetRowValueVatIncluded.Visible = true;
            colNetRowValueVatIncluded.VisibleIndex = 3;
            colNetRowValueVatIncluded.Width = 134;
            // 
            // colDiscountValue
            // 
            colDiscountValue.FieldName = "DiscountValue";
            colDiscountValue.Name = "colDiscountValue";
            // 
            // colProductName
            // 
            colProductName.FieldName = "ProductName";
            colProductName.Name = "colProductName";
            colProductName.Visible = true;
            colProductName.VisibleIndex = 1;
            colProductName.Width = 246;
            // 
            // colProductDescription
            // 
            colProductDescription.FieldName = "ProductDescription";
            colProductDescription.Name = "colProductDescription";
            // 
            // colProductCode
            // 
            colProductCode.FieldName = "ProductCode";
            colProductCode.Name = "colProductCode";
            colProductCode.Visible = true;
            colProductCode.VisibleIndex = 0;
            colProductCode.Width = 132;
            // 
            // colBarcode
            // 
            colBarcode.FieldName = "Barcode";
            colBarcode.Name = "colBarcode";
            // 
            // colVatId
            // 
            colVatId.FieldName = "VatId";
            colVatId.Name = "colVatId";
            // 
            // colVatRate
            // 
            colVatRate.FieldName = "VatRate";
            colVatRate.Name = "colVatRate";
            // 
            // colFiscalPrinterDepartment
            // 
            colFiscalPrinterDepartment.FieldName = "FiscalPrinterDepartment";
            colFiscalPrinterDepartment.Name = "colFiscalPrinterDepartment";
            // 
            // colUnitOfMeasure
            // 
            colUnitOfMeasure.FieldName = "UnitOfMeasure";
            colUnitOfMeasure.Name = "colUnitOfMeasure";
            // 
            // colDecimalPlaces
            // 
            colDecimalPlaces.FieldName = "DecimalPlaces";
            colDecimalPlaces.Name = "colDecimalPlaces";
            // 
            // colPrintType
            // 
            colPrintType.FieldName = "PrintType";
            colPrintType.Name = "colPrintType";
            // 
            // colOperationType
            // 
            colOperationType.FieldName = "OperationType";
            colOperationType.Name = "colOperationType";
            // 
            // colActionIndexRowNumber
            // 
            colActionIndexRowNumber.FieldName = "ActionIndexRowNumber";
            colActionIndexRowNumber.Name = "colActionIndexRowNumber";
            // 
            // colReturnProductInvoiceNumber
            // 
            colReturnProductInvoiceNumber.FieldName = "ReturnProductInvoiceNumber";
            colReturnProductInvoiceNumber.Name = "colReturnProductInvoiceNumber";
            // 
            // colInvoiceContactId
            // 
            colInvoiceContactId.FieldName = "InvoiceContactId";
            colInvoiceContactId.Name = "colInvoiceContactId";
            // 
            // colOrderActionId
            // 
            colOrderActionId.FieldName = "OrderActionId";
            colOrderActionId.Name = "colOrderActionId";
            // 
            // colSaleState
            // 
            colSaleState.ColumnEdit = riceSaleState;
            colSaleState.FieldName = "SaleState";
            colSaleState.Name = "colSaleState";
            colSaleState.OptionsColumn.AllowEdit = false;
            colSaleState.OptionsColumn.ReadOnly = true;
            colSaleState.Visible = true;
            colSaleState.VisibleIndex = 4;
            // 
            // riceSaleState
            // 
            riceSaleState.AutoHeight = false;
            riceSaleState.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            riceSaleState.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 4, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 5, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 6, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 7, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 8, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 9, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 10, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 11, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 12, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 13, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 14, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 15, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 16, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 17, -1) });
            riceSaleState.Name = "riceSaleState";
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(gridControlDetails);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl2.Location = new System.Drawing.Point(0, 175);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(672, 287);
            panelControl2.TabIndex = 7;
            // 
            // pcActions
            // 
            pcActions.Controls.Add(sbRetrive);
            pcActions.Controls.Add(sbAdvancePayment);
            pcActions.Location = new System.Drawing.Point(376, 72);
            pcActions.Name = "pcActions";
            pcActions.Size = new System.Drawing.Size(238, 97);
            pcActions.TabIndex = 7;
            pcActions.Visible = false;
            // 
            // sbRetrive
            // 
            sbRetrive.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            sbRetrive.Appearance.Options.UseFont = true;
            sbRetrive.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("sbRetrive.ImageOptions.Image");
            sbRetrive.Location = new System.Drawing.Point(5, 54);
            sbRetrive.Name = "sbRetrive";
            sbRetrive.Size = new System.Drawing.Size(192, 40);
            sbRetrive.TabIndex = 6;
            sbRetrive.Text = "Retrive total";
            sbRetrive.Click += sbRetrive_Click;
            // 
            // sbAdvancePayment
            // 
            sbAdvancePayment.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            sbAdvancePayment.Appearance.Options.UseFont = true;
            sbAdvancePayment.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("sbAdvancePayment.ImageOptions.Image");
            sbAdvancePayment.Location = new System.Drawing.Point(5, 5);
            sbAdvancePayment.Name = "sbAdvancePayment";
            sbAdvancePayment.Size = new System.Drawing.Size(192, 40);
            sbAdvancePayment.TabIndex = 5;
            sbAdvancePayment.Text = "Advance";
            sbAdvancePayment.Click += sbAdvancePayment_Click;
            // 
            // pcAdvance
            // 
            pcAdvance.Controls.Add(teAdvance);
            pcAdvance.Controls.Add(spCancel);
            pcAdvance.Controls.Add(spOK);
            pcAdvance.Controls.Add(lcAdvance);
            pcAdvance.Location = new System.Drawing.Point(376, 72);
            pcAdvance.Name = "pcAdvance";
            pcAdvance.Size = new System.Drawing.Size(215, 97);
            pcAdvance.TabIndex = 7;
            pcAdvance.Visible = false;
            // 
            // teAdvance
            // 
            teAdvance.Location = new System.Drawing.Point(101, 12);
            teAdvance.Name = "teAdvance";
            teAdvance.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            teAdvance.Properties.Appearance.Options.UseFont = true;
            teAdvance.Properties.Mask.UseMaskAsDisplayFormat = true;
            teAdvance.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            teAdvance.Properties.MaskSettings.Set("mask", "c2");
            teAdvance.Properties.MaskSettings.Set("valueType", typeof(decimal));
            teAdvance.Size = new System.Drawing.Size(109, 30);
            teAdvance.TabIndex = 7;
            teAdvance.KeyPress += teAdvance_KeyPress;
            // 
            // spCancel
            // 
            spCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            spCancel.Appearance.Options.UseFont = true;
            spCancel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("spCancel.ImageOptions.Image");
            spCancel.Location = new System.Drawing.Point(101, 52);
            spCancel.Name = "spCancel";
            spCancel.Size = new System.Drawing.Size(109, 40);
            spCancel.TabIndex = 6;
            spCancel.Text = "Cancel";
            spCancel.Click += spCancel_Click;
            // 
            // spOK
            // 
            spOK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            spOK.Appearance.Options.UseFont = true;
            spOK.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("spOK.ImageOptions.Image");
            spOK.Location = new System.Drawing.Point(5, 53);
            spOK.Name = "spOK";
            spOK.Size = new System.Drawing.Size(90, 40);
            spOK.TabIndex = 5;
            spOK.Text = "OK";
            spOK.Click += spOK_Click;
            // 
            // lcAdvance
            // 
            lcAdvance.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lcAdvance.Appearance.Options.UseFont = true;
            lcAdvance.Location = new System.Drawing.Point(19, 19);
            lcAdvance.Name = "lcAdvance";
            lcAdvance.Size = new System.Drawing.Size(57, 16);
            lcAdvance.TabIndex = 4;
            lcAdvance.Text = "Advance :";
            // 
            // pcPayment
            // 
            pcPayment.Controls.Add(lcPaymentMethod);
            pcPayment.Controls.Add(lcPaymentMessage);
            pcPayment.Controls.Add(sbPayment);
            pcPayment.Location = new System.Drawing.Point(376, 72);
            pcPayment.Name = "pcPayment";
            pcPayment.Size = new System.Drawing.Size(238, 97);
            pcPayment.TabIndex = 7;
            pcPayment.Visible = false;
            // 
            // lcPaymentMethod
            // 
            lcPaymentMethod.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lcPaymentMethod.Appearance.Options.UseFont = true;
            lcPaymentMethod.Location = new System.Drawing.Point(5, 75);
            lcPaymentMethod.Name = "lcPaymentMethod";
            lcPaymentMethod.Size = new System.Drawing.Size(110, 16);
            lcPaymentMethod.TabIndex = 4;
            lcPaymentMethod.Text = "Payment Method";
            lcPaymentMethod.Visible = false;
            // 
            // lcPaymentMessage
            // 
            lcPaymentMessage.Location = new System.Drawing.Point(5, 56);
            lcPaymentMessage.Name = "lcPaymentMessage";
            lcPaymentMessage.Size = new System.Drawing.Size(208, 13);
            lcPaymentMessage.TabIndex = 3;
            lcPaymentMessage.Text = "Il cliente ha pagato con il tipo di pagamento";
            lcPaymentMessage.Visible = false;
            // 
            // sbPayment
            // 
            sbPayment.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("sbPayment.ImageOptions.Image");
            sbPayment.Location = new System.Drawing.Point(5, 10);
            sbPayment.Name = "sbPayment";
            sbPayment.Size = new System.Drawing.Size(205, 37);
            sbPayment.TabIndex = 2;
            sbPayment.Text = "Pagamento";
            sbPayment.Click += sbPayment_Click;
            // 
            // labelControlClient
            // 
            labelControlClient.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControlClient.Appearance.Options.UseFont = true;
            labelControlClient.Location = new System.Drawing.Point(15, 107);
            labelControlClient.Name = "labelControlClient";
            labelControlClient.Size = new System.Drawing.Size(36, 16);
            labelControlClient.TabIndex = 4;
            labelControlClient.Text = "Client ";
            labelControlClient.Visible = false;
            // 
            // labelControlAction
            // 
            labelControlAction.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControlAction.Appearance.Options.UseFont = true;
            labelControlAction.Location = new System.Drawing.Point(15, 72);
            labelControlAction.Name = "labelControlAction";
            labelControlAction.Size = new System.Drawing.Size(35, 16);
            labelControlAction.TabIndex = 4;
            labelControlAction.Text = "Action";
            labelControlAction.Visible = false;
            // 
            // textEditClient
            // 
            textEditClient.Location = new System.Drawing.Point(91, 104);
            textEditClient.Name = "textEditClient";
            textEditClient.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditClient.Properties.Appearance.Options.UseFont = true;
            textEditClient.Properties.ReadOnly = true;
            textEditClient.Size = new System.Drawing.Size(263, 26);
            textEditClient.TabIndex = 5;
            textEditClient.Visible = false;
            // 
            // textEditAction
            // 
            textEditAction.Location = new System.Drawing.Point(91, 69);
            textEditAction.Name = "textEditAction";
            textEditAction.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditAction.Properties.Appearance.Options.UseFont = true;
            textEditAction.Properties.ReadOnly = true;
            textEditAction.Size = new System.Drawing.Size(263, 26);
            textEditAction.TabIndex = 5;
            textEditAction.Visible = false;
            // 
            // labelControlOrder
            // 
            labelControlOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControlOrder.Appearance.Options.UseFont = true;
            labelControlOrder.Location = new System.Drawing.Point(15, 140);
            labelControlOrder.Name = "labelControlOrder";
            labelControlOrder.Size = new System.Drawing.Size(33, 16);
            labelControlOrder.TabIndex = 4;
            labelControlOrder.Text = "Order";
            labelControlOrder.Visible = false;
            // 
            // teBarcode
            // 
            teBarcode.Location = new System.Drawing.Point(91, 19);
            teBarcode.Name = "teBarcode";
            teBarcode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            teBarcode.Properties.Appearance.Options.UseFont = true;
            teBarcode.Size = new System.Drawing.Size(263, 30);
            teBarcode.TabIndex = 0;
            teBarcode.KeyPress += teBarcode_KeyPress;
            // 
            // textEditOrder
            // 
            textEditOrder.Location = new System.Drawing.Point(91, 139);
            textEditOrder.Name = "textEditOrder";
            textEditOrder.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditOrder.Properties.Appearance.Options.UseFont = true;
            textEditOrder.Properties.ReadOnly = true;
            textEditOrder.Size = new System.Drawing.Size(263, 26);
            textEditOrder.TabIndex = 5;
            textEditOrder.Visible = false;
            // 
            // lcBarcode
            // 
            lcBarcode.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            lcBarcode.Appearance.Options.UseFont = true;
            lcBarcode.Location = new System.Drawing.Point(15, 22);
            lcBarcode.Name = "lcBarcode";
            lcBarcode.Size = new System.Drawing.Size(56, 19);
            lcBarcode.TabIndex = 1;
            lcBarcode.Text = "Barcode";
            // 
            // sbOK
            // 
            sbOK.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("sbOK.ImageOptions.Image");
            sbOK.Location = new System.Drawing.Point(376, 18);
            sbOK.Name = "sbOK";
            sbOK.Size = new System.Drawing.Size(47, 31);
            sbOK.TabIndex = 6;
            sbOK.Click += sbOK_Click;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(sbOK);
            panelControl1.Controls.Add(pcActions);
            panelControl1.Controls.Add(lcBarcode);
            panelControl1.Controls.Add(textEditOrder);
            panelControl1.Controls.Add(teBarcode);
            panelControl1.Controls.Add(labelControlOrder);
            panelControl1.Controls.Add(textEditAction);
            panelControl1.Controls.Add(textEditClient);
            panelControl1.Controls.Add(labelControlAction);
            panelControl1.Controls.Add(labelControlClient);
            panelControl1.Controls.Add(pcPayment);
            panelControl1.Controls.Add(pcAdvance);
            panelControl1.Controls.Add(pcChangeComponent);
            panelControl1.Controls.Add(pcDeliver);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(672, 175);
            panelControl1.TabIndex = 6;
            // 
            // pcChangeComponent
            // 
            pcChangeComponent.Controls.Add(sbChangeComponent);
            pcChangeComponent.Location = new System.Drawing.Point(376, 72);
            pcChangeComponent.Name = "pcChangeComponent";
            pcChangeComponent.Size = new System.Drawing.Size(215, 97);
            pcChangeComponent.TabIndex = 8;
            pcChangeComponent.Visible = false;
            // 
            // sbChangeComponent
            // 
            sbChangeComponent.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            sbChangeComponent.Appearance.Options.UseFont = true;
            sbChangeComponent.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("sbChangeComponent.ImageOptions.Image");
            sbChangeComponent.Location = new System.Drawing.Point(5, 8);
            sbChangeComponent.Name = "sbChangeComponent";
            sbChangeComponent.Size = new System.Drawing.Size(205, 40);
            sbChangeComponent.TabIndex = 6;
            sbChangeComponent.Text = "Change Component";
            sbChangeComponent.Click += sbChangeComponent_Click;
            // 
            // pcDeliver
            // 
            pcDeliver.Controls.Add(sbRequestCarrier);
            pcDeliver.Location = new System.Drawing.Point(376, 72);
            pcDeliver.Name = "pcDeliver";
            pcDeliver.Size = new System.Drawing.Size(215, 97);
            pcDeliver.TabIndex = 9;
            pcDeliver.Visible = false;
            // 
            // sbRequestCarrier
            // 
            sbRequestCarrier.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            sbRequestCarrier.Appearance.Options.UseFont = true;
            sbRequestCarrier.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("sbRequestCarrier.ImageOptions.Image");
            sbRequestCarrier.Location = new System.Drawing.Point(5, 10);
            sbRequestCarrier.Name = "sbRequestCarrier";
            sbRequestCarrier.Size = new System.Drawing.Size(205, 40);
            sbRequestCarrier.TabIndex = 7;
            sbRequestCarrier.Text = "Request Carrier";
            sbRequestCarrier.Click += sbRequestCarrier_Click;
            // 
            // ClientOrdersUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelControl2);
            Controls.Add(panelControl1);
            Name = "ClientOrdersUserControl";
            Size = new System.Drawing.Size(672, 462);
            ((System.ComponentModel.ISupportInitialize)reservationsDataSet1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceOrderRow).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)riceSaleState).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pcActions).EndInit();
            pcActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pcAdvance).EndInit();
            pcAdvance.ResumeLayout(false);
            pcAdvance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)teAdvance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcPayment).EndInit();
            pcPayment.ResumeLayout(false);
            pcPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEditClient.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditAction.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teBarcode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pcChangeComponent).EndInit();
            pcChangeComponent.ResumeLayout(false);
            pcDeliver.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private PanelControl panelControl2;
        private System.Windows.Forms.BindingSource bindingSourceOrderRow;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderId;
        private DevExpress.XtraGrid.Columns.GridColumn colRowType;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDetailId;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleId;
        private DevExpress.XtraGrid.Columns.GridColumn colCloseTime;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkApprovedQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colApproveTime;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colNetRowValueVatIncluded;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountValue;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colProductDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colVatId;
        private DevExpress.XtraGrid.Columns.GridColumn colVatRate;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalPrinterDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitOfMeasure;
        private DevExpress.XtraGrid.Columns.GridColumn colDecimalPlaces;
        private DevExpress.XtraGrid.Columns.GridColumn colPrintType;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationType;
        private DevExpress.XtraGrid.Columns.GridColumn colActionIndexRowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnProductInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceContactId;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderActionId;
        private PanelControl pcAdvance;
        private TextEdit teAdvance;
        private SimpleButton spCancel;
        private SimpleButton spOK;
        private LabelControl lcAdvance;
        private PanelControl pcPayment;
        private SimpleButton sbPayment;
        private PanelControl pcActions;
        private SimpleButton sbRetrive;
        private SimpleButton sbAdvancePayment;
        private LabelControl labelControlClient;
        private LabelControl labelControlAction;
        private TextEdit textEditClient;
        private TextEdit textEditAction;
        private LabelControl labelControlOrder;
        private TextEdit teBarcode;
        private TextEdit textEditOrder;
        private LabelControl lcBarcode;
        private SimpleButton sbOK;
        private PanelControl panelControl1;
        
        public delegate void OnOrderScannedEventHandler(object sender, OnOrderScannedEventArgs e);

        public class OnOrderScannedEventArgs : System.EventArgs {
            public DataSources.ReservationsDataSet ReservationsDataSet;
            public OnOrderScannedEventArgs(DataSources.ReservationsDataSet reservationDataSet) {
                this.ReservationsDataSet = reservationDataSet;
            }
        }

        private DataSources.ReservationsDataSetTableAdapters.OrderRowsTableAdapter orderRowsTableAdapter1;
        private DataSources.ReservationsDataSetTableAdapters.OrderActionsTableAdapter orderActionsTableAdapter1;
        private DataSources.ReservationsDataSetTableAdapters.OrderDiscountsTableAdapter orderDiscountsTableAdapter1;
        private DevExpress.XtraGrid.GridControl gridControlDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetails;
        private DataSources.ReservationsDataSetTableAdapters.OrderHeadersTableAdapter orderHeadersTableAdapter1;
        private DataSources.ReservationsDataSet reservationsDataSet1;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleState;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riceSaleState;
        private PanelControl pcChangeComponent;
        private SimpleButton sbChangeComponent;
        private System.Windows.Forms.Panel pcDeliver;
        private SimpleButton sbRequestCarrier;
        private LabelControl lcPaymentMethod;
        private LabelControl lcPaymentMessage;
    }
}
