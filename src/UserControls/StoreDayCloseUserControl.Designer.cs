namespace NorvoVik.UserControls
{
    partial class StoreDayCloseUserControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoreDayCloseUserControl));
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleExport = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintPreview = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrint = new DevExpress.XtraEditors.SimpleButton();
            this.sbXReport = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(BackOffice.WaitForm1), true, true, typeof(System.Windows.Forms.UserControl));
            this.storeDayClosesDataSet = new NorvoVik.DataSources.StoreDayClosesDataSet();
            this.storeDayClosesTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.StoreDayClosesTableAdapter();
            this.storeDayCloseVatsTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.StoreDayCloseVatsTableAdapter();
            this.moneyMovementsTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.MoneyMovementsTableAdapter();
            this.posStoreDayClosesGetTransactionDetailsTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesGetTransactionDetailsTableAdapter();
            this.posStoreDayClosesLoadMoneyMovementsDetailsTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadMoneyMovementsDetailsTableAdapter();
            this.pOSStoreDayClosesLoadInvoicesDetailsTableAdapter = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadInvoicesDetailsTableAdapter();
            this.posStoreDayClosesLoadTotalInvoicesTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadTotalInvoicesTableAdapter();
            this.posStoreDayClosesLoadReceiptsTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadReceiptsTableAdapter();
            this.posStoreDayClosesLoadMoneyMovementsTableAdapter1 = new NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadMoneyMovementsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeDayClosesDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // spreadsheetControl1
            // 
            this.spreadsheetControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadsheetControl1.Location = new System.Drawing.Point(0, 0);
            this.spreadsheetControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.spreadsheetControl1.Name = "spreadsheetControl1";
            this.spreadsheetControl1.Size = new System.Drawing.Size(1380, 702);
            this.spreadsheetControl1.TabIndex = 1;
            this.spreadsheetControl1.Text = "spreadsheetControl1";
            this.spreadsheetControl1.BeforePrintSheet += new DevExpress.Spreadsheet.BeforePrintSheetEventHandler(this.spreadsheetControl1_BeforePrintSheet);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleExport);
            this.panelControl1.Controls.Add(this.sbPrintPreview);
            this.panelControl1.Controls.Add(this.sbPrint);
            this.panelControl1.Controls.Add(this.sbXReport);
            this.panelControl1.Controls.Add(this.sbCancel);
            this.panelControl1.Controls.Add(this.sbSave);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 702);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1380, 60);
            this.panelControl1.TabIndex = 2;
            // 
            // simpleExport
            // 
            this.simpleExport.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleExport.Appearance.Options.UseFont = true;
            this.simpleExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleExport.ImageOptions.Image")));
            this.simpleExport.Location = new System.Drawing.Point(236, 6);
            this.simpleExport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleExport.Name = "simpleExport";
            this.simpleExport.Size = new System.Drawing.Size(193, 48);
            this.simpleExport.TabIndex = 274;
            this.simpleExport.Text = "Export";
            this.simpleExport.ToolTip = "Prints and resets day/period totals";
            this.simpleExport.Click += new System.EventHandler(this.simpleExport_Click);
            // 
            // sbPrintPreview
            // 
            this.sbPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbPrintPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbPrintPreview.Appearance.Options.UseFont = true;
            this.sbPrintPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintPreview.ImageOptions.Image")));
            this.sbPrintPreview.Location = new System.Drawing.Point(777, 6);
            this.sbPrintPreview.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sbPrintPreview.Name = "sbPrintPreview";
            this.sbPrintPreview.Size = new System.Drawing.Size(193, 48);
            this.sbPrintPreview.TabIndex = 273;
            this.sbPrintPreview.Text = "Print Preview";
            this.sbPrintPreview.ToolTip = "Prints and resets day/period totals";
            this.sbPrintPreview.Click += new System.EventHandler(this.sbPrintPreview_Click);
            // 
            // sbPrint
            // 
            this.sbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbPrint.Appearance.Options.UseFont = true;
            this.sbPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrint.ImageOptions.Image")));
            this.sbPrint.Location = new System.Drawing.Point(979, 6);
            this.sbPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sbPrint.Name = "sbPrint";
            this.sbPrint.Size = new System.Drawing.Size(173, 48);
            this.sbPrint.TabIndex = 272;
            this.sbPrint.Text = "Print";
            this.sbPrint.ToolTip = "Prints and resets day/period totals";
            this.sbPrint.Click += new System.EventHandler(this.sbPrint_Click);
            // 
            // sbXReport
            // 
            this.sbXReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbXReport.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbXReport.Appearance.Options.UseFont = true;
            this.sbXReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbXReport.ImageOptions.Image")));
            this.sbXReport.Location = new System.Drawing.Point(548, 6);
            this.sbXReport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sbXReport.Name = "sbXReport";
            this.sbXReport.Size = new System.Drawing.Size(221, 48);
            this.sbXReport.TabIndex = 271;
            this.sbXReport.Text = "Report X";
            this.sbXReport.ToolTip = "Prints and resets day/period totals";
            this.sbXReport.Click += new System.EventHandler(this.sbXReport_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.ImageOptions.Image")));
            this.sbCancel.Location = new System.Drawing.Point(7, 6);
            this.sbCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(221, 48);
            this.sbCancel.TabIndex = 1;
            this.sbCancel.Text = "Cancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // sbSave
            // 
            this.sbSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbSave.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbSave.Appearance.Options.UseFont = true;
            this.sbSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbSave.ImageOptions.Image")));
            this.sbSave.Location = new System.Drawing.Point(1160, 6);
            this.sbSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sbSave.Name = "sbSave";
            this.sbSave.Size = new System.Drawing.Size(213, 48);
            this.sbSave.TabIndex = 0;
            this.sbSave.Text = "Save";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // storeDayClosesDataSet
            // 
            this.storeDayClosesDataSet.DataSetName = "StoreDayClosesDataSet";
            this.storeDayClosesDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // table adapters
            // 
            this.storeDayClosesTableAdapter1.ClearBeforeFill = true;
            this.storeDayCloseVatsTableAdapter1.ClearBeforeFill = true;
            this.moneyMovementsTableAdapter1.ClearBeforeFill = true;
            this.posStoreDayClosesGetTransactionDetailsTableAdapter1.ClearBeforeFill = true;
            this.posStoreDayClosesLoadMoneyMovementsDetailsTableAdapter1.ClearBeforeFill = true;
            this.pOSStoreDayClosesLoadInvoicesDetailsTableAdapter.ClearBeforeFill = true;
            this.posStoreDayClosesLoadTotalInvoicesTableAdapter1.ClearBeforeFill = true;
            this.posStoreDayClosesLoadReceiptsTableAdapter1.ClearBeforeFill = true;
            this.posStoreDayClosesLoadMoneyMovementsTableAdapter1.ClearBeforeFill = true;
            // 
            // StoreDayCloseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spreadsheetControl1);
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "StoreDayCloseUserControl";
            this.Size = new System.Drawing.Size(1380, 762);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.storeDayClosesDataSet)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
