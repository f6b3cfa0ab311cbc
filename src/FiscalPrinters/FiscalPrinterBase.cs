/*
 * Declares separate capability interfaces for fiscal printer drivers: printing receipts and
 * refunds from a shared request type, showing text on a display, reading department and register
 * totals along with X and Z report text, and opening a cash drawer. Because each is its own
 * interface, a driver class can implement any subset, and a caller can test for each capability
 * with a type check.
 */
using System;

namespace NorvoVik.FiscalPrinters
{
    interface IFiscalPrinter
    {
        void PrintFiscalReceipt(ReceiptPrintRequest receiptPrintRequest);
        void PrintRefundTicket(ReceiptPrintRequest receiptPrintRequest);
    }

    interface IHasDisplay
    {
        void DisplayText(string textToDisplay);
    }

    interface ITotalsProvider
    {
        decimal GetTotalAmountForDepartment(short department);
        decimal GetTotalSalesForDepartment(short department);
        decimal GetTotalCreditNotesForDepartment(short department);
        decimal GetTotalCashAmountRegistered();
        decimal GetTotalCreditNotes();
        void BeginReadTotals();
        string[] GetXReportText();
        bool CanReadTotalsGroupedByTransactionSign { get; }
        void EndReadTotals();

        /// <summary>
        /// Unlike the X report text, the Z report text takes a report number and a date as input.
        /// </summary>
        string[] GetZReportText(string zReportNumber, DateTime date);
        
    }
    interface IHasDrawer
    {
        void OpenCashDrawer();
    }
}
