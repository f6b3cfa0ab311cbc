/*
 * Drives a network fiscal printer by collecting XML command elements in the shared `list` string,
 * wrapping them in a SOAP envelope and posting them over HTTP. A document is built in one of two
 * ways. PrintFiscalReceipt and PrintRefundTicket build and send a whole document from a request.
 * The BasicFiscalPrinter overrides are called in order instead: a Begin call, then item, message
 * and total calls that append to the list, then an End call that sends it. Each document starts
 * with initNewCommandList, while single commands (Command, Report) replace the list and send at
 * once, so calling them between Begin and End drops the document being built. Answers are checked
 * for success="true", and fiscal sends refresh the receipt and Z numbers kept in fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using BbcCore;
using Microsoft.PointOfService;
using NorvoVik.DataSources;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Epson intelligent fiscal printer, reached over the network: each document is a list of
    /// Fiscal ePOS-Print XML commands (in `list`) that is posted to the printer's service
    /// (http://address:port/cgi-bin/fpmate.cgi) inside a SOAP envelope; the printer answers
    /// &lt;response success=".." code=".." status=".."&gt; with the receipt and Z numbers, its status
    /// and any directIO reply in &lt;addInfo&gt;. Receipts are built from the request in one list
    /// (IFiscalPrinter); the line-by-line calls build the same list.
    /// </summary>
    partial class EpsonFiscalPrinterIntelligent : BasicFiscalPrinter, IFiscalPrinter, IHasDrawer, IHasDisplay
    {
        /// <summary>
        /// Every number written into the XML is formatted with this culture, so decimals always use
        /// a dot whatever the till's locale is.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>The XML commands of the document being built.</summary>
        protected string list = "";
        /// <summary>The font of message lines (1-4).</summary>
        protected int font = 1;
        /// <summary>
        /// Changes only when a fiscal send's answer holds a parseable fiscalReceiptNumber;
        /// otherwise it keeps the previous receipt's number.
        /// </summary>
        protected int fiscalReceiptNumber;
        /// <summary>
        /// Kept as text and overwritten only by a non-empty zRepNumber in an answer.
        /// </summary>
        protected string zReportNumber;
        /// <summary>The reply of the last ReadStatus.</summary>
        protected string rxStatusString = "";
        /// <summary>
        /// Running message index for the line-by-line calls; PrintRecMessage, PrintTrailerMessages
        /// and BeginCreditNote share it, so indexes keep rising within one document until
        /// initNewCommandList sets it back to 0.
        /// </summary>
        private int messageIndex;
        /// <summary>
        /// Sum of quantity times unit price over the printRecRefund calls since the last reset. For
        /// example, 2 x 3.50 and 1 x 1.25 give 8.25, which the parameterless printRecTotal pays in
        /// cash.
        /// </summary>
        private decimal refundTotal;

        public override PrinterManufacturers PrinterManufacturer => PrinterManufacturers.Epson;
        public override PrinterModels PrinterModel => PrinterModels.Intelligent;
        public override PrinterConnectionModes PrinterConnectionMode => PrinterConnectionModes.LAN;
        public override int PrinterReceiptNumber => fiscalReceiptNumber;
        public override string ZReportNumber => zReportNumber;
        /// <summary>The rounding the printer applies: the till's setting.</summary>
        public virtual string GetRoundingMode => PosApp.GetRoundingModeFromDB();

        /// <summary>
        /// Built anew on each send from the port settings, so a change of IP address or port
        /// applies to the next request.
        /// </summary>
        protected string Url => string.Format(Inv, "http://{0}:{1}/cgi-bin/fpmate.cgi?devid=local_printer&timeout=10000", PortEthernetParams.IPAddress, PortEthernetParams.Port);

        /// <summary>
        /// Escapes the XML special characters so free text can sit inside a double-quoted
        /// attribute; null is written as an empty value.
        /// </summary>
        protected static string Attr(string value) => SecurityElement.Escape(value ?? "");
        /// <summary>
        /// Always two decimals with a dot and no grouping, e.g. 1234.5 becomes "1234.50".
        /// </summary>
        protected static string Money(decimal value) => value.ToString("0.00", Inv);

        /// <summary>
        /// Must run before any document is built, because Add only appends.
        /// </summary>
        protected void initNewCommandList()
        {
            list = "";
            messageIndex = 0;
            refundTotal = 0;
        }

        /// <summary>
        /// Each element starts on a new line, so the list begins with a line break. Formatting is
        /// invariant, which makes a quantity format such as 0.### write 1.5 as "1.5" and 2 as "2".
        /// </summary>
        private void Add(string format, params object[] args) => list += Environment.NewLine + string.Format(Inv, format, args);

        /// <summary>Posts the list to the printer once and returns its answer.</summary>
        protected XmlDocument Send()
        {
            // The list goes into the Body as raw markup, so any text inside it must already have
            // passed through Attr.
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + list + "</s:Body></s:Envelope>";
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                LogHandling.LogMessageToDisk("Epson intelligent printer IN: " + list);
                // UploadString posts the body. A connection or HTTP failure throws WebException,
                // and a reply that is not XML makes LoadXml throw; neither is caught here.
                string answer = client.UploadString(Url, body);
                LogHandling.LogMessageToDisk("Epson intelligent printer OUT: " + answer);
                XmlDocument document = new XmlDocument();
                document.LoadXml(answer);
                return document;
            }
        }

        /// <summary>
        /// Posts the list until the printer takes it: a failure (no answer, or success="false")
        /// is shown to the cashier with Retry and Cancel; Cancel throws.
        /// </summary>
        protected XmlDocument SendWithRetry()
        {
            // The loop ends only by returning a successful answer or by throwing after the cashier
            // declines to retry.
            while (true)
            {
                string error;
                try
                {
                    XmlDocument answer = Send();
                    XmlElement response = (XmlElement)answer.SelectSingleNode("//response");
                    // A missing response element counts as failure, the same as success="false".
                    if (response != null && response.GetAttribute("success") == "true")
                        return answer;
                    // The cashier sees the printer's error code followed by its printerStatus text
                    // in brackets.
                    error = response == null ? "No answer" : response.GetAttribute("code") + " (" + answer.SelectSingleNode("//printerStatus")?.InnerText + ")";
                }
                catch (WebException ex)
                {
                    // Only WebException is caught. An unparseable answer or any other exception
                    // leaves the loop at once, without the Retry question.
                    error = ex.Message;
                }
                LogHandling.LogMessageToDisk("Epson intelligent printer error: " + error);
                // Retry posts the same unchanged list again. Any other button throws, so a caller
                // building a document sees the exception and nothing further is sent.
                if (Messages.ShowMessageQuestion(error + Environment.NewLine + Properties.Resources.FiscalPrintersEpsonFiscalPrinterCheckPrinter, System.Windows.Forms.MessageBoxButtons.RetryCancel)
                        != System.Windows.Forms.DialogResult.Retry)
                    throw new Exception("Epson fiscal printer: " + error);
            }
        }

        /// <summary>SendWithRetry, then keeps the receipt and Z numbers the printer answers.</summary>
        protected XmlDocument SendFiscalReceiptCommandWithRetry()
        {
            XmlDocument answer = SendWithRetry();
            // A missing node yields null, TryParse fails and the stored number stays as it was.
            if (int.TryParse(answer.SelectSingleNode("//fiscalReceiptNumber")?.InnerText, out int number))
                fiscalReceiptNumber = number;
            string z = answer.SelectSingleNode("//zRepNumber")?.InnerText;
            // Empty or missing Z numbers leave the previous value.
            if (!string.IsNullOrEmpty(z))
                zReportNumber = z;
            return answer;
        }

        /// <summary>Runs one printer command (printerCommand) at once and returns the answer.</summary>
        private XmlDocument Command(string command)
        {
            // Resets the indexes and refund total, then replaces the list, so any document under
            // construction is lost.
            initNewCommandList();
            list = "<printerCommand>" + Environment.NewLine + command + Environment.NewLine + "</printerCommand>";
            return SendWithRetry();
        }

        /// <summary>Reads the state of the digital sending of receipt n of Z report z (directIO 1138) into rxStatusString.</summary>
        protected void ReadStatus(string zReportNumber, int fiscalReceiptNumber)
        {
            // The data is "01" followed by the Z number and the receipt number, each padded to
            // four digits. For example, Z "12" and receipt 345 give "0100120345". A Z number that
            // is not numeric is sent as 0000.
            XmlDocument answer = Command(string.Format(Inv, "<directIO command=\"1138\" data=\"01{0:0000}{1:0000}\" />", int.TryParse(zReportNumber, out int z) ? z : 0, fiscalReceiptNumber));
            // Empty when the answer holds no responseData.
            rxStatusString = answer.SelectSingleNode("//responseData")?.InnerText ?? "";
        }

        #region Document commands
        /// <summary>
        /// Does not reset the list; callers run initNewCommandList first.
        /// </summary>
        protected void beginFiscalReceipt(ReceiptPrintRequest request)
        {
            Add("<printerFiscalReceipt>");
            // Runs after the opening tag and before beginFiscalReceipt, so any command it adds
            // precedes the receipt's begin.
            AddEReceipt(request);
            Add("<beginFiscalReceipt operator=\"1\" />");
        }

        /// <summary>Adds the commands of a receipt sent by e-mail (EReceipt.cs).</summary>
        partial void AddEReceipt(ReceiptPrintRequest request);

        /// <summary>
        /// Only closes the document in the list; the caller still has to send it.
        /// </summary>
        protected void endFiscalReceipt()
        {
            Add("<endFiscalReceipt operator=\"1\" />");
            Add("</printerFiscalReceipt>");
        }

        /// <summary>
        /// Quantity keeps up to three decimals; the unit price goes through Money.
        /// </summary>
        protected void printRecItem(string description, decimal quantity, decimal unitPrice, int department)
            => Add("<printRecItem operator=\"1\" description=\"{0}\" quantity=\"{1:0.###}\" unitPrice=\"{2}\" department=\"{3}\" justification=\"1\" />", Attr(description), quantity, Money(unitPrice), department);

        /// <summary>adjustmentType 3 is a discount on the last item (or on the department given), 8 a surcharge.</summary>
        protected void printRecItemAdjustment(string description, int adjustmentType, decimal amount, int department)
            => Add("<printRecItemAdjustment operator=\"1\" adjustmentType=\"{0}\" description=\"{1}\" amount=\"{2}\" department=\"{3}\" justification=\"1\" />", adjustmentType, Attr(description), Money(amount), department);

        protected void printRecRefund(string description, decimal quantity, decimal unitPrice, int department)
        {
            // Sums the unrounded product, while each line's price is sent rounded to two decimals.
            refundTotal += quantity * unitPrice;
            Add("<printRecRefund operator=\"1\" description=\"{0}\" quantity=\"{1:0.###}\" unitPrice=\"{2}\" department=\"{3}\" justification=\"1\" />", Attr(description), quantity, Money(unitPrice), department);
        }

        /// <summary>adjustmentType 1 discounts the subtotal, 3 the department given, 6 is a surcharge.</summary>
        protected void printRecSubtotalAdjustment(string description, int adjustmentType, decimal amount, int department)
            => Add("<printRecSubtotalAdjustment operator=\"1\" adjustmentType=\"{0}\" description=\"{1}\" amount=\"{2}\" department=\"{3}\" justification=\"1\" />", adjustmentType, Attr(description), Money(amount), department);

        /// <summary>messageType 2 is a trailer line, 4 a line of the document's body; index numbers the lines.</summary>
        protected void printRecMessage(int messageType, int font, string message, ref int index)
            => Add("<printRecMessage operator=\"1\" messageType=\"{0}\" index=\"{1}\" font=\"{2}\" message=\"{3}\" />", messageType, ++index, font, Attr(message));

        protected void printBarcode(string barcode, PosApp.BarcodeType barcodeType)
        {
            // An empty or null barcode adds nothing. The code type is written as the enum member's
            // name.
            if (!string.IsNullOrEmpty(barcode))
                Add("<printBarCode operator=\"1\" position=\"10\" width=\"2\" height=\"66\" hRIPosition=\"2\" hRIFont=\"C\" codeType=\"{0}\" code=\"{1}\" />", barcodeType, Attr(barcode));
        }

        /// <summary>A payment: paymentType 0 cash, 1 cheque, 2 card, 3 ticket, 6 discount voucher; index is the payment's sub-type.</summary>
        protected void printRecTotal(string description, string paymentCategory, decimal payment, int index)
        {
            // Category codes map to payment types, e.g. "BANK" gives 2. Any other category,
            // including null, is paid as cash (0).
            int type = paymentCategory == "CHECK" ? 1 : paymentCategory == "EFT" || paymentCategory == "BANK" ? 2
                : paymentCategory == "TICKET" || paymentCategory == "VOUCHER" ? 3 : paymentCategory == "DISCOUNT" ? 6 : 0;
            Add("<printRecTotal operator=\"1\" description=\"{0}\" payment=\"{1}\" paymentType=\"{2}\" index=\"{3}\" justification=\"1\" />", Attr(description), Money(payment), type, index);
        }

        /// <summary>Pays a refund document's lines in cash.</summary>
        protected void printRecTotal() => printRecTotal("", "CASH", refundTotal, 0);

        /// <summary>A product line with its own discount.</summary>
        protected void PrintProduct(MainPosDataSet.TicketRowsRow row, ref int messageType4Index)
        {
            // Prints the gross price on the row's department; the row discount follows as a type 3
            // adjustment on that department, and only when it is above zero.
            printRecItem(row.Description, row.Quantity, row.GrossPrice, row.FiscalPrinterDepartment);
            if (row.RowDiscountValue > 0)
                printRecItemAdjustment(Properties.Resources.GeneralDiscount, 3, row.RowDiscountValue, row.FiscalPrinterDepartment);
        }

        /// <summary>A returned product (negative quantity) as a refund line.</summary>
        protected void PrintReturnProductRow(MainPosDataSet.TicketRowsRow row, ref int messageType4Index)
            => printRecRefund(row.Description, Math.Abs(row.Quantity), row.GrossPrice - (row.Quantity == 0 ? 0 : row.RowDiscountValue / row.Quantity), row.FiscalPrinterDepartment);

        /// <summary>The client's lottery code for the receipt in the list (directIO 1135).</summary>
        public override void SetLotteryCode(string code) => Add("<directIO command=\"1135\" data=\"01{0}0000\" />", Attr((code ?? "").PadRight(16)));
        #endregion

        #region IFiscalPrinter
        /// <summary>Products, returns, receipt discounts, trailer and barcode, payments; sent as one document.</summary>
        public virtual void PrintFiscalReceipt(ReceiptPrintRequest request)
        {
            initNewCommandList();
            // Shared message index; the trailer lines are numbered from 1 because printRecMessage
            // increments it before use.
            int index = 0;
            beginFiscalReceipt(request);
            // Deleted and detached rows are excluded once, so both passes below read the same set.
            List<MainPosDataSet.TicketRowsRow> rows = request.MainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached).ToList();
            // Sales first: products, plus gift cards with positive quantity. A gift card with
            // quantity 0 falls into neither pass.
            foreach (MainPosDataSet.TicketRowsRow row in rows.Where(r => (TicketRowTypes)r.RowTypeId == TicketRowTypes.Product || ((TicketRowTypes)r.RowTypeId == TicketRowTypes.GiftCard && r.Quantity > 0)))
                PrintProduct(row, ref index);
            // Returns come after every sale, as refund lines.
            foreach (MainPosDataSet.TicketRowsRow row in rows.Where(r => (TicketRowTypes)r.RowTypeId == TicketRowTypes.ReturnProduct || ((TicketRowTypes)r.RowTypeId == TicketRowTypes.GiftCard && r.Quantity < 0)))
                PrintReturnProductRow(row, ref index);
            // Each non-deleted receipt discount becomes a subtotal discount (type 1) on department
            // 0.
            foreach (MainPosDataSet.WorkReceiptDiscountsRow discount in request.MainPosDataSet.WorkReceiptDiscounts.Where(r => r.RowState != DataRowState.Deleted))
                printRecSubtotalAdjustment(discount.DiscountCauseName, 1, discount.DiscountValue, 0);
            foreach (string line in request.TrailerMessages)
                printRecMessage(2, font, line, ref index);
            printBarcode(request.Barcode, PosApp.BarcodeType.CODE39);
            // The lottery code is added only when the lottery is active and the request carries a
            // code.
            if (PosApp.IsLotteryActive && !string.IsNullOrEmpty(request.LotteryCode))
                SetLotteryCode(request.LotteryCode);
            foreach (PaymentDataSet.WorkPaymentDetailsRow payment in request.PaymentDataSet.WorkPaymentDetails.Where(r => r.RowState != DataRowState.Deleted))
            {
                // Looks up the payment type by code to get its display name and category; it is
                // null when no type matches.
                PaymentDataSet.POSGetPaymentTypesRow type = request.PaymentDataSet.POSGetPaymentTypes.FirstOrDefault(t => t.Code == payment.PosPaymentTypeCode);
                // The name falls back to the raw code. The row's own category wins, and with
                // neither, printRecTotal treats the payment as cash.
                printRecTotal(type?.Name ?? payment.PosPaymentTypeCode, !payment.IsCategoryCodeNull() ? payment.CategoryCode : type?.CategoryCode, payment.Amount, 0);
            }
            endFiscalReceipt();
            // The whole receipt goes to the printer in one request, and only this send updates the
            // receipt and Z numbers.
            SendFiscalReceiptCommandWithRetry();
        }

        /// <summary>A refund of an earlier receipt: the REFUND reference line, the refunded lines, paid back in cash.</summary>
        public override void PrintRefundTicket(ReceiptPrintRequest request)
        {
            initNewCommandList();
            int index = 0;
            Add("<printerFiscalReceipt>");
            // Builds the reference "REFUND zzzz nnnn ddMMyyyy serial" from the request. A null Z
            // number prints as 0000.
            printRecMessage(4, font, string.Format(Inv, "REFUND {0:0000} {1:0000} {2:ddMMyyyy} {3}", request.ZReportNumber ?? 0, request.ReturnProductTicketNumber, request.ReturnProductTicketDate, request.FiscalPrinterSN), ref index);
            foreach (MainPosDataSet.TicketRowsRow row in request.MainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached))
                printRecRefund(row.Description, 1, Math.Abs(row.NetRowValue), row.FiscalPrinterDepartment);
            // Pays back the sum of those refund values in cash.
            printRecTotal();
            endFiscalReceipt();
            SendFiscalReceiptCommandWithRetry();
        }
        #endregion

        #region BasicFiscalPrinter
        /// <summary>Checks the printer answers; false (after telling the user) when it does not.</summary>
        public override bool Init()
        {
            try
            {
                // Sent directly with Send, not SendWithRetry, so no Retry question appears; any
                // XML answer counts as reachable.
                initNewCommandList();
                list = "<printerCommand><queryPrinterStatus operator=\"1\" statusType=\"0\" /></printerCommand>";
                Send();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception (network, XML) is reported to the user and turns into false.
                ErrorHandling.HandleException(ex);
                return false;
            }
        }

        /// <summary>printerStatus: printer (0 ready, 2 paper low, 3 off-line), journal, drawer, document (1 none open), mode. An open document is cancelled.</summary>
        public override bool IsPrinterStateIdle()
        {
            // Goes through Command, so an unreachable printer asks the cashier to retry and throws
            // on Cancel.
            string status = Command("<queryPrinterStatus operator=\"1\" statusType=\"0\" />").SelectSingleNode("//printerStatus")?.InnerText ?? "";
            // Fewer than five status digits, including no status at all, or a printer digit of 3
            // (off-line) means not idle.
            if (status.Length < 5 || status[0] == '3')
                return false;
            // A document digit other than 1 means a document is open, and it is cancelled before
            // idle is reported. For example, "20010" (paper low, no document) returns true without
            // a reset.
            if (status[3] != '1')
                Reset();
            return true;
        }

        public override void Close() { }
        /// <summary>
        /// Goes through Command, which also empties the list being built.
        /// </summary>
        public override void Reset() => Command("<resetPrinter operator=\"1\" />");
        public override void CloseOpenTicket() => Reset();

        /// <summary>
        /// The header flag is ignored, and no e-mail receipt command is added on this path.
        /// </summary>
        public override void BeginFiscalReceipt(bool printHeader)
        {
            initNewCommandList();
            Add("<printerFiscalReceipt>");
            Add("<beginFiscalReceipt operator=\"1\" />");
        }

        /// <summary>
        /// The receipt and Z numbers are updated from this send's answer.
        /// </summary>
        public override void EndFiscalReceipt(bool printHeader)
        {
            endFiscalReceipt();
            SendFiscalReceiptCommandWithRetry();
        }

        public override void BeginNonFiscal()
        {
            initNewCommandList();
            Add("<printerNonFiscal>");
            Add("<beginNonFiscal operator=\"1\" />");
        }

        /// <summary>
        /// Non-fiscal documents are sent without reading receipt or Z numbers.
        /// </summary>
        public override void EndNonFiscal()
        {
            Add("<endNonFiscal operator=\"1\" />");
            Add("</printerNonFiscal>");
            SendWithRetry();
        }

        /// <summary>
        /// The station is ignored; the text uses the current font field.
        /// </summary>
        public override void PrintNormal(FiscalPrinterStations station, string data) => Add("<printNormal operator=\"1\" font=\"{0}\" data=\"{1}\" />", font, Attr(data));
        /// <summary>
        /// A text height above 1 selects font 4, anything else font 1.
        /// </summary>
        public override void PrintNonFiscalMessage(string message, short textHeight) => Add("<printNormal operator=\"1\" font=\"{0}\" data=\"{1}\" />", textHeight > 1 ? 4 : 1, Attr(message));
        public override void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode) => printBarcode(barcode, barcodeType);
        /// <summary>
        /// vatInfo becomes the department, and the total price argument is not sent.
        /// </summary>
        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName) => printRecItem(description, quantity, unitPrice, vatInfo);

        /// <summary>
        /// Both surcharge kinds map to 8; every other kind is a discount (3).
        /// </summary>
        public override void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
            => printRecItemAdjustment(description, adjustmentType == FiscalAdjustment.AmountSurcharge || adjustmentType == FiscalAdjustment.PercentageSurcharge ? 8 : 3, amount, vatInfo);

        /// <summary>
        /// A refund given as an amount is one unit at that price.
        /// </summary>
        public override void PrintRecRefund(string description, decimal amount, int vatInfo) => printRecRefund(description, 1, amount, vatInfo);
        public override void PrintRecMessage(string message) => printRecMessage(4, font, message, ref messageIndex);
        public override void PrintTrailerMessages(List<string> messages) => messages.ForEach(m => printRecMessage(2, font, m, ref messageIndex));
        /// <summary>
        /// The amount is not sent; the printer prints its own subtotal.
        /// </summary>
        public override void PrintRecSubtotal(decimal amount) => Add("<printRecSubtotal operator=\"1\" option=\"1\" />");

        /// <summary>
        /// Surcharges become 6; every other kind is a subtotal discount (1).
        /// </summary>
        public override void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount)
            => printRecSubtotalAdjustment(description, adjustmentType == FiscalAdjustment.AmountSurcharge || adjustmentType == FiscalAdjustment.PercentageSurcharge ? 6 : 1, amount, 0);

        /// <summary>
        /// This overload always pays in cash and ignores the total.
        /// </summary>
        public override void PrintRecTotal(decimal total, decimal payment, string description) => printRecTotal(description, "CASH", payment, 0);
        /// <summary>
        /// The argument order differs from the other overload; the category selects the payment
        /// type.
        /// </summary>
        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description) => printRecTotal(description, paymentCategory, payment, 0);
        /// <summary>The number comes with the answer to the receipt itself.</summary>
        public override void ReadFiscalTicketNumber() { }

        public override void PrintXReport() => Report("printXReport");
        public override void PrintZReport() => Report("printZReport");
        /// <summary>
        /// No sales journal is printed on this model; callers get NotSupportedException.
        /// </summary>
        public override void PrintJournalOfSales() => throw new NotSupportedException();

        /// <summary>
        /// Replaces the list with a single report, so a document in progress is lost.
        /// </summary>
        private void Report(string report)
        {
            initNewCommandList();
            list = "<printerFiscalReport>" + Environment.NewLine + "<" + report + " operator=\"1\" />" + Environment.NewLine + "</printerFiscalReport>";
            // Sent as a fiscal command so that a Z report's answer refreshes the stored Z number.
            SendFiscalReceiptCommandWithRetry();
        }

        /// <summary>
        /// Starts a refund document in the list without sending; the reference message takes the
        /// next shared message index.
        /// </summary>
        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            initNewCommandList();
            Add("<printerFiscalReceipt>");
            // With a fictive serial number set, a fixed string of zeros replaces the printer's
            // serial.
            printRecMessage(4, font, string.Format(Inv, "REFUND {0:0000} {1:0000} {2:ddMMyyyy} {3}", ZReportNumber ?? 0, referenceReceiptNumber, referenceReceiptDate,
                PosApp.UseFictiveSerialNumber ? "00000000000" : fiscalPrinterSN), ref messageIndex);
        }

        /// <summary>
        /// Uses quantity and unit price, so the refund total grows by their product; the price
        /// argument is not sent.
        /// </summary>
        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName)
            => printRecRefund(description, quantity, unitPrice, vatInfo);

        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
            // Trailer lines continue the shared message index after the REFUND reference line.
            PrintTrailerMessages(trailerMessages);
            printBarcode(barcode, PosApp.BarcodeType.CODE39);
            // Pays the given amount in cash, not the accumulated refund total.
            printRecTotal(description, "CASH", amount, 0);
            endFiscalReceipt();
            SendFiscalReceiptCommandWithRetry();
        }

        /// <summary>
        /// Runs at once through Command, discarding any document in the list.
        /// </summary>
        public void OpenCashDrawer() => Command("<openDrawer operator=\"1\" />");
        /// <summary>
        /// Shown immediately, and the text is escaped before it is placed in the attribute.
        /// </summary>
        public void DisplayText(string textToDisplay) => Command(string.Format("<displayText operator=\"1\" data=\"{0}\" />", Attr(textToDisplay)));
        #endregion
    }
}
