/*
 * Each document is collected in memory and printed only when it ends. Begin, reached from every
 * begin, Reset and CloseOpenTicket call, replaces the rows and clears the barcode and running
 * total. The print calls then add 40-column rows, while items, adjustments and refunds move the
 * total. The end calls hand the rows and the last barcode kept to the report, so a document
 * dropped by Reset or CloseOpenTicket is never printed. Once payments start, the running total
 * also serves as the flag that the TOTAL line is out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.PointOfService;
using NorvoVik.DataSources;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// A plain receipt printer driven by Windows (not fiscal): the lines of a document are laid
    /// out 40 characters wide in WinReceiptRecords and printed with WinReceiptReport, whose
    /// footer QR code carries the receipt's barcode, when the document ends. It keeps no
    /// fiscal memory, so reports and fiscal numbers are not supported.
    /// </summary>
    class WinReceiptPrinter : BasicFiscalPrinter
    {
        private const int Width = 40;
        /// <summary>
        /// Rows of the document being built; Begin replaces the dataset instead of clearing it, and
        /// Print binds it to the report.
        /// </summary>
        private MainPosDataSet lines = new MainPosDataSet();
        private string barcode = "";
        /// <summary>
        /// Running sum of item prices, adjustments and refunds; PrintRecTotal sets it to
        /// decimal.MinValue once the TOTAL line is printed.
        /// </summary>
        private decimal total;

        public override PrinterManufacturers PrinterManufacturer => PrinterManufacturers.Windows;
        /// <summary>
        /// With no fiscal memory to read a number from, every receipt reports 0.
        /// </summary>
        public override int PrinterReceiptNumber => 0;

        private void Line(string text) => lines.WinReceiptRecords.Rows.Add(text);

        /// <summary>Text on the left, amount on the right: "PRODUCT A                 20.00".</summary>
        private void Line(string text, decimal amount)
        {
            string value = amount.ToString("N2", CultureInfo.CurrentCulture);
            text = text ?? "";
            // Example: the value "20.00" has 5 characters, so the text is cut to 34, padded to 35,
            // and the amount fills columns 36 to 40, leaving at least one space between them.
            Line(text.Substring(0, Math.Min(text.Length, Width - value.Length - 1)).PadRight(Width - value.Length) + value);
        }

        private void Begin()
        {
            lines = new MainPosDataSet();
            barcode = "";
            total = 0;
        }

        /// <summary>Prints the collected lines on the Windows printer.</summary>
        private void Print()
        {
            using (WinReceiptReport report = new WinReceiptReport())
            {
                report.DataSource = lines;
                report.Parameters["barcode"].Value = barcode;
                report.Print();
            }
        }

        /// <summary>
        /// There is no device to open or poll, so the printer always reports itself ready.
        /// </summary>
        public override bool Init() => true;
        public override bool IsPrinterStateIdle() => true;
        public override void Close() { }
        /// <summary>
        /// Reset and CloseOpenTicket discard the collected rows without printing them.
        /// </summary>
        public override void Reset() => Begin();
        public override void CloseOpenTicket() => Begin();

        public override void BeginFiscalReceipt(bool printHeader) => Begin();
        public override void EndFiscalReceipt(bool printHeader) => Print();
        public override void BeginNonFiscal() => Begin();
        public override void EndNonFiscal() => Print();
        public override void PrintNormal(FiscalPrinterStations station, string data) => Line(data);
        public override void PrintNonFiscalMessage(string message, short textHeight) => Line(message);
        /// <summary>
        /// Only the last barcode given is kept, whatever its type; the report prints it when the
        /// document ends.
        /// </summary>
        public override void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode) => this.barcode = barcode;

        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            // Example: quantity 2.5, unit "kg" and unit price 4 give "  2.5 kg x 4.00" above the
            // description line; price, not unitPrice, goes into the total.
            if (quantity != 1)
                Line(string.Format(CultureInfo.CurrentCulture, "  {0:0.###} {1} x {2:N2}", quantity, unitName, unitPrice));
            Line(description, price);
            total += price;
        }

        public override void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo) => Adjust(adjustmentType, description, amount);
        public override void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount) => Adjust(adjustmentType, description, amount);

        /// <summary>Discounts lower the total, surcharges raise it; percentages are of the total so far.</summary>
        private void Adjust(FiscalAdjustment type, string description, decimal amount)
        {
            // Example: a total of 50 with a 10 percent discount gives 5, negated to -5; the line
            // shows -5.00 and the total becomes 45.
            if (type == FiscalAdjustment.PercentageDiscount || type == FiscalAdjustment.PercentageSurcharge)
                amount = PosApp.Round(total * amount / 100);
            if (type == FiscalAdjustment.AmountDiscount || type == FiscalAdjustment.PercentageDiscount)
                amount = -amount;
            Line(description, amount);
            total += amount;
        }

        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            Line(description, -amount);
            total -= amount;
        }

        public override void PrintRecMessage(string message) => Line(message);
        public override void PrintTrailerMessages(List<string> messages) => messages.ForEach(Line);
        /// <summary>
        /// The amount passed in is ignored; the line shows the running total.
        /// </summary>
        public override void PrintRecSubtotal(decimal amount) => Line("SUBTOTAL", total);
        public override void PrintRecTotal(decimal total, decimal payment, string description) => PrintRecTotal(payment, "CASH", total, description);

        /// <summary>The first payment prints the total line before it.</summary>
        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description)
        {
            // Discount payments print no line.
            if (paymentCategory == "DISCOUNT")
                return;
            // Only the first payment of a receipt prints TOTAL, because MinValue then marks it
            // done until Begin sets the total back to 0. Example: a total of 45 paid 20 cash and
            // 25 card prints TOTAL 45.00 and then the two payment lines.
            if (this.total != decimal.MinValue)
                Line("TOTAL", this.total);
            this.total = decimal.MinValue;
            Line(description, payment);
        }

        public override void ReadFiscalTicketNumber() { }
        /// <summary>
        /// With no fiscal memory there are no reports, so callers get NotSupportedException.
        /// </summary>
        public override void PrintZReport() => throw new NotSupportedException();
        public override void PrintJournalOfSales() => throw new NotSupportedException();

        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            Begin();
            // The refund starts a new document whose header names its number and the refunded
            // receipt's number and date.
            Line(string.Format(CultureInfo.CurrentCulture, "REFUND {0} / {1} {2:d}", creditNoteNumber, referenceReceiptNumber, referenceReceiptDate));
        }

        /// <summary>
        /// Quantity and unit price are dropped, and the line shows only the negated price.
        /// </summary>
        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName) => PrintRecRefund(description, price, vatInfo);

        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
            Line(description, -amount);
            PrintTrailerMessages(trailerMessages);
            // A null barcode becomes empty, so the report parameter is never given null.
            this.barcode = barcode ?? "";
            Print();
        }
    }
}
