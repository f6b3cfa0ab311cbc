/*
 * Builds, checks and stores the end-of-day close for one cash register as a multi-sheet
 * spreadsheet. CreateNewStoreDayClose loads a workbook layout from the database, or a template
 * file, and binds nine worksheets by position. It then reads marker comments to find cells and
 * columns, fills the dataset from the remote database and the fiscal printer, writes that data
 * into the sheets, and starts a background read of payment terminal balances. Save checks the
 * values the user typed, copies them back into dataset rows, and optionally closes terminals and
 * prints the Z report. SaveData then writes the header, VAT rows, money movements, the workbook
 * bytes and the month and year closes in one SQL transaction. The column indexes and cell
 * references set by SetIndexes are shared state that every fill, check and read method depends on,
 * so SetIndexes must run before any of them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BbcCore;
using NorvoVik.FiscalPrinters;
using PosApp = NorvoVik.PosApp;
using DevExpress.Office.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using NorvoVik.DataSources;
using Convert = System.Convert;
using NorvoVik.PaymentTerminals;
using Resources = NorvoVik.Properties.Resources;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using NorvoVik.Sync;
using System.Globalization;

namespace NorvoVik.UserControls
{
    public partial class StoreDayCloseUserControl : UserControl
    {
        /// <summary>
        /// The single StoreDayCloses row for this close. FillDataset creates it with a fresh Guid
        /// for a new close; LoadExistingStoreDayClose takes the first loaded row instead. Its id
        /// and Day are stamped on money movements and passed to the receipt and running-total
        /// procedures at save.
        /// </summary>
        StoreDayClosesDataSet.StoreDayClosesRow headerRow;
        /// <summary>
        /// Created only when reading totals from terminals is allowed. Its completion handler
        /// re-enables the Save button that FillSpreadsheet disables while a terminal is configured.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwReadTotalsFromEFT;
        private Guid existingStoreDayCloseId;
        /// <summary>
        /// Main close sheet: worksheet 0 of a new close, or the active sheet of a loaded one. Its
        /// marker comments locate the header cells, the group/code/PC/FP/RV columns and the VAT and
        /// movement rows.
        /// </summary>
        private Worksheet ws;
        /// <summary>
        /// Worksheet 3. It holds the pivot table named ReceiptsReport, which
        /// FillReceiptsSpreadsheet refreshes after writing the raw receipt rows.
        /// </summary>
        private Worksheet receiptsReportWS;
        /// <summary>
        /// Worksheet 4. Each terminal's ticket lines go down one column from row 1: column 1 for
        /// PosApp.PaymentTerminal, column 3 for any other terminal.
        /// </summary>
        private Worksheet terminalClosureWs;
        /// <summary>
        /// Worksheet 5. It gets the printer's X report text when the close is built, and is
        /// overwritten from row 1 with the Z report text after printing.
        /// </summary>
        private Worksheet fiscalPrinterWs;
        /// <summary>
        /// Worksheet 7 of a new close. For a loaded close it is worksheet 7 when there are more
        /// than seven sheets, otherwise worksheet 0. It is the sheet sent to the printer and the
        /// source of the lines in GetReport.
        /// </summary>
        private Worksheet wsToPrint;
        /// <summary>
        /// Worksheet 6: one row per VAT name with its invoice total, starting at row 1.
        /// </summary>
        private Worksheet totalInvoices;
        /// <summary>
        /// Worksheet 1: safe box and bank deposit cells. It is hidden when IsStoreClosureAllowed is
        /// false, and then none of its cells are checked or read at save.
        /// </summary>
        private Worksheet storeClosureWs;
        /// <summary>
        /// Worksheet 8: raw receipt rows written from row 2. They are the source data for the pivot
        /// on receiptsReportWS.
        /// </summary>
        private Worksheet receiptsWs;
        /// <summary>
        /// Worksheet 2: one money movement per row from row 1. It is hidden together with
        /// storeClosureWs when store closure is not allowed.
        /// </summary>
        private Worksheet moneyMovementsWs;
        /// <summary>
        /// Zero-based column indexes on ws, found from marker comments in SetIndexes. A missing
        /// marker leaves the field at 0, which points at column A. The text in the group column
        /// (for example MOV or RP) decides how each row is filled, checked and read back.
        /// </summary>
        private int ColIndexGroup;
        private int ColIndexCode;
        private int ColIndexDescription ;
        private int ColIndexPC;
        private int ColIndexFP;
        private int ColIndexRV;
        /// <summary>
        /// These markers are found on the totalInvoices sheet but resolved through ws.Cells. The
        /// reference string alone fixes the column index, so the result is the same.
        /// </summary>
        private int ColIndexTVAInvoices ;
        private int ColIndexTotalInvoices ;
        /// <summary>
        /// Optional columns. FillSpreadsheet writes VAT and net amounts only when these are greater
        /// than 0, so a missing marker, or one placed in column A, turns the writing off.
        /// </summary>
        private int ColIndexVatValue ;
        private int ColIndexValueVatExcluded ;
        /// <summary>
        /// A1-style references taken directly from comment.Reference, each naming a single cell of
        /// ws such as the cash difference, its reason or the cash in drawer total.
        /// </summary>
        private string colRefCashDiffReason;
        private string colRefCashDiffValue;
        private string colRefTotalCashInDrawer;
        private string colRefBankDepositValue;
        /// <summary>
        /// These references point into storeClosureWs, not ws. They are resolved against that sheet
        /// whenever they are read or written.
        /// </summary>
        private string colRefSafeboxDefaultValue;
        private string colCoinSubsidyResidue;
        private string colRefBankDepositPropValue;
        private string colRefSafeBoxCloseDayValue;
        private string colRefDifferenceSoldCashed;
        /// <summary>
        /// Header cells that FillSpreadsheet fills with the current time, store code and name,
        /// cashier, cash register label and register number.
        /// </summary>
        private string colRefDate;
        private string colRefStore;
        private string colRefCashier;
        private string colRefCashRegister;
        private string colRefCashRegisterDescription;
        private string colRefInvoices;
        /// <summary>
        /// Cell that receives the summed terminal balances. ElectronicDetailsDifferencesExist
        /// compares it with the colRefElectronicDetailsRVTotals cell and skips the check when
        /// either marker was not found.
        /// </summary>
        private string colRefElectronicDetailsPaymentTerminalTotals;
        private string colRefElectronicDetailsRVTotals;
        /// <summary>
        /// Column indexes on receiptsWs for each receipt field, set from that sheet's own markers.
        /// </summary>
        private int colIndexReceiptTime;
        private int colIndexReceiptNumber;
        private int colIndexReceiptFiscalNumber;
        private int colIndexReceiptType;
        private int colIndexReceiptAmount;
        private int colIndexReceiptPaymentCode;
        private int colIndexReceiptCategoryCode;
        private int colIndexReceiptPaymentName;
        /// <summary>
        /// Column indexes on moneyMovementsWs. Tags such as #TIME and #AMOUNT are reused here with
        /// a meaning tied to this sheet.
        /// </summary>
        private int colIndexMMTime;
        private int colIndexMMCauseCode;
        private int colIndexMMCauseName;
        private int colIndexMMCashRegister;
        private int colIndexMMPaymentCode;
        private int colIndexMMAmount;
        private int colIndexMMSourceCode;
        private int colIndexMMDestinationCode;
        private string colRefSafeBalanceDetected;
        /// <summary>
        /// storeClosureWs cells for the safe box difference, its reason and the counted value. A
        /// nonzero difference needs a reason before saving and becomes a DIFCB movement.
        /// </summary>
        private string colRefSafeBoxDifferenceValue;
        private string colRefSafeBoxDiffReason;
        private string colRefSafeBoxRevealedValue;
        /// <summary>
        /// Fixed columns on terminalClosureWs: 1 for the ticket of PosApp.PaymentTerminal and 3 for
        /// any other terminal's ticket.
        /// </summary>
        private int colIndexTerminalBalance = 1;
        private int colIndex2TerminalBalance = 3;
        /// <summary>
        /// Cell of the #MMDETAILS marker; detail rows are written beneath it. FillSpreadsheet
        /// treats a row or column of 0 as no marker, so a marker in the first row or column also
        /// skips the details.
        /// </summary>
        private int mmDetailsColIndex = 0;
        private int mmDetailsRowIndex = 0;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
        /// <summary>
        /// Xlsx bytes of this store and register's layout from GetStoreDayClosesLayout, or null to
        /// fall back to the template file.
        /// </summary>
        private byte[] layout = null;
        /// <summary>
        /// Dataset shared by every fill, read and save method; it holds both the rows written back
        /// and the read-only query results.
        /// </summary>
        StoreDayClosesDataSet storeDayClosesDataSet;
        /// <summary>
        /// Taken from the fiscal printer after PrintZReport, or from the next StoreDayCloses
        /// progressive for the Epson non-fiscal printer. It appears in the Z report header and is
        /// saved as the header's Notes.
        /// </summary>
        string zReportNumber = null;
        /// <summary>
        /// Adapters for the three tables written back at save. SaveData replaces their connection
        /// and transaction so all updates share one transaction.
        /// </summary>
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.StoreDayClosesTableAdapter storeDayClosesTableAdapter1;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.StoreDayCloseVatsTableAdapter storeDayCloseVatsTableAdapter1;
        private PanelControl panelControl1;
        private SimpleButton sbSave;
        private SimpleButton sbXReport;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.MoneyMovementsTableAdapter moneyMovementsTableAdapter1;
        public SimpleButton sbCancel;
        private SimpleButton sbPrint;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesGetTransactionDetailsTableAdapter posStoreDayClosesGetTransactionDetailsTableAdapter1;
        private SimpleButton sbPrintPreview;
        private SimpleButton simpleExport;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadMoneyMovementsDetailsTableAdapter posStoreDayClosesLoadMoneyMovementsDetailsTableAdapter1;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadInvoicesDetailsTableAdapter pOSStoreDayClosesLoadInvoicesDetailsTableAdapter;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadTotalInvoicesTableAdapter posStoreDayClosesLoadTotalInvoicesTableAdapter1;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadReceiptsTableAdapter posStoreDayClosesLoadReceiptsTableAdapter1;
        NorvoVik.DataSources.StoreDayClosesDataSetTableAdapters.POSStoreDayClosesLoadMoneyMovementsTableAdapter posStoreDayClosesLoadMoneyMovementsTableAdapter1;
        /// <summary>
        /// Culture used for the N2 amounts in GetReport. It comes from the two-letter culture
        /// setting, or IT when that is empty. Under IT a zero formats as 0,00, which is the text
        /// GetReport tests to drop zero lines.
        /// </summary>
        System.Globalization.CultureInfo formatProvider = string.IsNullOrEmpty(PosApp.TwoLettersISOCultureCode)? new CultureInfo("IT"):new CultureInfo(PosApp.TwoLettersISOCultureCode);

        /// <summary>
        /// Only builds the controls and sets localized captions. No data is loaded until
        /// CreateNewStoreDayClose or LoadExistingStoreDayClose is called.
        /// </summary>
        public StoreDayCloseUserControl()
        {
            InitializeComponent();
            SetCaptions();
        }

        /// <summary>
        /// Replaces the designer captions with resource strings; the Export button keeps its
        /// designer text.
        /// </summary>
        private void SetCaptions()
        {
            sbSave.Text = Resources.GeneralSave;
            sbPrint.Text = Resources.GeneralPrint;
            sbXReport.Text = Resources.StoreDayCloseReportX;
            sbCancel.Text = Resources.GeneralCancel;
            sbPrintPreview.Text = Resources.GeneralPrintPreview;
        }

        /// <summary>
        /// Entry point for a new close. The loaded workbook must have at least nine worksheets in
        /// fixed positions, because each one is indexed directly. Any exception in the sequence
        /// stops the remaining steps and shows the read-data error message.
        /// </summary>
        public void CreateNewStoreDayClose()
        {
            try
            {
                if (!splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.ShowWaitForm();
                // The stored layout takes precedence. TryLoadDocumentLayout falls back to the
                // template under the app root when it is null or fails to load.
                layout = GetStoreDayClosesLayout();
                TryLoadDocumentLayout();
                // Sheet 0 is made active with A1 selected, so the user starts at the top of the
                // main sheet.
                ws = spreadsheetControl1.Document.Worksheets[0];
                spreadsheetControl1.ActiveWorksheet.Workbook.Worksheets.ActiveWorksheet = ws;
                spreadsheetControl1.SelectedCell = ws.Cells["A1"];
                storeClosureWs = spreadsheetControl1.Document.Worksheets[1];
                moneyMovementsWs = spreadsheetControl1.Document.Worksheets[2];
                receiptsReportWS = spreadsheetControl1.Document.Worksheets[3];
                terminalClosureWs = spreadsheetControl1.Document.Worksheets[4];
                fiscalPrinterWs = spreadsheetControl1.Document.Worksheets[5];
                totalInvoices = spreadsheetControl1.Document.Worksheets[6];
                wsToPrint = spreadsheetControl1.Document.Worksheets[7];
                receiptsWs = spreadsheetControl1.Document.Worksheets[8];

                // The safe box and money movement sheets are shown only on the register configured
                // for store closure. The same test later gates their checks, reads and printing.
                if (!IsStoreClosureAllowed())
                {
                    if (storeClosureWs != null) storeClosureWs.Visible = false;
                    if (moneyMovementsWs != null) moneyMovementsWs.Visible = false;
                }

                // The order matters. SetIndexes needs the sheets bound and fills the fields every
                // Fill method uses. FillDataset must come before the Fill methods that read the
                // dataset. HideRows runs last, after the data is written.
                DisableSaveCapability();
                HideWorkColumns();
                SetIndexes();
                FillDataset();
                FillSpreadsheet();
                FillReceiptsSpreadsheet();
                FillMoneyMovementsSpreadsheet();
                FillTotalInvoices();
                SetLayoutForNewClosure();
                SetDefaultDocumentName();
                HideRows();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToReadData);
            }
            finally
            {
                // The wait form is closed in every case, including when a step threw.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Turns off the spreadsheet's own Save and Save As commands. The workbook is then written
        /// through SaveData or the Export button instead.
        /// </summary>
        private void DisableSaveCapability()
        {
            spreadsheetControl1.Options.Behavior.Save = DocumentCapability.Disabled;
            spreadsheetControl1.Options.Behavior.SaveAs = DocumentCapability.Disabled;
        }

        /// <summary>
        /// Writes each money movement query row to moneyMovementsWs, one per row starting at row 1;
        /// row 0 is left as it came from the template. Errors are reported here and do not stop
        /// CreateNewStoreDayClose.
        /// </summary>
        private void FillMoneyMovementsSpreadsheet()
        {
            try
            {
                int currentRowIndex = 1;
                foreach (StoreDayClosesDataSet.POSStoreDayClosesLoadMoneyMovementsRow row in storeDayClosesDataSet.POSStoreDayClosesLoadMoneyMovements.Rows)
                {
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMTime].Value = row.Time;
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMCauseCode].Value = row.CauseCode;
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMCauseName].Value = row.CauseName;
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMCashRegister].Value = row.CashRegister;
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMPaymentCode].Value = row.PaymentTypeCode;
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMAmount].Value = row.Amount;
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMSourceCode].Value = row.SourceCode;
                    moneyMovementsWs.Cells[currentRowIndex, colIndexMMDestinationCode].Value = row.DestinationCode;

                    currentRowIndex++;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Writes receipt rows from row 2, leaving rows 0 and 1 of the template as they are, then
        /// refreshes the pivot. BeginUpdate and the EndUpdate in finally batch the redraw, even
        /// when a write fails.
        /// </summary>
        private void FillReceiptsSpreadsheet()
        {
            try
            {
                spreadsheetControl1.BeginUpdate();
                int currentRowIndex = 2;
                foreach (StoreDayClosesDataSet.POSStoreDayClosesLoadReceiptsRow row in storeDayClosesDataSet.POSStoreDayClosesLoadReceipts.Rows)
                {
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptTime].Value = row.Time;
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptNumber].Value = row.ReceiptNumber;
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptFiscalNumber].Value = row.ReceiptFiscalNumber;
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptType].Value = row.ReceiptType;
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptAmount].Value = row.Amount;
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptPaymentCode].Value = row.Code;
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptCategoryCode].Value = row.CategoryCode;
                    receiptsWs.Cells[currentRowIndex, colIndexReceiptPaymentName].Value = row.Name;
                    currentRowIndex++;
                }

                // Refreshing the cache after the source rows are written makes the pivot show
                // them; the null check skips the refresh when the lookup gives nothing.
                var pivot = receiptsReportWS.PivotTables["ReceiptsReport"];
                if (pivot != null)
                {
                    pivot.Cache.Refresh();
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            finally
            {
                spreadsheetControl1.EndUpdate();
            }
        }


        /// <summary>
        /// One row per VAT name from row 1. TotalValue is converted to double because spreadsheet
        /// cells store numbers as double.
        /// </summary>
        private void FillTotalInvoices()
        {
            try
            {
                int currentRowIndex = 1;
                foreach (StoreDayClosesDataSet.POSStoreDayClosesLoadTotalInvoicesRow row in storeDayClosesDataSet.POSStoreDayClosesLoadTotalInvoices.Rows)
                {
                    totalInvoices.Cells[currentRowIndex, ColIndexTVAInvoices].Value = row.VatName;
                    totalInvoices.Cells[currentRowIndex, ColIndexTotalInvoices].Value = Convert.ToDouble(row.TotalValue);
                    currentRowIndex++;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Prefers the database bytes. If they are null, or loading them throws, the exception
        /// message is logged and the template file is loaded instead. If the template is absent,
        /// the control keeps the document it already had.
        /// </summary>
        private void TryLoadDocumentLayout()
        {
            try
            {
                if (layout != null)
                {
                    spreadsheetControl1.LoadDocument(layout, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                }
                else
                {
                    string templatePath = PosApp.IPOSAppRoot + "\\Resources\\StoreDayClose_Template.xlsx";
                    if (File.Exists(templatePath))
                        spreadsheetControl1.LoadDocument(templatePath);
                }
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk(ex.Message);
                string templatePath = PosApp.IPOSAppRoot + "\\Resources\\StoreDayClose_Template.xlsx";
                if (File.Exists(templatePath))
                    spreadsheetControl1.LoadDocument(templatePath);
            }
        }

        /// <summary>
        /// True only when the store closure feature is enabled and this register is the configured
        /// store closure register.
        /// </summary>
        private bool IsStoreClosureAllowed()
        {
            return PosApp.IsStoreClosureEnabled && PosApp.CashRegister == PosApp.StoreClosureCashRegister;
        }

        /// <summary>
        /// For the Epson non-fiscal printer, the X report built from wsToPrint by GetReport is
        /// printed first. PrintXFinancialNonFiscalReport is then called for every printer type.
        /// </summary>
        private void sbXReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (PosApp.basicFiscalPrinter is EpsonNonFiscalPrinter)
                {
                    (PosApp.basicFiscalPrinter as EpsonNonFiscalPrinter).PrintZNonFiscalReport(GetReport(ReportType.X));
                }
                PosApp.basicFiscalPrinter.PrintXFinancialNonFiscalReport();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Calls PosGetDocumentLayout on the local database with layout type SDC for this store and
        /// register. Returns the Layout bytes of the first row, or null when no row comes back. The
        /// cast assumes that column holds bytes.
        /// </summary>
        byte[] GetStoreDayClosesLayout()
        {
            SqlConnection con = new SqlConnection(PosApp.LocalConnectionString);
            SqlCommand cmd = new SqlCommand("PosGetDocumentLayout", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            cmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            cmd.Parameters.AddWithValue("@LayoutType", "SDC");
            cmd.CommandTimeout = 60;
            DataTable layoutTable = DatabaseOperations.SqlFillDataTable(cmd);
            if (layoutTable.Rows.Count > 0)
                return (Byte[])layoutTable.Rows[0]["Layout"];
            return null;
        }

        /// <summary>
        /// Templates mark cells with comments whose text is a tag such as #CODE. Each sheet's
        /// comments are scanned, the cell reference or column index is recorded for every known
        /// tag, and unknown tags are ignored. Column indexes are taken through ws.Cells even for
        /// other sheets, because a reference gives the same column index on any worksheet.
        /// </summary>
        private void SetIndexes()
        {
            foreach (var comment in ws.Comments)
            {
                switch (comment.Text)
                {
                    case "#CASHINDRAWER":
                        colRefTotalCashInDrawer = comment.Reference;
                        break;
                    case "#CASHDIFFVALUE":
                        colRefCashDiffValue = comment.Reference;
                        break;
                    case "#CASHDIFFREASON":
                        colRefCashDiffReason = comment.Reference;
                        break;
                    case "#DATE":
                        this.colRefDate = comment.Reference;
                        break;
                    case "#STORE":
                        this.colRefStore = comment.Reference;
                        break;
                    case "#CASHREGISTER":
                        this.colRefCashRegister = comment.Reference;
                        break;
                    case "#CASHREGISTERDESCRIPTION":
                        this.colRefCashRegisterDescription = comment.Reference;
                        break;
                    case "#CASHIER":
                        this.colRefCashier = comment.Reference;
                        break;
                    case "#GROUP":
                        ColIndexGroup = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#CODE":
                        ColIndexCode = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#PC":
                        ColIndexPC = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#RILEVATO":
                        ColIndexRV = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#MF":
                        ColIndexFP = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#DESCRIPTION":
                        ColIndexDescription = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    // These two tags are recognized but record nothing.
                    case "#CASHINOPERATION":
                        break;
                    case "#CASHOUTOPERATION":
                        break;
                    // Both row and column are kept, because FillMoneyMovementsDetails writes rows
                    // below this cell at fixed column offsets from it.
                    case "#MMDETAILS":
                        mmDetailsColIndex = ws.Cells[comment.Reference].ColumnIndex;
                        mmDetailsRowIndex = ws.Cells[comment.Reference].RowIndex;
                        break;
                    case "#INVOICES":
                        this.colRefInvoices = comment.Reference;
                        break;
                    case "#VATVALUE":
                        this.ColIndexVatValue = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#VALUEVATEXCLUDED":
                        this.ColIndexValueVatExcluded = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#DIFFSOLDCASHED":
                        this.colRefDifferenceSoldCashed = comment.Reference;
                        break;
                    case "#ELECTRONICDETAILSFP":
                        this.colRefElectronicDetailsPaymentTerminalTotals = comment.Reference;
                        break;
                    case "#ELECTRONICDETAILSRV":
                        this.colRefElectronicDetailsRVTotals = comment.Reference;
                        break;
                }
            }
            // Clearing each sheet's comments after reading hides the markers from the user. It
            // also means a second SetIndexes call on the same document would find nothing, so it
            // runs once per loaded layout.
            ws.Comments.Clear();
            // Receipts markers. The same tag text can appear on several sheets, and each loop
            // records it into that sheet's own fields.
            foreach (var comment in receiptsWs.Comments)
            {
                switch (comment.Text)
                {
                    case "#TIME":
                        colIndexReceiptTime = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#RECEIPTNUMBER":
                        colIndexReceiptNumber = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#RECEIPTFISCALNUMBER":
                        colIndexReceiptFiscalNumber = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#RECEIPTTYPE":
                        colIndexReceiptType = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#AMOUNT":
                        colIndexReceiptAmount = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#PAYMENTCODE":
                        colIndexReceiptPaymentCode = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#CATEGORYCODE":
                        colIndexReceiptCategoryCode = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#NAME":
                        colIndexReceiptPaymentName = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                }
            }
            receiptsWs.Comments.Clear();

            // Money movement markers. #TIME, #PAYMENTCODE and #AMOUNT here set moneyMovementsWs
            // columns, separate from the receipts columns of the same name.
            foreach (var comment in moneyMovementsWs.Comments)
            {
                switch (comment.Text)
                {
                    case "#TIME":
                        colIndexMMTime = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#CAUSENAME":
                        colIndexMMCauseName = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#CAUSECODE":
                        colIndexMMCauseCode = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#CASHREGISTER":
                        colIndexMMCashRegister = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#PAYMENTCODE":
                        colIndexMMPaymentCode = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#AMOUNT":
                        colIndexMMAmount = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#SOURCECODE":
                        colIndexMMSourceCode = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#DESTINATIONCODE":
                        colIndexMMDestinationCode = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                }
            }
            moneyMovementsWs.Comments.Clear();

            // Invoice totals markers, read the same way into the two invoice column fields.
            foreach (var comment in totalInvoices.Comments)
            {
                switch (comment.Text)
                {
                    case "#TVAINV":
                        ColIndexTVAInvoices = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                    case "#TOTALINV":
                        ColIndexTotalInvoices = ws.Cells[comment.Reference].ColumnIndex;
                        break;
                }
            }
            totalInvoices.Comments.Clear();

            // Store closure markers are kept as references and resolved against storeClosureWs
            // wherever they are used.
            foreach (var comment in storeClosureWs.Comments)
            {
                switch (comment.Text)
                {
                    case "#SAFEBOXDEFAULTVALUE":
                        colRefSafeboxDefaultValue = comment.Reference;
                        break;
                    case "#COINSUBSIDYRESIDUE":
                        colCoinSubsidyResidue = comment.Reference;
                        break;
                    case "#BANKDEPOSITVALUE":
                        colRefBankDepositValue = comment.Reference;
                        break;
                    case "#BANKDEPOSITPROPVALUE":
                        colRefBankDepositPropValue = comment.Reference;
                        break;
                    case "#SAFEBOXCLOSEDAYVALUE":
                        colRefSafeBoxCloseDayValue = comment.Reference;
                        break;
                    case "#SAFEBOXDIFFERENCEVALUE":
                        this.colRefSafeBoxDifferenceValue = comment.Reference;
                        break;
                    case "#SAFEBOXDIFFERENCEREASON":
                        this.colRefSafeBoxDiffReason = comment.Reference;
                        break;
                    case "#SAFEBOXREVEALEDVALUE":
                        this.colRefSafeBoxRevealedValue = comment.Reference;
                        break;
                }
            }
            storeClosureWs.Comments.Clear();
        }

        /// <summary>
        /// Export errors, including a cancelled or failed file write, are reported through the
        /// common handler.
        /// </summary>
        private void simpleExport_Click(object sender, EventArgs e)
        {
            try
            {
                ExportToExcel();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// The suggested name joins the store day close label, the register number and the current
        /// time in yyyyMMddHHmmss form. It starts in the common Documents folder. headerRow must
        /// exist, which is true after either load path.
        /// </summary>
        private void ExportToExcel()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            dialog.FileName = string.Format("{0}_{1}_{2}.xlsx", Resources.GeneralStoreDayClose, headerRow.CashRegister, DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                spreadsheetControl1.SaveDocument(dialog.FileName);
            }
        }

        /// <summary>
        /// Hides columns A and B of the main sheet. Only visibility changes, so code can still read
        /// the cell values.
        /// </summary>
        private void HideWorkColumns()
        {
            ws.Columns[0].Visible = ws.Columns[1].Visible = false;

        }

        /// <summary>
        /// Creates the new header row and loads the VAT totals, money movements, receipts, movement
        /// details, invoice range and invoice totals. Every adapter's connection string is switched
        /// to the remote database just before its fill.
        /// </summary>
        private void FillDataset()
        {
            headerRow = storeDayClosesDataSet.StoreDayCloses.NewStoreDayClosesRow();
            // A new Guid for each close. It is the key written into the VAT and money movement
            // rows at save.
            headerRow.StoreDayCloseId = Guid.NewGuid();
            headerRow.StoreId = PosApp.StoreId;
            headerRow.CashRegister = PosApp.CashRegister;
            // Day is the moment the close is built. It is the upper bound passed to the fill
            // procedures and later to POSStoreDayClosesUpdateReceipts.
            headerRow.Day = DateTime.Now;
            headerRow.UserId = PosApp.User.UserId;
            storeDayClosesDataSet.StoreDayCloses.AddStoreDayClosesRow(headerRow);

            storeDayCloseVatsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            ITotalsProvider itp = PosApp.basicFiscalPrinter as ITotalsProvider;
            // Defaults to true when the printer does not implement ITotalsProvider; otherwise it
            // follows the provider. FillSpreadsheet reads printer totals in the matching form,
            // split by sign or as one amount.
            bool canReadTotalsGroupedByTransactionSign = itp == null || itp.CanReadTotalsGroupedByTransactionSign;
            storeDayCloseVatsTableAdapter1.FillBy(storeDayClosesDataSet.StoreDayCloseVats, headerRow.StoreDayCloseId, PosApp.StoreId, PosApp.CashRegister, null, headerRow.Day, canReadTotalsGroupedByTransactionSign);
            // SetAdded turns these loaded, unchanged rows into Added rows, so the adapter Update
            // in SaveData inserts them as new records for this close.
            foreach (var row in storeDayClosesDataSet.StoreDayCloseVats) row.SetAdded();

            moneyMovementsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            moneyMovementsTableAdapter1.FillBy(storeDayClosesDataSet.MoneyMovements, PosApp.StoreId, PosApp.CashRegister, null, headerRow.Day, PosApp.User.UserId);
            // Rows whose type is neither MM nor CFMMS are inserted, stamped with the current user
            // and time. MM rows with code CHOUT and notes GEN are inserted too. Every row whose
            // code is not CDC gets the new close id; on rows that stay unchanged this marks them
            // modified, so Update writes the link onto the existing records.
            foreach (var row in storeDayClosesDataSet.MoneyMovements)
            {
                if (row.MovementType != "MM" && row.MovementType != "CFMMS")
                {
                    row.SetAdded();
                    row.UserId = PosApp.User.UserId;
                    row.CreateTime = DateTime.Now;
                }
                if (row.MovementType == "MM" && row.Code == "CHOUT" && !row.IsNotesNull() && row.Notes == "GEN")
                {
                    row.SetAdded();
                    row.UserId = PosApp.User.UserId;
                    row.CreateTime = DateTime.Now;
                }
                if (row.Code != "CDC")
                    row.StoreDayCloseId = headerRow.StoreDayCloseId;
            }

            // The remaining fills are read-only inputs for the sheets: receipts, movements,
            // movement details, first and last invoice numbers, and invoice totals per VAT.
            // SaveData does not write them back.
            posStoreDayClosesLoadReceiptsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            posStoreDayClosesLoadReceiptsTableAdapter1.Fill(storeDayClosesDataSet.POSStoreDayClosesLoadReceipts, PosApp.StoreId, PosApp.CashRegister, null, headerRow.Day, null);

            posStoreDayClosesLoadMoneyMovementsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            posStoreDayClosesLoadMoneyMovementsTableAdapter1.Fill(storeDayClosesDataSet.POSStoreDayClosesLoadMoneyMovements, PosApp.StoreId, PosApp.CashRegister, null, headerRow.Day, null);

            posStoreDayClosesLoadMoneyMovementsDetailsTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            posStoreDayClosesLoadMoneyMovementsDetailsTableAdapter1.Fill(storeDayClosesDataSet.POSStoreDayClosesLoadMoneyMovementsDetails, PosApp.StoreId, PosApp.CashRegister);

            pOSStoreDayClosesLoadInvoicesDetailsTableAdapter.Connection.ConnectionString = PosApp.RemoteConnectionString;
            pOSStoreDayClosesLoadInvoicesDetailsTableAdapter.Fill(storeDayClosesDataSet.POSStoreDayClosesLoadInvoicesDetails, PosApp.StoreId, PosApp.CashRegister, null, null);

            posStoreDayClosesLoadTotalInvoicesTableAdapter1.Connection.ConnectionString = PosApp.RemoteConnectionString;
            posStoreDayClosesLoadTotalInvoicesTableAdapter1.Fill(storeDayClosesDataSet.POSStoreDayClosesLoadTotalInvoices, PosApp.StoreId, (int)PosApp.CashRegister, null, null);
        }


        /// <summary>
        /// Fills the main sheet from the dataset and the printer. The steps run in this order:
        /// header cells and invoice range, printer department totals, VAT rows in the MOV block,
        /// payment and movement rows, X report text and movement details, safe box default and coin
        /// subsidy residue, then the background terminal read.
        /// </summary>
        private void FillSpreadsheet()
        {
            ws.Cells[colRefDate].Value = DateTime.Now;
            ws.Cells[colRefStore].Value = PosApp.StoreCode + " - " + PosApp.StoreName;
            ws.Cells[colRefCashier].Value = PosApp.User.UserName;
            ws.Cells[colRefCashRegisterDescription].Value = Resources.GeneralCashRegister;
            ws.Cells[colRefCashRegister].Value = (int)PosApp.CashRegister;

            // Reads the first row of the invoice details query. When both numbers are null or "0"
            // the cell shows the no-invoice text; otherwise it shows the range, for example 15 and
            // 42 formatted into the invoices-issued resource.
            string firstInvoiceNumber = (string)storeDayClosesDataSet.POSStoreDayClosesLoadInvoicesDetails.Rows[0]["FirstInvoiceNumber"];
            string lastInvoiceNumber = (string)storeDayClosesDataSet.POSStoreDayClosesLoadInvoicesDetails.Rows[0]["LastInvoiceNumber"];
            if ((firstInvoiceNumber == null || firstInvoiceNumber == "0") && (lastInvoiceNumber == null || lastInvoiceNumber == "0"))
                ws.Cells[colRefInvoices].Value = Resources.StoreDayCloseUserControlNoInvoiceIssued;
            else
                ws.Cells[colRefInvoices].Value = string.Format(Resources.StoreDayClosesInvoicesIssuedBy, firstInvoiceNumber, lastInvoiceNumber);

            // fpReader is null when the printer has no totals capability. It is still passed to
            // FillFiscalPrinterWorkSheet, which returns on null.
            ITotalsProvider fpReader = PosApp.basicFiscalPrinter as ITotalsProvider;

            try
            {
                if (PosApp.IsPrinterConnected && (PosApp.basicFiscalPrinter is ITotalsProvider))
                {
                    fpReader.BeginReadTotals();
                    foreach (var row in storeDayClosesDataSet.StoreDayCloseVats)
                    {
                        if (row.FiscalPrinterDepartment == 0 && PosApp.basicFiscalPrinter.PrinterManufacturer != BasicFiscalPrinter.PrinterManufacturers.Ditron)
                            continue;
                        if (fpReader.CanReadTotalsGroupedByTransactionSign)
                        {
                            if (row.DocumentType == "V" && (row.IsSaleTypeNull() || row.SaleType != "I"))
                                row.FPValueVatIncluded = fpReader.GetTotalSalesForDepartment(row.FiscalPrinterDepartment);
                            else
                                row.FPValueVatIncluded = fpReader.GetTotalCreditNotesForDepartment(row.FiscalPrinterDepartment);
                        }
                        else
                            row.FPValueVatIncluded = fpReader.GetTotalAmountForDepartment(row.FiscalPrinterDepartment);
                    }
                    fpReader.EndReadTotals();
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlCannotReadTotals);
            }
            try
            {
                spreadsheetControl1.BeginUpdate();

                // The first pass finds the first row whose group cell is MOV. It then fills
                // consecutive rows with VAT rows having a positive PC or FP amount, sorted by
                // document type, then rate, both descending. For example V at 22 and 10 come
                // before any type earlier in the alphabet.
                int lastUsedRowIndex = ws.Rows.LastUsedIndex;
                int rowIndex = 0;
                string currentGroup;
                while (rowIndex <= lastUsedRowIndex)
                {
                    currentGroup = ws.Cells[rowIndex, ColIndexGroup].Value.TextValue;
                    if (currentGroup != "MOV")
                    { rowIndex++; continue; }

                    if (currentGroup == "MOV")
                    {
                        foreach (StoreDayClosesDataSet.StoreDayCloseVatsRow row in (storeDayClosesDataSet.StoreDayCloseVats.Select("PCValueVatIncluded > 0 OR FPValueVatIncluded > 0") as StoreDayClosesDataSet.StoreDayCloseVatsRow[]).OrderByDescending(x => x.DocumentType).ThenByDescending(x => x.VatRate))
                        {
                            // The template reserves a fixed block of MOV rows. When the next VAT
                            // row would land on a row outside the block, the user is warned, the
                            // overflow is logged, and the remaining VAT rows are left off the
                            // sheet.
                            currentGroup = ws.Cells[rowIndex, ColIndexGroup].Value.TextValue;
                            if (currentGroup != "MOV")
                            {
                                Messages.ShowMessageWarning("Alcune righe di IVA non sono visibili nella chiusura perche e' stato superato il numero massimo di righe gestite in chiusura. Contatta l'amministratore del sistema prima di procedere con la chiusura.");
                                LogHandling.LogMessageToDisk(string.Format("ERROR: Maximum VAT Rows visible in the closure was exceeded. Vat Row Index: {0}", rowIndex));
                                break;
                            }

                            ws.Cells[rowIndex, ColIndexCode].Value = row.Code;
                            if (!row.IsPCValueVatIncludedNull()) ws.Cells[rowIndex, ColIndexPC].Value = Convert.ToDouble(row.PCValueVatIncluded);
                            // The FP value is written only for rows whose sale type is not I, and
                            // only when reading totals from the printer is allowed, so the FP cell
                            // can stay empty.
                            if (!row.IsFPValueVatIncludedNull() && (row.IsSaleTypeNull() || row.SaleType != "I") && PosApp.POSStoreDayCloseAllowReadTotalsFromFP) ws.Cells[rowIndex, ColIndexFP].Value = Convert.ToDouble(row.FPValueVatIncluded);
                            // Type V rows get the sales abbreviation before their description;
                            // every other type gets the refund abbreviation.
                            if (row.DocumentType == "V")
                                ws.Cells[rowIndex, ColIndexDescription].Value = Resources.GeneralSalesAbbreviation + " " + row.Description;
                            else
                                ws.Cells[rowIndex, ColIndexDescription].Value = Resources.GeneralRefundAbbreviation + " " + row.Description;

                            if (ColIndexVatValue > 0) ws.Cells[rowIndex, ColIndexVatValue].Value = Convert.ToDouble(row.VatValue);
                            if (ColIndexValueVatExcluded > 0) ws.Cells[rowIndex, ColIndexValueVatExcluded].Value = Convert.ToDouble(row.ValueVatExcluded);
                            rowIndex++;
                        }
                    }
                    // Leaves the outer loop after the MOV block, so only the first block is
                    // filled.
                    break;
                }

                // Second pass over all rows. For each non-MOV row with both group and code, the
                // first money movement with that Code and with MovementType equal to the group
                // text supplies the PC amount. For example, group RP with code CASH matches
                // MovementType RP and Code CASH.
                rowIndex = 0;
                while (rowIndex <= lastUsedRowIndex)
                {
                    string group = ws.Cells[rowIndex, ColIndexGroup].Value.TextValue;
                    string code = ws.Cells[rowIndex, ColIndexCode].Value.TextValue;

                    if (string.IsNullOrEmpty(group) || string.IsNullOrEmpty(code))
                    { rowIndex++; continue; }
                    if (group != "MOV")
                    {
                        DataRow[] rows = ((StoreDayClosesDataSet)storeDayClosesDataSet).MoneyMovements.Select("Code = '" + code + "' AND MovementType = '" + group + "'");
                        if (rows.Length == 0) { rowIndex++; continue; }
                        StoreDayClosesDataSet.MoneyMovementsRow row = rows[0] as StoreDayClosesDataSet.MoneyMovementsRow;

                        ws.Cells[rowIndex, ColIndexPC].Value = Convert.ToDouble(row.Amount);
                        // RP rows, and rows whose code contains ROUND, also take the payment name
                        // as their description, or an empty string when it is null.
                        if (group == "RP") ws.Cells[rowIndex, ColIndexDescription].Value = (row.IsPaymentNameNull()) ? "" : row.PaymentName;
                        if (code.Contains("ROUND")) ws.Cells[rowIndex, ColIndexDescription].Value = (row.IsPaymentNameNull()) ? "" : row.PaymentName;
                    }
                    rowIndex++;
                }
                // Runs after both passes. Movement details are written only when the #MMDETAILS
                // marker is away from row 0 and column 0.
                FillFiscalPrinterWorkSheet(fpReader);
                if (mmDetailsColIndex != 0 && mmDetailsRowIndex != 0)
                    FillMoneyMovementsDetails();

                // Either configured terminal disables Save until the background read completes.
                // CreateReadTotalsFromEFTBackgroudWorker re-enables Save at once when terminal
                // reads are turned off.
                if (PosApp.PaymentTerminal != null && PosApp.PaymentTerminal.TerminalId != null && PosApp.PaymentTerminal.TerminalId != string.Empty ||
                    (PosApp.PaymentTerminal2 != null && PosApp.PaymentTerminal2.TerminalId != null && PosApp.PaymentTerminal2.TerminalId != string.Empty))
                {
                    sbSave.Enabled = false;
                    sbSave.Text = Resources.StoreDayClosesUserControlMess2;
                }
                // The safe box default comes from settings. SaveCashBoxDefaultValue writes any
                // nonzero edited value back to the store settings at save.
                storeClosureWs.Cells[colRefSafeboxDefaultValue].Value = PosApp.SafeBoxDefaultValue;

                // Coin subsidy residue: the balance Amount for this store's account linked to the
                // accountant key ST_SOVVENZIONE, read from the local database. A failure is only
                // logged, and a null result leaves the cell empty.
                try
                {
                    SqlConnection conn = new SqlConnection(PosApp.LocalConnectionString);
                    SqlCommand cmd = new SqlCommand("SELECT Amount FROM AccountBalances AB LEFT JOIN AccountantKeys AK ON AK.AccountantKeyId=AB.AccountId WHERE Ak.Code='ST_SOVVENZIONE' AND AB.StoreId=@StoreId", conn);
                    cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                    object res = DatabaseOperations.SqlExecuteScalar(cmd);
                    if (res != null)
                        storeClosureWs.Cells[colCoinSubsidyResidue].Value = (decimal)res;
                }
                catch (Exception ex)
                {
                    LogHandling.LogMessageToDisk("Something went wrong with getting the Ammount from AccountantKey with code 'ST_SOVVENZIONE' " + ex.Message);
                }

                // The worker starts last, after all synchronous fills, so its completion handler
                // writes into sheets that are already filled.
                CreateReadTotalsFromEFTBackgroudWorker();

                if (bgwReadTotalsFromEFT != null && !bgwReadTotalsFromEFT.IsBusy)
                    bgwReadTotalsFromEFT.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            finally
            {
                spreadsheetControl1.EndUpdate();
            }
        }

        /// <summary>
        /// Detail row i (1-based) goes to the marker row plus i. The cause goes in the marker
        /// column, the amount as currency text in column +3, the payment name in +5 and the notes
        /// in +8. For example, with the marker at row 20, column 2, the first detail goes to row 21
        /// with its amount in column 5.
        /// </summary>
        private void FillMoneyMovementsDetails()
        {
            for (int i = 1; i <= storeDayClosesDataSet.POSStoreDayClosesLoadMoneyMovementsDetails.Rows.Count; i++)
            {
                StoreDayClosesDataSet.POSStoreDayClosesLoadMoneyMovementsDetailsRow row = storeDayClosesDataSet.POSStoreDayClosesLoadMoneyMovementsDetails.Rows[i - 1] as StoreDayClosesDataSet.POSStoreDayClosesLoadMoneyMovementsDetailsRow;
                ws.Cells[mmDetailsRowIndex + i, mmDetailsColIndex].Value = row.CauseName;
                ws.Cells[mmDetailsRowIndex + i, mmDetailsColIndex + 3].Value = row.Amount.ToString("c2");
                ws.Cells[mmDetailsRowIndex + i, mmDetailsColIndex + 5].Value = row.PaymentName;
                ws.Cells[mmDetailsRowIndex + i, mmDetailsColIndex + 8].Value = row.Notes;
            }
        }

        /// <summary>
        /// Copies the printer's X report text to fiscalPrinterWs, column 1 from row 1. It does
        /// nothing when printer reads are disabled, when the printer has no totals provider, or
        /// when the text is null.
        /// </summary>
        private void FillFiscalPrinterWorkSheet(ITotalsProvider fpReader)
        {
            if (PosApp.POSStoreDayCloseAllowReadTotalsFromFP == false)
                return;


            int lastUsedRowIndex = ws.Rows.LastUsedIndex;

            if (fpReader == null)
                return;

            string[] zLines = fpReader.GetXReportText();
            if (zLines == null)
                return;

            for (int nLine = 0; nLine < zLines.Length; nLine++)
            {
                fiscalPrinterWs.Cells[nLine + 1, 1].Value = zLines[nLine];
            }
        }

        /// <summary>
        /// Finds the first PT movement whose payment name equals the acquirer name, ignoring case,
        /// and sets its amount. Acquirers with no matching movement are ignored, and PT rows left
        /// at 0 are removed before save.
        /// </summary>
        private void SavePosTerminalBalanceInMM(string acquirerValueName, decimal value)
        {
            StoreDayClosesDataSet.MoneyMovementsRow movement = storeDayClosesDataSet.MoneyMovements.FirstOrDefault(x => !x.IsPaymentNameNull() && x.PaymentName.ToUpper() == acquirerValueName.ToUpper() && x.MovementType == "PT");
            if (movement == null)
                return;
            movement.Amount = value;
        }

        /// <summary>
        /// With terminal reads disabled, Save is re-enabled and no worker is created, so the null
        /// check in FillSpreadsheet skips starting it.
        /// </summary>
        private void CreateReadTotalsFromEFTBackgroudWorker()
        {
            if (PosApp.POSStoreDayCloseAllowReadTotalsFromTerminal == false)
            {
                sbSave.Enabled = true;
                sbSave.Text = Resources.GeneralSave;
                return;
            }

            bgwReadTotalsFromEFT = new System.ComponentModel.BackgroundWorker();
            // Runs off the UI thread. It reads the first and then the second configured terminal,
            // and returns a list that holds null for each failed read.
            bgwReadTotalsFromEFT.DoWork += (object o, System.ComponentModel.DoWorkEventArgs args) =>
            {
                List<PTTransactionResult> resultsList = new List<PTTransactionResult>();
                if (PosApp.PaymentTerminal != null && PosApp.PaymentTerminal.TerminalId != null && PosApp.PaymentTerminal.TerminalId != string.Empty)
                {
                    PTTransactionResult result = ReadRevealeadValuesFromPaymentTerminal(PosApp.PaymentTerminal);
                    resultsList.Add(result);
                }
                if (PosApp.PaymentTerminal2 != null && PosApp.PaymentTerminal2.TerminalId != null && PosApp.PaymentTerminal2.TerminalId != string.Empty)
                {
                    PTTransactionResult result = ReadRevealeadValuesFromPaymentTerminal(PosApp.PaymentTerminal2);
                    resultsList.Add(result);
                }
                args.Result = resultsList;
            };

            // Runs on the UI thread, because the worker was started from it, so it can touch the
            // sheets and the button. If both terminals are disabled in settings, the totals cell
            // is cleared. An exception thrown in DoWork surfaces when Result is read, is caught
            // below and written to disk.
            bgwReadTotalsFromEFT.RunWorkerCompleted += (object o, System.ComponentModel.RunWorkerCompletedEventArgs args) =>
            {
                try
                {
                        decimal terminalBalance = 0;
                        if(!PosApp.PosPaymentTerminalSettings.IsPOSTerminal1Enabled && !PosApp.PosPaymentTerminalSettings.IsPOSTerminal2Enabled)
                        {
                             ws.Cells[colRefElectronicDetailsPaymentTerminalTotals].Value = null;
                        }
                        else
                        {
                            List<PTTransactionResult> terminalResults = args.Result as List<PTTransactionResult>;
                            // Each successful result puts its ticket and acquirer amounts on the
                            // sheets, updates the matching PT movements, and adds its balance to
                            // the running total.
                            foreach (PTTransactionResult result in terminalResults)
                            {
                                if (result == null)
                                    continue;
                                WriteTransactionResultOnSpreasheet(result);
                                foreach (var ac in result.AcquirerValues)
                                {
                                    SavePosTerminalBalanceInMM(ac.Name, ac.Value);
                                }
                                // A null TerminalBalance counts as 0; for example, balances of
                                // 120.50 and null give 120.50.
                                terminalBalance += result.TerminalBalance ?? 0;
                            }

                            if(colRefElectronicDetailsPaymentTerminalTotals != null)
                            {
                                //if we have PagaPiano N (the second rate) add it
                                if (PosApp.ClientName == "TORTAZA!")
                                {
                                    // For one specific client name, the RP movement whose Notes is
                                    // PPN is added to the total; for example, 300 from terminals
                                    // plus 50 gives 350. If the movement is missing, this is
                                    // logged and the total excludes it.
                                    StoreDayClosesDataSet.MoneyMovementsRow paymentMoneyMovementRow = GetPaymentMoneyMovement("PPN");
                                    if (paymentMoneyMovementRow != null)
                                        terminalBalance += paymentMoneyMovementRow.Amount;
                                    else
                                        LogHandling.LogMessageToDisk("PagaPianoN(second rate) row not found!");
                                }

                                // Written only when the template has the electronic details
                                // marker.
                                ws.Cells[colRefElectronicDetailsPaymentTerminalTotals].Value = terminalBalance;
                            }
                       }
                }
                catch (Exception ex)
                {
                    ErrorHandling.WriteExceptionToDisk(ex);
                }
                // Save is re-enabled whatever happened above, including after an exception.
                sbSave.Enabled = true;
                sbSave.Text = Resources.GeneralSave;
            };
        }

        /// <summary>
        /// Returns the first RP movement whose Notes equals the code. Returns null when there is
        /// none, or on an exception, which is written to disk.
        /// </summary>
        private StoreDayClosesDataSet.MoneyMovementsRow GetPaymentMoneyMovement(string paymentTypeCode)
        {
            try
            {
                DataRow[] rows = ((StoreDayClosesDataSet)storeDayClosesDataSet).MoneyMovements.Select("Notes = '" + paymentTypeCode + "' AND MovementType = 'RP'");
                if (rows.Length == 0)
                    return null;
                StoreDayClosesDataSet.MoneyMovementsRow row = rows[0] as StoreDayClosesDataSet.MoneyMovementsRow;
                return row;
            }
            catch(Exception ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
                return null;
            }
        }

        /// <summary>
        /// actionCounter starts at 1, so the loop makes one attempt. On an exception it waits 3
        /// seconds, logs the message, counts down to 0 and returns null. A larger starting value
        /// would add attempts, each after a 3 second wait.
        /// </summary>
        private PTTransactionResult ReadRevealeadValuesFromPaymentTerminal(PaymentTerminalBase paymentTerminal)
        {
            int actionCounter = 1;
            PTTransactionResult transactionResult = null;
            while (actionCounter > 0)
            {
                try
                {
                    LogHandling.LogMessageToDisk("Getting payment terminal balance");
                    transactionResult = paymentTerminal.TerminalBalance();
                    LogHandling.LogMessageToDisk("Total balance " + transactionResult.TerminalBalance);
                    return transactionResult;
                }
                catch (Exception ex)
                {
                    System.Threading.Thread.Sleep(3000);
                    actionCounter--;
                    LogHandling.LogMessageToDisk("Unable to read terminal balance. " + ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the terminal's ticket lines to terminalClosureWs from row 1. It uses column 1
        /// when the result's TerminalId matches PosApp.PaymentTerminal, and column 3 otherwise.
        /// </summary>
        private void WriteTransactionResultOnSpreasheet(PTTransactionResult transactionResult)
        {
            if (transactionResult == null)
                return;
            spreadsheetControl1.BeginUpdate();
            int colIndex = 0;
            if(PosApp.PaymentTerminal != null && transactionResult.TerminalId == PosApp.PaymentTerminal.TerminalId)
                colIndex = colIndexTerminalBalance;
            else
                colIndex = colIndex2TerminalBalance;
            if (transactionResult.Ticket != null)
            {
                for (int nLine = 0; nLine < transactionResult.Ticket.Length; nLine++)
                {
                    string value = transactionResult.Ticket[nLine];
                    terminalClosureWs.Cells[nLine + 1, colIndex].Value = value;
                }
            }
            // For each RP row of ws whose code starts with E, every acquirer whose name contains
            // the row description (ignoring case) adds its value to the FP cell. For example, an
            // empty cell with matching acquirers of 40 and 60 becomes 100, and a second terminal's
            // matches add on top.
            int lastUsedRowIndex = ws.Rows.LastUsedIndex;
            for (int rowIndex = 0; rowIndex <= lastUsedRowIndex; rowIndex++)
            {
                string currentGroup = ws.Cells[rowIndex, ColIndexGroup].Value.TextValue;
                string currentCode = ws.Cells[rowIndex, ColIndexCode].Value.TextValue;
                string currentDescription = ws.Cells[rowIndex, ColIndexDescription].Value.TextValue;
                if (currentDescription != null && currentGroup == "RP" && currentCode.StartsWith("E"))
                {
                    foreach (var item in transactionResult.AcquirerValues)
                    {
                        if (item.Name.ToUpper().Contains(currentDescription.ToUpper()))
                        {
                            if (ws.Cells[rowIndex, ColIndexFP].Value != null && ws.Cells[rowIndex, ColIndexFP].Value.IsNumeric)
                            {
                                double existingValue = ws.Cells[rowIndex, ColIndexFP].Value.NumericValue;
                                existingValue += Convert.ToDouble(item.Value);
                                ws.Cells[rowIndex, ColIndexFP].Value = existingValue;
                            }
                            else
                                ws.Cells[rowIndex, ColIndexFP].Value = Convert.ToDouble(item.Value);
                        }
                    }
                }
            }
            spreadsheetControl1.EndUpdate();
        }

        /// <summary>
        /// Read-only view of a saved close. It loads the header by id, throws when none is found
        /// (reported with the read-data message), and opens the stored xlsx Document as saved. No
        /// markers are parsed and no data is filled.
        /// </summary>
        public void LoadExistingStoreDayClose(Guid storeDayCloseId)
        {
            try
            {
                existingStoreDayCloseId = storeDayCloseId;
                storeDayClosesTableAdapter1.FillByStoreDayCloseId(storeDayClosesDataSet.StoreDayCloses, storeDayCloseId);
                if (storeDayClosesDataSet.StoreDayCloses.Rows.Count == 0)
                {
                    throw new Exception(Resources.StoreDayClosesNoRecordFoundForStoreDayCloseId + storeDayCloseId.ToString());
                }
                headerRow = storeDayClosesDataSet.StoreDayCloses[0];
                spreadsheetControl1.LoadDocument(headerRow.Document, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                ws = spreadsheetControl1.Document.Worksheets.ActiveWorksheet;
                // Saved documents with more than seven sheets print sheet 7, as a new close does;
                // shorter ones use sheet 0. spreadsheetControl1_BeforePrintSheet applies the same
                // sheet-count test.
                if (spreadsheetControl1.Document.Worksheets.Count > 7) wsToPrint = spreadsheetControl1.Document.Worksheets[7];
                else wsToPrint = spreadsheetControl1.Document.Worksheets[0];
                SetLayoutForExistingClosure();
                SetDefaultDocumentName();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToReadData);
            }
        }

        private void SetLayoutForNewClosure()
        {
            // The X report button is shown only when a fiscal printer is connected.
            if (PosApp.IsPrinterConnected)
                sbXReport.Visible = true;
            else
                sbXReport.Visible = false;
        }

        /// <summary>
        /// A saved close can still be printed, previewed and exported, but the X report and Save
        /// buttons are hidden and cells cannot be edited.
        /// </summary>
        private void SetLayoutForExistingClosure()
        {
            sbXReport.Visible = false;
            sbSave.Visible = false;
            spreadsheetControl1.ReadOnly = true;
        }

        /// <summary>
        /// Any exception from Save, including the missing-movement exceptions thrown by the Read
        /// methods, shows the cannot-close-fiscal-day message, and no later step of Save runs.
        /// </summary>
        private void sbSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToCloseFiscalDay);
            }
        }

        /// <summary>
        /// The close sequence runs in this order: remote connection check, commit of the cell being
        /// edited, checks, copying sheet values into rows, optional terminal closure, cleanup of
        /// movements, Z report, SaveData, logout session, sync, and finally the OK result. A false
        /// check or a failed Z print returns before anything is stored.
        /// </summary>
        private void Save()
        {
            if (!PosApp.ValidateRemoteConnection(PosApp.RemoteConnectionString))
                return;
            #region Validation
            // Closing the editor commits any value still being typed, so the checks and reads see
            // it.
            spreadsheetControl1.CloseCellEditor(CellEditorEnterValueMode.Default);
            if (!ValidateWithMessages()) return;
            #endregion

            // These copy sheet values into dataset rows. They run after the checks and before the
            // zero-amount cleanup, which removes the movements they left at 0.
            ReadRevealeadValues();
            ReadDifferences();
            if (IsStoreClosureAllowed())
            {
                UpdateBankDepositValue();
                ReadSafeBoxDifference();
            }

            if (PosApp.PaymentTerminalClosureOnLogout == true)
            {
                ExecutePaymentTerminalsClosure();
            }

            // Removes Added movements of the listed types that are still at 0, so only nonzero
            // differences, counted values and terminal amounts are inserted.
            DeleteMoneyMovementsWithAmountZero();

            DeleteMoneyMovementsMarkedAsDeleted();

            // A failed Z print stops Save here, before anything is stored. With a connected
            // printer, the Z text is loaded into fiscalPrinterWs even when Z printing is off, so
            // it is saved in the workbook.
            if (PosApp.IsPrinterConnected)
            {
                if (PosApp.EnablePrintZReport)
                {
                    if (!TryPrintZReport())
                        return;
                }
                TryFillZReportInSpreadsheet();
            }


            // For the Epson non-fiscal printer, the Z number is the next StoreDayCloses
            // progressive for this register. It is taken before printing so it appears in the
            // report header.
            if (PosApp.basicFiscalPrinter is EpsonNonFiscalPrinter)
            {
                zReportNumber = Convert.ToString(PosApp.GetNextProgressiveAndIncrement("StoreDayCloses", 0, (int)PosApp.CashRegister));
                (PosApp.basicFiscalPrinter as EpsonNonFiscalPrinter).PrintZNonFiscalReport(GetReport(ReportType.Z));
            }

            // SaveData serializes the workbook, so every sheet change made above is stored with
            // the close.
            SaveData();

            GenerateCloseCashRegisterSession();
            try
            {
                if (!splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.ShowWaitForm();
                this.Enabled = false;
                // Sync out runs with the control disabled. Sync failures are only written to disk,
                // and the close is still reported as done.
                if (PosApp.IsSyncEnabled)
                    Sync.Sync.ExecuteSyncProcedures(new SyncOperation() { IsSyncOutEnabled = true });

            }
            catch (Exception ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
            }
            finally
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                this.Enabled = true;
            }
            Messages.ShowMessageInfo(Resources.StoreDayCloseUserControlFiscalDayPerformed);

            // Setting DialogResult on the parent form closes it when it was shown modally.
            this.ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Added ADVISSUE and GIFTISSUE rows whose Notes is DELETE are deleted. Deleting an Added
        /// row removes it from the table, so Update never inserts it.
        /// </summary>
        private void DeleteMoneyMovementsMarkedAsDeleted()
        {
            // Iterates over a copy because Delete changes the table's row collection.
            StoreDayClosesDataSet.MoneyMovementsRow[] moneyMovementsList = storeDayClosesDataSet.MoneyMovements.ToArray();
            foreach (var movement in moneyMovementsList)
            {
                if (movement.RowState == DataRowState.Added)
                {
                    if ((movement.Code == "ADVISSUE" || movement.Code == "GIFTISSUE") && !movement.IsNotesNull() && movement.Notes == "DELETE")
                    {
                        movement.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Z report text for the current zReportNumber over fiscalPrinterWs from row 1,
        /// in Consolas so fixed-width report columns line up. Errors are only written to disk.
        /// </summary>
        private void TryFillZReportInSpreadsheet()
        {
            try
            {
                ITotalsProvider fpReader = PosApp.basicFiscalPrinter as ITotalsProvider;

                if (fpReader == null)
                    return;

                int lastUsedRowIndex = ws.Rows.LastUsedIndex;
                string[] zLines = fpReader.GetZReportText(zReportNumber, DateTime.Now);
                if (zLines == null)
                    return;

                for (int nLine = 0; nLine < zLines.Count(); nLine++)
                {
                    fiscalPrinterWs.Cells[nLine + 1, 1].Value = zLines[nLine];
                    fiscalPrinterWs.Cells[nLine + 1, 1].Font.Name = "Consolas";
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
            }
        }

        private void DeleteMoneyMovementsWithAmountZero()
        {
            // Works on a copy because Delete on an Added row removes it from the collection. Only
            // rows still Added are touched, so existing records are never deleted here.
            StoreDayClosesDataSet.MoneyMovementsRow[] moneyMovementsList = storeDayClosesDataSet.MoneyMovements.ToArray();
            foreach (var movement in moneyMovementsList)
            {
                if (movement.Amount == 0 && movement.RowState == DataRowState.Added && (movement.MovementType == "RP" || movement.MovementType == "RPREV" || movement.MovementType == "SLSFIN" || movement.MovementType == "DIF" || movement.MovementType == "DIFCB" || movement.MovementType == "PT"))
                {
                    movement.Delete();
                }
            }
        }

        /// <summary>
        /// Copies the bank deposit cell into the CFMMDEP movement with code DEP. A missing marker
        /// or a non-numeric cell gives 0. A missing movement throws, which is reported here, and
        /// Save goes on.
        /// </summary>
        private void UpdateBankDepositValue()
        {
            try
            {
                double bankDepositValue = 0;

                StoreDayClosesDataSet.MoneyMovementsRow[] rows = storeDayClosesDataSet.MoneyMovements.Select("MovementType = 'CFMMDEP' AND Code ='DEP'") as StoreDayClosesDataSet.MoneyMovementsRow[];
                if (rows.Length == 0) throw new Exception("Unable to find Money movement type CFMMDEP!");

                if (!string.IsNullOrEmpty(colRefBankDepositValue) && storeClosureWs.Cells[colRefBankDepositValue].Value.IsNumeric) bankDepositValue = storeClosureWs.Cells[colRefBankDepositValue].Value.NumericValue;
                rows[0].Amount = Convert.ToDecimal(bankDepositValue);

            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// If there is payment terminals these will be closed automaticly by the application it is set in the POS setting table parameter 'PaymentTerminalClosureOnLogout'
        /// </summary>
        private void ExecutePaymentTerminalsClosure()
        {
            try
            {
                // Each configured terminal is closed in turn with the wait form shown. The finally
                // block restores the main terminal id when terminal 2 is IngenicoPagaPiano, even
                // if a closure throws.
                if (PosApp.PaymentTerminal != null && PosApp.PaymentTerminal.TerminalId != null && PosApp.PaymentTerminal.TerminalId != string.Empty)
                {
                    if (!splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.ShowWaitForm();
                    TryExecutePaymentTerminalClosure(PosApp.PaymentTerminal);
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                }

                if (PosApp.PaymentTerminal2 != null && PosApp.PaymentTerminal2.TerminalId != null && PosApp.PaymentTerminal2.TerminalId != string.Empty)
                {
                    if (!splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.ShowWaitForm();
                    TryExecutePaymentTerminalClosure(PosApp.PaymentTerminal2);
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                }
            }
            finally
            {
                if (PosApp.PaymentTerminal2 != null && PosApp.PaymentTerminal2 is IngenicoPagaPiano) PosApp.TrySelectMainTerminalId();
            }
        }

        /// <summary>
        /// It is necesary for single API connection
        /// </summary>
        /// <param name="paymentTerminal"></param>
        private void TryExecutePaymentTerminalClosure(PaymentTerminalBase paymentTerminal)
        {
            // Skipped when terminal closure is disabled. As with the balance read, actionCounter 1
            // allows one attempt with a 3 second wait on failure. A failed closure closes the wait
            // form and asks the user to close the terminal manually, but Save continues.
            if (PosApp.EnablePaymentTerminalClosure == false) return;
            int actionCounter = 1;
            bool closureSucceded = false;
            while (actionCounter > 0)
            {
                try
                {
                    LogHandling.LogMessageToDisk(string.Format(Resources.StoreDayClosePaymentTerminalClosure + " ", paymentTerminal.TerminalId));
                    paymentTerminal.Closure();
                    closureSucceded = true;
                    break;
                }
                catch (Exception ex)
                {
                    System.Threading.Thread.Sleep(3000);
                    actionCounter--;
                    LogHandling.LogMessageToDisk(ex.Message);
                }
            }

            if (closureSucceded == false)
            {
                LogHandling.LogMessageToDisk(string.Format("Terminal Closure FAILED for terminal: {0}.", paymentTerminal.TerminalId));
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                Messages.ShowMessageInfo(NorvoVik.Properties.Resources.MainPosAutomaticClosureProceedManually);
            }
            else
            {
                LogHandling.LogMessageToDisk(string.Format("Terminal Closure SUCCEDED. Terminal: {0}", paymentTerminal.TerminalId));
            }
        }

        /// <summary>
        /// With the full layout (more than seven sheets), only sheet 7 prints, plus sheet 1 when
        /// store closure is allowed. With a shorter workbook, only sheet 0 prints, in landscape.
        /// </summary>
        private void spreadsheetControl1_BeforePrintSheet(object sender, BeforePrintSheetEventArgs e)
        {
            if (spreadsheetControl1.Document.Worksheets.Count > 7)
            {
                if (e.Index == 7) e.Cancel = false;
                else if (IsStoreClosureAllowed() && e.Index == 1) e.Cancel = false;
                else e.Cancel = true;
            }
            else
            {
                ws.ActiveView.Orientation = PageOrientation.Landscape;
                e.Cancel = e.Index != 0;
            }
        }

        private void GenerateCloseCashRegisterSession()
        {
            // Records a logout session for the POS module with type C on the local database.
            PosApp.CreateSession(new SqlConnection(PosApp.LocalConnectionString), PosApp.OperationId.LogOut, PosApp.Modules.POS, null, 'C');
        }

        /// <summary>
        /// The sign of the cash difference picks the DIF movement CASH- or CASH+, which gets the
        /// absolute value and the reason text. For example, -12.50 goes to CASH- as 12.50. Zero or
        /// non-numeric returns early, and a missing movement throws and aborts Save.
        /// </summary>
        private void ReadDifferences()
        {
            double difference = 0;
            if (ws.Cells[colRefCashDiffValue].Value.IsNumeric) difference = ws.Cells[colRefCashDiffValue].Value.NumericValue;
            if (difference == 0) return;

            string sign = difference < 0 ? "-" : "+";

            StoreDayClosesDataSet.MoneyMovementsRow[] rows = storeDayClosesDataSet.MoneyMovements.Select("MovementType = 'DIF' AND Code ='CASH" + sign + "'") as StoreDayClosesDataSet.MoneyMovementsRow[];
            if (rows.Length == 0) throw new Exception("Unable to find Difference movement for CASH" + sign);
            rows[0].Amount = Math.Abs(Convert.ToDecimal(difference));
            rows[0].Notes = ws.Cells[colRefCashDiffReason].Value.TextValue;
        }

        /// <summary>
        /// The safe box difference is rounded to 2 decimals; for example, 3.456 gives 3.46 on the
        /// DIFCB + movement, and -3.456 gives 3.46 on DIFCB -. Both movements must exist even
        /// though only one is set, or the method throws.
        /// </summary>
        private void ReadSafeBoxDifference()
        {
            decimal difference = 0;
            if (storeClosureWs.Cells[colRefSafeBoxDifferenceValue].Value.IsNumeric) difference = Math.Round(Convert.ToDecimal(storeClosureWs.Cells[colRefSafeBoxDifferenceValue].Value.NumericValue), 2);
            if (difference == 0) return;

            StoreDayClosesDataSet.MoneyMovementsRow[] rowsPositive = storeDayClosesDataSet.MoneyMovements.Select("MovementType = 'DIFCB' AND Code ='+'") as StoreDayClosesDataSet.MoneyMovementsRow[];
            if (rowsPositive.Length == 0) throw new Exception("Unable to find Difference movement for DIFCB+");

            StoreDayClosesDataSet.MoneyMovementsRow[] rowsNegative = storeDayClosesDataSet.MoneyMovements.Select("MovementType = 'DIFCB' AND Code ='-'") as StoreDayClosesDataSet.MoneyMovementsRow[];
            if (rowsNegative.Length == 0) throw new Exception("Unable to find Difference movement for DIFCB-");

            StoreDayClosesDataSet.MoneyMovementsRow selectedRow = difference > 0 ? rowsPositive[0] : rowsNegative[0];
            selectedRow.Amount = Math.Abs(difference);
            selectedRow.Notes = storeClosureWs.Cells[colRefSafeBoxDiffReason].Value.TextValue;
        }

        /// <summary>
        /// The checks run in this order: store closure checks, MOV row values, then a zero
        /// sold-versus-cashed difference with a totals printer. If a reason is required and empty,
        /// the first cash, VAT or electronic difference found sends the user to the reason cell. If
        /// no difference exists in that case, true is returned without the confirmation question.
        /// Otherwise the user must confirm.
        /// </summary>
        private bool ValidateWithMessages()
        {
            if (IsStoreClosureAllowed())
            {
                if (!ValidateBankDeposit()) return false;
                if (!ValidateSafeBoxDifferences()) return false;
            }
            if (!ValidateMovementsGroupValues()) return false;

            if (PosApp.IsPrinterConnected && (PosApp.basicFiscalPrinter is ITotalsProvider))
            {
                decimal soldDifference = 0;
                if (ws.Cells[colRefDifferenceSoldCashed].Value.IsNumeric) soldDifference = Convert.ToDecimal(ws.Cells[colRefDifferenceSoldCashed].Value.NumericValue);
                if (soldDifference != 0)
                {
                    Messages.ShowMessageExclamation(string.Format(Resources.CloseFiscalDayMes4, soldDifference, PosApp.CurrencyId));
                    return false;
                }
            }

            if (ReasonNotInserted() && PosApp.POSStoreDayCloseRequireReasonForCashDifference)
            {
                if (CashInDrawerDifferenceExists() || FiscalPrinterVatDifferenceExists() || ElectronicDetailsDifferencesExist())
                {
                    ws.SelectedCell = ws.Cells[colRefCashDiffReason];
                    spreadsheetControl1.OpenCellEditor(CellEditorMode.Default);
                    return false;
                }
            }
            else
            {
                if (Messages.ShowMessageQuestion(Resources.GeneralConfirmationMessage) != DialogResult.Yes) return false;
            }

            return true;
        }

        /// <summary>
        /// Skipped for Epson non-fiscal and OPOS printers. On a MOV row with a description, RV must
        /// be numeric and not negative. On a MOV row without one, RV must be empty or 0; for
        /// example, 15 typed on an unused row fails.
        /// </summary>
        private bool ValidateMovementsGroupValues()
        {
            if ((PosApp.basicFiscalPrinter is EpsonNonFiscalPrinter) || (PosApp.basicFiscalPrinter is OPOSFiscalPrinter))
            {
                return true;
            }
            else
            {
                int lastUsedRowIndex = ws.Rows.LastUsedIndex;
                for (int rowIndex = 0; rowIndex <= lastUsedRowIndex; rowIndex++)
                {
                    string currentGroup = ws.Cells[rowIndex, ColIndexGroup].Value.TextValue;
                    string currentCode = ws.Cells[rowIndex, ColIndexCode].Value.TextValue;
                    if (!string.IsNullOrEmpty(currentGroup) && !string.IsNullOrEmpty(currentCode))
                    {
                        if (currentGroup == "MOV")
                        {
                            if (ws.Cells[rowIndex, ColIndexDescription].HasData)
                            {
                                if (!ws.Cells[rowIndex, ColIndexRV].Value.IsNumeric || ws.Cells[rowIndex, ColIndexRV].Value.NumericValue < 0)
                                {
                                    Messages.ShowMessageExclamation(string.Format("Invalid value for {0}", ws.Cells[rowIndex, ColIndexDescription].Value));
                                    return false;
                                }
                            }
                            else
                            {
                                if (ws.Cells[rowIndex, ColIndexRV].Value.IsNumeric && ws.Cells[rowIndex, ColIndexRV].Value.NumericValue != 0)
                                {
                                    Messages.ShowMessageExclamation(string.Format("The value {0} inserted in the VAT totals (in the yellow cell) is not on the correct row. Please remove it and insert it on a valid VAT row.", ws.Cells[rowIndex, ColIndexRV].Value.NumericValue));
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Only with a connected printer of another type. Rows with codes starting CN or E are
        /// skipped. Any other row whose PC, FP and RV are all numeric counts as a difference when
        /// RV minus FP, after PosApp.Round, is not zero; for example, RV 100 and FP 95 give 5. Only
        /// the first difference found is warned about.
        /// </summary>
        private bool FiscalPrinterVatDifferenceExists()
        {

            if (!PosApp.IsPrinterConnected || (PosApp.basicFiscalPrinter is EpsonNonFiscalPrinter) || (PosApp.basicFiscalPrinter is OPOSFiscalPrinter))
            {
                return false;
            }
            else
            {
                int lastUsedRowIndex = ws.Rows.LastUsedIndex;
                for (int rowIndex = 0; rowIndex <= lastUsedRowIndex; rowIndex++)
                {
                    if (!ws.Cells[rowIndex, ColIndexCode].Value.IsText)
                        continue;
                    string code = ws.Cells[rowIndex, ColIndexCode].Value.TextValue;
                    if (code.StartsWith("CN") || code.StartsWith("E"))
                        continue;
                    if (ws.Cells[rowIndex, ColIndexPC].Value.IsNumeric &&
                        ws.Cells[rowIndex, ColIndexFP].Value.IsNumeric &&
                        ws.Cells[rowIndex, ColIndexRV].Value.IsNumeric)
                    {
                        decimal diffricence = PosApp.Round(Convert.ToDecimal(ws.Cells[rowIndex, ColIndexRV].Value.NumericValue - ws.Cells[rowIndex, ColIndexFP].Value.NumericValue));
                        if (diffricence != 0)
                        {

                            Messages.ShowMessageWarning(Resources.CloseFiscalDayMes6);
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The cash difference cell, after PosApp.Round, must be zero. A non-numeric cell counts as
        /// no difference.
        /// </summary>
        private bool CashInDrawerDifferenceExists()
        {
            if (ws.Cells[colRefCashDiffValue].Value.IsNumeric)
            {
                decimal cashDifference = PosApp.Round(Convert.ToDecimal(ws.Cells[colRefCashDiffValue].Value.NumericValue));
                if (cashDifference != 0)
                {
                    Messages.ShowMessageWarning(string.Format(Resources.CloseFiscalDayMes5, cashDifference, PosApp.CurrencyId));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Terminal totals minus counted electronic totals, after PosApp.Round. A missing marker or
        /// a non-numeric cell counts as no difference.
        /// </summary>
        private bool ElectronicDetailsDifferencesExist()
        {
            if(colRefElectronicDetailsPaymentTerminalTotals == null || colRefElectronicDetailsRVTotals == null)
                return false;

            if(!ws.Cells[colRefElectronicDetailsPaymentTerminalTotals].Value.IsNumeric || !ws.Cells[colRefElectronicDetailsRVTotals].Value.IsNumeric)
                return false;

            decimal elecetronicDiffernce = PosApp.Round(Convert.ToDecimal(ws.Cells[colRefElectronicDetailsPaymentTerminalTotals].Value.NumericValue - ws.Cells[colRefElectronicDetailsRVTotals].Value.NumericValue));
            if (elecetronicDiffernce != 0)
            {
                Messages.ShowMessageWarning(string.Format(Resources.CloseFiscalDayMes8, elecetronicDiffernce, PosApp.CurrencyId));
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// A negative deposit is refused. A zero deposit against a positive proposed value needs
        /// confirmation, and answering no switches to storeClosureWs. Missing markers leave both
        /// values at 0, which passes.
        /// </summary>
        private bool ValidateBankDeposit()
        {
            double bankDepositValue = 0;
            double bankDepositProposedValue = 0;

            if (!string.IsNullOrEmpty(colRefBankDepositValue) && storeClosureWs.Cells[colRefBankDepositValue].Value.IsNumeric)
                bankDepositValue = storeClosureWs.Cells[colRefBankDepositValue].Value.NumericValue;
            if (!string.IsNullOrEmpty(colRefBankDepositPropValue) && storeClosureWs.Cells[colRefBankDepositPropValue].Value.IsNumeric)
                bankDepositProposedValue = storeClosureWs.Cells[colRefBankDepositPropValue].Value.NumericValue;

            if (bankDepositValue < 0)
            {
                Messages.ShowMessageExclamation(Resources.StoreDayClosesUserControl_BankDepositNegativeAmountValidation);
                return false;
            }

            if (bankDepositValue == 0 && bankDepositProposedValue > 0)
            {
                if (Messages.ShowMessageQuestion(Resources.StoreDayClosesUserControl_BankDepositValidation) != DialogResult.Yes)
                {
                    spreadsheetControl1.ActiveWorksheet.Workbook.Worksheets.ActiveWorksheet = storeClosureWs;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// When the setting requires it, a counted safe box value of 0 or an empty cell is refused
        /// and selected. Then a difference that is nonzero after rounding to 2 decimals must have a
        /// reason.
        /// </summary>
        private bool ValidateSafeBoxDifferences()
        {
            spreadsheetControl1.CloseCellEditor(CellEditorEnterValueMode.Default);

            if (PosApp.StoreDayCloseCashBoxValueRequired && colRefSafeBoxRevealedValue != null)
            {
                if (storeClosureWs.Cells[colRefSafeBoxRevealedValue].Value.NumericValue == 0 ||
                    (storeClosureWs.Cells[colRefSafeBoxRevealedValue].Value.Type == DevExpress.Spreadsheet.CellValueType.None))
                {
                    spreadsheetControl1.Document.Worksheets.ActiveWorksheet = storeClosureWs;
                    storeClosureWs.SelectedCell = storeClosureWs.Cells[colRefSafeBoxRevealedValue];
                    Messages.ShowMessageExclamation(Resources.StoreDayClosesUserControlInsertSafeBoxRevealedValue);
                    return false;
                }
            }

            decimal difference = 0;
            if (storeClosureWs.Cells[colRefSafeBoxDifferenceValue].Value.IsNumeric) difference = Math.Round(Convert.ToDecimal(storeClosureWs.Cells[colRefSafeBoxDifferenceValue].Value.NumericValue), 2);
            if (difference == 0) return true;

            if (string.IsNullOrEmpty(storeClosureWs.Cells[colRefSafeBoxDiffReason].Value.TextValue))
            {
                spreadsheetControl1.Document.Worksheets.ActiveWorksheet = storeClosureWs;
                storeClosureWs.SelectedCell = storeClosureWs.Cells[colRefSafeBoxDiffReason];
                spreadsheetControl1.OpenCellEditor(CellEditorMode.Default);
                Messages.ShowMessageExclamation(Resources.StoreDayClosesUserControlInsertSafeBoxDiffReason);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshing and closing the editor make sure a reason just typed is in the cell. The
        /// result is true when the value's string form is empty.
        /// </summary>
        private bool ReasonNotInserted()
        {
            this.Refresh();

            bool cellEditorClosed = spreadsheetControl1.CloseCellEditor(CellEditorEnterValueMode.Default);
            return string.IsNullOrEmpty(((object)ws.Cells[colRefCashDiffReason].Value).ToString());
        }

        /// <summary>
        /// Copies user-entered values into dataset rows. Each MOV row's RV goes to the first VAT
        /// row with that code, and each RP row's RV goes to the first RPREV movement with that
        /// code.
        /// </summary>
        private void ReadRevealeadValues()
        {
            int lastUsedRowIndex = ws.Rows.LastUsedIndex;
            for (int rowIndex = 0; rowIndex <= lastUsedRowIndex; rowIndex++)
            {
                string currentGroup = ws.Cells[rowIndex, ColIndexGroup].Value.TextValue;
                string currentCode = ws.Cells[rowIndex, ColIndexCode].Value.TextValue;
                if (!string.IsNullOrEmpty(currentGroup) && !string.IsNullOrEmpty(currentCode))
                {
                    if (currentGroup == "MOV")
                    {
                        DataRow[] rows = ((StoreDayClosesDataSet)storeDayClosesDataSet).StoreDayCloseVats.Select("Code = '" + currentCode + "'");
                        if (rows.Length == 0) continue;
                        StoreDayClosesDataSet.StoreDayCloseVatsRow row = rows[0] as StoreDayClosesDataSet.StoreDayCloseVatsRow;

                        // RV is taken as including VAT: vat = Round(rv / (1 + rate) * rate) and
                        // net = rv - vat. For example, rv 122 at rate 22 gives a rate of 0.22, vat
                        // 22 and net 100.
                        decimal rv = 0, valueVatExcluded = 0, valueVatIncluded, vatRate = Convert.ToDecimal(row.VatRate / 100f), vatValue = 0;
                        rv = Convert.ToDecimal(ws.Cells[rowIndex, ColIndexRV].Value.NumericValue);
                        vatValue = PosApp.Round((rv / (1 + vatRate)) * vatRate);
                        valueVatExcluded = rv - vatValue;
                        row.ValueVatIncluded = rv;
                        row.ValueVatExcluded = valueVatExcluded;
                        row.VatValue = vatValue;
                    }
                    if (currentGroup == "RP")
                    {

                        DataRow[] rows = ((StoreDayClosesDataSet)storeDayClosesDataSet).MoneyMovements.Select("MovementType = 'RPREV' AND Code ='" + currentCode + "'");
                        if (rows.Length == 0) continue;
                        StoreDayClosesDataSet.MoneyMovementsRow row = rows[0] as StoreDayClosesDataSet.MoneyMovementsRow;

                        decimal paymentRevealedValue = 0;
                        if (ws.Cells[rowIndex, ColIndexRV].Value.IsNumeric) paymentRevealedValue = Convert.ToDecimal(ws.Cells[rowIndex, ColIndexRV].Value.NumericValue);
                        row.Amount = paymentRevealedValue;

                        // TICKET and CHECK also copy the same counted amount into their CDC
                        // movement.
                        if (currentCode == "TICKET" || currentCode == "CHECK")
                        {
                            DataRow[] rows1 = ((StoreDayClosesDataSet)storeDayClosesDataSet).MoneyMovements.Select("MovementType = 'CDC' AND Code ='" + currentCode + "'");
                            if (rows1.Length == 0) continue;
                            StoreDayClosesDataSet.MoneyMovementsRow row1 = rows1[0] as StoreDayClosesDataSet.MoneyMovementsRow;
                            row1.Amount = paymentRevealedValue;
                        }
                    }
                }
            }

            // The cash in drawer cell goes to the CDC CASH movement. If that movement is missing,
            // the method returns here, so the safe box close-day amount below is not copied
            // either.
            DataRow[] rows2 = ((StoreDayClosesDataSet)storeDayClosesDataSet).MoneyMovements.Select("MovementType = 'CDC' AND Code = 'CASH'");
            if (rows2.Length == 0) return;
            StoreDayClosesDataSet.MoneyMovementsRow row2 = rows2[0] as StoreDayClosesDataSet.MoneyMovementsRow;
            decimal totalCashInDrawer = 0;
            if (ws.Cells[colRefTotalCashInDrawer].Value.IsNumeric) totalCashInDrawer = Convert.ToDecimal(ws.Cells[colRefTotalCashInDrawer].Value.NumericValue);
            row2.Amount = totalCashInDrawer;

            if (IsStoreClosureAllowed())
            {
                DataRow[] rows3 = ((StoreDayClosesDataSet)storeDayClosesDataSet).MoneyMovements.Select("MovementType = 'CFMME' AND Code ='CASH'");
                if (rows3.Length == 0) return;
                StoreDayClosesDataSet.MoneyMovementsRow row3 = rows3[0] as StoreDayClosesDataSet.MoneyMovementsRow;
                decimal safeBoxCloseDayAmount = 0;
                if (storeClosureWs.Cells[colRefSafeBoxCloseDayValue].Value.IsNumeric) safeBoxCloseDayAmount = Convert.ToDecimal(storeClosureWs.Cells[colRefSafeBoxCloseDayValue].Value.NumericValue);
                row3.Amount = safeBoxCloseDayAmount;
            }
        }

        /// <summary>
        /// When the database setting is on, the X financial report prints first, then the Z report.
        /// The printer's Z number is kept and the X button disabled. A failure is shown and returns
        /// false, which stops Save.
        /// </summary>
        private bool TryPrintZReport()
        {
            try
            {
                if (IsPrintXFinancialNonFiscalReportEnabled())
                    PosApp.basicFiscalPrinter.PrintXFinancialNonFiscalReport();
                PosApp.basicFiscalPrinter.PrintZReport();
                zReportNumber = PosApp.basicFiscalPrinter.ZReportNumber;
                PosApp.ShowMessageOnDisplay(Resources.GeneralClosureDone);
                sbXReport.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToCloseCashRegister);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the non-fiscal report lines: a header (Z number and date, or the financial report
        /// date), the store and register, the receipt range when transaction details exist, and
        /// rows 0 to 100 of wsToPrint. Column 1 gives the text, columns 2 and 3 extra amounts, and
        /// column 4 the line value.
        /// </summary>
        List<ZReport> GetReport(ReportType reportType)
        {
            List<ZReport> lines = new List<ZReport>();
            string description = "";
            string amount = "";
            string amount2 = "";
            decimal? currentAmount = null;

            string dateTimeFrom = "";
            string dateTimeTo = "";

            StoreDayClosesDataSet.POSStoreDayClosesGetTransactionDetailsRow lastTransactioDetail = null;
            StoreDayClosesDataSet.POSStoreDayClosesGetTransactionDetailsRow firstTransactioDetail = null;
            if (storeDayClosesDataSet.POSStoreDayClosesGetTransactionDetails.Rows.Count > 0)
            {
                int count = storeDayClosesDataSet.POSStoreDayClosesGetTransactionDetails.Rows.Count;
                lastTransactioDetail = storeDayClosesDataSet.POSStoreDayClosesGetTransactionDetails.Rows[count - 1] as StoreDayClosesDataSet.POSStoreDayClosesGetTransactionDetailsRow;
                firstTransactioDetail = storeDayClosesDataSet.POSStoreDayClosesGetTransactionDetails.Rows[0] as StoreDayClosesDataSet.POSStoreDayClosesGetTransactionDetailsRow;

                // The From line shows the last row of the details table and the To line the first.
                dateTimeFrom = Resources.GeneralFrom + ": " + string.Format("N.{0}  {1}", lastTransactioDetail.ReceiptNumber, lastTransactioDetail.CreateTime.ToString("yyyy-MM-dd HH:mm"));
                dateTimeTo = Resources.GeneralTo + ": " + string.Format("N.{0}  {1}", firstTransactioDetail.ReceiptNumber, firstTransactioDetail.CreateTime.ToString("yyyy-MM-dd HH:mm"));
            }

            if (reportType == ReportType.Z)
            {
                lines.Add(new ZReport() { Description = Resources.StoreDayCloseNr + ": " + zReportNumber });
                lines.Add(new ZReport() { Description = Resources.GeneralDate + ": " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") });
            }
            else
                lines.Add(new ZReport() { Description = Resources.GeneralFinancialReport + ": " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") });

            string storeAndCashRegisterInfo = string.Format(Resources.GeneralStore + ": {0}-{1}-" + Resources.GeneralCashRegister + " {2}",
                PosApp.StoreCode, PosApp.StoreName, PosApp.CashRegister);
            lines.Add(new ZReport() { Description = storeAndCashRegisterInfo});

            if (!string.IsNullOrEmpty(dateTimeFrom) && !string.IsNullOrEmpty(dateTimeTo))
            {
                lines.Add(new ZReport() { Description = dateTimeFrom });
                lines.Add(new ZReport() { Description = dateTimeTo });
            }

            for (int i = 0; i <= 100; i++)
            {
                // A bold cell in column 1 adds a line of 42 dashes before that row.
                if (wsToPrint.Cells[i, 1].Font.Bold) lines.Add(new ZReport() { Description = string.Empty.PadRight(42, '-'), Value = null });
                if (wsToPrint.Cells[i, 1].Value.IsNumeric) description = wsToPrint.Cells[i, 1].Value.NumericValue.ToString("N2",formatProvider); else description = wsToPrint.Cells[i, 1].Value.ToString();
                if (wsToPrint.Cells[i, 4].Value.IsNumeric) currentAmount = Convert.ToDecimal(wsToPrint.Cells[i, 4].Value.NumericValue); else currentAmount = null;
                if (wsToPrint.Cells[i, 2].Value.IsNumeric) amount = wsToPrint.Cells[i, 2].Value.NumericValue.ToString("N2", formatProvider); else amount = wsToPrint.Cells[i, 2].Value.ToString();
                if (wsToPrint.Cells[i, 3].Value.IsNumeric) amount2 = wsToPrint.Cells[i, 3].Value.NumericValue.ToString("N2", formatProvider); else amount2 = wsToPrint.Cells[i, 3].Value.ToString();

                // Rows with empty text, or text starting with 0,00, are dropped.
                if (!string.IsNullOrEmpty(description) && description != "0,00" && !(description.Trim().StartsWith("0,00")))
                {
                    lines.Add(new ZReport() {Description = description, Value = currentAmount});
                    // When columns 2 and 3 both have text, an extra line follows: 11 spaces, then
                    // each value right-aligned in 10. For example, 1.234,56 and 10,00 give a
                    // 31-character line.
                    if (!string.IsNullOrEmpty(amount2) && !string.IsNullOrEmpty(amount))
                    {
                        description = string.Empty.PadLeft(11, ' ');
                        description += amount.PadLeft(10, ' ');
                        description += amount2.PadLeft(10, ' ');
                        lines.Add(new ZReport() {Description = description});
                    }
                }
                currentAmount = null;

            }
            return lines;
        }
        /// <summary>
        /// Reads the PrintXFinancialNonFiscalReport setting with the default text False.
        /// </summary>
        private bool IsPrintXFinancialNonFiscalReportEnabled()
        {
            return Convert.ToBoolean(PosApp.GetSettingFromDataBase("PrintXFinancialNonFiscalReport", null, "When Closing the fiscal day a non fiscal report gets printed containing VAT Details before printing the Z Report.", "False", true));
        }

        /// <summary>
        /// One remote connection and transaction is shared by the three adapters and every
        /// procedure, and it is committed only at the end. An exception before Commit leaves
        /// nothing committed, and the finally block closes the connection, which rolls back the
        /// open transaction.
        /// </summary>
        private void SaveData()
        {
            SqlConnection con = new SqlConnection(PosApp.RemoteConnectionString);
            try
            {
                con.Open();
                SqlTransaction tra = con.BeginTransaction();
                // The adapters are switched to the shared connection and transaction so their
                // updates join it.
                storeDayCloseVatsTableAdapter1.Connection = moneyMovementsTableAdapter1.Connection = storeDayClosesTableAdapter1.Connection = con;
                storeDayCloseVatsTableAdapter1.Transaction = moneyMovementsTableAdapter1.Transaction = storeDayClosesTableAdapter1.Transaction = tra;
                // The main sheet is made active with A1 selected before serializing, so a reopened
                // close starts there.
                spreadsheetControl1.ActiveWorksheet.Workbook.Worksheets.ActiveWorksheet = ws;
                ws.SelectedCell = ws.Range["A1:A1"];
                // The whole workbook, every sheet included, is stored as xlsx bytes;
                // LoadExistingStoreDayClose later opens these bytes.
                storeDayClosesDataSet.StoreDayCloses[0].Document = ws.Workbook.SaveDocument(DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                storeDayClosesDataSet.StoreDayCloses[0].CashDifferenceValue = Convert.ToDecimal(ws.Cells[colRefCashDiffValue].Value.NumericValue);
                storeDayClosesDataSet.StoreDayCloses[0].Notes = zReportNumber;

                //Lock Transactions
                SqlCommand cmdLock = new SqlCommand("UPDATE Cities SET Name=Name where cityID = 1", con, tra);
                // The UPDATE changes nothing, but it holds a write lock on that row until commit
                // or rollback, so another save running the same statement waits.
                cmdLock.CommandTimeout = 120;
                cmdLock.ExecuteNonQuery();

                // Header first, then VAT rows and movements. Added rows are inserted and modified
                // rows are updated.
                storeDayClosesTableAdapter1.Update(storeDayClosesDataSet.StoreDayCloses);
                storeDayCloseVatsTableAdapter1.Update(storeDayClosesDataSet.StoreDayCloseVats);
                moneyMovementsTableAdapter1.Update(storeDayClosesDataSet.MoneyMovements);

                // Both procedures log their own failures and let the save go on.
                TryUpdateReceiptsStoreDayCloseId(headerRow.StoreDayCloseId, headerRow.Day, con, tra);
                TryUpdateStoreDayCloseRunningTotals(headerRow.StoreDayCloseId, con, tra);

                SaveCashBoxDefaultValue(con, tra);
                if (PosApp.EnableTransactionsSigning) SignStoreDayClose(con, tra);

                // The month and year close procedures return a new id through an output parameter,
                // or DBNull. Signing runs only when an id comes back.
                Guid? storeMonthCloseId = CreateNewStoreMonthClose(con, tra);
                if (PosApp.EnableTransactionsSigning && storeMonthCloseId != null) SignStoreMonthClose((Guid)storeMonthCloseId, con, tra);

                Guid? storeYearCloseId = CreateNewStoreYearClose(con, tra);
                if (PosApp.EnableTransactionsSigning && storeYearCloseId != null) SignStoreYearClose((Guid)storeYearCloseId, con, tra);

                tra.Commit();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Calls POSStoreDayClosesUpdateReceipts with the close id, no lower bound and Day as the
        /// upper bound, inside the save transaction. Failures are only logged.
        /// </summary>
        private void TryUpdateReceiptsStoreDayCloseId(Guid storeDayCloseId, DateTime Day, SqlConnection con, SqlTransaction tra)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("POSStoreDayClosesUpdateReceipts", con, tra);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                cmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                cmd.Parameters.AddWithValue("@LocalCreateTime", DateTime.Now);
                cmd.Parameters.AddWithValue("@From", null);
                cmd.Parameters.AddWithValue("@To", Day);
                cmd.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
                cmd.Parameters.AddWithValue("@StoreDayCloseId", storeDayCloseId);
                DatabaseOperations.SqlExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk(ex.Message);
            }
        }

        /// <summary>
        /// Parses the cell text with the current culture. A value that cannot be parsed, or zero,
        /// leaves the store setting unchanged.
        /// </summary>
        private void SaveCashBoxDefaultValue(SqlConnection con, SqlTransaction tra)
        {
            decimal value = 0;
            decimal.TryParse(storeClosureWs.Cells[colRefSafeboxDefaultValue].Value.ToString(), out value);
            if (value != 0)
                SettingsHelper.UpdateStoreSettings(con, tra, PosApp.StoreId, (int)PosApp.CashRegister, "SafeboxDefaultValue", null, value.ToString());
        }

        /// <summary>
        /// Runs POSCreateStoreYearClose in the transaction and returns the output id, or null.
        /// </summary>
        private Guid? CreateNewStoreYearClose(SqlConnection con, SqlTransaction tra)
        {
            SqlCommand cmd = new SqlCommand("POSCreateStoreYearClose", con, tra);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            cmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            cmd.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
            SqlParameter responseParams = cmd.Parameters.Add("@StoreYearCloseId", System.Data.SqlDbType.UniqueIdentifier);
            responseParams.Direction = ParameterDirection.Output;
            DatabaseOperations.SqlExecuteNonQuery(cmd);
            if (responseParams.Value != null && responseParams.Value != DBNull.Value)
                return (Guid)responseParams.Value;
            return null;
        }

        /// <summary>
        /// Runs POSCreateStoreMonthClose in the transaction and returns the output id, or null.
        /// </summary>
        private Guid? CreateNewStoreMonthClose(SqlConnection con, SqlTransaction tra)
        {
            SqlCommand cmd = new SqlCommand("POSCreateStoreMonthClose", con, tra);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            cmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            cmd.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
            SqlParameter responseParams = cmd.Parameters.Add("@StoreMonthCloseId", System.Data.SqlDbType.UniqueIdentifier);
            responseParams.Direction = ParameterDirection.Output;
            DatabaseOperations.SqlExecuteNonQuery(cmd);
            if (responseParams.Value != null && responseParams.Value != DBNull.Value)
                return (Guid)responseParams.Value;
            return null;
        }

        /// <summary>
        /// Chains signatures: the newest SDC hash for this store and register, or null for the
        /// first, is passed with the close id to SignTransaction inside the same transaction.
        /// </summary>
        private void SignStoreDayClose(SqlConnection con, SqlTransaction tra)
        {
            byte[] oldHash = null;
            SqlCommand cmdLast = new SqlCommand("SELECT TOP 1 SignatureHash FROM TransactionsSignatures WHERE StoreId = @StoreId AND CashRegister = @CashRegister AND UPPER(Type) = 'SDC' ORDER BY CreateTime desc", con, tra);
            cmdLast.CommandType = CommandType.Text;
            cmdLast.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            cmdLast.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            object lastHash = DatabaseOperations.SqlExecuteScalar(cmdLast);
            if (lastHash != null)
                oldHash = (byte[])lastHash;
            BbcCore.Signing.SignTransactionClass.SignTransaction(PosApp.StoreId, PosApp.CashRegister, headerRow.StoreDayCloseId, oldHash, "SDC", con, tra);

        }

        /// <summary>
        /// Same chaining as the day close, using the newest SMC hash and the month close id.
        /// </summary>
        private void SignStoreMonthClose(Guid storeMonthCloseId, SqlConnection con, SqlTransaction tra)
        {
            byte[] oldHash = null;
            SqlCommand cmdLast = new SqlCommand("SELECT TOP 1 SignatureHash FROM TransactionsSignatures WHERE StoreId = @StoreId AND CashRegister = @CashRegister AND UPPER(Type) = 'SMC' ORDER BY CreateTime desc", con, tra);
            cmdLast.CommandType = CommandType.Text;
            cmdLast.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            cmdLast.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            object lastHash = DatabaseOperations.SqlExecuteScalar(cmdLast);
            if (lastHash != null)
                oldHash = (byte[])lastHash;
            BbcCore.Signing.SignTransactionClass.SignTransaction(PosApp.StoreId, PosApp.CashRegister, storeMonthCloseId, oldHash, "SMC", con, tra);

        }

        /// <summary>
        /// Same chaining, using the newest SYC hash and the year close id.
        /// </summary>
        private void SignStoreYearClose(Guid storeYearCloseId, SqlConnection con, SqlTransaction tra)
        {
            byte[] oldHash = null;
            SqlCommand cmdLast = new SqlCommand("SELECT TOP 1 SignatureHash FROM TransactionsSignatures WHERE StoreId = @StoreId AND CashRegister = @CashRegister AND UPPER(Type) = 'SYC' ORDER BY CreateTime desc", con, tra);
            cmdLast.CommandType = CommandType.Text;
            cmdLast.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            cmdLast.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            object lastHash = DatabaseOperations.SqlExecuteScalar(cmdLast);
            if (lastHash != null)
                oldHash = (byte[])lastHash;
            BbcCore.Signing.SignTransactionClass.SignTransaction(PosApp.StoreId, PosApp.CashRegister, storeYearCloseId, oldHash, "SYC", con, tra);

        }


        /// <summary>
        /// Calls POSStoreDayClosesUpdateRunningTotals for this close inside the save transaction.
        /// Failures are only logged.
        /// </summary>
        private void TryUpdateStoreDayCloseRunningTotals(Guid storeDayCloseId, SqlConnection con, SqlTransaction tra)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("POSStoreDayClosesUpdateRunningTotals", con, tra);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                cmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                cmd.Parameters.AddWithValue("@StoreDayCloseId", storeDayCloseId);
                DatabaseOperations.SqlExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk(ex.Message);
            }
        }

        /// <summary>
        /// Closes the parent form without saving anything.
        /// </summary>
        private void sbCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// Sets margins, fit-to-width and black-and-white landscape on sheet 1, and margins and
        /// fit-to-width on wsToPrint. spreadsheetControl1_BeforePrintSheet then decides which
        /// sheets print.
        /// </summary>
        private void sbPrint_Click(object sender, EventArgs e)
        {
            try
            {
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Top = 50;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Left = 50;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Right = 50;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Bottom = 50;
                spreadsheetControl1.Document.Worksheets[1].PrintOptions.FitToPage = true;
                spreadsheetControl1.Document.Worksheets[1].PrintOptions.FitToWidth = 1;
                spreadsheetControl1.Document.Worksheets[1].PrintOptions.BlackAndWhite = true;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Orientation = PageOrientation.Landscape;
                wsToPrint.ActiveView.Margins.Top = 60;
                wsToPrint.ActiveView.Margins.Left = 60;
                wsToPrint.ActiveView.Margins.Right = 60;
                wsToPrint.ActiveView.Margins.Bottom = 60;
                wsToPrint.PrintOptions.FitToPage = true;
                wsToPrint.PrintOptions.FitToWidth = 1;
                spreadsheetControl1.Print();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToPrinDocument);
            }
        }

        /// <summary>
        /// Default file name from the current date, store code and register number, used by the
        /// control's own save dialogs.
        /// </summary>
        private void SetDefaultDocumentName()
        {
            var options = spreadsheetControl1.Document.Options.Save;
            options.DefaultFileName = string.Format("Fiscal Day {0} - {1}_C{2}", DateTime.Now.ToString("yyyy-MM-dd"), PosApp.StoreCode, PosApp.CashRegister);
        }

        /// <summary>
        /// Each setting is a pipe-separated list of 1-based row numbers for one sheet, where SheetN
        /// means worksheet N-1; for example, 3|7 hides rows at indexes 2 and 6. An empty setting
        /// hides nothing, and an entry that is not a number throws.
        /// </summary>
        private void HideRows()
        {
            if (PosApp.StoreDayCloseSheet1HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet1HideRows.Split('|'))
                    ws.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet2HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet2HideRows.Split('|'))
                    storeClosureWs.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet3HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet3HideRows.Split('|'))
                    moneyMovementsWs.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet4HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet4HideRows.Split('|'))
                    receiptsReportWS.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet5HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet5HideRows.Split('|'))
                    terminalClosureWs.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet6HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet6HideRows.Split('|'))
                    fiscalPrinterWs.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet7HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet7HideRows.Split('|'))
                    totalInvoices.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet8HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet8HideRows.Split('|'))
                    wsToPrint.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
            if (PosApp.StoreDayCloseSheet9HideRows.Length > 0)
            {
                foreach (string rowIndex in PosApp.StoreDayCloseSheet9HideRows.Split('|'))
                    receiptsWs.Rows[Convert.ToInt32(rowIndex) - 1].Visible = false;
            }
        }

        /// <summary>
        /// Same page setup as printing, plus black-and-white for wsToPrint, then opens the ribbon
        /// print preview.
        /// </summary>
        private void sbPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Top = 50;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Left = 50;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Right = 50;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Margins.Bottom = 50;
                spreadsheetControl1.Document.Worksheets[1].PrintOptions.FitToPage = true;
                spreadsheetControl1.Document.Worksheets[1].PrintOptions.FitToWidth = 1;
                spreadsheetControl1.Document.Worksheets[1].PrintOptions.BlackAndWhite = true;
                spreadsheetControl1.Document.Worksheets[1].ActiveView.Orientation = PageOrientation.Landscape;
                wsToPrint.ActiveView.Margins.Top = 60;
                wsToPrint.ActiveView.Margins.Left = 60;
                wsToPrint.ActiveView.Margins.Right = 60;
                wsToPrint.ActiveView.Margins.Bottom = 60;
                wsToPrint.PrintOptions.FitToPage = true;
                wsToPrint.PrintOptions.FitToWidth = 1;
                wsToPrint.PrintOptions.BlackAndWhite = true;
                spreadsheetControl1.ShowRibbonPrintPreview();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToPrinDocument);
            }
        }

        /// <summary>
        /// Chooses the header lines GetReport builds: Z adds the close number and date, X adds the
        /// financial report date.
        /// </summary>
        private enum ReportType
        {
            Z = 0,
            X = 1
        }
    }
}
