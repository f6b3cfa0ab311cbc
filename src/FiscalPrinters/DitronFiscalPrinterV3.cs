/*
 * Drives a fiscal printer through text commands, adding totals reading, credit notes, Z reports
 * and receipt-number reads to the V2 driver. Most operations fill the inherited cmdList and send
 * it with SendCommandListToPrinter. PrintZReport, ReadFiscalTicketNumber and resetPrinter instead
 * call axFiscalPrinter.EcrCmd directly and check its return code. Data the printer returns is
 * written to files in the temp folder and read back from there. BeginReadTotals fills totalLines
 * from such a file, and the department total getters fetch their lines through GetLine by a
 * numeric key.
 */
using System;
using System.IO;
using BbcCore;
using NorvoVik;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Reuses the V2 command plumbing (cmdList, SendCommandListToPrinter, axFiscalPrinter) and
    /// overrides only what differs for this model.
    /// </summary>
    class DitronFiscalPrinterV3 : DitronFiscalPrinterV2
    {
        public override BasicFiscalPrinter.PrinterModels PrinterModel
        {
            // Reports the RT model to callers that branch on PrinterModel.
            get { return PrinterModels.RT; }
        }

        public override bool CanReadTotalsGroupedByTransactionSign
        {
            // Always true here, so callers may read the department sales and credit-note totals
            // separately through the methods below.
            get { return true; }
        }
        
        public override void BeginReadTotals()
        {         
            // Clearing first keeps commands left from an earlier batch out of this read.
            cmdList.Clear();
            string strPath = Path.Combine(Path.GetTempPath(), "DITRON_TOTALS.TXT");
            // The output file path is embedded in single quotes in the command itself, and the
            // printer writes the totals there.
            cmdList.Add(string.Format("LEGGI NF=100, FILE='{0}'", strPath));
            SendCommandListToPrinter();       
            // The read must come after the send, because the file holds the totals only once the
            // printer has written it.
            totalLines = File.ReadAllLines(strPath);        
        }
     
        public override decimal GetTotalAmountForDepartment(short department)
        {
            // Each total is keyed by an offset plus the department. For department 3 the key is
            // "1003" here, "1043" for credit notes and "1253" for sales.
            string lineHeader = GetLine((1000 + department).ToString());
            // The second fixed-width field ends at index 25, so a shorter line cannot be sliced.
            if (lineHeader.Length < 26)
                throw new Exception("Line length is invalid. Expecting > 26.");
            int currentTotalValue, earlierTotalValue;
            // Characters 5–14 and 16–25 hold two ten-digit figures. A field that fails to parse
            // leaves its variable at 0 instead of throwing.
            int.TryParse(lineHeader.Substring(5, 10), out earlierTotalValue);
            int.TryParse(lineHeader.Substring(16, 10), out currentTotalValue);
            int netSoldAmount = currentTotalValue - earlierTotalValue;                
            // The figure is in cents, so a field of "0000012345" yields 123.45. Any exception here
            // reaches the caller.
            return Convert.ToDecimal(currentTotalValue) / 100;
        }       

        public override decimal GetTotalCreditNotesForDepartment(short department)
        {
            // Any failure, including a short line, yields 0 instead of an exception.
            try
            {
                string lineHeader = GetLine((1040 + department).ToString());
                if (lineHeader.Length < 26)
                    throw new Exception("Line length is invalid. Expecting > 26.");
                int currentTotalValue, earlierTotalValue;
                int.TryParse(lineHeader.Substring(5, 10), out earlierTotalValue);
                int.TryParse(lineHeader.Substring(16, 10), out currentTotalValue);
                int netSoldAmount = currentTotalValue - earlierTotalValue;
                return Convert.ToDecimal(currentTotalValue) / 100;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses the same field layout and cents conversion, keyed by 1250 plus the department, and
        /// maps any failure to 0.
        /// </summary>
        public override decimal GetTotalSalesForDepartment(short department)
        {
            try
            {
                string lineHeader = GetLine((1250 + department).ToString());
                if (lineHeader.Length < 26)
                    throw new Exception("Line length is invalid. Expecting > 26.");
                int currentTotalValue, earlierTotalValue;
                int.TryParse(lineHeader.Substring(5, 10), out earlierTotalValue);
                int.TryParse(lineHeader.Substring(16, 10), out currentTotalValue);
                int netSoldAmount = currentTotalValue - earlierTotalValue;
                return Convert.ToDecimal(currentTotalValue) / 100;
            }
            catch (Exception)
            {
                return 0;
            }
        }
     
        public override void BeginCreditNote(int creditNoteNumber, 
                                             int referenceReceiptNumber,  
                                             DateTime referenceReceiptDate, 
                                             int? ZReportNumber,
                                             string fiscalPrinterSN)
        {               
            //la stampante vuole la data in formato DDMMAA.

            string matr = "";               
            // A missing Z report number is sent as "9999". Otherwise both numbers are zero-padded
            // to four digits, so Z 12 and receipt 45 become "0012" and "0045".
            string zni = ZReportNumber == null ? "9999" : ZReportNumber.ToString().PadLeft(4, '0');               
            string cni = referenceReceiptNumber.ToString().PadLeft(4, '0');
            string dsco = referenceReceiptDate.ToString("ddMMyy");

            // When the fictive-serial setting is on, eleven zeros replace the real printer serial
            // number.
            if (PosApp.UseFictiveSerialNumber)
                matr = "00000000000";
            else
                matr = fiscalPrinterSN;
            cmdList.Clear();

            // The flags record that a credit note, not a non-fiscal document, is in progress. The
            // commands are only queued here, not sent.
            isNonFiscalModeOn = false;
            isCreditNoteModeOn = true;
            cmdList.Clear();

            // The RTU path feeds the reference data as a sequence of inp commands, so their order
            // matters. The serial comes first, then Z and receipt numbers as one eight-character
            // value such as "00120045", then the six-digit date.
            if (PosApp.PrinterModel == "RTU")
            {
                string numZreportAndNumReceipt = zni + cni;
                cmdList.Add("inp term=180");
                cmdList.Add("inp term=145");
                cmdList.Add(string.Format("inp alfa ='{0}',term=145", matr));
                cmdList.Add(string.Format("inp alfa ='{0}',term=145", numZreportAndNumReceipt));
                cmdList.Add(string.Format("inp num={0}, term=145", dsco));
            }
            else
            {                
                // Other models take the same reference data in a single NOTACRED command with
                // named fields.
                cmdList.Add(string.Format("NOTACRED NUMSCO={0},ZNUMBER ={1}, DATASCO={2}, MATR='{3}'",
                    cni,
                    zni,
                    dsco,
                    matr));
            }
        }

        public override void PrintZReport()
        {
            string error = null;

            // Runs at once rather than through cmdList. A non-zero return code throws with the
            // printer's error text.
            if (axFiscalPrinter.EcrCmd("AZZGIO TIPO", ref error) != 0)
                throw new Exception(error);
        }

        public override void ReadFiscalTicketNumber()
        {
            try 
            {               
                string error = null;
                // The printer returns the receipt counter through this temp file, which is read
                // back only after the command succeeds.
                string strPath = Path.Combine(Path.GetTempPath(), "DITRON_TICKET.TXT");
                if (axFiscalPrinter.EcrCmd(string.Format("INFO CODICE=10, FILE='{0}'", strPath), ref error) != 0)
                    throw new Exception(error);
                string fiscalReceiptNumberFull = File.ReadAllText(strPath);
                fiscalReceiptNumberFull = fiscalReceiptNumberFull.Replace('\n', ' ').Replace('\r', ' ').Trim(); //8 char! (4 + 4) : (zreportNumber + receiptNumber)
                if (fiscalReceiptNumberFull.Length == 4) // if the long contains 4 chars (means that there are tickets but not z report)
                {
                    // A four-character answer has no Z part, so it is padded with zeros: "0045"
                    // becomes "00000045".
                    fiscalReceiptNumberFull = fiscalReceiptNumberFull.PadLeft(8, '0');
                }                
                // Other lengths are not adjusted. A string shorter than eight characters makes
                // Substring throw, and the catch below handles it.
                string zNumReport = fiscalReceiptNumberFull.Substring(0, 4);
                string fiscalTicketNum = fiscalReceiptNumberFull.Substring(4, 4);
                this.zReportNumber = String.IsNullOrEmpty(zNumReport) ? null : zNumReport;
                // The stored value is the last receipt plus one, so "00120045" gives Z report
                // "0012" and next receipt 46.
                this.fiscalReceiptNumber = Convert.ToInt32(fiscalTicketNum);
                this.fiscalReceiptNumber++;       
            }
            catch (Exception ex)
            {
                // Errors are only logged. If the receipt digits fail to parse, zReportNumber has
                // already been updated while fiscalReceiptNumber keeps its old value.
                LogHandling.LogMessageToDisk("Cannot read fiscal ticket numnber: " + ex.Message);
            }
        }

        /// <summary>
        /// Perform the command to sent the Xml to the Revenue Agency (AE)
        /// </summary>
        public void SendXml()
        {              
            // Failures are logged and swallowed, so callers get no sign of whether the
            // transmission happened.
            try
            {   
                this.cmdList.Clear();
                cmdList.Add("RTEJ INVIOAE");
                LogHandling.LogMessageToDisk("Trying to send XML to AE");
                this.SendCommandListToPrinter();
                LogHandling.LogMessageToDisk("XML successfully sent to AE");
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk(ex.Message);
                LogHandling.LogMessageToDisk("Failed to sent XML ");
            }
        }

        /// <summary>
        /// Sends RESPRN directly. On a non-zero result it logs the code and the printer's text,
        /// then throws a generic message without those details.
        /// </summary>
        private void resetPrinter()
        {
            string error = "";
            int result = 0;
            result = axFiscalPrinter.EcrCmd("RESPRN", ref error);
            if (result != 0)
            {
                LogHandling.LogMessageToDisk(string.Format("Error {0} on the command '{1}': {2} ", 
                    result, 
                    "RESPRN",
                    error));
                throw new Exception("Operazione annullata.");
            }
        }        
    }
}
