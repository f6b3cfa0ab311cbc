/*
 * Extends the Epson intelligent driver with RT receipts. Each batch starts with
 * initNewCommandList, builds XML commands in the inherited list string and is sent with Send,
 * SendWithRetry or SendFiscalReceiptCommandWithRetry. Sale receipts print sale rows, then refund
 * rows, department discounts, barcode, lottery code, payments and trailer lines. Refund tickets
 * print a REFUND reference line before their rows. directIO queries check whether a past document
 * can be refunded and set or read the printer's rounding mode, which PrintRefundTicket switches
 * for the length of a refund. A status query reads the rtNoWorkingPeriod flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using BbcCore;
using static NorvoVik.DataSources.MainPosDataSet;
using System.Data;
using NorvoVik.Properties;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Overrides receipt printing and adds RT queries on top of EpsonFiscalPrinterIntelligent,
    /// sharing its list, font and status fields.
    /// </summary>
    class EpsonFiscalPrinterIntelligentRT : EpsonFiscalPrinterIntelligent
    {        
        public override void PrintRefundTicket(ReceiptPrintRequest receiptPrintRequest)  
        {
            // With payment rounding on, the refund prints under mode "D", and the mode configured
            // in the database is restored at the end.
            if (PosApp.IsPaymentRoundingEnabled)
                SetRoundingMode("D");

            string cmd = "";               
            // The Z and receipt numbers of the original sale are zero-padded to four digits. The
            // date uses eight digits with a four-digit year.
            string zn = receiptPrintRequest.ZReportNumber.ToString().PadLeft(4, '0');
            string cn = receiptPrintRequest.ReturnProductTicketNumber.ToString().PadLeft(4, '0');
            string matr = receiptPrintRequest.FiscalPrinterSN;
            string dn = receiptPrintRequest.ReturnProductTicketDate.ToString("ddMMyyyy");
            int i = 0;
            int n = 0;
            this.initNewCommandList();            
            //REFUND <numZ> <numScontrino> <dataScReso> <serialEcr>
            cmd = string.Format("REFUND {0} {1} {2} {3}", zn, cn, dn, matr);
            this.list += Environment.NewLine + "<printerFiscalReceipt>";

            AddEReceiptCommands(receiptPrintRequest);
            // The REFUND reference goes out as a type 4 message, after the e-receipt commands and
            // before any refund row.
            this.list += Environment.NewLine + string.Format("<printRecMessage operator=\"1\" message=\"{0}\"  messageType=\"{1}\"/>", cmd, 4);
            foreach (TicketRowsRow ticketRow in receiptPrintRequest.MainPosDataSet.TicketRows.Rows)
            {
                // Reading fields of a deleted DataRow throws, so deleted and detached rows are
                // skipped.
                if (ticketRow.RowState == DataRowState.Deleted || ticketRow.RowState == DataRowState.Detached)                
                    continue;   

                // Each row is refunded as quantity 1 at its net value plus its share of
                // distributed discount. A row with net 18.00 and discount 2.00 refunds 20.00 on
                // one line.
                printRecRefund(ticketRow.Description, 1, ticketRow.NetRowValue + ticketRow.RowDistributedDiscountValue, ticketRow.FiscalPrinterDepartment);
                printRecMessage(4, font, ticketRow.Product, ref i);                
                // IsRowPrinted is set once the row is queued, before the receipt is actually sent.
                ticketRow.IsRowPrinted = true;
            }
            List<string> lpol = new List<string>();
            // The fidelity block appears only when a gained-points string exists. It is framed by
            // dashed lines and includes the previous balance only when that setting is on.
            if (receiptPrintRequest.ECRMGainedFidelityPointsString != null)
            {
                lpol.Add("-----------------------------------");
                if (PosApp.ECRMPrintPreviousPointsBalance)
                    lpol.Add(receiptPrintRequest.ECRMPreviousFidelityPointsString);
                lpol.Add(receiptPrintRequest.ECRMGainedFidelityPointsString);
                lpol.Add("");
                if (!String.IsNullOrEmpty(PosApp.ECRMFidelityMessage))
                {
                    // Line feeds become spaces and carriage returns split the lines, so "A\r\nB"
                    // gives "A" and " B".
                    List<string> fidelityMessages = PosApp.ECRMFidelityMessage.Replace("\n", " ").Split('\r').ToList();
                    foreach (string str in fidelityMessages)
                        lpol.Add(str);
                }
                lpol.Add("-----------------------------------");
            }
            
            foreach (string s in lpol)
            {
                printRecMessage(2, font, s, ref n);
                  
            }        

            if (!string.IsNullOrEmpty(receiptPrintRequest.LotteryCode))
            {
                    // The lottery code is sent only when the referenced serial differs from this
                    // printer's serial. For a receipt from this same printer, the log records that
                    // the printer handles it.
                    if (matr != PosApp.basicFiscalPrinter.FiscalPrinterSN)
                    {
                        LogHandling.LogMessageToDisk("Lottery active. DocumentStatus NULL. Lottery code sent to printer: " + receiptPrintRequest.LotteryCode);
                        SetLotteryCode(receiptPrintRequest.LotteryCode);
                    }
                    else
                        LogHandling.LogMessageToDisk("Lottery active. DocumentStatus NOT NULL. Lottery code for return operation managed by printer");
            }

            foreach (string trailerMessage in receiptPrintRequest.TrailerMessages)
                this.printRecMessage(2, this.font, trailerMessage, ref n);
            // Total, end and send complete the batch begun by initNewCommandList.
            this.printRecTotal();
            this.endFiscalReceipt();
            this.SendFiscalReceiptCommandWithRetry();

            if (PosApp.IsPaymentRoundingEnabled)
                SetRoundingMode(PosApp.GetRoundingModeFromDB());
        }

        public override DocumentStatus GetDocumentStatus(string fiscalPrinterSN, string receiptDate, string fiscalReceiptNumber, string zReportNumber)
        {
            string cmd = "";
            DocumentStatus res = new DocumentStatus();            
            // The query data is a plain concatenation starting with "1", with no separators. Each
            // part must therefore already have the width the printer expects.
            cmd = "1" + fiscalPrinterSN + receiptDate + fiscalReceiptNumber + zReportNumber;
            this.initNewCommandList();
            this.list += "<printerCommand>" + Environment.NewLine + string.Format("<directIO command=\"{0}\" data=\"{1}\" />", 9205, cmd) + Environment.NewLine + "</printerCommand>";
            XmlDocument xmlResponse = this.SendWithRetry();
            XmlNode responseData = xmlResponse.DocumentElement.SelectSingleNode("//responseData");
            // A missing responseData element is treated as not refundable and raised as an
            // exception.
            if (responseData == null)
                throw new Exception("Questo documento non è rimborsabile!");
                
            // Only the first character decides. 0 and 1 allow the refund, and 2 to 6 refuse it
            // with a reason. Any other value leaves Status null and IsRefundable false, and an
            // empty text makes Substring throw.
            string s = responseData.InnerText.Substring(0,1);
            switch (s)
            {
              case "0":
                    res.Status = "È possibile fare il rimborso!";
                    res.IsRefundable = true;
                    break;
              case "1":
                    res.Status = "È possibile fare il rimborso! (lo scontrino e stato fatto da altra carta EJ)";
                    res.IsRefundable = true;                    
                    break;
              case "2":
                    res.Status = "Parametri di input fuori intervallo.I dati inseriti non sono corretti!";
                    res.IsRefundable = false;
                    break;
              case "3":
                    res.Status = "Scontrino già rimborsato";
                    res.IsRefundable = false;
                    break;
              case "4":
                    res.Status = "Scontrino già annullato";
                    res.IsRefundable = false;
                    break;
              case "5":
                    res.Status = "Questo è uno scontrino di rimborso";
                    res.IsRefundable = false;
                    break;
              case "6":
                    res.Status = "Questo è uno scontrino di annullamento";
                    res.IsRefundable = false;
                    break;
            }          

            LogHandling.LogMessageToDisk("Document status: " + res.Status);
            return res;
        }

        public override void PrintFiscalReceipt(ReceiptPrintRequest receiptPrintRequest)
        {
            // One command list carries the whole receipt, from beginFiscalReceipt to
            // endFiscalReceipt.
            this.initNewCommandList();
            int N = 0;
            int holderDoc = 0;
            
            List<TicketRowsRow> refundTicketRows = new List<TicketRowsRow>();
            this.beginFiscalReceipt(receiptPrintRequest);
            foreach (TicketRowsRow ticketRow in receiptPrintRequest.MainPosDataSet.TicketRows)
            {
                if (ticketRow.RowState == DataRowState.Deleted || ticketRow.RowState == DataRowState.Detached)                
                    continue;
                // Sale rows print as they come. Return rows and gift cards with negative quantity
                // are held back so every refund follows all sales. Other row types are not
                // printed.
                switch ((TicketRowTypes)ticketRow.RowTypeId)
                {
                    case TicketRowTypes.Product:
                        this.PrintProduct(ticketRow, ref holderDoc);
                        break;
                    case TicketRowTypes.ReturnProduct:
                        refundTicketRows.Add(ticketRow);
                        break;
                    case TicketRowTypes.GiftCard:
                        if (ticketRow.Quantity < 0)
                            refundTicketRows.Add(ticketRow);
                        else
                            this.PrintProduct(ticketRow, ref holderDoc);
                        break;
                }
            }

            foreach (TicketRowsRow ticketRow in refundTicketRows)
                PrintReturnProductRow(ticketRow, ref holderDoc);            

            foreach (ReceiptDiscountsByFiscalDepartment receiptDiscountByFiscalDepartment in receiptPrintRequest.ReceiptDiscountsByFiscalDepartments)
            {
                // Only positive per-department discounts become subtotal adjustments, sent with
                // adjustment type 3.
                if (receiptDiscountByFiscalDepartment.DistributedDiscountValue <= 0m)
                    continue;

                this.printRecSubtotalAdjustment(
                    receiptDiscountByFiscalDepartment.DiscountCauseName,
                    3,
                    receiptDiscountByFiscalDepartment.DistributedDiscountValue,
                    receiptDiscountByFiscalDepartment.FiscalPrinterDepartment);
            }
            this.printRecMessage(2, this.font, "", ref N);

            // The receipt barcode is printed as CODE39 before the lottery code and payments.
            this.printBarcode(receiptPrintRequest.Barcode, PosApp.BarcodeType.CODE39);

            if (PosApp.IsLotteryActive && !string.IsNullOrEmpty(receiptPrintRequest.LotteryCode))
            {
                LogHandling.LogMessageToDisk("Lottery active. Lottery code sent to printer: " + receiptPrintRequest.LotteryCode);
                SetLotteryCode(receiptPrintRequest.LotteryCode);
            }

            NorvoVik.DataSources.PaymentDataSet.WorkPaymentDetailsRow cashRow = null;
            // Cash is singled out only when there are several payment rows. It is then skipped in
            // the loop below and printed last.
            if (receiptPrintRequest.PaymentDataSet.WorkPaymentDetails.Rows.Count > 1 && receiptPrintRequest.PaymentDataSet.WorkPaymentDetails.Select("PosPaymentTypeCode = 'CASH'").Length > 0)
                cashRow = receiptPrintRequest.PaymentDataSet.WorkPaymentDetails.Select("PosPaymentTypeCode = 'CASH'")[0] as NorvoVik.DataSources.PaymentDataSet.WorkPaymentDetailsRow;

            int paymentsProcessed = 0;
            foreach (NorvoVik.DataSources.PaymentDataSet.WorkPaymentDetailsRow workPaymentDetailsRow in receiptPrintRequest.PaymentDataSet.WorkPaymentDetails.Rows)
            { 
                //Se ci sono piu' pagamenti non stampo quelli nulli
                if (receiptPrintRequest.PaymentDataSet.WorkPaymentDetails.Rows.Count > 1 && workPaymentDetailsRow.Amount == 0)
                    continue;

                if (cashRow != null && ReferenceEquals(cashRow, workPaymentDetailsRow))
                    continue;

                // The payment type is looked up by code. A code missing from POSGetPaymentTypes
                // makes the [0] index throw.
                NorvoVik.DataSources.PaymentDataSet.POSGetPaymentTypesRow row =
                    receiptPrintRequest.PaymentDataSet.POSGetPaymentTypes.Select(string.Format("Code = '{0}'",
                    workPaymentDetailsRow.PosPaymentTypeCode))[0] as NorvoVik.DataSources.PaymentDataSet.POSGetPaymentTypesRow;
                paymentsProcessed++;

                string posPaymentType = null;
                // A category code on the payment row takes precedence over the one from the
                // payment type.
                if (!workPaymentDetailsRow.IsCategoryCodeNull())
                    posPaymentType = workPaymentDetailsRow.CategoryCode;
                else
                    posPaymentType = row.CategoryCode;
                Voucher voucher = null;
                if (!workPaymentDetailsRow.IsVoucherNull())
                    voucher = (Voucher)workPaymentDetailsRow.Voucher;
                // Vouchers with redemption type FIN are totalled as DISCOUNT with flag 1 instead
                // of under their own category.
                if (voucher != null && voucher.RedemptionType == "FIN") 
                {
                    printRecTotal(row.Name, "DISCOUNT", workPaymentDetailsRow.Amount, 1); 
                }
                else 
                printRecTotal(row.Name, posPaymentType, workPaymentDetailsRow.Amount, 0);                         
            }

            // Cash prints after every other payment, and only if its amount is positive.
            if (cashRow != null && cashRow.Amount > 0)
            {
                NorvoVik.DataSources.PaymentDataSet.POSGetPaymentTypesRow cashPosPaymentTypesRow =
                  receiptPrintRequest.PaymentDataSet.POSGetPaymentTypes.Select(string.Format("Code = '{0}'",
                  cashRow.PosPaymentTypeCode))[0] as NorvoVik.DataSources.PaymentDataSet.POSGetPaymentTypesRow;
                paymentsProcessed++;
                printRecTotal(cashPosPaymentTypesRow.Name, cashPosPaymentTypesRow.CategoryCode, cashRow.Amount, 0);
                LogHandling.LogMessageToDisk("Added payment of " + cashRow.Amount.ToString() + " - payment type code: " + cashRow.PosPaymentTypeName);

            }

            //stampa 'banca' perche il saldo e' 0
            if (paymentsProcessed == 0)
            {
                // When nothing was printed, for example two payment rows both at 0, a zero total
                // under payment type BR is still printed. BR must exist among the payment types.
                NorvoVik.DataSources.PaymentDataSet.POSGetPaymentTypesRow bankPosPaymentTypesRow =
                    receiptPrintRequest.PaymentDataSet.POSGetPaymentTypes.Select(string.Format("Code = '{0}'",
                    "BR"))[0] as NorvoVik.DataSources.PaymentDataSet.POSGetPaymentTypesRow;

                printRecTotal(bankPosPaymentTypesRow.Name, bankPosPaymentTypesRow.CategoryCode, 0, 0);
            }
            this.printRecMessage(2, this.font, "", ref N);
            foreach (string str in receiptPrintRequest.TrailerMessages)
                this.printRecMessage(2, this.font, str, ref N);
            this.endFiscalReceipt();
            this.SendFiscalReceiptCommandWithRetry();


            // For digital-only receipts the status is read back after sending. If characters 22–23
            // of rxStatusString are not "00", an error showing characters 24–28 is displayed.
            if (receiptPrintRequest.FiscalReceiptType == NorvoVik.UserControls.NewPaymentUserControl.EReceiptDocTypes.DigitalOnly)
            {
                ReadStatus(this.zReportNumber, this.fiscalReceiptNumber);
                if (rxStatusString.Substring(22, 2) != "00")
                {
                    string error = string.Format(Resources.EpsonFiscalPrinterIntelligentEmailSendError, rxStatusString.Substring(24, 5), rxStatusString.Substring(22, 2));
                    Messages.ShowMessageError(error);
                }
            }


        }
        /// <summary>
        /// Sends a status query and returns true only if rtNoWorkingPeriod is present with the text
        /// "1". A missing element means false.
        /// </summary>
        private bool getNoWorkingPeriodFlag()
        {
            bool truefalse = false;
            initNewCommandList();
            list += "<printerCommand>" + Environment.NewLine + "<queryPrinterStatus operator= \"1\" statusType = \"1\"/>" + Environment.NewLine + "</printerCommand>";
            XmlDocument xmlResponse = SendWithRetry();
            XmlNode responseData = xmlResponse.DocumentElement.SelectSingleNode("//rtNoWorkingPeriod");
            if (responseData != null)
                truefalse = responseData.InnerText == "1";
            return truefalse;   
        }

        public override bool NoWorkingPeriod()
        {
          // Each call queries the printer; nothing is cached.
          return getNoWorkingPeriodFlag();
        }
        
        public override void SetRoundingMode(string roundingMode)
        {
            try
            {
                string hexValue = "";
                // Letters map to three-digit codes: F 001, D 002, U 003, N 000. Any other value,
                // null included, leaves hexValue empty, and nothing is sent.
                switch (roundingMode)
                {
                    case "F":
                        hexValue = "001";
                        break;
                    case "D":
                        hexValue = "002";
                        break;
                    case "U":
                        hexValue = "003";
                        break;
                    case "N":
                        hexValue = "000";
                        break;
                }
                if (!string.IsNullOrEmpty(hexValue))
                {
                    LogHandling.LogMessageToDisk(string.Format("Setting Rounding mode to: {0}", hexValue), "BRAVADOR.WIN.Printer");
                    // For mode "D" the data becomes "27002".
                    string cmd = "27" + hexValue; //https://www.epson-pos.com/SDPOS/help/eng-us/operation_printer_intelligent_composite_rt.htm#text_index51
                    this.initNewCommandList();
                    this.list += "<printerCommand>" + Environment.NewLine + string.Format("<directIO command=\"{0}\" data=\"{1}\" />", 4015, cmd) + Environment.NewLine + "</printerCommand>";
                    // Uses Send without retry, unlike the receipt commands.
                    XmlDocument xmlResponse = Send();
                    XmlNode responseData = xmlResponse.DocumentElement.SelectSingleNode("//responseData");
                    if (responseData == null)
                        throw new Exception("Response data Null, unable to set rounding mode!");
                }
            }
            catch (Exception ex)
            {
                // Errors are written to disk and not rethrown, so a failed change leaves the
                // caller unaware.
                ErrorHandling.WriteExceptionToDisk(ex);               
            }
        }

        private string getRoundingMode()
        {
            try
            {
                LogHandling.LogMessageToDisk("Try to read Rounding mode.", "BRAVADOR.WIN.Printer");
                string a;

                string mode = null;

                this.initNewCommandList();
                // The query data "27" asks for the same setting that SetRoundingMode writes.
                this.list += "<printerCommand>" + Environment.NewLine + string.Format("<directIO command=\"{0}\" data=\"{1}\" />", 4215, "27") + Environment.NewLine + "</printerCommand>";
                XmlDocument xmlResponse = Send();
                XmlNode responseData = xmlResponse.DocumentElement.SelectSingleNode("//responseData");
                if (responseData == null)
                    throw new Exception("Response data Null, unable to read rounding mode!");
                //EXEMPLE CODE 000 = "ESC + 27 + 000"(Nulla), code 001 = "ESC + 27 + 001"(Finlandese) code 002 = "ESC + 27 + 002"(Danese), code 003 = "ESC + 27 + 003"(Ungheria)
                a = responseData.InnerText.Substring(2, 3);

                // Characters 2–4 of the response are mapped back using SetRoundingMode's table in
                // reverse, so "002" yields "D". An unknown code returns null.
                switch (a)
                {
                    case "000":
                        mode = "N";
                        break;
                    case "001":
                        mode = "F";
                        break;
                    case "002":
                        mode = "D";
                        break;
                    case "003":
                        mode = "U";
                        break;
                }
                
                LogHandling.LogMessageToDisk(string.Format("Rounding mode found :{0}.", mode), "BRAVADOR.WIN.Printer");
                return mode;
            }
            catch (Exception ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
                // Any failure, including a response shorter than five characters, falls back to
                // "N".
                return "N";
            }
        }
        /// <summary>
        /// Looks the voucher up by code. For FIN vouchers it overwrites the row's fiscal department
        /// with 11, then prints the row as a product.
        /// </summary>
        private void HandleGiftCard(TicketRowsRow ticketRow, ref int messageType4Index)
        {
            Voucher voucher = null;
            if (!ticketRow.IsVoucherCodeNull())
            {
                voucher = Voucher.GetVoucherByCode(ticketRow.VoucherCode);
            }
            if (voucher?.RedemptionType == "FIN")
            {
                ticketRow.FiscalPrinterDepartment = 11;
            }
            PrintProduct(ticketRow, ref messageType4Index);
        }
        public override string GetRoundingMode
        {
            // Each read of this property queries the printer.
            get { return getRoundingMode(); }
        }
    }
}
