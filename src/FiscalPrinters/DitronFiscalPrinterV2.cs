using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BbcCore;
using Microsoft.PointOfService;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Ditron driver over the Ditron ActiveX control, which takes one ECR text command a call
    /// (EcrCmd). The commands of a document are queued in cmdList and sent together when the
    /// document ends (EndFiscalReceipt, EndNonFiscal, EndCrediNote); reports, drawer and display
    /// go at once. A command the printer refuses stops the send, resets the printer and throws
    /// with the printer's error text.
    /// </summary>
    class DitronFiscalPrinterV2 : BasicFiscalPrinter, IHasDisplay, IHasDrawer, ITotalsProvider
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        protected Ditron.EcrCom axFiscalPrinter;
        protected readonly List<string> cmdList = new List<string>();
        protected bool isNonFiscalModeOn;
        protected bool isCreditNoteModeOn;
        /// <summary>The next fiscal receipt's number, as ReadFiscalTicketNumber reads it.</summary>
        protected int fiscalReceiptNumber;
        protected string zReportNumber;
        /// <summary>The totals lines BeginReadTotals read from the printer.</summary>
        protected string[] totalLines = new string[0];

        public override PrinterManufacturers PrinterManufacturer => PrinterManufacturers.Ditron;
        public override int PrinterReceiptNumber => fiscalReceiptNumber;
        public override string ZReportNumber => zReportNumber;

        /// <summary>Text in quotes, with quotes doubled and cut to the printer's 38 characters.</summary>
        protected static string Quote(string text) => "'" + new string((text ?? "").Take(38).ToArray()).Replace("'", "''") + "'";
        protected static string Amount(decimal value) => value.ToString("0.00", Inv);

        /// <summary>Sends the queued commands in order and empties the queue.</summary>
        protected void SendCommandListToPrinter()
        {
            try
            {
                foreach (string command in cmdList)
                    Send(command);
            }
            finally
            {
                cmdList.Clear();
            }
        }

        /// <summary>Sends one command; a refusal resets the printer and throws with its error text.</summary>
        protected void Send(string command)
        {
            string error = null;
            int result = axFiscalPrinter.EcrCmd(command, ref error);
            if (result == 0)
                return;
            LogHandling.LogMessageToDisk(string.Format("Error {0} on the command '{1}': {2}", result, command, error));
            string ignored = null;
            axFiscalPrinter.EcrCmd("RESPRN", ref ignored);
            throw new Exception(string.Format("{0} ({1})", error, command));
        }

        /// <summary>The totals line whose key (its first four characters) is key, or an empty string.</summary>
        protected string GetLine(string key) => totalLines.FirstOrDefault(l => l.StartsWith(key + " ", StringComparison.Ordinal)) ?? "";

        public override bool Init()
        {
            try
            {
                axFiscalPrinter = new Ditron.EcrCom();
                axFiscalPrinter.Port = PortType == PosApp.PortType.Ethernet ? PortEthernetParams.IPAddress + ":" + PortEthernetParams.Port
                    : PortType == PosApp.PortType.USB ? "USB" : "COM" + PortSerialParams.PortNumber;
                if (axFiscalPrinter.Open() != 0)
                    throw new Exception("Cannot open the Ditron printer on " + axFiscalPrinter.Port);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
                return false;
            }
        }

        public override bool IsPrinterStateIdle() => axFiscalPrinter != null && axFiscalPrinter.IsOpen;
        public override void Close() => axFiscalPrinter?.Close();
        public override void Reset() => Send("RESPRN");
        public override void CloseOpenTicket() => Reset();

        public override void BeginFiscalReceipt(bool printHeader)
        {
            cmdList.Clear();
            isNonFiscalModeOn = isCreditNoteModeOn = false;
        }

        public override void EndFiscalReceipt(bool printHeader) => SendCommandListToPrinter();

        public override void BeginNonFiscal()
        {
            cmdList.Clear();
            isNonFiscalModeOn = true;
            cmdList.Add("ALLEG ON");
        }

        public override void EndNonFiscal()
        {
            cmdList.Add("ALLEG FINE");
            SendCommandListToPrinter();
            isNonFiscalModeOn = false;
        }

        public override void PrintNormal(FiscalPrinterStations station, string data) => PrintNonFiscalMessage(data, 1);

        /// <summary>Inside a non-fiscal ticket a line of it, otherwise a text line of the receipt.</summary>
        public override void PrintNonFiscalMessage(string message, short textHeight)
            => cmdList.Add(isNonFiscalModeOn ? "ALLEG RIGA=" + Quote(message) : "TESTO DES=" + Quote(message));

        public override void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode)
            => cmdList.Add(string.Format("BARCODE TIPO={0}, COD='{1}'", barcodeType, barcode));

        /// <summary>In a credit note the line is a returned one.</summary>
        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
            => cmdList.Add(string.Format(Inv, "{0} REP={1}, PREZZO={2}, QTY={3:0.###}, DES={4}", isCreditNoteModeOn ? "RESO" : "VEND", vatInfo, Amount(unitPrice), quantity, Quote(description)));

        public override void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
            => cmdList.Add(Adjustment(adjustmentType, description, amount, false));

        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
            => cmdList.Add(string.Format(Inv, "RESO REP={0}, PREZZO={1}, QTY=1, DES={2}", vatInfo, Amount(amount), Quote(description)));

        public override void PrintRecMessage(string message) => cmdList.Add("TESTO DES=" + Quote(message));

        public override void PrintTrailerMessages(List<string> messages) => messages.ForEach(PrintRecMessage);

        public override void PrintRecSubtotal(decimal amount) => cmdList.Add("SUBTOT");

        public override void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount)
            => cmdList.Add(Adjustment(adjustmentType, description, amount, true));

        private static string Adjustment(FiscalAdjustment type, string description, decimal amount, bool onSubtotal)
        {
            bool surcharge = type == FiscalAdjustment.AmountSurcharge || type == FiscalAdjustment.PercentageSurcharge;
            bool percentage = type == FiscalAdjustment.PercentageDiscount || type == FiscalAdjustment.PercentageSurcharge;
            return string.Format("{0} {1}={2}{3}, DES={4}", surcharge ? "MAGG" : "SCONTO", percentage ? "PERC" : "VAL", Amount(amount), onSubtotal ? ", SUBTOT" : "", Quote(description));
        }

        public override void PrintRecTotal(decimal total, decimal payment, string description) => PrintRecTotal(payment, "CASH", total, description);

        /// <summary>Payment types: T=1 cash, 2 cheque, 3 card, 4 meal ticket or voucher; DISCOUNT lines are not payments.</summary>
        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description)
        {
            if (paymentCategory == "DISCOUNT")
                return;
            int type = paymentCategory == "CHECK" ? 2 : paymentCategory == "EFT" || paymentCategory == "BANK" ? 3 : paymentCategory == "TICKET" || paymentCategory == "VOUCHER" ? 4 : 1;
            cmdList.Add(string.Format(Inv, "CHIUS T={0}, IMP={1}", type, Amount(payment)));
        }

        /// <summary>Reads the last receipt's number (INFO CODICE=2) and keeps the next one.</summary>
        public override void ReadFiscalTicketNumber()
        {
            string file = Path.Combine(Path.GetTempPath(), "DITRON_TICKET.TXT");
            Send(string.Format("INFO CODICE=2, FILE='{0}'", file));
            string text = File.ReadAllText(file).Trim();
            fiscalReceiptNumber = int.Parse(text.Substring(Math.Max(0, text.Length - 4)), Inv) + 1;
        }

        public override void PrintXReport() => Send("LETGIO TIPO");
        public override void PrintZReport() => Send("AZZGIO TIPO");
        public override void PrintJournalOfSales() => throw new NotSupportedException();

        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            cmdList.Clear();
            isNonFiscalModeOn = false;
            isCreditNoteModeOn = true;
            cmdList.Add(string.Format(Inv, "NOTACRED NUMSCO={0:0000}, DATASCO={1:ddMMyy}", referenceReceiptNumber, referenceReceiptDate));
        }

        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName)
            => cmdList.Add(string.Format(Inv, "RESO REP={0}, PREZZO={1}, QTY={2:0.###}, DES={3}", vatInfo, Amount(unitPrice), quantity, Quote(description)));

        /// <summary>Queues the trailer, barcode and the cash payment of the credit note, then sends it.</summary>
        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
            PrintTrailerMessages(trailerMessages);
            if (!string.IsNullOrEmpty(barcode))
                PrintBarcode(PosApp.BarcodeType.CODE128, barcode);
            cmdList.Add(string.Format(Inv, "CHIUS T=1, IMP={0}", Amount(amount)));
            try
            {
                SendCommandListToPrinter();
            }
            finally
            {
                isCreditNoteModeOn = false;
            }
        }

        public void DisplayText(string textToDisplay) => Send("DISPLAY RIGA=" + Quote(textToDisplay));
        public void OpenCashDrawer() => Send("APRICASS");

        #region ITotalsProvider
        public virtual bool CanReadTotalsGroupedByTransactionSign => false;

        /// <summary>Has the printer write its day totals to a temp file and keeps its lines.</summary>
        public virtual void BeginReadTotals()
        {
            string file = Path.Combine(Path.GetTempPath(), "DITRON_TOTALS.TXT");
            Send(string.Format("LEGGI NF=100, FILE='{0}'", file));
            totalLines = File.ReadAllLines(file);
        }

        public override void EndReadTotals() => totalLines = new string[0];

        /// <summary>The current amount (characters 16-25, in cents) of the department's line "1000+department".</summary>
        public virtual decimal GetTotalAmountForDepartment(short department)
        {
            string line = GetLine((1000 + department).ToString(Inv));
            return line.Length < 26 ? 0 : int.Parse(line.Substring(16, 10), Inv) / 100m;
        }

        public virtual decimal GetTotalSalesForDepartment(short department) => GetTotalAmountForDepartment(department);
        public virtual decimal GetTotalCreditNotesForDepartment(short department) => 0;
        public override decimal GetTotalCashAmountRegistered() => Enumerable.Range(1, 6).Sum(d => GetTotalAmountForDepartment((short)d));
        public decimal GetTotalCreditNotes() => Enumerable.Range(1, 6).Sum(d => GetTotalCreditNotesForDepartment((short)d));
        public override string[] GetXReportText() => totalLines;
        #endregion
    }
}
