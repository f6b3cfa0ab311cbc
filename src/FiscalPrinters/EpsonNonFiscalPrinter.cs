using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.PointOfService;
using NorvoVik.UserControls;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// An Epson printer used without fiscal memory: the till's X and Z reports are the program's
    /// own (ZReport lines), printed as a non-fiscal document. The text of the last receipt is kept
    /// (ReceiptLines) for the sale to store, since the printer keeps no fiscal journal.
    /// </summary>
    class EpsonNonFiscalPrinter : EpsonFiscalPrinter
    {
        private readonly StringBuilder receiptLines = new StringBuilder();

        /// <summary>The lines of the receipt printed last, one per line; empty before the first.</summary>
        public string ReceiptLines => receiptLines.ToString();

        /// <summary>Prints each line, its amount (when it has one) after the description.</summary>
        public void PrintZNonFiscalReport(List<ZReport> lines)
        {
            BeginNonFiscal();
            foreach (ZReport line in lines)
                PrintNonFiscalMessage(line.Value == null ? line.Description : line.Description + " " + line.Value.Value.ToString("N2", CultureInfo.CurrentCulture), 1);
            EndNonFiscal();
        }

        public override void BeginFiscalReceipt(bool printHeader)
        {
            receiptLines.Clear();
            base.BeginFiscalReceipt(printHeader);
        }

        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            base.PrintRecItem(description, price, quantity, vatInfo, unitPrice, unitName);
            receiptLines.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0} {1:0.###} x {2:N2} = {3:N2}", description, quantity, unitPrice, price));
        }

        public override void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            base.PrintRecItemAdjustment(adjustmentType, description, amount, vatInfo);
            receiptLines.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0} -{1:N2}", description, amount));
        }

        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            base.PrintRecRefund(description, amount, vatInfo);
            receiptLines.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0} -{1:N2}", description, amount));
        }

        public override void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount)
        {
            base.PrintRecSubtotalAdjustment(adjustmentType, description, amount);
            receiptLines.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0} -{1:N2}", description, amount));
        }

        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description)
        {
            base.PrintRecTotal(payment, paymentCategory, total, description);
            receiptLines.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0} {1:N2}", description, payment));
        }
    }
}
