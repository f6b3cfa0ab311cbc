namespace NorvoVik.UserControls
{
	partial class CloseFiscalDayUserControl
	{
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseFiscalDayUserControl));
            this.colCurrencyDivisionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyDivisionId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelMain = new System.Windows.Forms.Panel();
            this.teRedeemedVouchers = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.teAppRefundsCash2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lcRefunds = new DevExpress.XtraEditors.LabelControl();
            this.teAppRefundsTicket = new DevExpress.XtraEditors.TextEdit();
            this.lcTicketRefunds = new DevExpress.XtraEditors.LabelControl();
            this.teRevRefundsTotal = new DevExpress.XtraEditors.TextEdit();
            this.teAppRefundsTotal = new DevExpress.XtraEditors.TextEdit();
            this.lcRefundsTotals = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit8 = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonPrintZReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.teAppRefundsCash = new DevExpress.XtraEditors.TextEdit();
            this.lcCreditNotes = new DevExpress.XtraEditors.LabelControl();
            this.sbPrint = new DevExpress.XtraEditors.SimpleButton();
            this.sbBack = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlCardPaymentTypes = new DevExpress.XtraEditors.PanelControl();
            this.panelControlManualCredit = new DevExpress.XtraEditors.PanelControl();
            this.textEditRevCreditCardManual = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppCreditCardManual = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlManualDebit = new DevExpress.XtraEditors.PanelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.textEditAppDebitCardManual = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevDebitCardManual = new DevExpress.XtraEditors.TextEdit();
            this.panelControlCardUniCredit = new DevExpress.XtraEditors.PanelControl();
            this.textEditRevCreditCardUnicredit = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevDebitCardUnicredit = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppCreditCardUnicredit = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppDebitCardUnicredit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlCardSella = new DevExpress.XtraEditors.PanelControl();
            this.textEditRevDebitCardSella = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevCreditCardSella = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppDebitCardSella = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppCreditCardSella = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlReason = new DevExpress.XtraEditors.LabelControl();
            this.textEditRevSalesTicket = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppDepositsTicket = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEditRevCloseDayTicket = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppCloseDayTicket = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppSalesTicket = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textEditReasonDifference = new DevExpress.XtraEditors.TextEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.textEditRevSumDepartmentSales = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppSumDepartmentSales = new DevExpress.XtraEditors.TextEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.textEditRevD4 = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevD3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevD2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevD1 = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppD4Cash = new DevExpress.XtraEditors.TextEdit();
            this.labelControlVAT4 = new DevExpress.XtraEditors.LabelControl();
            this.textEditAppD3Cash = new DevExpress.XtraEditors.TextEdit();
            this.labelControlVAT3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditAppD2Cash = new DevExpress.XtraEditors.TextEdit();
            this.labelControlVAT2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditAppD1Cash = new DevExpress.XtraEditors.TextEdit();
            this.labelControlVAT1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.textEditRevOpenDayCash = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevCloseDayCash = new DevExpress.XtraEditors.TextEdit();
            this.textEditRevSalesCash = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppCloseDayCash = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppExpensesCash = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppDepositsCash = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppSalesCash = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppOpenDayCash = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelUserControlCaption = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.textEditRevSalesCheck = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppDepositsCheck = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.textEditRevCloseDayCheck = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppCloseDayCheck = new DevExpress.XtraEditors.TextEdit();
            this.textEditAppSalesCheck = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.closeFiscalDayDataSet = new NorvoVik.DataSources.CloseFiscalDayDataSet();
            this.fDCLoadCurrencyDivisionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fDCLoadCurrencyDivisionsTableAdapter = new NorvoVik.DataSources.CloseFiscalDayDataSetTableAdapters.FDCLoadCurrencyDivisionsTableAdapter();
            this.fdcLoadFiscalDayTableAdapter1 = new NorvoVik.DataSources.CloseFiscalDayDataSetTableAdapters.FDCLoadFiscalDayTableAdapter();
            this.fDCLoadCurrencyDivisionsBindingSourceBills = new System.Windows.Forms.BindingSource(this.components);
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRedeemedVouchers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsCash2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRevRefundsTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCardPaymentTypes)).BeginInit();
            this.panelControlCardPaymentTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlManualCredit)).BeginInit();
            this.panelControlManualCredit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCreditCardManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCreditCardManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlManualDebit)).BeginInit();
            this.panelControlManualDebit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDebitCardManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevDebitCardManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCardUniCredit)).BeginInit();
            this.panelControlCardUniCredit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCreditCardUnicredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevDebitCardUnicredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCreditCardUnicredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDebitCardUnicredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCardSella)).BeginInit();
            this.panelControlCardSella.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevDebitCardSella.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCreditCardSella.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDebitCardSella.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCreditCardSella.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSalesTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDepositsTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCloseDayTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCloseDayTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSalesTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReasonDifference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSumDepartmentSales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSumDepartmentSales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD4Cash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD3Cash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD2Cash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD1Cash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevOpenDayCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCloseDayCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSalesCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCloseDayCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppExpensesCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDepositsCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSalesCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppOpenDayCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSalesCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDepositsCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCloseDayCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCloseDayCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSalesCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalDayDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fDCLoadCurrencyDivisionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fDCLoadCurrencyDivisionsBindingSourceBills)).BeginInit();
            this.SuspendLayout();
            // 
            // colCurrencyDivisionId
            // 
            this.colCurrencyDivisionId.FieldName = "CurrencyDivisionId";
            this.colCurrencyDivisionId.Name = "colCurrencyDivisionId";
            this.colCurrencyDivisionId.OptionsColumn.ReadOnly = true;
            // 
            // colCurrencyDivisionId1
            // 
            this.colCurrencyDivisionId1.FieldName = "CurrencyDivisionId";
            this.colCurrencyDivisionId1.Name = "colCurrencyDivisionId1";
            this.colCurrencyDivisionId1.OptionsColumn.ReadOnly = true;
            // 
            // colValue1
            // 
            this.colValue1.FieldName = "Value";
            this.colValue1.Name = "colValue1";
            // 
            // colTotalCount1
            // 
            this.colTotalCount1.FieldName = "TotalCount";
            this.colTotalCount1.Name = "colTotalCount1";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.teRedeemedVouchers);
            this.panelMain.Controls.Add(this.labelControl16);
            this.panelMain.Controls.Add(this.teAppRefundsCash2);
            this.panelMain.Controls.Add(this.labelControl15);
            this.panelMain.Controls.Add(this.lcRefunds);
            this.panelMain.Controls.Add(this.teAppRefundsTicket);
            this.panelMain.Controls.Add(this.lcTicketRefunds);
            this.panelMain.Controls.Add(this.teRevRefundsTotal);
            this.panelMain.Controls.Add(this.teAppRefundsTotal);
            this.panelMain.Controls.Add(this.lcRefundsTotals);
            this.panelMain.Controls.Add(this.pictureEdit7);
            this.panelMain.Controls.Add(this.pictureEdit8);
            this.panelMain.Controls.Add(this.simpleButtonPrintZReport);
            this.panelMain.Controls.Add(this.simpleButtonSave);
            this.panelMain.Controls.Add(this.teAppRefundsCash);
            this.panelMain.Controls.Add(this.lcCreditNotes);
            this.panelMain.Controls.Add(this.sbPrint);
            this.panelMain.Controls.Add(this.sbBack);
            this.panelMain.Controls.Add(this.panelControlCardPaymentTypes);
            this.panelMain.Controls.Add(this.labelControlReason);
            this.panelMain.Controls.Add(this.textEditRevSalesTicket);
            this.panelMain.Controls.Add(this.textEditAppDepositsTicket);
            this.panelMain.Controls.Add(this.labelControl6);
            this.panelMain.Controls.Add(this.textEditRevCloseDayTicket);
            this.panelMain.Controls.Add(this.textEditAppCloseDayTicket);
            this.panelMain.Controls.Add(this.textEditAppSalesTicket);
            this.panelMain.Controls.Add(this.labelControl13);
            this.panelMain.Controls.Add(this.labelControl14);
            this.panelMain.Controls.Add(this.textEditReasonDifference);
            this.panelMain.Controls.Add(this.pictureEdit2);
            this.panelMain.Controls.Add(this.pictureEdit1);
            this.panelMain.Controls.Add(this.textEditRevSumDepartmentSales);
            this.panelMain.Controls.Add(this.textEditAppSumDepartmentSales);
            this.panelMain.Controls.Add(this.labelControl28);
            this.panelMain.Controls.Add(this.labelControl27);
            this.panelMain.Controls.Add(this.textEditRevD4);
            this.panelMain.Controls.Add(this.textEditRevD3);
            this.panelMain.Controls.Add(this.textEditRevD2);
            this.panelMain.Controls.Add(this.textEditRevD1);
            this.panelMain.Controls.Add(this.textEditAppD4Cash);
            this.panelMain.Controls.Add(this.labelControlVAT4);
            this.panelMain.Controls.Add(this.textEditAppD3Cash);
            this.panelMain.Controls.Add(this.labelControlVAT3);
            this.panelMain.Controls.Add(this.textEditAppD2Cash);
            this.panelMain.Controls.Add(this.labelControlVAT2);
            this.panelMain.Controls.Add(this.textEditAppD1Cash);
            this.panelMain.Controls.Add(this.labelControlVAT1);
            this.panelMain.Controls.Add(this.labelControl29);
            this.panelMain.Controls.Add(this.pictureEdit6);
            this.panelMain.Controls.Add(this.textEditRevOpenDayCash);
            this.panelMain.Controls.Add(this.textEditRevCloseDayCash);
            this.panelMain.Controls.Add(this.textEditRevSalesCash);
            this.panelMain.Controls.Add(this.textEditAppCloseDayCash);
            this.panelMain.Controls.Add(this.textEditAppExpensesCash);
            this.panelMain.Controls.Add(this.textEditAppDepositsCash);
            this.panelMain.Controls.Add(this.textEditAppSalesCash);
            this.panelMain.Controls.Add(this.textEditAppOpenDayCash);
            this.panelMain.Controls.Add(this.labelControl5);
            this.panelMain.Controls.Add(this.labelControl2);
            this.panelMain.Controls.Add(this.labelControl1);
            this.panelMain.Controls.Add(this.labelUserControlCaption);
            this.panelMain.Controls.Add(this.pictureEdit3);
            this.panelMain.Controls.Add(this.textEditRevSalesCheck);
            this.panelMain.Controls.Add(this.textEditAppDepositsCheck);
            this.panelMain.Controls.Add(this.labelControl12);
            this.panelMain.Controls.Add(this.textEditRevCloseDayCheck);
            this.panelMain.Controls.Add(this.textEditAppCloseDayCheck);
            this.panelMain.Controls.Add(this.textEditAppSalesCheck);
            this.panelMain.Controls.Add(this.labelControl3);
            this.panelMain.Controls.Add(this.labelControl8);
            this.panelMain.Controls.Add(this.pictureEdit4);
            this.panelMain.Controls.Add(this.labelControl4);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(783, 542);
            this.panelMain.TabIndex = 0;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMain_Paint);
            // 
            // teRedeemedVouchers
            // 
            this.teRedeemedVouchers.EditValue = "";
            this.teRedeemedVouchers.Location = new System.Drawing.Point(590, 334);
            this.teRedeemedVouchers.Name = "teRedeemedVouchers";
            this.teRedeemedVouchers.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.teRedeemedVouchers.Properties.Appearance.Options.UseFont = true;
            this.teRedeemedVouchers.Properties.Appearance.Options.UseTextOptions = true;
            this.teRedeemedVouchers.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teRedeemedVouchers.Properties.DisplayFormat.FormatString = "c2";
            this.teRedeemedVouchers.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRedeemedVouchers.Properties.EditFormat.FormatString = "c2";
            this.teRedeemedVouchers.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRedeemedVouchers.Properties.Mask.EditMask = "c2";
            this.teRedeemedVouchers.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teRedeemedVouchers.Properties.ReadOnly = true;
            this.teRedeemedVouchers.Size = new System.Drawing.Size(84, 22);
            this.teRedeemedVouchers.TabIndex = 286;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Appearance.Options.UseTextOptions = true;
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl16.Location = new System.Drawing.Point(407, 335);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(177, 20);
            this.labelControl16.TabIndex = 285;
            this.labelControl16.Text = "Redeemed Vouchers:";
            // 
            // teAppRefundsCash2
            // 
            this.teAppRefundsCash2.EditValue = "";
            this.teAppRefundsCash2.Location = new System.Drawing.Point(591, 225);
            this.teAppRefundsCash2.Name = "teAppRefundsCash2";
            this.teAppRefundsCash2.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.teAppRefundsCash2.Properties.Appearance.Options.UseFont = true;
            this.teAppRefundsCash2.Properties.Appearance.Options.UseTextOptions = true;
            this.teAppRefundsCash2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teAppRefundsCash2.Properties.DisplayFormat.FormatString = "c2";
            this.teAppRefundsCash2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsCash2.Properties.EditFormat.FormatString = "c2";
            this.teAppRefundsCash2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsCash2.Properties.Mask.EditMask = "c2";
            this.teAppRefundsCash2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teAppRefundsCash2.Properties.ReadOnly = true;
            this.teAppRefundsCash2.Size = new System.Drawing.Size(83, 22);
            this.teAppRefundsCash2.TabIndex = 280;
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Appearance.Options.UseTextOptions = true;
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl15.Location = new System.Drawing.Point(436, 225);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(124, 20);
            this.labelControl15.TabIndex = 279;
            this.labelControl15.Text = "Cash:";
            // 
            // lcRefunds
            // 
            this.lcRefunds.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lcRefunds.Appearance.Options.UseFont = true;
            this.lcRefunds.Appearance.Options.UseTextOptions = true;
            this.lcRefunds.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lcRefunds.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcRefunds.Location = new System.Drawing.Point(410, 195);
            this.lcRefunds.Name = "lcRefunds";
            this.lcRefunds.Size = new System.Drawing.Size(124, 20);
            this.lcRefunds.TabIndex = 278;
            this.lcRefunds.Text = "Refunds";
            // 
            // teAppRefundsTicket
            // 
            this.teAppRefundsTicket.EditValue = "";
            this.teAppRefundsTicket.Location = new System.Drawing.Point(591, 253);
            this.teAppRefundsTicket.Name = "teAppRefundsTicket";
            this.teAppRefundsTicket.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.teAppRefundsTicket.Properties.Appearance.Options.UseFont = true;
            this.teAppRefundsTicket.Properties.Appearance.Options.UseTextOptions = true;
            this.teAppRefundsTicket.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teAppRefundsTicket.Properties.DisplayFormat.FormatString = "c2";
            this.teAppRefundsTicket.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsTicket.Properties.EditFormat.FormatString = "c2";
            this.teAppRefundsTicket.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsTicket.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teAppRefundsTicket.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teAppRefundsTicket.Properties.MaskSettings.Set("mask", "c2");
            this.teAppRefundsTicket.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.teAppRefundsTicket.Properties.ReadOnly = true;
            this.teAppRefundsTicket.Size = new System.Drawing.Size(83, 22);
            this.teAppRefundsTicket.TabIndex = 277;
            // 
            // lcTicketRefunds
            // 
            this.lcTicketRefunds.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lcTicketRefunds.Appearance.Options.UseFont = true;
            this.lcTicketRefunds.Appearance.Options.UseTextOptions = true;
            this.lcTicketRefunds.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lcTicketRefunds.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcTicketRefunds.Location = new System.Drawing.Point(410, 253);
            this.lcTicketRefunds.Name = "lcTicketRefunds";
            this.lcTicketRefunds.Size = new System.Drawing.Size(150, 20);
            this.lcTicketRefunds.TabIndex = 276;
            this.lcTicketRefunds.Text = "Ticket:";
            // 
            // teRevRefundsTotal
            // 
            this.teRevRefundsTotal.EditValue = "";
            this.teRevRefundsTotal.Location = new System.Drawing.Point(686, 279);
            this.teRevRefundsTotal.Name = "teRevRefundsTotal";
            this.teRevRefundsTotal.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.teRevRefundsTotal.Properties.Appearance.Options.UseFont = true;
            this.teRevRefundsTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.teRevRefundsTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teRevRefundsTotal.Properties.DisplayFormat.FormatString = "c2";
            this.teRevRefundsTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRevRefundsTotal.Properties.EditFormat.FormatString = "c2";
            this.teRevRefundsTotal.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRevRefundsTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teRevRefundsTotal.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teRevRefundsTotal.Properties.MaskSettings.Set("mask", "c2");
            this.teRevRefundsTotal.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.teRevRefundsTotal.Properties.ReadOnly = true;
            this.teRevRefundsTotal.Size = new System.Drawing.Size(85, 22);
            this.teRevRefundsTotal.TabIndex = 275;
            // 
            // teAppRefundsTotal
            // 
            this.teAppRefundsTotal.EditValue = "";
            this.teAppRefundsTotal.Location = new System.Drawing.Point(566, 279);
            this.teAppRefundsTotal.Name = "teAppRefundsTotal";
            this.teAppRefundsTotal.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.teAppRefundsTotal.Properties.Appearance.Options.UseFont = true;
            this.teAppRefundsTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.teAppRefundsTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teAppRefundsTotal.Properties.DisplayFormat.FormatString = "c2";
            this.teAppRefundsTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsTotal.Properties.EditFormat.FormatString = "c2";
            this.teAppRefundsTotal.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teAppRefundsTotal.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teAppRefundsTotal.Properties.MaskSettings.Set("mask", "c2");
            this.teAppRefundsTotal.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.teAppRefundsTotal.Properties.ReadOnly = true;
            this.teAppRefundsTotal.Size = new System.Drawing.Size(108, 22);
            this.teAppRefundsTotal.TabIndex = 274;
            // 
            // lcRefundsTotals
            // 
            this.lcRefundsTotals.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lcRefundsTotals.Appearance.Options.UseFont = true;
            this.lcRefundsTotals.Appearance.Options.UseTextOptions = true;
            this.lcRefundsTotals.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lcRefundsTotals.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcRefundsTotals.Location = new System.Drawing.Point(410, 279);
            this.lcRefundsTotals.Name = "lcRefundsTotals";
            this.lcRefundsTotals.Size = new System.Drawing.Size(150, 20);
            this.lcRefundsTotals.TabIndex = 273;
            this.lcRefundsTotals.Text = "Total:";
            // 
            // pictureEdit7
            // 
            this.pictureEdit7.EditValue = global::NorvoVik.Properties.Resources.posJpg;
            this.pictureEdit7.Location = new System.Drawing.Point(701, 11);
            this.pictureEdit7.Name = "pictureEdit7";
            this.pictureEdit7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit7.Size = new System.Drawing.Size(70, 53);
            this.pictureEdit7.TabIndex = 272;
            // 
            // pictureEdit8
            // 
            this.pictureEdit8.EditValue = global::NorvoVik.Properties.Resources.pcIcon;
            this.pictureEdit8.Location = new System.Drawing.Point(605, 11);
            this.pictureEdit8.Name = "pictureEdit8";
            this.pictureEdit8.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit8.Size = new System.Drawing.Size(70, 53);
            this.pictureEdit8.TabIndex = 271;
            // 
            // simpleButtonPrintZReport
            // 
            this.simpleButtonPrintZReport.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButtonPrintZReport.Appearance.Options.UseFont = true;
            this.simpleButtonPrintZReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPrintZReport.ImageOptions.Image")));
            this.simpleButtonPrintZReport.Location = new System.Drawing.Point(437, 492);
            this.simpleButtonPrintZReport.Name = "simpleButtonPrintZReport";
            this.simpleButtonPrintZReport.Size = new System.Drawing.Size(166, 39);
            this.simpleButtonPrintZReport.TabIndex = 270;
            this.simpleButtonPrintZReport.Text = "Z Report";
            this.simpleButtonPrintZReport.ToolTip = "Prints and resets day/period totals";
            this.simpleButtonPrintZReport.Click += new System.EventHandler(this.simpleButtonPrintZReport_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButtonSave.Appearance.Options.UseFont = true;
            this.simpleButtonSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSave.ImageOptions.Image")));
            this.simpleButtonSave.Location = new System.Drawing.Point(609, 492);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(159, 39);
            this.simpleButtonSave.TabIndex = 269;
            this.simpleButtonSave.Text = "Save";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // teAppRefundsCash
            // 
            this.teAppRefundsCash.EditValue = "";
            this.teAppRefundsCash.Location = new System.Drawing.Point(223, 153);
            this.teAppRefundsCash.Name = "teAppRefundsCash";
            this.teAppRefundsCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.teAppRefundsCash.Properties.Appearance.Options.UseFont = true;
            this.teAppRefundsCash.Properties.Appearance.Options.UseTextOptions = true;
            this.teAppRefundsCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teAppRefundsCash.Properties.DisplayFormat.FormatString = "c2";
            this.teAppRefundsCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsCash.Properties.EditFormat.FormatString = "c2";
            this.teAppRefundsCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teAppRefundsCash.Properties.Mask.EditMask = "c2";
            this.teAppRefundsCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teAppRefundsCash.Properties.ReadOnly = true;
            this.teAppRefundsCash.Size = new System.Drawing.Size(83, 22);
            this.teAppRefundsCash.TabIndex = 267;
            // 
            // lcCreditNotes
            // 
            this.lcCreditNotes.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lcCreditNotes.Appearance.Options.UseFont = true;
            this.lcCreditNotes.Appearance.Options.UseTextOptions = true;
            this.lcCreditNotes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lcCreditNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcCreditNotes.Location = new System.Drawing.Point(71, 152);
            this.lcCreditNotes.Name = "lcCreditNotes";
            this.lcCreditNotes.Size = new System.Drawing.Size(146, 20);
            this.lcCreditNotes.TabIndex = 266;
            this.lcCreditNotes.Text = "Cash Refunds:";
            // 
            // sbPrint
            // 
            this.sbPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbPrint.Appearance.Options.UseFont = true;
            this.sbPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrint.ImageOptions.Image")));
            this.sbPrint.Location = new System.Drawing.Point(124, 6);
            this.sbPrint.Name = "sbPrint";
            this.sbPrint.Size = new System.Drawing.Size(99, 37);
            this.sbPrint.TabIndex = 14;
            this.sbPrint.Text = "Report";
            this.sbPrint.ToolTip = "Prints and resets day/period totals";
            this.sbPrint.Click += new System.EventHandler(this.sbPrint_Click);
            // 
            // sbBack
            // 
            this.sbBack.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbBack.Appearance.Options.UseFont = true;
            this.sbBack.ImageOptions.Image = global::NorvoVik.Properties.Resources.refresh;
            this.sbBack.Location = new System.Drawing.Point(3, 6);
            this.sbBack.Name = "sbBack";
            this.sbBack.Size = new System.Drawing.Size(115, 37);
            this.sbBack.TabIndex = 265;
            this.sbBack.Text = "Back";
            this.sbBack.ToolTip = "Back";
            this.sbBack.Click += new System.EventHandler(this.sbBack_Click);
            // 
            // panelControlCardPaymentTypes
            // 
            this.panelControlCardPaymentTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlCardPaymentTypes.Controls.Add(this.panelControlManualCredit);
            this.panelControlCardPaymentTypes.Controls.Add(this.panelControlManualDebit);
            this.panelControlCardPaymentTypes.Controls.Add(this.panelControlCardUniCredit);
            this.panelControlCardPaymentTypes.Controls.Add(this.panelControlCardSella);
            this.panelControlCardPaymentTypes.Location = new System.Drawing.Point(3, 381);
            this.panelControlCardPaymentTypes.Name = "panelControlCardPaymentTypes";
            this.panelControlCardPaymentTypes.Size = new System.Drawing.Size(412, 153);
            this.panelControlCardPaymentTypes.TabIndex = 205;
            // 
            // panelControlManualCredit
            // 
            this.panelControlManualCredit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlManualCredit.Controls.Add(this.textEditRevCreditCardManual);
            this.panelControlManualCredit.Controls.Add(this.textEditAppCreditCardManual);
            this.panelControlManualCredit.Controls.Add(this.labelControl20);
            this.panelControlManualCredit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlManualCredit.Location = new System.Drawing.Point(0, 127);
            this.panelControlManualCredit.Name = "panelControlManualCredit";
            this.panelControlManualCredit.Size = new System.Drawing.Size(412, 26);
            this.panelControlManualCredit.TabIndex = 83;
            // 
            // textEditRevCreditCardManual
            // 
            this.textEditRevCreditCardManual.EditValue = "";
            this.textEditRevCreditCardManual.Location = new System.Drawing.Point(318, 3);
            this.textEditRevCreditCardManual.Name = "textEditRevCreditCardManual";
            this.textEditRevCreditCardManual.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevCreditCardManual.Properties.Appearance.Options.UseFont = true;
            this.textEditRevCreditCardManual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevCreditCardManual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevCreditCardManual.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevCreditCardManual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCreditCardManual.Properties.EditFormat.FormatString = "c2";
            this.textEditRevCreditCardManual.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCreditCardManual.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevCreditCardManual.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditRevCreditCardManual.Properties.MaskSettings.Set("mask", "c2");
            this.textEditRevCreditCardManual.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditRevCreditCardManual.Size = new System.Drawing.Size(83, 22);
            this.textEditRevCreditCardManual.TabIndex = 270;
            // 
            // textEditAppCreditCardManual
            // 
            this.textEditAppCreditCardManual.EditValue = "";
            this.textEditAppCreditCardManual.Location = new System.Drawing.Point(220, 3);
            this.textEditAppCreditCardManual.Name = "textEditAppCreditCardManual";
            this.textEditAppCreditCardManual.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppCreditCardManual.Properties.Appearance.Options.UseFont = true;
            this.textEditAppCreditCardManual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppCreditCardManual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppCreditCardManual.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppCreditCardManual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCreditCardManual.Properties.ReadOnly = true;
            this.textEditAppCreditCardManual.Size = new System.Drawing.Size(83, 22);
            this.textEditAppCreditCardManual.TabIndex = 269;
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Appearance.Options.UseTextOptions = true;
            this.labelControl20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl20.Location = new System.Drawing.Point(68, 4);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(146, 20);
            this.labelControl20.TabIndex = 268;
            this.labelControl20.Text = "Credit C. Manual:";
            // 
            // panelControlManualDebit
            // 
            this.panelControlManualDebit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlManualDebit.Controls.Add(this.labelControl21);
            this.panelControlManualDebit.Controls.Add(this.textEditAppDebitCardManual);
            this.panelControlManualDebit.Controls.Add(this.textEditRevDebitCardManual);
            this.panelControlManualDebit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlManualDebit.Location = new System.Drawing.Point(0, 102);
            this.panelControlManualDebit.Name = "panelControlManualDebit";
            this.panelControlManualDebit.Size = new System.Drawing.Size(412, 25);
            this.panelControlManualDebit.TabIndex = 82;
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl21.Appearance.Options.UseFont = true;
            this.labelControl21.Appearance.Options.UseTextOptions = true;
            this.labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl21.Location = new System.Drawing.Point(68, 4);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(146, 20);
            this.labelControl21.TabIndex = 265;
            this.labelControl21.Text = "Debit C. Manual:";
            // 
            // textEditAppDebitCardManual
            // 
            this.textEditAppDebitCardManual.EditValue = "";
            this.textEditAppDebitCardManual.Location = new System.Drawing.Point(220, 3);
            this.textEditAppDebitCardManual.Name = "textEditAppDebitCardManual";
            this.textEditAppDebitCardManual.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppDebitCardManual.Properties.Appearance.Options.UseFont = true;
            this.textEditAppDebitCardManual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppDebitCardManual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppDebitCardManual.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppDebitCardManual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDebitCardManual.Properties.EditFormat.FormatString = "c2";
            this.textEditAppDebitCardManual.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDebitCardManual.Properties.Mask.EditMask = "c2";
            this.textEditAppDebitCardManual.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppDebitCardManual.Properties.ReadOnly = true;
            this.textEditAppDebitCardManual.Size = new System.Drawing.Size(83, 22);
            this.textEditAppDebitCardManual.TabIndex = 266;
            // 
            // textEditRevDebitCardManual
            // 
            this.textEditRevDebitCardManual.EditValue = "";
            this.textEditRevDebitCardManual.Location = new System.Drawing.Point(318, 3);
            this.textEditRevDebitCardManual.Name = "textEditRevDebitCardManual";
            this.textEditRevDebitCardManual.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevDebitCardManual.Properties.Appearance.Options.UseFont = true;
            this.textEditRevDebitCardManual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevDebitCardManual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevDebitCardManual.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevDebitCardManual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevDebitCardManual.Properties.EditFormat.FormatString = "c2";
            this.textEditRevDebitCardManual.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevDebitCardManual.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevDebitCardManual.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditRevDebitCardManual.Properties.MaskSettings.Set("mask", "c2");
            this.textEditRevDebitCardManual.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditRevDebitCardManual.Size = new System.Drawing.Size(83, 22);
            this.textEditRevDebitCardManual.TabIndex = 267;
            // 
            // panelControlCardUniCredit
            // 
            this.panelControlCardUniCredit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlCardUniCredit.Controls.Add(this.textEditRevCreditCardUnicredit);
            this.panelControlCardUniCredit.Controls.Add(this.textEditRevDebitCardUnicredit);
            this.panelControlCardUniCredit.Controls.Add(this.textEditAppCreditCardUnicredit);
            this.panelControlCardUniCredit.Controls.Add(this.textEditAppDebitCardUnicredit);
            this.panelControlCardUniCredit.Controls.Add(this.labelControl11);
            this.panelControlCardUniCredit.Controls.Add(this.labelControl9);
            this.panelControlCardUniCredit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlCardUniCredit.Location = new System.Drawing.Point(0, 52);
            this.panelControlCardUniCredit.Name = "panelControlCardUniCredit";
            this.panelControlCardUniCredit.Size = new System.Drawing.Size(412, 50);
            this.panelControlCardUniCredit.TabIndex = 81;
            // 
            // textEditRevCreditCardUnicredit
            // 
            this.textEditRevCreditCardUnicredit.EditValue = "";
            this.textEditRevCreditCardUnicredit.Location = new System.Drawing.Point(318, 26);
            this.textEditRevCreditCardUnicredit.Name = "textEditRevCreditCardUnicredit";
            this.textEditRevCreditCardUnicredit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevCreditCardUnicredit.Properties.Appearance.Options.UseFont = true;
            this.textEditRevCreditCardUnicredit.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevCreditCardUnicredit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevCreditCardUnicredit.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevCreditCardUnicredit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCreditCardUnicredit.Properties.EditFormat.FormatString = "c2";
            this.textEditRevCreditCardUnicredit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCreditCardUnicredit.Properties.Mask.EditMask = "c2";
            this.textEditRevCreditCardUnicredit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevCreditCardUnicredit.Properties.ReadOnly = true;
            this.textEditRevCreditCardUnicredit.Size = new System.Drawing.Size(83, 22);
            this.textEditRevCreditCardUnicredit.TabIndex = 56;
            // 
            // textEditRevDebitCardUnicredit
            // 
            this.textEditRevDebitCardUnicredit.EditValue = "";
            this.textEditRevDebitCardUnicredit.Location = new System.Drawing.Point(318, 2);
            this.textEditRevDebitCardUnicredit.Name = "textEditRevDebitCardUnicredit";
            this.textEditRevDebitCardUnicredit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevDebitCardUnicredit.Properties.Appearance.Options.UseFont = true;
            this.textEditRevDebitCardUnicredit.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevDebitCardUnicredit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevDebitCardUnicredit.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevDebitCardUnicredit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevDebitCardUnicredit.Properties.EditFormat.FormatString = "c2";
            this.textEditRevDebitCardUnicredit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevDebitCardUnicredit.Properties.Mask.EditMask = "c2";
            this.textEditRevDebitCardUnicredit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevDebitCardUnicredit.Properties.ReadOnly = true;
            this.textEditRevDebitCardUnicredit.Size = new System.Drawing.Size(83, 22);
            this.textEditRevDebitCardUnicredit.TabIndex = 53;
            // 
            // textEditAppCreditCardUnicredit
            // 
            this.textEditAppCreditCardUnicredit.EditValue = "";
            this.textEditAppCreditCardUnicredit.Location = new System.Drawing.Point(220, 26);
            this.textEditAppCreditCardUnicredit.Name = "textEditAppCreditCardUnicredit";
            this.textEditAppCreditCardUnicredit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppCreditCardUnicredit.Properties.Appearance.Options.UseFont = true;
            this.textEditAppCreditCardUnicredit.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppCreditCardUnicredit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppCreditCardUnicredit.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppCreditCardUnicredit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCreditCardUnicredit.Properties.EditFormat.FormatString = "c2";
            this.textEditAppCreditCardUnicredit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCreditCardUnicredit.Properties.Mask.EditMask = "c2";
            this.textEditAppCreditCardUnicredit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppCreditCardUnicredit.Properties.ReadOnly = true;
            this.textEditAppCreditCardUnicredit.Size = new System.Drawing.Size(83, 22);
            this.textEditAppCreditCardUnicredit.TabIndex = 55;
            // 
            // textEditAppDebitCardUnicredit
            // 
            this.textEditAppDebitCardUnicredit.EditValue = "";
            this.textEditAppDebitCardUnicredit.Location = new System.Drawing.Point(220, 2);
            this.textEditAppDebitCardUnicredit.Name = "textEditAppDebitCardUnicredit";
            this.textEditAppDebitCardUnicredit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppDebitCardUnicredit.Properties.Appearance.Options.UseFont = true;
            this.textEditAppDebitCardUnicredit.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppDebitCardUnicredit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppDebitCardUnicredit.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppDebitCardUnicredit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDebitCardUnicredit.Properties.EditFormat.FormatString = "c2";
            this.textEditAppDebitCardUnicredit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDebitCardUnicredit.Properties.Mask.EditMask = "c2";
            this.textEditAppDebitCardUnicredit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppDebitCardUnicredit.Properties.ReadOnly = true;
            this.textEditAppDebitCardUnicredit.Size = new System.Drawing.Size(83, 22);
            this.textEditAppDebitCardUnicredit.TabIndex = 52;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl11.Location = new System.Drawing.Point(68, 27);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(146, 20);
            this.labelControl11.TabIndex = 54;
            this.labelControl11.Text = "Credit C. UniCredit:";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl9.Location = new System.Drawing.Point(68, 3);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(146, 20);
            this.labelControl9.TabIndex = 51;
            this.labelControl9.Text = "Debit C. UniCredit:";
            // 
            // panelControlCardSella
            // 
            this.panelControlCardSella.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlCardSella.Controls.Add(this.textEditRevDebitCardSella);
            this.panelControlCardSella.Controls.Add(this.textEditRevCreditCardSella);
            this.panelControlCardSella.Controls.Add(this.textEditAppDebitCardSella);
            this.panelControlCardSella.Controls.Add(this.textEditAppCreditCardSella);
            this.panelControlCardSella.Controls.Add(this.labelControl10);
            this.panelControlCardSella.Controls.Add(this.labelControl7);
            this.panelControlCardSella.Controls.Add(this.pictureEdit5);
            this.panelControlCardSella.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlCardSella.Location = new System.Drawing.Point(0, 0);
            this.panelControlCardSella.Name = "panelControlCardSella";
            this.panelControlCardSella.Size = new System.Drawing.Size(412, 52);
            this.panelControlCardSella.TabIndex = 80;
            // 
            // textEditRevDebitCardSella
            // 
            this.textEditRevDebitCardSella.EditValue = "";
            this.textEditRevDebitCardSella.Location = new System.Drawing.Point(318, 3);
            this.textEditRevDebitCardSella.Name = "textEditRevDebitCardSella";
            this.textEditRevDebitCardSella.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevDebitCardSella.Properties.Appearance.Options.UseFont = true;
            this.textEditRevDebitCardSella.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevDebitCardSella.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevDebitCardSella.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevDebitCardSella.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevDebitCardSella.Properties.EditFormat.FormatString = "c2";
            this.textEditRevDebitCardSella.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevDebitCardSella.Properties.Mask.EditMask = "c2";
            this.textEditRevDebitCardSella.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevDebitCardSella.Properties.ReadOnly = true;
            this.textEditRevDebitCardSella.Size = new System.Drawing.Size(83, 22);
            this.textEditRevDebitCardSella.TabIndex = 56;
            // 
            // textEditRevCreditCardSella
            // 
            this.textEditRevCreditCardSella.EditValue = "";
            this.textEditRevCreditCardSella.Location = new System.Drawing.Point(318, 27);
            this.textEditRevCreditCardSella.Name = "textEditRevCreditCardSella";
            this.textEditRevCreditCardSella.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevCreditCardSella.Properties.Appearance.Options.UseFont = true;
            this.textEditRevCreditCardSella.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevCreditCardSella.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevCreditCardSella.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevCreditCardSella.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCreditCardSella.Properties.EditFormat.FormatString = "c2";
            this.textEditRevCreditCardSella.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCreditCardSella.Properties.Mask.EditMask = "c2";
            this.textEditRevCreditCardSella.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevCreditCardSella.Properties.ReadOnly = true;
            this.textEditRevCreditCardSella.Size = new System.Drawing.Size(83, 22);
            this.textEditRevCreditCardSella.TabIndex = 59;
            // 
            // textEditAppDebitCardSella
            // 
            this.textEditAppDebitCardSella.EditValue = "";
            this.textEditAppDebitCardSella.Location = new System.Drawing.Point(220, 3);
            this.textEditAppDebitCardSella.Name = "textEditAppDebitCardSella";
            this.textEditAppDebitCardSella.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppDebitCardSella.Properties.Appearance.Options.UseFont = true;
            this.textEditAppDebitCardSella.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppDebitCardSella.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppDebitCardSella.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppDebitCardSella.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDebitCardSella.Properties.EditFormat.FormatString = "c2";
            this.textEditAppDebitCardSella.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDebitCardSella.Properties.Mask.EditMask = "c2";
            this.textEditAppDebitCardSella.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppDebitCardSella.Properties.ReadOnly = true;
            this.textEditAppDebitCardSella.Size = new System.Drawing.Size(83, 22);
            this.textEditAppDebitCardSella.TabIndex = 55;
            // 
            // textEditAppCreditCardSella
            // 
            this.textEditAppCreditCardSella.EditValue = "";
            this.textEditAppCreditCardSella.Location = new System.Drawing.Point(220, 27);
            this.textEditAppCreditCardSella.Name = "textEditAppCreditCardSella";
            this.textEditAppCreditCardSella.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppCreditCardSella.Properties.Appearance.Options.UseFont = true;
            this.textEditAppCreditCardSella.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppCreditCardSella.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppCreditCardSella.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppCreditCardSella.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCreditCardSella.Properties.EditFormat.FormatString = "c2";
            this.textEditAppCreditCardSella.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCreditCardSella.Properties.Mask.EditMask = "c2";
            this.textEditAppCreditCardSella.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppCreditCardSella.Properties.ReadOnly = true;
            this.textEditAppCreditCardSella.Size = new System.Drawing.Size(83, 22);
            this.textEditAppCreditCardSella.TabIndex = 58;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl10.Location = new System.Drawing.Point(68, 27);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(146, 20);
            this.labelControl10.TabIndex = 57;
            this.labelControl10.Text = "Credit Card Sella:";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(68, 3);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(146, 20);
            this.labelControl7.TabIndex = 54;
            this.labelControl7.Text = "Debit Card Sella:";
            // 
            // pictureEdit5
            // 
            this.pictureEdit5.EditValue = global::NorvoVik.Properties.Resources.credit_card2;
            this.pictureEdit5.Location = new System.Drawing.Point(14, 2);
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Properties.Appearance.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.pictureEdit5.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit5.Size = new System.Drawing.Size(48, 48);
            this.pictureEdit5.TabIndex = 38;
            // 
            // labelControlReason
            // 
            this.labelControlReason.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControlReason.Appearance.Options.UseFont = true;
            this.labelControlReason.Location = new System.Drawing.Point(437, 414);
            this.labelControlReason.Name = "labelControlReason";
            this.labelControlReason.Size = new System.Drawing.Size(158, 20);
            this.labelControlReason.TabIndex = 255;
            this.labelControlReason.Text = "Reason for difference:";
            // 
            // textEditRevSalesTicket
            // 
            this.textEditRevSalesTicket.EditValue = "";
            this.textEditRevSalesTicket.Location = new System.Drawing.Point(321, 288);
            this.textEditRevSalesTicket.Name = "textEditRevSalesTicket";
            this.textEditRevSalesTicket.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevSalesTicket.Properties.Appearance.Options.UseFont = true;
            this.textEditRevSalesTicket.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevSalesTicket.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevSalesTicket.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevSalesTicket.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSalesTicket.Properties.EditFormat.FormatString = "c2";
            this.textEditRevSalesTicket.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSalesTicket.Properties.Mask.EditMask = "c2";
            this.textEditRevSalesTicket.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevSalesTicket.Properties.ReadOnly = true;
            this.textEditRevSalesTicket.Size = new System.Drawing.Size(83, 22);
            this.textEditRevSalesTicket.TabIndex = 258;
            // 
            // textEditAppDepositsTicket
            // 
            this.textEditAppDepositsTicket.EditValue = "";
            this.textEditAppDepositsTicket.Location = new System.Drawing.Point(223, 311);
            this.textEditAppDepositsTicket.Name = "textEditAppDepositsTicket";
            this.textEditAppDepositsTicket.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppDepositsTicket.Properties.Appearance.Options.UseFont = true;
            this.textEditAppDepositsTicket.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppDepositsTicket.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppDepositsTicket.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppDepositsTicket.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDepositsTicket.Properties.EditFormat.FormatString = "c2";
            this.textEditAppDepositsTicket.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDepositsTicket.Properties.Mask.EditMask = "c2";
            this.textEditAppDepositsTicket.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppDepositsTicket.Properties.ReadOnly = true;
            this.textEditAppDepositsTicket.Size = new System.Drawing.Size(83, 22);
            this.textEditAppDepositsTicket.TabIndex = 260;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(71, 310);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(146, 20);
            this.labelControl6.TabIndex = 259;
            this.labelControl6.Text = "Ticket Deposits:";
            // 
            // textEditRevCloseDayTicket
            // 
            this.textEditRevCloseDayTicket.EditValue = "";
            this.textEditRevCloseDayTicket.Location = new System.Drawing.Point(321, 335);
            this.textEditRevCloseDayTicket.Name = "textEditRevCloseDayTicket";
            this.textEditRevCloseDayTicket.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevCloseDayTicket.Properties.Appearance.Options.UseFont = true;
            this.textEditRevCloseDayTicket.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevCloseDayTicket.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevCloseDayTicket.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevCloseDayTicket.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCloseDayTicket.Properties.EditFormat.FormatString = "c2";
            this.textEditRevCloseDayTicket.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCloseDayTicket.Properties.Mask.EditMask = "c2";
            this.textEditRevCloseDayTicket.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevCloseDayTicket.Properties.ReadOnly = true;
            this.textEditRevCloseDayTicket.Size = new System.Drawing.Size(83, 22);
            this.textEditRevCloseDayTicket.TabIndex = 264;
            this.textEditRevCloseDayTicket.Click += new System.EventHandler(this.textEditRevCloseDayTicket_Click);
            // 
            // textEditAppCloseDayTicket
            // 
            this.textEditAppCloseDayTicket.EditValue = "";
            this.textEditAppCloseDayTicket.Location = new System.Drawing.Point(211, 335);
            this.textEditAppCloseDayTicket.Name = "textEditAppCloseDayTicket";
            this.textEditAppCloseDayTicket.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppCloseDayTicket.Properties.Appearance.Options.UseFont = true;
            this.textEditAppCloseDayTicket.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppCloseDayTicket.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppCloseDayTicket.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppCloseDayTicket.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCloseDayTicket.Properties.EditFormat.FormatString = "c2";
            this.textEditAppCloseDayTicket.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCloseDayTicket.Properties.Mask.EditMask = "c2";
            this.textEditAppCloseDayTicket.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppCloseDayTicket.Properties.ReadOnly = true;
            this.textEditAppCloseDayTicket.Size = new System.Drawing.Size(96, 22);
            this.textEditAppCloseDayTicket.TabIndex = 263;
            // 
            // textEditAppSalesTicket
            // 
            this.textEditAppSalesTicket.EditValue = "";
            this.textEditAppSalesTicket.Location = new System.Drawing.Point(223, 288);
            this.textEditAppSalesTicket.Name = "textEditAppSalesTicket";
            this.textEditAppSalesTicket.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppSalesTicket.Properties.Appearance.Options.UseFont = true;
            this.textEditAppSalesTicket.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppSalesTicket.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppSalesTicket.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppSalesTicket.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSalesTicket.Properties.EditFormat.FormatString = "c2";
            this.textEditAppSalesTicket.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSalesTicket.Properties.Mask.EditMask = "c2";
            this.textEditAppSalesTicket.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppSalesTicket.Properties.ReadOnly = true;
            this.textEditAppSalesTicket.Size = new System.Drawing.Size(83, 22);
            this.textEditAppSalesTicket.TabIndex = 257;
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl13.Location = new System.Drawing.Point(71, 286);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(146, 20);
            this.labelControl13.TabIndex = 256;
            this.labelControl13.Text = "Ticket Sales:";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Appearance.Options.UseTextOptions = true;
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl14.Location = new System.Drawing.Point(17, 335);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(188, 20);
            this.labelControl14.TabIndex = 262;
            this.labelControl14.Text = "Close Day:";
            // 
            // textEditReasonDifference
            // 
            this.textEditReasonDifference.Location = new System.Drawing.Point(437, 440);
            this.textEditReasonDifference.Name = "textEditReasonDifference";
            this.textEditReasonDifference.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditReasonDifference.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEditReasonDifference.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.textEditReasonDifference.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.textEditReasonDifference.Properties.AutoHeight = false;
            this.textEditReasonDifference.Size = new System.Drawing.Size(331, 48);
            this.textEditReasonDifference.TabIndex = 254;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::NorvoVik.Properties.Resources.posJpg;
            this.pictureEdit2.Location = new System.Drawing.Point(334, 3);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit2.Size = new System.Drawing.Size(70, 53);
            this.pictureEdit2.TabIndex = 252;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::NorvoVik.Properties.Resources.pcIcon;
            this.pictureEdit1.Location = new System.Drawing.Point(239, 3);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(70, 53);
            this.pictureEdit1.TabIndex = 251;
            // 
            // textEditRevSumDepartmentSales
            // 
            this.textEditRevSumDepartmentSales.EditValue = "";
            this.textEditRevSumDepartmentSales.Location = new System.Drawing.Point(687, 163);
            this.textEditRevSumDepartmentSales.Name = "textEditRevSumDepartmentSales";
            this.textEditRevSumDepartmentSales.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevSumDepartmentSales.Properties.Appearance.Options.UseFont = true;
            this.textEditRevSumDepartmentSales.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevSumDepartmentSales.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevSumDepartmentSales.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevSumDepartmentSales.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSumDepartmentSales.Properties.EditFormat.FormatString = "c2";
            this.textEditRevSumDepartmentSales.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSumDepartmentSales.Properties.ReadOnly = true;
            this.textEditRevSumDepartmentSales.Size = new System.Drawing.Size(84, 22);
            this.textEditRevSumDepartmentSales.TabIndex = 248;
            // 
            // textEditAppSumDepartmentSales
            // 
            this.textEditAppSumDepartmentSales.EditValue = "";
            this.textEditAppSumDepartmentSales.Location = new System.Drawing.Point(566, 163);
            this.textEditAppSumDepartmentSales.Name = "textEditAppSumDepartmentSales";
            this.textEditAppSumDepartmentSales.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppSumDepartmentSales.Properties.Appearance.Options.UseFont = true;
            this.textEditAppSumDepartmentSales.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppSumDepartmentSales.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppSumDepartmentSales.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppSumDepartmentSales.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSumDepartmentSales.Properties.EditFormat.FormatString = "c2";
            this.textEditAppSumDepartmentSales.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSumDepartmentSales.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppSumDepartmentSales.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditAppSumDepartmentSales.Properties.MaskSettings.Set("mask", "c2");
            this.textEditAppSumDepartmentSales.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditAppSumDepartmentSales.Properties.ReadOnly = true;
            this.textEditAppSumDepartmentSales.Size = new System.Drawing.Size(109, 22);
            this.textEditAppSumDepartmentSales.TabIndex = 247;
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl28.Appearance.Options.UseFont = true;
            this.labelControl28.Location = new System.Drawing.Point(512, 162);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(39, 20);
            this.labelControl28.TabIndex = 246;
            this.labelControl28.Text = "Total:";
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl27.Appearance.Options.UseFont = true;
            this.labelControl27.Location = new System.Drawing.Point(453, 28);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(133, 20);
            this.labelControl27.TabIndex = 245;
            this.labelControl27.Text = "Department Sales:";
            // 
            // textEditRevD4
            // 
            this.textEditRevD4.EditValue = "";
            this.textEditRevD4.Location = new System.Drawing.Point(688, 139);
            this.textEditRevD4.Name = "textEditRevD4";
            this.textEditRevD4.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevD4.Properties.Appearance.Options.UseFont = true;
            this.textEditRevD4.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevD4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevD4.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevD4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD4.Properties.EditFormat.FormatString = "c2";
            this.textEditRevD4.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevD4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditRevD4.Properties.MaskSettings.Set("mask", "c2");
            this.textEditRevD4.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditRevD4.Properties.ReadOnly = true;
            this.textEditRevD4.Size = new System.Drawing.Size(83, 22);
            this.textEditRevD4.TabIndex = 244;
            this.textEditRevD4.Validated += new System.EventHandler(this.textEditRevD1Cash_Validated);
            // 
            // textEditRevD3
            // 
            this.textEditRevD3.EditValue = "";
            this.textEditRevD3.Location = new System.Drawing.Point(688, 116);
            this.textEditRevD3.Name = "textEditRevD3";
            this.textEditRevD3.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevD3.Properties.Appearance.Options.UseFont = true;
            this.textEditRevD3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevD3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevD3.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevD3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD3.Properties.EditFormat.FormatString = "c2";
            this.textEditRevD3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevD3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditRevD3.Properties.MaskSettings.Set("mask", "c2");
            this.textEditRevD3.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditRevD3.Properties.ReadOnly = true;
            this.textEditRevD3.Size = new System.Drawing.Size(83, 22);
            this.textEditRevD3.TabIndex = 243;
            this.textEditRevD3.Validated += new System.EventHandler(this.textEditRevD1Cash_Validated);
            // 
            // textEditRevD2
            // 
            this.textEditRevD2.EditValue = "";
            this.textEditRevD2.Location = new System.Drawing.Point(688, 93);
            this.textEditRevD2.Name = "textEditRevD2";
            this.textEditRevD2.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevD2.Properties.Appearance.Options.UseFont = true;
            this.textEditRevD2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevD2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevD2.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevD2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD2.Properties.EditFormat.FormatString = "c2";
            this.textEditRevD2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevD2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditRevD2.Properties.MaskSettings.Set("mask", "c2");
            this.textEditRevD2.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditRevD2.Properties.ReadOnly = true;
            this.textEditRevD2.Size = new System.Drawing.Size(83, 22);
            this.textEditRevD2.TabIndex = 242;
            this.textEditRevD2.Validated += new System.EventHandler(this.textEditRevD1Cash_Validated);
            // 
            // textEditRevD1
            // 
            this.textEditRevD1.EditValue = "";
            this.textEditRevD1.Location = new System.Drawing.Point(688, 70);
            this.textEditRevD1.Name = "textEditRevD1";
            this.textEditRevD1.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevD1.Properties.Appearance.Options.UseFont = true;
            this.textEditRevD1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevD1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevD1.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevD1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD1.Properties.EditFormat.FormatString = "c2";
            this.textEditRevD1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevD1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevD1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditRevD1.Properties.MaskSettings.Set("mask", "c2");
            this.textEditRevD1.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditRevD1.Properties.ReadOnly = true;
            this.textEditRevD1.Size = new System.Drawing.Size(83, 22);
            this.textEditRevD1.TabIndex = 241;
            this.textEditRevD1.Validated += new System.EventHandler(this.textEditRevD1Cash_Validated);
            // 
            // textEditAppD4Cash
            // 
            this.textEditAppD4Cash.EditValue = "";
            this.textEditAppD4Cash.Location = new System.Drawing.Point(592, 139);
            this.textEditAppD4Cash.Name = "textEditAppD4Cash";
            this.textEditAppD4Cash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppD4Cash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppD4Cash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppD4Cash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppD4Cash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppD4Cash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD4Cash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppD4Cash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD4Cash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppD4Cash.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditAppD4Cash.Properties.MaskSettings.Set("mask", "c2");
            this.textEditAppD4Cash.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditAppD4Cash.Properties.ReadOnly = true;
            this.textEditAppD4Cash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppD4Cash.TabIndex = 240;
            // 
            // labelControlVAT4
            // 
            this.labelControlVAT4.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.labelControlVAT4.Appearance.Options.UseFont = true;
            this.labelControlVAT4.Appearance.Options.UseTextOptions = true;
            this.labelControlVAT4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlVAT4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlVAT4.Location = new System.Drawing.Point(556, 140);
            this.labelControlVAT4.Name = "labelControlVAT4";
            this.labelControlVAT4.Size = new System.Drawing.Size(29, 18);
            this.labelControlVAT4.TabIndex = 239;
            this.labelControlVAT4.Text = "0%";
            // 
            // textEditAppD3Cash
            // 
            this.textEditAppD3Cash.EditValue = "";
            this.textEditAppD3Cash.Location = new System.Drawing.Point(592, 116);
            this.textEditAppD3Cash.Name = "textEditAppD3Cash";
            this.textEditAppD3Cash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppD3Cash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppD3Cash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppD3Cash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppD3Cash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppD3Cash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD3Cash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppD3Cash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD3Cash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppD3Cash.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditAppD3Cash.Properties.MaskSettings.Set("mask", "c2");
            this.textEditAppD3Cash.Properties.MaskSettings.Set("valueType", typeof(decimal));
            this.textEditAppD3Cash.Properties.ReadOnly = true;
            this.textEditAppD3Cash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppD3Cash.TabIndex = 238;
            // 
            // labelControlVAT3
            // 
            this.labelControlVAT3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.labelControlVAT3.Appearance.Options.UseFont = true;
            this.labelControlVAT3.Appearance.Options.UseTextOptions = true;
            this.labelControlVAT3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlVAT3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlVAT3.Location = new System.Drawing.Point(556, 117);
            this.labelControlVAT3.Name = "labelControlVAT3";
            this.labelControlVAT3.Size = new System.Drawing.Size(29, 18);
            this.labelControlVAT3.TabIndex = 237;
            this.labelControlVAT3.Text = "0%";
            // 
            // textEditAppD2Cash
            // 
            this.textEditAppD2Cash.EditValue = "";
            this.textEditAppD2Cash.Location = new System.Drawing.Point(592, 93);
            this.textEditAppD2Cash.Name = "textEditAppD2Cash";
            this.textEditAppD2Cash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppD2Cash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppD2Cash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppD2Cash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppD2Cash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppD2Cash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD2Cash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppD2Cash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD2Cash.Properties.Mask.EditMask = "c2";
            this.textEditAppD2Cash.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditAppD2Cash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppD2Cash.Properties.ReadOnly = true;
            this.textEditAppD2Cash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppD2Cash.TabIndex = 236;
            // 
            // labelControlVAT2
            // 
            this.labelControlVAT2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.labelControlVAT2.Appearance.Options.UseFont = true;
            this.labelControlVAT2.Appearance.Options.UseTextOptions = true;
            this.labelControlVAT2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlVAT2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlVAT2.Location = new System.Drawing.Point(556, 94);
            this.labelControlVAT2.Name = "labelControlVAT2";
            this.labelControlVAT2.Size = new System.Drawing.Size(29, 18);
            this.labelControlVAT2.TabIndex = 235;
            this.labelControlVAT2.Text = "0%";
            // 
            // textEditAppD1Cash
            // 
            this.textEditAppD1Cash.EditValue = "";
            this.textEditAppD1Cash.Location = new System.Drawing.Point(592, 70);
            this.textEditAppD1Cash.Name = "textEditAppD1Cash";
            this.textEditAppD1Cash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppD1Cash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppD1Cash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppD1Cash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppD1Cash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppD1Cash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD1Cash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppD1Cash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppD1Cash.Properties.Mask.EditMask = "c2";
            this.textEditAppD1Cash.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditAppD1Cash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppD1Cash.Properties.ReadOnly = true;
            this.textEditAppD1Cash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppD1Cash.TabIndex = 234;
            // 
            // labelControlVAT1
            // 
            this.labelControlVAT1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.labelControlVAT1.Appearance.Options.UseFont = true;
            this.labelControlVAT1.Appearance.Options.UseTextOptions = true;
            this.labelControlVAT1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlVAT1.Location = new System.Drawing.Point(556, 72);
            this.labelControlVAT1.Name = "labelControlVAT1";
            this.labelControlVAT1.Size = new System.Drawing.Size(29, 18);
            this.labelControlVAT1.TabIndex = 233;
            this.labelControlVAT1.Text = "21%";
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl29.Appearance.Options.UseFont = true;
            this.labelControl29.Location = new System.Drawing.Point(500, 169);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(271, 20);
            this.labelControl29.TabIndex = 249;
            this.labelControl29.Text = "______________________________";
            // 
            // pictureEdit6
            // 
            this.pictureEdit6.EditValue = global::NorvoVik.Properties.Resources.shoping_cart;
            this.pictureEdit6.Location = new System.Drawing.Point(487, 73);
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Properties.Appearance.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.pictureEdit6.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit6.Size = new System.Drawing.Size(48, 48);
            this.pictureEdit6.TabIndex = 232;
            // 
            // textEditRevOpenDayCash
            // 
            this.textEditRevOpenDayCash.EditValue = "";
            this.textEditRevOpenDayCash.Location = new System.Drawing.Point(321, 58);
            this.textEditRevOpenDayCash.Name = "textEditRevOpenDayCash";
            this.textEditRevOpenDayCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevOpenDayCash.Properties.Appearance.Options.UseFont = true;
            this.textEditRevOpenDayCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevOpenDayCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevOpenDayCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevOpenDayCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevOpenDayCash.Properties.EditFormat.FormatString = "c2";
            this.textEditRevOpenDayCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevOpenDayCash.Properties.Mask.EditMask = "c2";
            this.textEditRevOpenDayCash.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditRevOpenDayCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevOpenDayCash.Properties.ReadOnly = true;
            this.textEditRevOpenDayCash.Size = new System.Drawing.Size(83, 22);
            this.textEditRevOpenDayCash.TabIndex = 219;
            // 
            // textEditRevCloseDayCash
            // 
            this.textEditRevCloseDayCash.EditValue = "";
            this.textEditRevCloseDayCash.Location = new System.Drawing.Point(321, 178);
            this.textEditRevCloseDayCash.Name = "textEditRevCloseDayCash";
            this.textEditRevCloseDayCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevCloseDayCash.Properties.Appearance.Options.UseFont = true;
            this.textEditRevCloseDayCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevCloseDayCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevCloseDayCash.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.textEditRevCloseDayCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevCloseDayCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCloseDayCash.Properties.EditFormat.FormatString = "c2";
            this.textEditRevCloseDayCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCloseDayCash.Properties.Mask.EditMask = "c2";
            this.textEditRevCloseDayCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevCloseDayCash.Properties.ReadOnly = true;
            this.textEditRevCloseDayCash.Size = new System.Drawing.Size(83, 24);
            this.textEditRevCloseDayCash.TabIndex = 231;
            this.textEditRevCloseDayCash.Click += new System.EventHandler(this.textEditRevCloseDayCash_Click);
            // 
            // textEditRevSalesCash
            // 
            this.textEditRevSalesCash.EditValue = "";
            this.textEditRevSalesCash.Location = new System.Drawing.Point(321, 82);
            this.textEditRevSalesCash.Name = "textEditRevSalesCash";
            this.textEditRevSalesCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevSalesCash.Properties.Appearance.Options.UseFont = true;
            this.textEditRevSalesCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevSalesCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevSalesCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevSalesCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSalesCash.Properties.EditFormat.FormatString = "c2";
            this.textEditRevSalesCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSalesCash.Properties.Mask.EditMask = "c2";
            this.textEditRevSalesCash.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditRevSalesCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevSalesCash.Properties.ReadOnly = true;
            this.textEditRevSalesCash.Size = new System.Drawing.Size(83, 22);
            this.textEditRevSalesCash.TabIndex = 222;
            this.textEditRevSalesCash.Validated += new System.EventHandler(this.textEditRevD1Cash_Validated);
            // 
            // textEditAppCloseDayCash
            // 
            this.textEditAppCloseDayCash.EditValue = "";
            this.textEditAppCloseDayCash.Location = new System.Drawing.Point(211, 178);
            this.textEditAppCloseDayCash.Name = "textEditAppCloseDayCash";
            this.textEditAppCloseDayCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppCloseDayCash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppCloseDayCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppCloseDayCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppCloseDayCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppCloseDayCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCloseDayCash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppCloseDayCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCloseDayCash.Properties.Mask.EditMask = "c2";
            this.textEditAppCloseDayCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppCloseDayCash.Properties.ReadOnly = true;
            this.textEditAppCloseDayCash.Size = new System.Drawing.Size(95, 22);
            this.textEditAppCloseDayCash.TabIndex = 230;
            // 
            // textEditAppExpensesCash
            // 
            this.textEditAppExpensesCash.EditValue = "";
            this.textEditAppExpensesCash.Location = new System.Drawing.Point(223, 129);
            this.textEditAppExpensesCash.Name = "textEditAppExpensesCash";
            this.textEditAppExpensesCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppExpensesCash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppExpensesCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppExpensesCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppExpensesCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppExpensesCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppExpensesCash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppExpensesCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppExpensesCash.Properties.Mask.EditMask = "c2";
            this.textEditAppExpensesCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppExpensesCash.Properties.ReadOnly = true;
            this.textEditAppExpensesCash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppExpensesCash.TabIndex = 227;
            // 
            // textEditAppDepositsCash
            // 
            this.textEditAppDepositsCash.EditValue = "";
            this.textEditAppDepositsCash.Location = new System.Drawing.Point(223, 105);
            this.textEditAppDepositsCash.Name = "textEditAppDepositsCash";
            this.textEditAppDepositsCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppDepositsCash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppDepositsCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppDepositsCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppDepositsCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppDepositsCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDepositsCash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppDepositsCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDepositsCash.Properties.Mask.EditMask = "c2";
            this.textEditAppDepositsCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppDepositsCash.Properties.ReadOnly = true;
            this.textEditAppDepositsCash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppDepositsCash.TabIndex = 224;
            // 
            // textEditAppSalesCash
            // 
            this.textEditAppSalesCash.EditValue = "";
            this.textEditAppSalesCash.Location = new System.Drawing.Point(223, 81);
            this.textEditAppSalesCash.Name = "textEditAppSalesCash";
            this.textEditAppSalesCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppSalesCash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppSalesCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppSalesCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppSalesCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppSalesCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSalesCash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppSalesCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSalesCash.Properties.Mask.EditMask = "c2";
            this.textEditAppSalesCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppSalesCash.Properties.ReadOnly = true;
            this.textEditAppSalesCash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppSalesCash.TabIndex = 221;
            // 
            // textEditAppOpenDayCash
            // 
            this.textEditAppOpenDayCash.EditValue = "";
            this.textEditAppOpenDayCash.Location = new System.Drawing.Point(223, 57);
            this.textEditAppOpenDayCash.Name = "textEditAppOpenDayCash";
            this.textEditAppOpenDayCash.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppOpenDayCash.Properties.Appearance.Options.UseFont = true;
            this.textEditAppOpenDayCash.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppOpenDayCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppOpenDayCash.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppOpenDayCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppOpenDayCash.Properties.EditFormat.FormatString = "c2";
            this.textEditAppOpenDayCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppOpenDayCash.Properties.Mask.EditMask = "c2";
            this.textEditAppOpenDayCash.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppOpenDayCash.Properties.ReadOnly = true;
            this.textEditAppOpenDayCash.Size = new System.Drawing.Size(83, 22);
            this.textEditAppOpenDayCash.TabIndex = 218;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(71, 129);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(146, 20);
            this.labelControl5.TabIndex = 226;
            this.labelControl5.Text = "Cash Expenses:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(71, 104);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(146, 20);
            this.labelControl2.TabIndex = 223;
            this.labelControl2.Text = "Cash Deposits:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(71, 81);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(146, 20);
            this.labelControl1.TabIndex = 220;
            this.labelControl1.Text = "Cash Sales:";
            // 
            // labelUserControlCaption
            // 
            this.labelUserControlCaption.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelUserControlCaption.Appearance.Options.UseFont = true;
            this.labelUserControlCaption.Appearance.Options.UseTextOptions = true;
            this.labelUserControlCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUserControlCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUserControlCaption.Location = new System.Drawing.Point(71, 57);
            this.labelUserControlCaption.Name = "labelUserControlCaption";
            this.labelUserControlCaption.Size = new System.Drawing.Size(146, 20);
            this.labelUserControlCaption.TabIndex = 217;
            this.labelUserControlCaption.Text = "Cash Open Day:";
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.EditValue = global::NorvoVik.Properties.Resources.bill2;
            this.pictureEdit3.Location = new System.Drawing.Point(17, 60);
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.Appearance.BackColor = System.Drawing.Color.OliveDrab;
            this.pictureEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit3.Size = new System.Drawing.Size(48, 48);
            this.pictureEdit3.TabIndex = 216;
            // 
            // textEditRevSalesCheck
            // 
            this.textEditRevSalesCheck.EditValue = "";
            this.textEditRevSalesCheck.Location = new System.Drawing.Point(321, 209);
            this.textEditRevSalesCheck.Name = "textEditRevSalesCheck";
            this.textEditRevSalesCheck.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevSalesCheck.Properties.Appearance.Options.UseFont = true;
            this.textEditRevSalesCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevSalesCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevSalesCheck.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevSalesCheck.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSalesCheck.Properties.EditFormat.FormatString = "c2";
            this.textEditRevSalesCheck.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevSalesCheck.Properties.Mask.EditMask = "c2";
            this.textEditRevSalesCheck.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevSalesCheck.Properties.ReadOnly = true;
            this.textEditRevSalesCheck.Size = new System.Drawing.Size(83, 22);
            this.textEditRevSalesCheck.TabIndex = 209;
            // 
            // textEditAppDepositsCheck
            // 
            this.textEditAppDepositsCheck.EditValue = "";
            this.textEditAppDepositsCheck.Location = new System.Drawing.Point(223, 232);
            this.textEditAppDepositsCheck.Name = "textEditAppDepositsCheck";
            this.textEditAppDepositsCheck.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppDepositsCheck.Properties.Appearance.Options.UseFont = true;
            this.textEditAppDepositsCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppDepositsCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppDepositsCheck.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppDepositsCheck.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDepositsCheck.Properties.EditFormat.FormatString = "c2";
            this.textEditAppDepositsCheck.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppDepositsCheck.Properties.Mask.EditMask = "c2";
            this.textEditAppDepositsCheck.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppDepositsCheck.Properties.ReadOnly = true;
            this.textEditAppDepositsCheck.Size = new System.Drawing.Size(83, 22);
            this.textEditAppDepositsCheck.TabIndex = 211;
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl12.Location = new System.Drawing.Point(71, 233);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(146, 20);
            this.labelControl12.TabIndex = 210;
            this.labelControl12.Text = "Check Deposits:";
            // 
            // textEditRevCloseDayCheck
            // 
            this.textEditRevCloseDayCheck.EditValue = "";
            this.textEditRevCloseDayCheck.Location = new System.Drawing.Point(321, 255);
            this.textEditRevCloseDayCheck.Name = "textEditRevCloseDayCheck";
            this.textEditRevCloseDayCheck.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditRevCloseDayCheck.Properties.Appearance.Options.UseFont = true;
            this.textEditRevCloseDayCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditRevCloseDayCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditRevCloseDayCheck.Properties.DisplayFormat.FormatString = "c2";
            this.textEditRevCloseDayCheck.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCloseDayCheck.Properties.EditFormat.FormatString = "c2";
            this.textEditRevCloseDayCheck.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditRevCloseDayCheck.Properties.Mask.EditMask = "c2";
            this.textEditRevCloseDayCheck.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditRevCloseDayCheck.Properties.ReadOnly = true;
            this.textEditRevCloseDayCheck.Size = new System.Drawing.Size(83, 22);
            this.textEditRevCloseDayCheck.TabIndex = 215;
            this.textEditRevCloseDayCheck.Click += new System.EventHandler(this.textEditRevCloseDayCheck_Click);
            // 
            // textEditAppCloseDayCheck
            // 
            this.textEditAppCloseDayCheck.EditValue = "";
            this.textEditAppCloseDayCheck.Location = new System.Drawing.Point(211, 255);
            this.textEditAppCloseDayCheck.Name = "textEditAppCloseDayCheck";
            this.textEditAppCloseDayCheck.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppCloseDayCheck.Properties.Appearance.Options.UseFont = true;
            this.textEditAppCloseDayCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppCloseDayCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppCloseDayCheck.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppCloseDayCheck.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCloseDayCheck.Properties.EditFormat.FormatString = "c2";
            this.textEditAppCloseDayCheck.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppCloseDayCheck.Properties.Mask.EditMask = "c2";
            this.textEditAppCloseDayCheck.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppCloseDayCheck.Properties.ReadOnly = true;
            this.textEditAppCloseDayCheck.Size = new System.Drawing.Size(95, 22);
            this.textEditAppCloseDayCheck.TabIndex = 214;
            // 
            // textEditAppSalesCheck
            // 
            this.textEditAppSalesCheck.EditValue = "";
            this.textEditAppSalesCheck.Location = new System.Drawing.Point(223, 209);
            this.textEditAppSalesCheck.Name = "textEditAppSalesCheck";
            this.textEditAppSalesCheck.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEditAppSalesCheck.Properties.Appearance.Options.UseFont = true;
            this.textEditAppSalesCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAppSalesCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAppSalesCheck.Properties.DisplayFormat.FormatString = "c2";
            this.textEditAppSalesCheck.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSalesCheck.Properties.EditFormat.FormatString = "c2";
            this.textEditAppSalesCheck.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAppSalesCheck.Properties.Mask.EditMask = "c2";
            this.textEditAppSalesCheck.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditAppSalesCheck.Properties.ReadOnly = true;
            this.textEditAppSalesCheck.Size = new System.Drawing.Size(83, 22);
            this.textEditAppSalesCheck.TabIndex = 208;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(71, 209);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(146, 20);
            this.labelControl3.TabIndex = 207;
            this.labelControl3.Text = "Check Sales:";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Location = new System.Drawing.Point(17, 255);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(188, 20);
            this.labelControl8.TabIndex = 213;
            this.labelControl8.Text = "Close Day:";
            // 
            // pictureEdit4
            // 
            this.pictureEdit4.EditValue = global::NorvoVik.Properties.Resources.check2;
            this.pictureEdit4.Location = new System.Drawing.Point(17, 206);
            this.pictureEdit4.Name = "pictureEdit4";
            this.pictureEdit4.Properties.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pictureEdit4.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit4.Size = new System.Drawing.Size(48, 48);
            this.pictureEdit4.TabIndex = 206;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(17, 178);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(188, 20);
            this.labelControl4.TabIndex = 229;
            this.labelControl4.Text = "Close Day:";
            // 
            // closeFiscalDayDataSet
            // 
            this.closeFiscalDayDataSet.DataSetName = "CloseFiscalDayDataSet";
            this.closeFiscalDayDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fDCLoadCurrencyDivisionsBindingSource
            // 
            this.fDCLoadCurrencyDivisionsBindingSource.DataMember = "FDCLoadCurrencyDivisions";
            this.fDCLoadCurrencyDivisionsBindingSource.DataSource = this.closeFiscalDayDataSet;
            // 
            // fDCLoadCurrencyDivisionsTableAdapter
            // 
            this.fDCLoadCurrencyDivisionsTableAdapter.ClearBeforeFill = true;
            // 
            // fdcLoadFiscalDayTableAdapter1
            // 
            this.fdcLoadFiscalDayTableAdapter1.ClearBeforeFill = true;
            // 
            // fDCLoadCurrencyDivisionsBindingSourceBills
            // 
            this.fDCLoadCurrencyDivisionsBindingSourceBills.DataMember = "FDCLoadCurrencyDivisions";
            this.fDCLoadCurrencyDivisionsBindingSourceBills.DataSource = this.closeFiscalDayDataSet;
            // 
            // CloseFiscalDayUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "CloseFiscalDayUserControl";
            this.Size = new System.Drawing.Size(783, 542);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRedeemedVouchers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsCash2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRevRefundsTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppRefundsCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCardPaymentTypes)).EndInit();
            this.panelControlCardPaymentTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlManualCredit)).EndInit();
            this.panelControlManualCredit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCreditCardManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCreditCardManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlManualDebit)).EndInit();
            this.panelControlManualDebit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDebitCardManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevDebitCardManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCardUniCredit)).EndInit();
            this.panelControlCardUniCredit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCreditCardUnicredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevDebitCardUnicredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCreditCardUnicredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDebitCardUnicredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCardSella)).EndInit();
            this.panelControlCardSella.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevDebitCardSella.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCreditCardSella.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDebitCardSella.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCreditCardSella.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSalesTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDepositsTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCloseDayTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCloseDayTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSalesTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReasonDifference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSumDepartmentSales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSumDepartmentSales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevD1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD4Cash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD3Cash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD2Cash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppD1Cash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevOpenDayCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCloseDayCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSalesCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCloseDayCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppExpensesCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDepositsCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSalesCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppOpenDayCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevSalesCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppDepositsCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRevCloseDayCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppCloseDayCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAppSalesCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalDayDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fDCLoadCurrencyDivisionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fDCLoadCurrencyDivisionsBindingSourceBills)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
