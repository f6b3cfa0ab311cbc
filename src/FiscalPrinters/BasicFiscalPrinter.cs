using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.PointOfService;
using NorvoVik.DataSources;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// The fiscal printer of a till, whatever drives it. PosApp creates the driver the till's
    /// settings name, fills in the port, and calls Init once; receipts, non-fiscal tickets,
    /// reports and credit notes then go through the calls below, in the order a fiscal printer
    /// takes them (OPOS style: begin, lines, total, end). Operations a driver cannot do throw
    /// NotSupportedException.
    /// </summary>
    public abstract class BasicFiscalPrinter
    {
        public enum PrinterManufacturers { Epson, Datecs, Ditron, Olivetti, GenericOPOS, Custom, Windows }

        /// <summary>Generic for the plain fiscal printers, RT for those that send the receipts to the revenue agency themselves.</summary>
        public enum PrinterModels { Generic, RT, Intelligent }

        /// <summary>How the printer is attached; the same values as the top-level PrinterConnectionModes.</summary>
        public enum PrinterConnectionModes { COM = 1, USB = 2, LAN = 3, LANServer = 4, WIFI = 5 }

        /// <summary>The channel the printer is reached on, and its parameters.</summary>
        public PosApp.PortType PortType { get; set; }
        public PortSerialParams PortSerialParams { get; set; } = new PortSerialParams();
        public PortEthernetParams PortEthernetParams { get; set; } = new PortEthernetParams();

        public abstract PrinterManufacturers PrinterManufacturer { get; }
        public virtual PrinterModels PrinterModel => PrinterModels.Generic;
        /// <summary>The number of the last fiscal receipt, as read by ReadFiscalTicketNumber (0 when unknown).</summary>
        public abstract int PrinterReceiptNumber { get; }

        /// <summary>By default the connection mode follows PortType.</summary>
        public virtual PrinterConnectionModes PrinterConnectionMode
            => PortType == PosApp.PortType.Serial ? PrinterConnectionModes.COM : PortType == PosApp.PortType.USB ? PrinterConnectionModes.USB : PrinterConnectionModes.LAN;

        /// <summary>The printer's fiscal serial number, null when the driver cannot read it.</summary>
        public virtual string FiscalPrinterSN => null;
        /// <summary>The number of the next Z report, null when the driver cannot read it.</summary>
        public virtual string ZReportNumber => null;
        public virtual bool RecNearEnd => false;

        /// <summary>Opens the channel and checks the printer; false (after telling the user) when it cannot be used.</summary>
        public abstract bool Init();
        public abstract bool IsPrinterStateIdle();
        public abstract void Close();
        public abstract void Reset();
        /// <summary>Cancels a receipt left open on the printer.</summary>
        public abstract void CloseOpenTicket();

        public abstract void BeginFiscalReceipt(bool printHeader);
        public abstract void EndFiscalReceipt(bool printHeader);
        public abstract void BeginNonFiscal();
        public abstract void EndNonFiscal();
        public abstract void PrintNormal(FiscalPrinterStations station, string data);
        public abstract void PrintNonFiscalMessage(string message, short textHeight);
        public abstract void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode);

        /// <summary>A sale line: price is the line's amount, unitPrice the price of one unit, vatInfo the printer's department.</summary>
        public abstract void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName);
        public abstract void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo);
        public abstract void PrintRecRefund(string description, decimal amount, int vatInfo);
        public abstract void PrintRecMessage(string message);
        public abstract void PrintTrailerMessages(List<string> messages);
        public abstract void PrintRecSubtotal(decimal amount);
        public abstract void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount);
        public abstract void PrintRecTotal(decimal total, decimal payment, string description);
        /// <summary>A payment of the receipt; paymentCategory is the payment type's category (CASH, EFT, CHECK, TICKET, VOUCHER, BANK, DISCOUNT).</summary>
        public abstract void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description);
        public abstract void ReadFiscalTicketNumber();

        public virtual void PrintRecItemVoid(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName) => throw new NotSupportedException();
        public virtual void PrintRecVoid(string description) => throw new NotSupportedException();

        public virtual void PrintXReport() => throw new NotSupportedException();
        /// <summary>The day's financial report (X) without closing the day.</summary>
        public virtual void PrintXFinancialNonFiscalReport() => PrintXReport();
        /// <summary>The day's fiscal closure.</summary>
        public abstract void PrintZReport();
        public abstract void PrintJournalOfSales();

        public abstract void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN);
        public abstract void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName);
        public abstract void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode);

        public virtual DateTime GetDate() => throw new NotSupportedException();
        public virtual void SetDate(DateTime date) => throw new NotSupportedException();
        /// <summary>Sets how the printer rounds totals (F floor, D half down, U half up, N none); printers that do not round ignore it.</summary>
        public virtual void SetRoundingMode(string roundingMode) { }
        public virtual void SetFiscalPrinterSN() { }
        /// <summary>Whether the printer is in a period it may not sell in (RT printers).</summary>
        public virtual bool NoWorkingPeriod() => false;
        /// <summary>Whether an earlier receipt (of this or another printer) can still be refunded.</summary>
        public virtual DocumentStatus GetDocumentStatus(string fiscalPrinterSN, string receiptDate, string fiscalReceiptNumber, string zReportNumber) => throw new NotSupportedException();

        /// <summary>Gives the client's lottery code to the receipt being printed.</summary>
        public virtual void SetLotteryCode(string code) => throw new NotSupportedException();
        public virtual void LotteriaSendLotteryPersonalIDCode(string code) => SetLotteryCode(code);
        public virtual string CheckReceiptLotteryStatus(string cashregister, string ZrepNo, string receiptNo, DateTime receiptDate) => throw new NotSupportedException();

        #region What the optional interfaces (IFiscalPrinter, ITotalsProvider) take from here when a driver has no own
        /// <summary>A refund of an earlier receipt as a credit note (numbered by the printer): its reference, the refunded lines, paid back in cash.</summary>
        public virtual void PrintRefundTicket(ReceiptPrintRequest request)
        {
            decimal total = 0;
            BeginCreditNote(0, request.ReturnProductTicketNumber, request.ReturnProductTicketDate, request.ZReportNumber, request.FiscalPrinterSN);
            foreach (MainPosDataSet.TicketRowsRow row in request.MainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached))
            {
                decimal amount = Math.Abs(row.NetRowValue);
                PrintCreditNoteItem(row.Description, Math.Abs(row.Quantity), amount, row.FiscalPrinterDepartment, row.Quantity == 0 ? amount : amount / Math.Abs(row.Quantity), row.IsNull("UnitOfMeasureCode") ? "" : row.UnitOfMeasureCode);
                total += amount;
            }
            EndCrediNote("CASH", total, request.TrailerMessages, request.Barcode);
        }

        /// <summary>The printer's text of the X report read with the totals; null when it gives none.</summary>
        public virtual string[] GetXReportText() => null;
        /// <summary>The printer's text of a Z report; null when it gives none.</summary>
        public virtual string[] GetZReportText(string zReportNumber, DateTime date) => null;
        public virtual void EndReadTotals() { }
        public virtual decimal GetTotalCashAmountRegistered() => throw new NotSupportedException();
        #endregion

        /// <summary>
        /// Prints the sale of the request: through the driver's own PrintFiscalReceipt when it has
        /// one (IFiscalPrinter), otherwise line by line: the products (with their own discounts)
        /// and returned products, the receipt discounts on the subtotal, the lottery code, trailer
        /// and barcode, then the payments; the receipt number is read afterwards.
        /// </summary>
        public void PrintReceipt(ReceiptPrintRequest request)
        {
            if (this is IFiscalPrinter printer)
            {
                printer.PrintFiscalReceipt(request);
                return;
            }
            decimal total = 0;
            BeginFiscalReceipt(true);
            foreach (MainPosDataSet.TicketRowsRow row in request.MainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached))
            {
                TicketRowTypes type = (TicketRowTypes)row.RowTypeId;
                decimal amount = PosApp.Round(row.GrossPrice * row.Quantity);
                if (type == TicketRowTypes.ReturnProduct || (type == TicketRowTypes.GiftCard && row.Quantity < 0))
                    PrintRecRefund(row.Description, -amount, row.FiscalPrinterDepartment);
                else if (type == TicketRowTypes.Product || type == TicketRowTypes.GiftCard)
                {
                    string unit = row.IsNull("UnitOfMeasureCode") ? "" : row.UnitOfMeasureCode;
                    PrintRecItem(row.Description, amount, row.Quantity, row.FiscalPrinterDepartment, row.GrossPrice, unit);
                    if (row.RowDiscountValue > 0)
                        PrintRecItemAdjustment(FiscalAdjustment.AmountDiscount, Properties.Resources.GeneralDiscount, row.RowDiscountValue, row.FiscalPrinterDepartment);
                }
                else
                    continue;
                total += amount - row.RowDiscountValue;
            }
            foreach (MainPosDataSet.WorkReceiptDiscountsRow discount in request.MainPosDataSet.WorkReceiptDiscounts.Where(r => r.RowState != DataRowState.Deleted))
            {
                PrintRecSubtotal(total);
                PrintRecSubtotalAdjustment(FiscalAdjustment.AmountDiscount, discount.DiscountCauseName, discount.DiscountValue);
                total -= discount.DiscountValue;
            }
            if (PosApp.IsLotteryActive && !string.IsNullOrEmpty(request.LotteryCode))
                LotteriaSendLotteryPersonalIDCode(request.LotteryCode);
            PrintTrailerMessages(request.TrailerMessages);
            if (!string.IsNullOrEmpty(request.Barcode))
                PrintBarcode(PosApp.BarcodeType.CODE128, request.Barcode);
            PaymentDataSet.WorkPaymentDetailsRow[] payments = request.PaymentDataSet.WorkPaymentDetails.Where(r => r.RowState != DataRowState.Deleted).ToArray();
            foreach (PaymentDataSet.WorkPaymentDetailsRow payment in payments.Where(p => payments.Length == 1 || p.Amount != 0))
            {
                PaymentDataSet.POSGetPaymentTypesRow paymentType = request.PaymentDataSet.POSGetPaymentTypes.FirstOrDefault(t => t.RowState != DataRowState.Deleted && t.Code == payment.PosPaymentTypeCode);
                string category = !payment.IsCategoryCodeNull() ? payment.CategoryCode : paymentType?.CategoryCode ?? "CASH";
                string name = !payment.IsNull("PosPaymentTypeName") ? payment.PosPaymentTypeName : paymentType?.Name ?? payment.PosPaymentTypeCode;
                PrintRecTotal(payment.Amount, category, total, name);
            }
            EndFiscalReceipt(true);
            ReadFiscalTicketNumber();
        }
    }
}
