/*
 * Drives an Olivetti fiscal printer through the external ElaExecute program by exchanging text
 * files with it rather than talking to the device directly. A Begin method creates a new
 * ElaCommandBuilder and stores it in the shared cmd field, Print methods append one
 * semicolon-separated command line each, and the matching End method sends the whole batch and
 * throws if the reply's ESITO value is not "OK.". Each Print call therefore needs a Begin call
 * first, because it writes into whatever builder cmd holds. Department totals follow a separate
 * path: BeginReadTotals sends six department queries and parses the reply lines into a dictionary
 * that the GetTotal methods read.
 */
using BbcCore;
using Microsoft.PointOfService;
using static NorvoVik.PosApp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BackOffice;

// Nuovi driver stampanti fiscali: utilizzano il software della stampante installato sul PC
// richiedendogli di eseguire l'azione tramite la scrittura di un file TXT
namespace NorvoVik.FiscalPrinters
{
    public class OlivettiFiscalPrinter : BasicFiscalPrinter, IHasDisplay, IHasDrawer, ITotalsProvider
    {
        public override PrinterManufacturers PrinterManufacturer => PrinterManufacturers.Olivetti;

        public override PrinterModels PrinterModel => PrinterModels.Generic;

        /// <summary>
        /// Receipt number from the last successful fiscal receipt; only EndFiscalReceipt changes
        /// it.
        /// </summary>
        private int fiscalReceiptNumber = 0;
        public override int PrinterReceiptNumber => fiscalReceiptNumber;

        public override PrinterConnectionModes PrinterConnectionMode => PrinterConnectionModes.USB;

        #region Write Methods

        /// <summary>
        /// Collects command lines in memory and runs one request/reply exchange per Send: the batch
        /// is written into the EE_IN folder, and the reply is read from a file of the same name in
        /// EE_OUT.
        /// </summary>
        private class ElaCommandBuilder
        {
            private System.Text.StringBuilder sbFile;
            /// <summary>
            /// Field initializers read the static elaDir, which ends with a directory separator
            /// because it is joined by plain concatenation.
            /// </summary>
            private String ElaInputDir = elaDir + "EE_IN";
            private String ElaOutputDir = elaDir + "EE_OUT";
            private String inFile;
            private String tempInFile;
            private String outFile;
            private String TempFileName = "Commands.tmp";
            private String FileName = "Commands.txt";

            /// <summary>
            /// The parameters shadow the TempFileName and FileName fields, so the names passed here
            /// build the paths while the fields keep their defaults.
            /// </summary>
            public ElaCommandBuilder(string TempFileName, string FileName)
            {
                sbFile = new StringBuilder();
                tempInFile = System.IO.Path.Combine(ElaInputDir, TempFileName);
                inFile = System.IO.Path.Combine(ElaInputDir, FileName);
                outFile = System.IO.Path.Combine(ElaOutputDir, FileName);
            }
            /// <summary>
            /// Uses the default names Commands.tmp and Commands.txt. This works because field
            /// initializers run before the constructor body.
            /// </summary>
            public ElaCommandBuilder()
            {
                sbFile = new StringBuilder();
                tempInFile = System.IO.Path.Combine(ElaInputDir, TempFileName);
                inFile = System.IO.Path.Combine(ElaInputDir, FileName);
                outFile = System.IO.Path.Combine(ElaOutputDir, FileName);
            }

            /// <summary>
            /// Joins the parameters with " ; " into one line and returns the builder so calls can
            /// be chained. For example, Add("1021", "1", "", "22") appends "1021 ; 1 ;  ; 22".
            /// Empty strings still take their position, so fields after them keep their places.
            /// </summary>
            public ElaCommandBuilder Add(params string[] parameters)
            {
                var sb = new StringBuilder();
                Boolean first = true;
                foreach (string str in parameters)
                {
                    if (first)
                        first = false;
                    else
                        sb.Append(" ; ");
                    sb.Append(str);
                }
                sbFile.AppendLine(sb.ToString());
                return this;
            }

            internal Result Send()
            {

                // Clears any leftover request, so that the existence check in the polling loop
                // refers only to the file written by this call.
                if (System.IO.File.Exists(inFile))
                {
                    System.IO.File.Delete(inFile);
                }
                // The text is written in full under the temporary name first. Only then is it
                // moved to the watched name, so a whole file appears there at once.
                System.IO.File.WriteAllText(tempInFile, sbFile.ToString());
                // Keeps a .bk copy of the request next to the temporary file. The copy stays in
                // place after the move.
                System.IO.File.WriteAllText(tempInFile + ".bk", sbFile.ToString());
                LogHandling.LogMessageToDisk("IN: " + Environment.NewLine + sbFile.ToString());
                System.IO.File.Move(tempInFile, inFile);
                int timeout = 30;
                // The external program signals completion by removing the request file. The loop
                // polls once per second and gives up after 30 checks, about 30 seconds, by
                // throwing.
                while (System.IO.File.Exists(inFile))
                {
                    System.Threading.Thread.Sleep(1000);
                    timeout--;
                    if (timeout == 0)
                    {
                        throw new Exception("Timeout, the fiscal printer did not respond.");
                    }
                }
                // Reads the reply by case-insensitive line prefix: receipt number, outcome and
                // state go into their fields, and any other line starting with "L" is collected in
                // order. Fields whose prefix never appears stay null.
                string[] lines = System.IO.File.ReadAllLines(outFile);
                Result result = new Result();
                LogHandling.LogMessageToDisk("OUT:");
                foreach (var str in lines)
                {
                    LogHandling.LogMessageToDisk(str);
                    int size;
                    if (str.StartsWith(Const.OUT_NUMERO_SCONTRINO, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        size = Const.OUT_NUMERO_SCONTRINO.Length;
                        result.ReceiptNumber = str.Substring(size);
                    }
                    else if (str.StartsWith(Const.OUT_ESITO, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        size = Const.OUT_ESITO.Length;
                        result.ReturnCode = str.Substring(size);
                    }
                    else if (str.StartsWith(Const.OUT_STATO, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        size = Const.OUT_ESITO.Length;
                        result.State = str.Substring(size);
                    }
                    else if (str.StartsWith("L", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        result.Lines.Add(str);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Parsed reply of one Send. ReturnCode is compared with Const.OK by the callers, and Lines
        /// supplies the first line of the error text and the raw department data.
        /// </summary>
        class Result
        {
            public String ReturnCode;
            public String State;
            public String ReceiptNumber;
            public List<String> Lines = new List<string>();
        }

        /// <summary>
        /// Command codes are sent as the first field of each line; the rest of a line holds that
        /// command's parameters.
        /// </summary>
        struct Const
        {

            public const string get_status_application = "1000";    // Verify the printer status, verifies if error or lottery ticket suspended
            public const string send_status_application = "1001";    // Verify the printer status, verifies if error or fiscal ticket suspended
            public const string get_info_application = "1002";    // Queries current receipt office, date and time, optional
            public const string direct_out_application = "1010";    // Direct command to printer in real mode, optional
            public const string direct_out2_application = "1011";    // Direct command to printer in real mode, with reply from printer, optional
            public const string direct_send_application = "1017";    // Direct or programming command to printer in real mode
            public const string direct_send2_application = "1018";    // Direct or programming command to printer in real mode, with reply from printer
            public const string open_ticket_application = "1020";  // Opens a fiscal ticket
            public const string sold_application = "1021";  // Prints a SOLD row, can be a simple sales department or a department and a description
            public const string void_sold_application = "1022";  // Prints a VOID SOLD row, can be a simple sales department or a department and a description
            public const string return_application = "1023";  // Prints a RETURN row, can be a simple sales department or a department and a description
            public const string void_return_application = "1024";  // Prints a VOID RETURN row, can be a simple sales department or a department and a description
            public const string discmark_application = "1025";  // Prints a value for discounts (with "-" prefix) or a surcharge
            public const string void_discmark_application = "1026";  // Prints a VOID value for discounts (with "-" prefix) or a surcharge
            public const string correction_application = "1027";  // Corrects the last department sold, or the last payment rows, or the last discount
            public const string subtotal_application = "1028";  // Displays the subtotal value, optionally it is printed
            public const string open_drawer_application = "1029";  // Opens the cash drawer
            public const string payment_application = "1030";  // Asks if a payment will be with cash, or debit card, etc.
            public const string void_payment_application = "1031";  // Asks if a VOID payment will be with cash, or debit card, etc.
            public const string open_nofiscalticket_application = "1320";  // Opens a non-fiscal ticket
            public const string close_nofiscalticket_application = "1321";  // Closes a non-fiscal ticket
            public const string fiscalcode_application = "1032";  // Transfers the fiscal code from BT to the printer program
            public const string get_status_application_gestionale = "1033";  // Verify the printer and session detailed status
            public const string multiticket_application = "1034";  // Handles operators session with more than one ticket opened
            public const string operator_onoff_application = "1035";  // Switch operator state between On working and Off
            public const string last_command_status_application = "1086";  // Returns error value and name of last command sent to printer
            public const string reportx_print_application = "1070";  // Prints a REPORT X, i.e. state of cash drawing    
            public const string reportz_print_application = "1080";  // Prints a REPORT Z, daily closure report
            public const string reportxz_print_application = "1081";  // Prints together a REPORT X and a REPORT Z
            public const string recovery_application = "1099";  // If an unrecoverable error occurs, sends a recovery command to printer
            public const string message_application = "112";  // For messages outside a fiscal ticket, not printed on voucher 

            public const string read_db_reparti = "3213";  // Reads the contents of single or all departments

            #region Reply 
            // Possible reply
            public const string OK = "OK.";



            /// <summary>
            /// Reply line prefixes matched by Send; the text after the prefix becomes the value.
            /// </summary>
            public const string OUT_NUMERO_SCONTRINO = "Numero Scontrino : ";
            public const string OUT_STATO = "STATO : ";
            public const string OUT_ESITO = "ESITO : ";
            #endregion
        }

        #endregion

        /// <summary>
        /// Italian culture, so amounts use a decimal comma. The same provider is used to parse the
        /// amounts in the totals reply.
        /// </summary>
        private System.Globalization.CultureInfo formatProvider = new System.Globalization.CultureInfo("IT");

        /// <summary>
        /// Rounds with decimal's default to-even rule before formatting. For example, 12.345
        /// becomes 12.34 and is written as "12,34", while 12.355 becomes "12,36".
        /// </summary>
        private string ConvertToStringCurrency(decimal value)
        {
            return Math.Round(value, 2).ToString("0.00", formatProvider);
        }

        /// <summary>
        /// Always three decimals, so 1.5 is written as "1,500".
        /// </summary>
        private String ConvertToStringQuantity(decimal value)
        {
            return Math.Round(value, 3).ToString("0.000", formatProvider);
        }


        /// <summary>
        /// Builder of the document being assembled. Each Begin method and each standalone command
        /// replaces it, which discards any lines not yet sent.
        /// </summary>
        private ElaCommandBuilder cmd;
        public override void BeginFiscalReceipt(bool printHeader)
        {
            // Fiscal receipts use their own file names in the exchange folders, separate from
            // non-fiscal receipts and credit notes.
            cmd = new ElaCommandBuilder("FiscalReceipt.tmp", "FiscalReceipt.txt");
            cmd.Add(Const.open_ticket_application, "1");
        }

        public override void EndFiscalReceipt(bool printHeader)
        {
            // Nothing reaches the printer until this point. Every line added since
            // BeginFiscalReceipt goes out in one file.
            var result = cmd.Send();
            if (result.ReturnCode != Const.OK)
            {
                string errorMessage = "Error Printing Fiscal Receipt.";
                if (result.Lines.Count > 0) errorMessage += " " + result.Lines[0];
                throw new Exception(errorMessage);
            }
            // If the reply has no parseable receipt number, TryParse sets the field to 0.
            int.TryParse(result.ReceiptNumber, out fiscalReceiptNumber);
        }

        public override void BeginNonFiscal()
        {
            cmd = new ElaCommandBuilder("NonFiscalReceipt.tmp", "NonFiscalReceipt.txt");
            // The close command is added only at the end, so all messages printed in between fall
            // inside this non-fiscal ticket.
            cmd.Add(Const.open_nofiscalticket_application);
        }

        public override void EndNonFiscal()
        {
            cmd.Add(Const.close_nofiscalticket_application);
            var result = cmd.Send();
            if (result.ReturnCode != Const.OK)
            {
                string errorMessage = "Error Printing NonFiscal Receipt.";
                if (result.Lines.Count > 0) errorMessage += " " + result.Lines[0];
                throw new Exception(errorMessage);
            }
        }

        public override void PrintNormal(FiscalPrinterStations station, string data)
        {
            throw new NotSupportedException();
        }

        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            // The unit price is sent, not the line price. A quantity of exactly 1 leaves the
            // quantity field empty, while 2.5 is sent as "2,500".
            cmd.Add(Const.sold_application, "1", string.Empty, vatInfo.ToString(), "1", string.Empty, description, ConvertToStringCurrency(unitPrice), quantity == 1 ? string.Empty : ConvertToStringQuantity(quantity));
        }

        public override void PrintRecItemVoid(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Maps the four adjustment kinds to codes "1" to "4". Any other value falls back to "2",
        /// the same as an amount discount.
        /// </summary>
        private string GetOlivettiAdjustmentType(FiscalAdjustment adjustmentType)
        {
            switch (adjustmentType)
            {
                case FiscalAdjustment.PercentageDiscount:
                    return "1";
                case FiscalAdjustment.AmountDiscount:
                    return "2";
                case FiscalAdjustment.PercentageSurcharge:
                    return "3";
                case FiscalAdjustment.AmountSurcharge:
                    return "4";
            }
            return "2";
        }
        public override void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            // Item adjustments and subtotal adjustments produce an identical command line; their
            // position in the batch is the only difference between them.
            cmd.Add(Const.discmark_application, GetOlivettiAdjustmentType(adjustmentType), "1", description, ConvertToStringCurrency(amount));
        }

        public override void PrintRecMessage(string message)
        {
            // The three trailing fields are always "0", "1", "1"; only the text varies.
            cmd.Add(Const.message_application, message, "0", "1", "1");
        }

        public override void PrintTrailerMessages(List<string> messages)
        {
            // Each message becomes its own command line, in list order.
            foreach (string msg in messages) this.PrintRecMessage(msg);
        }

        public override void PrintNonFiscalMessage(string message, short textHeight)
        {
            // Sent exactly like a receipt message; textHeight does not affect the output.
            cmd.Add(Const.message_application, message, "0", "1", "1");
        }

        public override void PrintBarcode(BarcodeType barcodeType, string barcode)
        {
            // Barcodes go out as a plain text message with a "BC: " prefix, not as a barcode
            // command.
            PrintRecMessage("BC: " + barcode);
        }

        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            cmd.Add(Const.return_application, "1", string.Empty, vatInfo.ToString(), "1", string.Empty, description, ConvertToStringCurrency(amount));
            
        }

        public override void PrintRecSubtotal(decimal amount)
        {
            // Only the bare command code is sent; the amount passed in is not written to the file.
            cmd.Add(Const.subtotal_application);
        }

        public override void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount)
        {
            cmd.Add(Const.discmark_application, GetOlivettiAdjustmentType(adjustmentType), "1", description, ConvertToStringCurrency(amount));
        }

        /// <summary>
        /// The match is case-sensitive. BANK and TICKET share code "3", and any unrecognised or
        /// null category is sent as cash, "1".
        /// </summary>
        private string GetOlivettiPaymentId(string paymentTypeCategory)
        {
            switch (paymentTypeCategory)
            {
                case "CASH":
                    return "1";
                case "CHECK":
                    return "2";
                case "BANK":
                    return "3";
                case "EFT":
                    return "4";
                case "TICKET":
                    return "3";
                default:
                    return "1";
            }
        }

        public override void PrintRecTotal(decimal total, decimal payment, string description)
        {
        }

        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description)
        {
            // Each call adds one payment line, so split payments become several lines in the same
            // batch.
            cmd.Add(Const.payment_application, GetOlivettiPaymentId(paymentCategory), "1", description, ConvertToStringCurrency(payment));
        }

        public override void ReadFiscalTicketNumber()
        {

        }

        public override void PrintRecVoid(string description)
        {
            throw new NotSupportedException();
        }

        public override void PrintXReport()
        {
        }

        /// <summary>
        /// The new builder replaces cmd, so any receipt still being assembled is dropped.
        /// </summary>
        public override void PrintZReport()
        {
            // Report X and report Z go in one file, in that order, and are handled in a single
            // send.
            cmd = new ElaCommandBuilder();
            cmd.Add(Const.reportx_print_application, "1");
            cmd.Add(Const.reportz_print_application, "1");
            var result = cmd.Send();
            if (result.ReturnCode != Const.OK)
            {
                string errorMessage = "Error Printing Z Report.";
                if (result.Lines.Count > 0) errorMessage += " " + result.Lines[0];
                throw new Exception(errorMessage);
            }
        }

        public override void PrintJournalOfSales()
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Read each time a builder is created or Init runs, so a changed folder setting takes
        /// effect on the next command.
        /// </summary>
        static String elaDir => PosApp.OlivettiDriverFolder;
       
        /// <summary>
        /// Starts ElaExecute.exe from the driver folder only when no process with that name is
        /// running. A failure to start it is reported and returns false instead of propagating.
        /// </summary>
        public override bool Init()
        {
            try
            {
                Process[] prc = Process.GetProcessesByName("ElaExecute");
                if (prc.Length == 0)
                    Process.Start(elaDir + "ElaExecute.exe");
                
                return true;
            }
            catch (Exception er)
            {
                ErrorHandling.HandleException(er, "Driver stampante fiscale Olivetti non trovato.");
                return false;
            }
        }

        public override bool IsPrinterStateIdle()
        {
            return true;
        }

        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            cmd = new ElaCommandBuilder("CreditNote.tmp", "CreditNote.txt");
            // Opens the ticket with type "2" and adds the reference receipt number and the
            // reference date, written as day, month and four-digit year with no separators.
            cmd.Add(Const.open_ticket_application, "2", referenceReceiptNumber.ToString(), referenceReceiptDate.ToString("ddMMyyyy"));
        }

        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName)
        {
            // Credit note lines reuse the sale command; the document type set when the ticket was
            // opened is what differs.
            PrintRecItem(description, price, quantity, vatInfo, unitPrice, unitName);
        }

        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
            // Closes the credit note with a single cash payment line that carries no amount.
            cmd.Add(Const.payment_application, GetOlivettiPaymentId("CASH"), "1");
            var result = cmd.Send();
            if (result.ReturnCode != Const.OK)
            {
                string errorMessage = "Error Printing Credit Note Receipt.";
                if (result.Lines.Count > 0) errorMessage += " " + result.Lines[0];
                throw new Exception(errorMessage);
            }
        }

        public override void CloseOpenTicket()
        {
        }

        public override void Reset()
        {

        }

        public override void Close()
        {

        }

        public void DisplayText(string textToDisplay)
        {
        }
        public void OpenCashDrawer()
        {
        }

        /// <summary>
        /// Built by BeginReadTotals with keys that join a prefix and the department number as it
        /// appears in the reply, for example "SalesAmount3". Until then it is null.
        /// </summary>
        Dictionary<string, decimal> totals;
        string[] strTotalsLines;
        /// <summary>
        /// Throws if the department was not found in the last reply, or if BeginReadTotals has not
        /// run.
        /// </summary>
        public decimal GetTotalAmountForDepartment(short department)
        {
            return totals["TotalAmount" + department.ToString()];
        }

        public decimal GetTotalSalesForDepartment(short department)
        {
            return totals["SalesAmount" + department.ToString()];
        }

        public decimal GetTotalCreditNotesForDepartment(short department)
        {
            return totals["CreditNotesAmount" + department.ToString()];
        }

        public decimal GetTotalCashAmountRegistered()
        {
            return 0;
        }

        public decimal GetTotalCreditNotes()
        {
            return 0;
        }

        public void BeginReadTotals()
        {
            cmd = new ElaCommandBuilder();
            // One query per department, 1 to 6, all sent in one batch; the reply lines come back
            // through Result.Lines.
            cmd.Add(Const.read_db_reparti, "0", string.Empty, "1", "2");
            cmd.Add(Const.read_db_reparti, "0", string.Empty, "2", "2");
            cmd.Add(Const.read_db_reparti, "0", string.Empty, "3", "2");
            cmd.Add(Const.read_db_reparti, "0", string.Empty, "4", "2");
            cmd.Add(Const.read_db_reparti, "0", string.Empty, "5", "2");
            cmd.Add(Const.read_db_reparti, "0", string.Empty, "6", "2");
            var result = cmd.Send();
            // The raw reply lines are kept so that GetXReportText can return them unchanged.
            strTotalsLines = result.Lines.ToArray();
            int indexDepartment = 4;
            int indexSales = 7;
            int indexCreditNote = 23;
            totals = new Dictionary<string, decimal>();
            foreach (string line in result.Lines)
            {
                
                string[] tokens = line.Split(';');
                // Only lines with at least 24 fields are parsed, which guarantees that index 23
                // exists; shorter lines are skipped.
                if (tokens.Length > 23)
                {
                    string department = tokens[indexDepartment].Trim();
                    decimal sales = 0;
                    // NumberStyles.Any allows surrounding spaces and Italian separators, for
                    // example " 1.234,50 " parses as 1234.50. A field that does not parse gives 0.
                    decimal.TryParse(tokens[indexSales], System.Globalization.NumberStyles.Any, formatProvider, out sales);
                    decimal creditNote = 0;
                    decimal total = 0;
                    decimal.TryParse( tokens[indexCreditNote], System.Globalization.NumberStyles.Any, formatProvider, out creditNote);
                    // The total is the plain sum of the two fields. For example, sales of 100,50
                    // and a credit-note field of 20,00 give a total of 120,50.
                    total =  sales + creditNote;
                    // Dictionary.Add throws if the same department appears in two reply lines.
                    totals.Add("TotalAmount" + department, total);
                    totals.Add("CreditNotesAmount" + department, creditNote);
                    totals.Add("SalesAmount" + department, sales);
                }
            }

        }

        /// <summary>
        /// Returns the lines from the last BeginReadTotals, or null if no read has taken place.
        /// </summary>
        public string[] GetXReportText()
        {
            return strTotalsLines;
        }

        public void EndReadTotals()
        {

        }

        public override void SetLotteryCode(string code)
        {
            throw new NotSupportedException();
        }

        public bool CanReadTotalsGroupedByTransactionSign => true;

        public override string CheckReceiptLotteryStatus(string cashregister, string ZrepNo, string receiptNo, DateTime receiptDate)
        {
            throw new NotSupportedException();
        }


        public string[] GetZReportText(string zReportNumber, DateTime date)
        {
            return null;
        }

      
    }
}
