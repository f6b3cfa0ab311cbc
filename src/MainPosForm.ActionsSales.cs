using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.Properties;
using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class MainPosForm
    {
        /// <summary>The menu actions of defective products, sales per receipt and per product, reprint and courtesy receipts; false for any other.</summary>
        private bool DispatchReturnAndSalesAction(ButtonActions action)
        {
            switch (action)
            {
                case ButtonActions.DefectiveProduct:
                    if (HasSelectedRow())
                        ReturnDefectiveProduct(selectedTicketRow);
                    return true;
                case ButtonActions.ViewSalesPerReceipt:
                case ButtonActions.ActionReprintOldReceipt:
                case ButtonActions.ActionCourtesyReceipt:
                    ReceiptSelectionUserControl.SetParameters(action == ButtonActions.ViewSalesPerReceipt ? Resources.MainMenuViewSalesReceipt
                        : action == ButtonActions.ActionReprintOldReceipt ? Resources.GeneralReprint : Resources.MainMenuUserControlCourtesyReceipt,
                        action == ButtonActions.ActionCourtesyReceipt);
                    ShowUserControl(ReceiptSelectionUserControl);
                    return true;
                case ButtonActions.ViewDailySalesPerProduct:
                    ShowUserControl(DailyArticleSalesUserControl);
                    return true;
            }
            return false;
        }

        UserControls.DailyArticleSalesUserControl DailyArticleSalesUserControl
        {
            get
            {
                if (dailyArticleSalesUserControl == null)
                    dailyArticleSalesUserControl = new UserControls.DailyArticleSalesUserControl();
                return dailyArticleSalesUserControl;
            }
        }

        /// <summary>
        /// A defective product brought back without its receipt: the product scanned on the ticket
        /// becomes a returned row, which takes a reason of the defective type (D).
        /// </summary>
        private void ReturnDefectiveProduct(MainPosDataSet.TicketRowsRow row)
        {
            if (row.RowTypeId == (short)TicketRowTypes.Product && row.Quantity > 0)
            {
                if (!AskReferenceReceipt())
                    return;
                row.RowTypeId = (short)TicketRowTypes.ReturnProduct;
                row.MaxReturnQuantity = row.Quantity;
                row.Quantity = -row.Quantity;
                row.ReturnProductBarcode = row.Barcode;
                if (!mainPosDataSet.TicketRows.Any(r => r.RowState != DataRowState.Deleted && r.Quantity > 0))
                {
                    ticketType = TicketType.Refund;
                    transactionSign = -1;
                }
                ComputeTotals();
            }
            // Without a receipt the reason picked only marks the row, and the first screen comes back.
            ReturnProductReasonsUserControl.SetParameters(new List<MainPosDataSet.TicketRowsRow> { row }, false, false);
            // The control draws the reasons of type D dark red; only those are offered here.
            TileItemCollection tiles = ((TileControl)ReturnProductReasonsUserControl.Controls["tileControlMeniu"]).Groups[0].Items;
            foreach (TileItem tile in tiles.Where(t => t.AppearanceItem.Normal.BackColor != Color.DarkRed).ToList())
                tiles.Remove(tile);
            ShowUserControl(ReturnProductReasonsUserControl);
        }

        /// <summary>
        /// An RT printer refunds against the original receipt (its Z report, number, date and
        /// printer serial): when the till does not know that receipt, from an RT or an earlier MF
        /// printer, the cashier types it. False when the cashier gives up.
        /// </summary>
        private bool AskReferenceReceipt()
        {
            BasicFiscalPrinter printer = PosApp.IsPrinterConnected ? PosApp.basicFiscalPrinter : null;
            if (!(printer is EpsonFiscalPrinterV2 || printer is EpsonFiscalPrinterIntelligentRT) || (receiptZReportNumber.HasValue && referenceReceiptNumber != 999))
                return true;
            using (ReferenceReceiptForm form = new ReferenceReceiptForm())
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return false;
                referenceReceiptNumber = form.ReceiptNumber;
                receiptDate = form.ReceiptDate;
                receiptZReportNumber = form.ZReportNumber;
                receiptFiscalPrinterSN = form.FiscalPrinterSN;
            }
            return true;
        }

        /// <summary>
        /// The receipt picked for a reprint or a courtesy receipt, printed as a non-fiscal copy: a
        /// reprint with its prices and total, a courtesy receipt without prices and with the
        /// receipt's barcode, which brings its rows back for a return. Refunds are not reprinted.
        /// </summary>
        private void PrintReceiptCopy(ReceiptSelectedEventArgs e, ButtonActions action)
        {
            bool courtesy = action == ButtonActions.ActionCourtesyReceipt;
            if (!courtesy && action != ButtonActions.ActionReprintOldReceipt)
                return;
            SqlCommand command = new SqlCommand("POSGetReceiptRowsForReprint", new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@ReceiptId", e.ReceiptId);
            DataTable rows = DatabaseOperations.SqlFillDataTable(command);
            if (rows.Rows.Count == 0 || e.TransactionSign < 0 || !PosApp.IsPrinterConnected)
            {
                Messages.ShowMessageExclamation(Resources.GeneralImpossibleToReprint);
                return;
            }
            BasicFiscalPrinter printer = PosApp.basicFiscalPrinter;
            printer.BeginNonFiscal();
            printer.PrintNonFiscalMessage(courtesy ? Resources.MainMenuUserControlCourtesyReceipt.ToUpper() : Resources.ReprintNonFiscalReceiptHeader, 2);
            printer.PrintNonFiscalMessage(string.Format("{0}, {1} {2} Tk. {3}", PosApp.StoreName, Resources.GeneralCashRegister, rows.Rows[0]["CashRegister"], e.ReceiptNumber), 1);
            printer.PrintNonFiscalMessage(e.Date.ToString("dd/MM/yyyy HH:mm"), 1);
            foreach (DataRow row in rows.Rows)
                printer.PrintNonFiscalMessage(courtesy ? string.Format("{0:0.##} x {1}", row["Quantity"], row["Description"])
                    : string.Format("{0:0.##} x {1} {2:N2}", row["Quantity"], row["Description"], row["NetRowValueVatIncluded"]), 1);
            if (courtesy)
                printer.PrintBarcode(PosApp.BarcodeType.CODE128, Convert.ToString(rows.Rows[0]["ReceiptBarcode"]));
            else
                printer.PrintNonFiscalMessage(string.Format("{0} {1:N2}", Resources.GeneralTotal, rows.Rows[0]["TotalAmount"]), 2);
            printer.EndNonFiscal();
            ShowFirstUserControl();
        }
    }
}
