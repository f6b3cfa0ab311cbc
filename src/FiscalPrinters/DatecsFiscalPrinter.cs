/*
 * Drives a fiscal printer through a CFD_DUDE session object. Point-of-sale requests become named
 * device commands, and each command's string input parameters are set one by one before the
 * command runs. Public overrides and interface members build argument arrays in private helpers
 * and pass them, with a ServFunctions value, to CallServFunction, which dispatches to the matching
 * execute_* method and hands the session's lastError_Code to executionResultManagement for a
 * logged message and a Retry/Cancel prompt. State shared across calls sits in fields: serv,
 * retCode, executionStatus, fiscalReceiptNumber and the output_Value buffer. Init must succeed
 * before any other call, and Close releases the session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BbcCore;
using dude;
using NorvoVik.DataSources;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Implements the generic fiscal printer contract plus display, drawer and totals capabilities,
    /// all routed through the single serv session created by Init.
    /// </summary>
    class DatecsFiscalPrinter : BasicFiscalPrinter, IHasDisplay, IHasDrawer, IFiscalPrinter, ITotalsProvider 
    {

		/// <summary>
		/// Keys that CallServFunction switches on. A value with no case there (for example
		/// FlagSettings or PrintJournal) leaves the result code at 0, which
		/// executionResultManagement treats as success, so nothing is sent to the device.
		/// </summary>
		protected enum ServFunctions
		{
			FlagSettings,
			PrinterReset,
			PrinterStatus,
			FiscalRow,
			NonFiscalRow,
			OpenFiscalReceipt,
			OpenNonFiscalReceipt,
			CloseFiscalReceipt,
			CloseNonFiscalReceipt,
			PrintSale,
			ReadTotalCashAmount,
			ReadTotalCreditNotes,
			PrintJournal,
			ArticleDiscount,
			PrintTotal,
			PrintSubTotal,
			SubtotalDiscount,
			PrintBarcode,
			CancelLastSale,
			ZReport,
			OpenCashDrawer,
			SetDateTime,
			XFinancialNonFiscalReport,
			PrinterRTStatus,
			PrinterSerialNumber,
		}

		/// <summary>
		/// Session object for the device. It is created in Init, destroyed and set to null in Close
		/// or when Init fails, and read by every execute_* method and by CallServFunction.
		/// </summary>
		private CFD_DUDE serv;
		/// <summary>
		/// English culture, so amounts are written and parsed with "." as the decimal separator:
		/// 12.5m is formatted as "12.50" and "12.50" is parsed back as 12.5m, whatever the
		/// machine's regional settings are.
		/// </summary>
		private System.Globalization.CultureInfo formatProvider = new System.Globalization.CultureInfo("EN");


		/// <summary>
		/// Holds the code of the most recent transport, parameter or connection call made by Init,
		/// openConnection or closeConnection; 0 means success.
		/// </summary>
		public int error_Code;
        /// <summary>
        /// Script text that init() empties at the start of each fiscal receipt and that
        /// executeCommand hands to execute_Script_V1.
        /// </summary>
        string cmd_Script;
        /// <summary>
        /// Operator code and password, passed unchanged as the OpCode and OpPwd parameters of every
        /// fiscal receipt open.
        /// </summary>
        string OpCode = "1";
        string OpPwd = "0001";
        const string PROMO_ProductDiscountValue = "PDV";
        const string PROMO_ProductDiscountPercentage = "PD%";
        const string PROMO_ProductPriceCut = "PPC";
        const string PROMO_ProductNewPrice = "PNP";

        #region IHasTotalsProvider members

        /// <summary>
        /// Reports to ITotalsProvider callers that totals can be read grouped by transaction sign.
        /// </summary>
        public bool CanReadTotalsGroupedByTransactionSign
        {
            get
            {
                return true;
            }
        }

        #endregion

        public override BasicFiscalPrinter.PrinterManufacturers PrinterManufacturer
        {
            get { return PrinterManufacturers.Datecs; }
        }

        /// <summary>
        /// Returns the receipt number read back from the device at the end of the last
        /// PrintFiscalReceipt; it stays 0 until one receipt has completed.
        /// </summary>
        public override int PrinterReceiptNumber
        {
			get { return (fiscalReceiptNumber); }
        }

        public override void BeginFiscalReceipt(bool printHeader)
        {
        }

        public override void EndFiscalReceipt(bool printHeader)
        {
        }

        /// <summary>
        /// Opens a nonfiscal receipt on the device; an exception is thrown if the open still fails
        /// after the user stops retrying.
        /// </summary>
        public override void BeginNonFiscal()
        {
            beginNonFiscalReceipt();
        }

        /// <summary>
        /// Closes the nonfiscal receipt opened by BeginNonFiscal, throwing if the close ultimately
        /// fails.
        /// </summary>
        public override void EndNonFiscal()
        {
            endNonFiscalReceipt();
        }

        public override void PrintNormal(Microsoft.PointOfService.FiscalPrinterStations station, string data)
        {
        }

        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
        }

        public override void PrintRecItemVoid(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
        {
        }

        public override void PrintRecItemAdjustment(Microsoft.PointOfService.FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
        }

        public override void PrintRecMessage(string message)
        {
        }

        public override void PrintTrailerMessages(List<string> messages)
        {
        }

        /// <summary>
        /// The textHeight argument is not forwarded; the text is printed with bold, italic, double
        /// height and underline all set to "0".
        /// </summary>
        public override void PrintNonFiscalMessage(string message, short textHeight)
        {
            printNonFiscalMessage(message);
        }

        /// <summary>
        /// Forwards to the private helper, which takes the barcode first and the type second and
        /// maps the type to a device code.
        /// </summary>
        public override void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode)
        {
			printBarcode(barcode, barcodeType);
        }

        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
        }

        public override void PrintRecSubtotal(decimal amount)
        {
        }

        public override void PrintRecSubtotalAdjustment(Microsoft.PointOfService.FiscalAdjustment adjustmentType, string description, decimal amount)
        {
        }

        public override void PrintRecTotal(decimal total, decimal payment, string description)
        {
        }

        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description)
        {
        }

        public override void ReadFiscalTicketNumber()
        {
        }

        public override void PrintRecVoid(string description)
        {
        }

        /// <summary>
        /// Sends report type "X" through the daily closure command (the ZReport key); a failure
        /// that the user does not retry throws.
        /// </summary>
        public override void PrintXReport()
        {
            string _report = "X";
            retCode = CallServFunction(ServFunctions.ZReport, new Object[] { _report});
            if (!retCode)
                throw (new Exception("Failed to print X Report!"));
        }

        /// <summary>
        /// Sends the same "X" request through the same ZReport key as PrintXReport, so both produce
        /// the same device command.
        /// </summary>
        public override void PrintXFinancialNonFiscalReport()
        {
            string _report = "X";
            retCode = CallServFunction(ServFunctions.ZReport, new Object[] { _report });
            if (!retCode)
                throw (new Exception("Failed to print X Report!"));
        }

        /// <summary>
        /// Sends report type "Z" through the daily closure command; the report number the device
        /// returns is stored in nRep by execute_report_Daily_Closure.
        /// </summary>
        public override void PrintZReport()
        {
            string _report = "Z";
            retCode = CallServFunction(ServFunctions.ZReport, new Object[] { _report });
            if (!retCode)
                throw (new Exception("Failed to print Z Report!"));
        }

        public override void PrintJournalOfSales()
        {
        }

        /// <summary>
        /// Prepares the session: an existing serv is reused, the transport is chosen from PortType,
        /// and then the connection is opened. A nonzero code from a transport or parameter setter
        /// returns false and keeps serv. An exception, including the one openConnection throws,
        /// destroys serv and nulls it so the next Init starts from a new instance.
        /// </summary>
        public override bool Init()
        {
            try
            {
                if (serv == null)
                {
                    serv = new CFD_DUDE();
                }
                // Only Serial and Ethernet configure a transport; for any other PortType the code
                // goes straight to openConnection with whatever transport the session already has.
                if (this.PortType == PosApp.PortType.Serial)
                {
                    // !!! init transport protocol RS232 !!!

                    error_Code = serv.set_TransportType(TTransportProtocol.ctc_RS232);
                    // Each setter returns 0 on success. The first nonzero code stops Init, and the
                    // code stays in error_Code for the caller to inspect.
                    if (error_Code != 0) return false;
                    // !!! init RS232 params !!!
                    error_Code = serv.set_RS232(this.PortSerialParams.PortNumber, this.PortSerialParams.BaudRate);
                    if (error_Code != 0) return false;
                }
                else if (this.PortType == PosApp.PortType.Ethernet)
                {

                    // !!! init transport protocol TCP/IP !!!
                    error_Code = serv.set_TransportType(TTransportProtocol.ctc_TCPIP);
                    if (error_Code != 0) return false;

                    // !!! init TCP params !!!
                    error_Code = serv.set_TCPIP(this.PortEthernetParams.IPAddress, (ushort)this.PortEthernetParams.Port);
                    if (error_Code != 0) return false;
                }

                // openConnection throws on failure rather than returning a code, so a refused
                // connection ends up in the catch block below.
                openConnection();
                return true;
            }
            catch (Exception ex)
            {
                // Cleanup order matters: the instance is destroyed before the reference is
                // dropped, and the null check covers a failure inside the CFD_DUDE constructor
                // itself.
                ErrorHandling.HandleException(ex);
                if(serv!=null)
                serv.DestroyInstance();
                serv = null;
                return false;
            }

        
        }

        /// <summary>
        /// Checks readiness by running the "062_info_Get_DateTime" command, whose reply refreshes
        /// the status bits that DecodePrinterStatus reads. Init must have set serv beforehand. It
        /// returns false without decoding if the link is down or the command fails.
        /// </summary>
        public override bool IsPrinterStateIdle()
        {
            PrinterStatus printerStatus = null;
            string ser = "062_info_Get_DateTime";
            if (!serv.connected_ToDevice)
            {
                Messages.ShowMessageInfo("Device not conected");
                LogHandling.LogMessageToDisk(serv.lastError_Code.ToString());
                return false;
            }
            else
            {
                if (serv.execute_Command_ByName(ser) == 0)
                {
                    printerStatus = DecodePrinterStatus();
                    // The reset branch is reached only for an open fiscal receipt, because that is
                    // the one status DecodePrinterStatus marks as not idle with ReqPrinterReset
                    // set. An open nonfiscal receipt is reported as idle, so it skips this block.
                    if (!printerStatus.IsPrinterStateIdle)
                    {
                        LogHandling.LogMessageToDisk("Printer State not idle.", "IPOS.WIN.Printer");
                        if (printerStatus.ReqPrinterReset)
                        {
                            LogHandling.LogMessageToDisk("Attempting reset/close open ticket", "IPOS.WIN.Printer");
                            // Cancels the open fiscal receipt. If the cancel fails and the user
                            // declines to retry, the exception from CloseOpenTicket propagates out
                            // of this method, and the status is decoded again from the bits left
                            // by the cancel command.
                            CloseOpenTicket();
                            printerStatus = DecodePrinterStatus();
                        }
                    }
                    // A message is shown even when the printer counts as idle. "Cover is open."
                    // and an unsynchronized clock both return idle true with a message.
                    if (!String.IsNullOrEmpty(printerStatus.Msg))
                    {
                        Messages.ShowMessageInfo(printerStatus.Msg);
                        LogHandling.LogMessageToDisk(printerStatus.Msg);
                    }
                    LogHandling.LogMessageToDisk("PrinterStateIdle = " + printerStatus.IsPrinterStateIdle, "IPOS.WIN.Printer");
                    return printerStatus.IsPrinterStateIdle;
                }
                else
                {
                    Messages.ShowMessageInfo("Failed to read date time!");
                    LogHandling.LogMessageToDisk(serv.lastError_Code.ToString());
                    return false;
                }

            }
        }

        #region NC

        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
        }

        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName)
        {
        }

        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
        }

        #endregion

        /// <summary>
        /// Cancels the current fiscal receipt with the "060_receipt_Fiscal_Cancel" command and
        /// throws if that finally fails. IsPrinterStateIdle calls it to recover from an open
        /// receipt.
        /// </summary>
        public override void CloseOpenTicket()
        {
            retCode = CallServFunction(ServFunctions.CancelLastSale);
            if (!retCode)
                throw (new Exception("Failed to Cancel receipt!"));
        }

        public override void Reset()
        {
        }

        /// <summary>
        /// closeConnection only logs and shows a message on failure, so the session is destroyed
        /// and released even when the device refuses the close.
        /// </summary>
        public override void Close()
        {
            closeConnection();
            if (serv != null)
                serv.DestroyInstance();
            serv = null;
        }

        /// <summary>
        /// The whole text goes to execute_display_Line, which splits it across two 20-character
        /// lines. Its return code is not checked, so display errors never raise here.
        /// </summary>
        public void DisplayText(string textToDisplay)
        {

            execute_display_Line(textToDisplay, "UpperLine");
        }

        /// <summary>
        /// Passes "500" as the mSec parameter of the drawer kick-out command and throws if the
        /// command fails without a successful retry.
        /// </summary>
        public void OpenCashDrawer()
        {
            string _time = "500";
            retCode = CallServFunction(ServFunctions.OpenCashDrawer, new Object[] { _time } );
            if (!retCode)
                throw (new Exception("Failed to Open Cash Drawer!"));
        }

        /// <summary>
        /// Prints a complete sale in a fixed order: open the receipt, print the products, print a
        /// blank line, print receipt-level discounts as subtotal adjustments, print one total per
        /// payment, print a blank line, print the barcode, print the trailer lines, print a blank
        /// line, close, then read back the receipt number. Every step throws on final failure,
        /// which aborts the rest with the receipt left open on the device.
        /// </summary>
        public void PrintFiscalReceipt(ReceiptPrintRequest receiptPrintRequest)
    {
        // Empties cmd_Script before the new receipt starts.
        init();
            openFiscalReceipt();
            List<MainPosDataSet.TicketRowsRow> returnRows = new List<MainPosDataSet.TicketRowsRow>();
			foreach (MainPosDataSet.TicketRowsRow ticketRow in receiptPrintRequest.MainPosDataSet.TicketRows)
			{
				// Deleted or detached rows are skipped because reading the columns of a deleted
				// DataRow throws, and such rows are not part of the sale.
				if (ticketRow.RowState == System.Data.DataRowState.Deleted || ticketRow.RowState == System.Data.DataRowState.Detached)
					continue;
				// Only Product rows are printed here; ReturnProduct rows are set aside in
				// returnRows, and any other row type is ignored.
				switch ((TicketRowTypes)ticketRow.RowTypeId)
				{
					case TicketRowTypes.Product:
					printProduct(ticketRow);
						break;

					case TicketRowTypes.ReturnProduct:
					returnRows.Add(ticketRow);
						break;
				}
			}
            

          

            // An empty message is sent as a single space by execute_receipt_Print_Fiscal_Text, so
            // this prints a blank separator line.
            printRecMessage("");

			// Each receipt-level discount is printed as a subtotal with discount type "4". Only
			// DiscountValue reaches the device; the cause name and adjustment type are dropped by
			// printRecSubtotalAdjustment.
			foreach (MainPosDataSet.WorkReceiptDiscountsRow _totalDiscount in receiptPrintRequest.MainPosDataSet.WorkReceiptDiscounts.Rows)
			{
				printRecSubtotalAdjustment(_totalDiscount.DiscountCauseName, Microsoft.PointOfService.FiscalAdjustment.AmountDiscount, _totalDiscount.DiscountValue, 1);
			}

			foreach (PaymentDataSet.WorkPaymentDetailsRow paymentRow in receiptPrintRequest.PaymentDataSet.WorkPaymentDetails.Rows)
			{
                // Looks up the payment type by code with a DataTable filter and takes the first
                // match. A payment code with no matching type row makes the [0] index throw, which
                // aborts the receipt before closing.
                PaymentDataSet.POSGetPaymentTypesRow paymentTypeRow = receiptPrintRequest.PaymentDataSet.POSGetPaymentTypes.Select(string.Format("Code = '{0}'", paymentRow.PosPaymentTypeCode))[0] as PaymentDataSet.POSGetPaymentTypesRow;
				// The payment type's category chooses the device payment mode through
				// GetPaymentId, and the payment row's Amount is sent as the paid amount.
				printRecTotal(paymentTypeRow.CategoryCode, paymentRow.Amount, paymentTypeRow.Name);
			}

			printRecMessage("");

			// The receipt barcode is always printed as CODE128, whatever type the request might
			// imply.
			printBarcode(receiptPrintRequest.Barcode, PosApp.BarcodeType.CODE128);

            foreach(string trailerMessage  in receiptPrintRequest.TrailerMessages)
                printRecMessage(trailerMessage);

			printRecMessage("");

            // Closing must come before reading the receipt number so that the number read is the
            // one of this receipt.
            closeFiscalReceipt();

            // Stores the device's receipt number, which PrinterReceiptNumber then returns until
            // the next receipt.
            fiscalReceiptNumber = getFiscalReceiptNumber();
            
    
        }

        private void executeCommand()
        {
                    error_Code = serv.execute_Script_V1(TScriptType.DS, cmd_Script);

                    if (error_Code != 0)
                    {
                        Messages.ShowMessageError(serv.lastError_Message);
                    }
        }

        /// <summary>
        /// Resets the script buffer; PrintFiscalReceipt calls it first.
        /// </summary>
        private void init()
        {
            cmd_Script = "";
        }

        /// <summary>
        /// Opens the link configured by Init. Unlike closeConnection it throws on a nonzero code,
        /// so Init can treat a refused connection as a failure and discard the session.
        /// </summary>
        private void openConnection()
        {
            //< 000 > Open Link Connection: Open connection to CF device
            error_Code = serv.open_Connection();
            if (error_Code != 0)
            {
                LogHandling.LogMessageToDisk(string.Format("Failed to open COM Server Connection! Error:{0}", error_Code));
                throw (new Exception(string.Format("Failed to open COM Server Connection!")));
            }

        }

        /// <summary>
        /// Closes the link and reports a nonzero code by log and message box without throwing, so
        /// that Close can still destroy the session.
        /// </summary>
        private void closeConnection()
        {
             // < 001 > Close Link Connection: Close connection to CF device
            error_Code = serv.close_Connection();
            if (error_Code != 0)
            {
                LogHandling.LogMessageToDisk(string.Format("Failed to close COM Server Connection! Error:{0}", error_Code));
                Messages.ShowMessageError("Failed to close COM Server Connection!");
            }
        
        }

        /// <summary>
        /// Opens a fiscal receipt, sending the operator code, password and PosApp.CashRegister as
        /// the TillNumber parameter.
        /// </summary>
        private void openFiscalReceipt()
        {
            retCode = CallServFunction(ServFunctions.OpenFiscalReceipt, new Object[] {OpCode, OpPwd, PosApp.CashRegister.ToString() });
            if (!retCode)
                throw (new Exception("Failed to begin fiscal receipt!"));

        }
        /// <summary>
        /// Runs "048_receipt_Fiscal_Open" after setting OpCode, OpPwd and TillNumber in that order.
        /// The first setter or execute call that returns nonzero stops the sequence, and its code
        /// comes back through lastError_Code. It does not check connected_ToDevice itself;
        /// CallServFunction does so before dispatching.
        /// </summary>
        private int execute_receipt_Fiscal_Open(string OpCode, string OpPwd, string TillNumber)
        {
            string _ser = "048_receipt_Fiscal_Open";
            if (serv == null)
                return serv.lastError_Code;
            try
            {
                if (serv.set_InputParam_ByName(_ser, "OpCode", OpCode) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "OpPwd", OpPwd) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "TillNumber", TillNumber) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                // After a caught exception the method still returns lastError_Code, so the outcome
                // is whatever code the session last recorded; 0 there counts as success in
                // CallServFunction.
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Prints one product line using the row's gross unit price, quantity, fiscal printer
        /// department (sent as the tax code) and row discount value.
        /// </summary>
        private void printProduct(MainPosDataSet.TicketRowsRow ticketRow)
        {
            decimal rowAmount = PosApp.Round(ticketRow.GrossPrice * ticketRow.Quantity);
            string rowDiscountName = string.Empty;
            string promoClass = Properties.Resources.GeneralDiscount + " ";
            string _descri = "";
            // For an optical client, rows flagged as medical devices get the description prefix
            // "(DM) ", for example "(DM) Lens"; all other rows use the plain description.
            if (PosApp.IsOpticalClient && ticketRow.MedicalDevice)
                _descri = string.Format("(DM) {0}", ticketRow.Description);
            else _descri = ticketRow.Description;

            printRecItem(_descri,
                            ticketRow.GrossPrice,
                            ticketRow.Quantity,
                            ticketRow.FiscalPrinterDepartment, ticketRow.RowDiscountValue
                            );

        }

        /// <summary>
        /// Builds the sale arguments, which CallServFunction passes on by position to
        /// execute_receipt_Fiscal_Sale. The local named _department therefore fills Discount_Type
        /// and "0" fills Department. Example: price 12.5, quantity 2, vatInfo 1 and discount 1.5
        /// become PluName, "1", "12.50", "2.000", Discount_Type "4", Discount_Value "1.50",
        /// Department "0", MeasureUnit "BUC.".
        /// </summary>
        private void printRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal discountValue)
        {
            string _discountvalue = "0"; 
            string _measureUnit = "BUC.";
            string _department = "";
            // A positive discount selects discount type "4"; with no discount the type is empty
            // and the value is sent as "0.00".
            if (discountValue > 0)
                _department = "4";

            retCode = CallServFunction(ServFunctions.PrintSale, new Object[] { description, vatInfo.ToString(), ConvertToStringCurrency(price),
                ConvertToStringQuantity(quantity), _department,ConvertToStringCurrency(discountValue),_discountvalue,_measureUnit});
            if (!retCode)
                throw (new Exception("Failed to print rec item!"));

        }

        /// <summary>
        /// Runs "049_receipt_Fiscal_Sale" after setting its eight parameters in a fixed order. It
        /// returns early with lastError_Code when the link is down or any setter or the execute
        /// call fails, so a nonzero result always comes from the first step that failed.
        /// </summary>
        private int execute_receipt_Fiscal_Sale(
            string PluName,
            string TaxCd,
            string Price,
            string Quantity,
            string Discount_Type,
            string Discount_Value,
            string Department,
            string MeasureUnit)
        {
            string _ser = "049_receipt_Fiscal_Sale";
            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice) return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "PluName", PluName) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "TaxCd", TaxCd) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Price", Price) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Quantity", Quantity) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Discount_Type", Discount_Type) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Discount_Value", Discount_Value) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Department", Department) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "MeasureUnit", MeasureUnit) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Sends one payment. The category becomes the PaidMode code (for example "CASH" with 50
        /// gives "0" and "50.00"); the description argument is not sent.
        /// </summary>
        private void printRecTotal(string paymentCategory, decimal total, string description)
        {
            retCode = CallServFunction(ServFunctions.PrintTotal, new Object[] { GetPaymentId(paymentCategory), ConvertToStringCurrency(total) });
            if (!retCode)
                throw (new Exception("Failed to print receipt total!"));
        }
        /// <summary>
        /// Runs "053_receipt_Fiscal_Total" with PaidMode and input_Amount, returning lastError_Code
        /// from the first failing step or after the command.
        /// </summary>
        private int execute_receipt_Fiscal_Total(string PaidMode, string input_Amount)
        {
            string _ser = "053_receipt_Fiscal_Total";
            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "PaidMode", PaidMode) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "input_Amount", input_Amount) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Prints a subtotal with print and display both set to "1" and discount type "4", and the
        /// discount value formatted to two decimals. The cause name, adjustment type and last
        /// argument are not used.
        /// </summary>
        private void printRecSubtotalAdjustment(string discountCauseName, Microsoft.PointOfService.FiscalAdjustment amountDiscount, decimal discountValue, int v)
        {
            string _print = "1";
			string _display = "1";
			string _discountType = "4"; 
			retCode = CallServFunction(ServFunctions.PrintSubTotal, new Object[] { _print, _display, _discountType, ConvertToStringCurrency(discountValue)
            });
            if (!retCode)
                throw (new Exception("Failed to print receipt total!"));
        }

        /// <summary>
        /// Runs "051_receipt_Fiscal_Subtotal" after setting Print, Display, DiscountType and
        /// DiscountValue in that order.
        /// </summary>
        private int execute_receipt_Fiscal_Subtotal(
            string Print,
            string Display,
            string DiscountType,
            string DiscountValue)
        {
            string _ser = "051_receipt_Fiscal_Subtotal";
            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Print", Print) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Display", Display) != 0)
                    return serv.lastError_Code;
				if (serv.set_InputParam_ByName(_ser, "DiscountType", DiscountType) != 0)
					return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "DiscountValue", DiscountValue) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }


        /// <summary>
        /// Maps a payment category to the device's payment mode code. BANK and EFT share "1", CHECK
        /// and TICKET share "3", CASH is "0" and VOUCHER is "4". Matching is case-sensitive, so
        /// "cash" or any unknown category falls to the default "1".
        /// </summary>
        private string GetPaymentId(string paymentTypeCategory)
        {
            switch (paymentTypeCategory)
            {
                case "CASH":
                    return "0";

                case "CHECK":
                    return "3";

                case "BANK":
                    return "1";

                case "EFT":
                    return "1";

                case "TICKET":
                    return "3";

                case "VOUCHER":
                    return "4";

                default:
                    return "1";
            }
        }

        /// <summary>
        /// Prints one fiscal text line with every style flag "0" and an empty alignment; it throws
        /// if the line cannot be printed.
        /// </summary>
        private void printRecMessage(string message)
        {
            string _bold = "0";
            string _italic = "0";
            string _doublehight = "0";
            string _underline = "0";
            string _allignment = "";

            retCode = CallServFunction(ServFunctions.FiscalRow, new Object[] { message, _bold, _italic, _doublehight, _underline, _allignment });
            if (!retCode)
                throw (new Exception("Failed to print receipt message!"));

        }

        /// <summary>
        /// Runs "054_receipt_Print_Fiscal_Text" with the text and five style parameters.
        /// </summary>
        private int execute_receipt_Print_Fiscal_Text(
            string TextData,
            string cBold,
            string cItalic,
            string cDoubleH,
            string cUnderline,
            string cAlignment)
        {
            string _ser = "054_receipt_Print_Fiscal_Text";

            if (serv == null)
                return serv.lastError_Code;

            // A null or empty text becomes a single space, so a blank line can still be sent.
            if (string.IsNullOrEmpty(TextData))
                TextData = " ";
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "TextData", TextData) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cBold", cBold) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cItalic", cItalic) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cDoubleH", cDoubleH) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cUnderline", cUnderline) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cAlignment", cAlignment) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Closes the fiscal receipt with "056_receipt_Fiscal_Close"; it throws on final failure,
        /// which stops PrintFiscalReceipt before the receipt number is read.
        /// </summary>
        private void closeFiscalReceipt()
        {
            retCode = CallServFunction(ServFunctions.CloseFiscalReceipt);
            if (!retCode)
                throw (new Exception("Failed to close fiscal receipt!"));
        }
        private int execute_receipt_Fiscal_Close()
        {
            string _ser = "056_receipt_Fiscal_Close";

            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        #region Values Formating

        /// <summary>
        /// Two fixed decimals in the English culture without grouping: 1234.5m becomes "1234.50"
        /// and 0m becomes "0.00".
        /// </summary>
        private string ConvertToStringCurrency(decimal value)
        {
            string retValue = value.ToString("0.00", formatProvider);

            return retValue;
        }

        /// <summary>
        /// Three fixed decimals for quantities: 2m becomes "2.000" and 0.25m becomes "0.250".
        /// </summary>
        private string ConvertToStringQuantity(decimal value)
        {
            string retValue = value.ToString("0.000", formatProvider);

            return retValue;
        }
        #endregion

        private void beginNonFiscalReceipt()
        {
            retCode = CallServFunction(ServFunctions.OpenNonFiscalReceipt);
            if (!retCode)
                throw (new Exception("Failed to open non fiscal receipt!"));
        }

        /// <summary>
        /// Runs "038_receipt_NonFiscal_Open", which takes no parameters, and returns
        /// lastError_Code.
        /// </summary>
        private int execute_receipt_NonFiscal_Open()
        {
            string _ser = "038_receipt_NonFiscal_Open";
            if (serv == null)  return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        private void endNonFiscalReceipt()
        {
            retCode = CallServFunction(ServFunctions.CloseNonFiscalReceipt);
            if (!retCode)
                throw (new Exception("Failed to close non fiscal receipt!"));
        }

        /// <summary>
        /// Runs "039_receipt_NonFiscal_Close", which takes no parameters, and returns
        /// lastError_Code.
        /// </summary>
        private int execute_receipt_NonFiscal_Close()
        {
            string _ser = "039_receipt_NonFiscal_Close";
            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Translates the barcode type into the device code: EAN8 "1", EAN13 "2", CODE128 "3", QR
        /// "4". CODE39, CODE93 and any other type keep the "3" preset, so they are printed as
        /// CODE128.
        /// </summary>
        private void printBarcode(string barcode, PosApp.BarcodeType barcodeType)
        {

            //if the printer does not support the barcode type sent, print it as a Code 128 type
            string _barcodeType = "3"; //CODE128
            switch (barcodeType)
            {
                case PosApp.BarcodeType.EAN8:
                    _barcodeType = "1";
                    break;
                case PosApp.BarcodeType.EAN13:
                    _barcodeType = "2";
                    break;
                case  PosApp.BarcodeType.CODE128:
                    _barcodeType = "3";
                    break;
                case PosApp.BarcodeType.QR:
                    _barcodeType = "4";
                    break;
                case PosApp.BarcodeType.CODE39:
                    break;
                case PosApp.BarcodeType.CODE93:
                    break;
                default:
                    break;
            }

            retCode = CallServFunction(ServFunctions.PrintBarcode, new Object[] { _barcodeType, barcode });
            if (!retCode)
                throw (new Exception("Failed to print barcode!"));
        }

        /// <summary>
        /// Runs "084_receipt_Print_Barcode" with the BarcodeType code and the Data string.
        /// </summary>
        private int execute_receipt_Print_Barcode(
            string BarcodeType,
            string Data)
        {
            string _ser = "084_receipt_Print_Barcode";

            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "BarcodeType", BarcodeType) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "Data", Data) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Prints one nonfiscal text line with style flags "0" and empty alignment and condensed
        /// values; it throws on final failure.
        /// </summary>
        private void printNonFiscalMessage(string message)
        {
            string _bold = "0";
            string _italic = "0";
            string _doublehight = "0";
            string _underline = "0";
            string _allignment = "";
			string _condensed = ""; 
			retCode = CallServFunction(ServFunctions.NonFiscalRow, new Object[] { message, _bold, _italic, _doublehight, _underline, _allignment, _condensed });
            if (!retCode)
                throw (new Exception("Failed to print non fiscal message!"));
        }

        /// <summary>
        /// Runs "042_receipt_Print_NonFiscal_Text" with the text and six style parameters; as with
        /// fiscal text, empty text is sent as a single space.
        /// </summary>
        private int execute_receipt_Print_NonFiscal_Text(
            string TextData,
            string cBold,
            string cItalic,
            string cDoubleH,
            string cUnderline,
            string cAlignment,
            string cCondensed)
        {
            string _ser = "042_receipt_Print_NonFiscal_Text";

            if (serv == null) return serv.lastError_Code;
            if (string.IsNullOrEmpty(TextData))
                TextData = " ";
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "TextData", TextData) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cBold", cBold) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cItalic", cItalic) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cDoubleH", cDoubleH) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cUnderline", cUnderline) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cAlignment", cAlignment) != 0)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "cCondensed", cCondensed) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Reads the receipt number with "255_info_Get_nFBon" directly, bypassing CallServFunction,
        /// so there is no retry prompt and neither return code is checked. The result is parsed
        /// from the shared output_Value field; Convert.ToInt32 returns 0 for null and throws for
        /// non-numeric text.
        /// </summary>
        private int getFiscalReceiptNumber()
        {
            serv.execute_Command_ByName("255_info_Get_nFBon");
            serv.get_OutputParam_ByName("255_info_Get_nFBon", "output_Value", ref output_Value);
			return Convert.ToInt32(output_Value); 
        }

        /// <summary>
        /// Receipt number saved after the last completed fiscal receipt.
        /// </summary>
        private int fiscalReceiptNumber;
        /// <summary>
        /// Shared output buffer. It is filled by getFiscalReceiptNumber and
        /// execute_info_Get_Daily_SumsOfSells and then read by the callers right after the command,
        /// so each value must be consumed before the next read overwrites it.
        /// </summary>
        private string output_Value;
        /// <summary>
        /// Receives the nRep output of the daily closure command after a successful X or Z report.
        /// </summary>
        private string nRep;
        /// <summary>
        /// Success flag of the most recent CallServFunction, checked by each helper right after the
        /// call.
        /// </summary>
        bool retCode;

        /// <summary>
        /// Turns the session's status bits into a PrinterStatus. The bits are checked in a fixed
        /// order and the first set bit decides the result, so the order defines priority: error
        /// bits first, then information bits. With no bit set the result is idle with no message.
        /// For example, an open cover together with an open fiscal receipt reports only "Cover is
        /// open." as idle, without ReqPrinterReset.
        /// </summary>
        private PrinterStatus DecodePrinterStatus()
        {
            PrinterStatus printerStatus = new PrinterStatus();
            // fill printer status...
            printerStatus.IsPrinterStateIdle = true;

            #region error bits not opererable - need communcation with device
            // *** error bits, not operable - need communcation with device !
            if (serv.eSBit_GeneralError_Sharp)
            {
                printerStatus.Msg = "General error - this is OR of all errors marked with #";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }



            if (serv.eSBit_PrintingMechanism)
            {
                printerStatus.Msg = "Failure in printing mechanism.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            // An unsynchronized clock is reported but still counts as idle, so printing can go on.
            if (serv.eSBit_ClockIsNotSynchronized)
            {
                printerStatus.Msg = "The real time clock is not synchronized.";
                printerStatus.IsPrinterStateIdle = true;
                return printerStatus;
            }

            if (serv.eSBit_CommandCodeIsInvalid)
            {
                printerStatus.Msg = "Command code is invalid.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_SyntaxError)
            {
                printerStatus.Msg = "Syntax error.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_CommandNotPermitted)
            {
                printerStatus.Msg = "Command is not permitted.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_Overflow)
            {
                printerStatus.Msg = "Overflow during command execution.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_EJIsFull)
            {
                printerStatus.Msg = "EJ is full.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_EndOfPaper)
            {
                printerStatus.Msg = "End of paper.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_FM_NotFound)
            {
                printerStatus.Msg = "Fiscal memory not found or damaged.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_FM_NotAccess)
            {
                printerStatus.Msg = "Error when trying to access data stored in the FM.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_FM_Full)
            {
                printerStatus.Msg = "Fiscal memory is full.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            if (serv.eSBit_GeneralError_Star)
            {
                printerStatus.Msg = "OR of all errors marked with ‘*’";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }
            #endregion
            // *** information bittes - can be operable direct - need no communication !
            if (serv.iSBit_Cover_IsOpen)
            {
                printerStatus.Msg = "Cover is open.";
                printerStatus.IsPrinterStateIdle = true;
                return printerStatus;
            }
            // Only the two open-receipt states set ReqPrinterReset, and of those only the fiscal
            // one is not idle, which is the case IsPrinterStateIdle acts on.
            if (serv.iSBit_Receipt_Nonfiscal)
            {
                printerStatus.Msg = "Nonfiscal receipt is open.";
                printerStatus.IsPrinterStateIdle = true;
                printerStatus.ReqPrinterReset = true;
                return printerStatus;
            }
            if (serv.iSBit_EJ_NearlyFull)
            {
                printerStatus.Msg = "EJ nearly full.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }
            if (serv.iSBit_Receipt_Fiscal)
            {
                printerStatus.Msg = "Fiscal receipt is open.";
                printerStatus.IsPrinterStateIdle = false;
                printerStatus.ReqPrinterReset = true;
                return printerStatus;
            }
            if (serv.iSBit_Near_PaperEnd)
            {
                printerStatus.Msg = "Paper near to end.";
                printerStatus.IsPrinterStateIdle = false;
                return printerStatus;
            }

            return printerStatus;
        }

        /// <summary>
        /// Runs "106_receipt_Drawer_KickOut" with the mSec string that OpenCashDrawer supplies.
        /// </summary>
        private int execute_Drawer_KickOut(string mSec)
        {
             string _ser = "106_receipt_Drawer_KickOut";

             if (serv == null)
                 return serv.lastError_Code;
             try
             {
                 if (!serv.connected_ToDevice)
                     return serv.lastError_Code;
                 if (serv.set_InputParam_ByName(_ser, "mSec", mSec) != 0)
                     return serv.lastError_Code;
                 if (serv.execute_Command_ByName(_ser) != 0)
                     return serv.lastError_Code;
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }

             return serv.lastError_Code;

        }

        /// <summary>
        /// Runs "069_report_Daily_Closure" with ReportType "X" or "Z". Only after the command
        /// succeeds is the nRep output copied into the nRep field.
        /// </summary>
        private int execute_report_Daily_Closure(string ReportType)
        {
            string _ser = "069_report_Daily_Closure";

            if (serv == null)
                return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;
                if (serv.set_InputParam_ByName(_ser, "ReportType", ReportType) != 0)
                    return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
                serv.get_OutputParam_ByName(_ser, "nRep", ref nRep);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }
        /// <summary>
        /// Runs "060_receipt_Fiscal_Cancel", which takes no parameters.
        /// </summary>
        private int execute_receipt_Fiscal_Cancel()
        {
            string _ser = "060_receipt_Fiscal_Cancel";

            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;

                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }
        /// <summary>
        /// Runs "033_display_Clear" when the link is up and returns lastError_Code.
        /// </summary>
        private int execute_display_Clear()
        {
            string _ser = "033_display_Clear";
            if (serv == null) return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice) return serv.lastError_Code;
                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }

        /// <summary>
        /// Shows text on two 20-character display lines. Characters 0–19 go to
        /// "047_display_UpperLine" and characters 20–39 go to "035_display_LowerLine" only when
        /// there are any. A 45-character text loses its last 5 characters, and a text of 20 or
        /// fewer characters leaves the lower line untouched. The Line argument is not used, and
        /// Text must not be null because its Length is read first.
        /// </summary>
        private int execute_display_Line(string Text, string Line)
        {
            string _ser1 = "035_display_LowerLine";
            string _ser2 = "047_display_UpperLine";
            string firstPart ="";
            string secondPart ="";
            firstPart = Text.Length > 20 ? Text.Substring(0, 20) : Text;
            secondPart = Text.Length > 20 ? Text.Substring(20, Math.Min(20, Text.Length - 20)) : "";
            if (serv == null) return serv.lastError_Code;
            

            try
            {
                    if (!serv.connected_ToDevice) return serv.lastError_Code;
                    if (serv.set_InputParam_ByName(_ser2, "Text", firstPart) != 0) return serv.lastError_Code;
                    if (serv.execute_Command_ByName(_ser2) != 0) return serv.lastError_Code;
                    if (!string.IsNullOrEmpty(secondPart))
                    {
                        if (!serv.connected_ToDevice) return serv.lastError_Code;
                        if (serv.set_InputParam_ByName(_ser1, "Text", secondPart) != 0) return serv.lastError_Code;
                        if (serv.execute_Command_ByName(_ser1) != 0) return serv.lastError_Code;
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return serv.lastError_Code;

        }
        /// <summary>
        /// Reads the daily taxation sums with dataType "0" and copies one of them into
        /// output_Value: department 1 to 6 selects SumA to SumF. Any other department reads
        /// nothing, so output_Value keeps its previous content.
        /// </summary>
        private int execute_info_Get_Daily_SumsOfSells(short department)
        {
            string _ser = "065_info_Get_DailyTaxation";
            string _dataType = "0";
            if (serv == null)
                return serv.lastError_Code;
            try
            {
                if (!serv.connected_ToDevice)
                    return serv.lastError_Code;

                if (serv.set_InputParam_ByName(_ser, "dataType", _dataType) != 0)
                    return serv.lastError_Code;

                if (serv.execute_Command_ByName(_ser) != 0)
                    return serv.lastError_Code;

                switch (department)
                {
                    case 1:
                        serv.get_OutputParam_ByName(_ser, "SumA", ref output_Value);
                        break;
                    case 2:
                        serv.get_OutputParam_ByName(_ser, "SumB", ref output_Value);
                        break;
                    case 3:
                        serv.get_OutputParam_ByName(_ser, "SumC", ref output_Value);
                        break;
                    case 4:
                        serv.get_OutputParam_ByName(_ser, "SumD", ref output_Value);
                        break;
                    case 5:
                        serv.get_OutputParam_ByName(_ser, "SumE", ref output_Value);
                        break;
                    case 6:
                        serv.get_OutputParam_ByName(_ser, "SumF", ref output_Value);
                        break;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return serv.lastError_Code;

        }
        #region Moter
        /// <summary>
        /// Central dispatcher. It casts each element of pars to the type the target method expects,
        /// so the caller must supply the right count and types (a string array for most keys, a
        /// boxed short for ReadTotalCashAmount); otherwise the cast throws and is handled in the
        /// catch block. The loop repeats the same command with the same arguments for as long as
        /// the user chooses Retry.
        /// </summary>
        protected bool CallServFunction(ServFunctions function, params Object[] pars)
        {
            try
            {
                int ret = 0;
                

                do
                {
                    // The link state is checked on every pass, so a retry after a reconnect
                    // elsewhere can succeed, while a dead link produces an error code instead of a
                    // call.
                    if (serv != null && serv.connected_ToDevice)
                    {
                        switch (function)
                        {

                            case ServFunctions.PrinterReset:
                                break;

                            case ServFunctions.PrinterStatus:
                                break;

                            case ServFunctions.FiscalRow:
                                ret = execute_receipt_Print_Fiscal_Text((string)pars[0],
                                    (string)pars[1], (string)pars[2], (string)pars[3], (string)pars[4], (string)pars[5]);
                                break;

                            case ServFunctions.NonFiscalRow:
                                ret = execute_receipt_Print_NonFiscal_Text((string)pars[0],
                                    (string)pars[1], (string)pars[2], (string)pars[3], (string)pars[4], (string)pars[5],(string)pars[6]);
                                break;

                            case ServFunctions.OpenFiscalReceipt:
                                ret = execute_receipt_Fiscal_Open((string)pars[0], (string)pars[1], (string)pars[2]);
                                break;

                            case ServFunctions.OpenNonFiscalReceipt:
                                ret = execute_receipt_NonFiscal_Open();
                                break;

                            case ServFunctions.PrintSale:
								ret = execute_receipt_Fiscal_Sale((string)pars[0], (string)pars[1], (string)pars[2],
									(string)pars[3], (string)pars[4], (string)pars[5], (string)pars[6], (string)pars[7]);
                                break;

                            case ServFunctions.PrintBarcode:
                                ret = execute_receipt_Print_Barcode((string)pars[0], (string)pars[1]);
                                break;

                            case ServFunctions.PrintTotal:
                                ret = execute_receipt_Fiscal_Total((string)pars[0], (string)pars[1]); 
                                break;

							case ServFunctions.PrintSubTotal:
								ret = execute_receipt_Fiscal_Subtotal((string)pars[0], (string)pars[1], (string)pars[2], (string)pars[3]);
                                break;

                            case ServFunctions.CloseFiscalReceipt:
                                ret = execute_receipt_Fiscal_Close();
                                break;

                            case ServFunctions.CloseNonFiscalReceipt:
                                ret = execute_receipt_NonFiscal_Close();
                                break;

                            case ServFunctions.ReadTotalCashAmount:
                                ret = execute_info_Get_Daily_SumsOfSells((short)pars[0]);
                                break;
                            case ServFunctions.ReadTotalCreditNotes:
                                break;
                            case ServFunctions.CancelLastSale:
                                ret = execute_receipt_Fiscal_Cancel();
                                break;

                            case ServFunctions.ZReport:
                                ret = execute_report_Daily_Closure((string)pars[0]);
                                break;
                            case ServFunctions.XFinancialNonFiscalReport:
                                ret = execute_report_Daily_Closure((string)pars[0]);
                                break;

                            case ServFunctions.OpenCashDrawer:
                                ret = execute_Drawer_KickOut((string)pars[0]);
                                break;


                        }

                    }
                    else
                    {
                        // With no session, or a session reporting code 0, the failure is forced to
                        // -1. That gives absolute value 1, which matches no range, so the prompt
                        // shows an empty message but still counts as a failure.
                        ret = serv != null && serv.lastError_Code != 0 ? serv.lastError_Code : -1;
                    }

                    // Evaluated after every attempt. The loop ends when the command succeeds or
                    // the user cancels.
                    executionStatus = executionResultManagement(ret);
                }
                while (executionStatus.RetryExcution);
            }
            catch (Exception ex)
            {
                // After an exception the method returns the SuccessfullyExecuted value held in the
                // executionStatus field, which may be left from an earlier call.
                ErrorHandling.HandleException(ex);
            }
            return (executionStatus.SuccessfullyExecuted);

         }

        /// <summary>
        /// Classifies a device result code and decides whether to retry. The absolute value is
        /// matched against ranges in order and the first match wins. For example, -111024 becomes
        /// 111024 and yields "Registration mode error! Daily closing must be done to continue". A
        /// nonzero code outside every range (such as 107000 or 108500) gives an empty message but
        /// is still a failure.
        /// </summary>
        private ExecutionStatus executionResultManagement(int executionResult)
        {
            string errorMessage = "";
            ExecutionStatus result = new ExecutionStatus();

            // Codes can arrive negative, so the sign is dropped before range matching; the
            // original signed value is still logged below.
            int firstLevelError = System.Math.Abs(executionResult);

            // !!!! NOTE : This list is not complete !!!!
            //100000 General error in fiscal device.
            if (firstLevelError >= 100000 && firstLevelError < 100100)
                errorMessage = "General error in fiscal device!";
            //100100 Fiscal memory error.
            else if (firstLevelError >= 100100 && firstLevelError < 100255)
                errorMessage = "Fiscal memory error!";
            // 100400 Line thermal printer mechanism error
            else if (firstLevelError >= 100400 && firstLevelError < 100499)
                errorMessage = "Line thermal printer mechanism error!";
            //100500 System error.
            else if (firstLevelError >= 100500 && firstLevelError < 101000)
                errorMessage = "System error!";
            //101000 Common logical error.
            else if (firstLevelError >= 101000 && firstLevelError < 101500)
                errorMessage = "Common logical error!";
            //101500 Update error.
            else if (firstLevelError >= 101500 && firstLevelError < 102000)
                errorMessage = "Update error: No update. The device is up to date!";
            //102000 Battery error
            else if (firstLevelError >= 102000 && firstLevelError < 103000)
                errorMessage = "Battery error!";
            // 103000 PLU database error.
            else if (firstLevelError >= 103000 && firstLevelError < 104000)
                errorMessage = "PLU database error!";
            // 104000 Service operation error
            else if (firstLevelError >= 104000 && firstLevelError < 105000)
                errorMessage = "Service operation error!";
            // 105000 Electronic journal error.
            else if (firstLevelError >= 105000 && firstLevelError < 106000)
                errorMessage = "Electronic journal error!";
            // 106000 Client database error.
            else if (firstLevelError >= 106000 && firstLevelError < 107000)
                errorMessage = "Client database error!";
            //107001 Certificates error
            else if (firstLevelError >= 107001 && firstLevelError < 108000)
                errorMessage = "Certificates error!";
            // 109000 Smartcard error.
            else if (firstLevelError >= 109000 && firstLevelError < 110000)
                errorMessage = "Smartcard error!";
            // 110000 SAM module error.
            else if (firstLevelError >= 110000 && firstLevelError < 110100)
                errorMessage = "SAM module error!";
            // 110100 Device error
            else if (firstLevelError >= 110100 && firstLevelError < 110200)
                errorMessage = "Device error!";
            // 110200 NAP server error.
            else if (firstLevelError >= 110200 && firstLevelError < 110300)
                errorMessage = "NAP server error!";
            // 110300 NAP server error.
            else if (firstLevelError >= 110300 && firstLevelError < 110400)
                errorMessage = "NAP server error!";
            // 110300 Working error.
            else if (firstLevelError >= 110300 && firstLevelError < 110400)
                errorMessage = "Working error!";
            // 110400 NRA connection error.
            else if (firstLevelError >= 110400 && firstLevelError < 110500)
                errorMessage = "NRA connection error!";
            // 110500 Modem error.
            else if (firstLevelError >= 110500 && firstLevelError < 110700)
                errorMessage = "Modem error!";
            // 110700 Network error.
            else if (firstLevelError >= 110700 && firstLevelError < 110800)
                errorMessage = "Network error!";
            //110800 Tax terminal error.
            else if (firstLevelError >= 110800 && firstLevelError < 110899)
                errorMessage = "Tax terminal error!";
            // 111000 Registration mode error
            else if (firstLevelError >= 111000 && firstLevelError < 111499)
            {
                // Within the registration range only three codes get an extra description; any
                // other code in the range, such as 111001, prints the generic text followed by a
                // trailing space.
                string description = "";
                if (firstLevelError == 111015)
                    description = "Receipt is opened";
                if (firstLevelError == 111016)
                    description = "Receipt is closed";
                if (firstLevelError == 111024)
                    description = "Daily closing must be done to continue";

                errorMessage = String.Format("Registration mode error! {0}", description);
            }
            // 111500 pinpad erro
            else if (firstLevelError >= 111500 && firstLevelError < 112000)
                errorMessage = "Pinpad erro!";
            // 111800 Scale remote control error.
            else if (firstLevelError >= 111800 && firstLevelError < 111899)
                errorMessage = "Scale remote control error!";
            //112000 Fiscal printer error.
            else if (firstLevelError >= 112000 && firstLevelError < 112899)
                errorMessage = "Fiscal printer error!";
            // 112100 Invalid syntax.
            else if (firstLevelError >= 112100 && firstLevelError < 112199)
                errorMessage = "Invalid syntax!";
            // 112200 Invalid syntax.
            else if (firstLevelError >= 112200 && firstLevelError < 112299)
                errorMessage = "Invalid syntax!";
            // 112200 Invalid parameter value.
            else if (firstLevelError >= 112200 && firstLevelError < 112299)
                errorMessage = "Invalid parameter value!";
            // 118000 ECR server error
            else if (firstLevelError >= 118000 && firstLevelError < 119000)
                errorMessage = "ECR server error!";
            // 170000 USB error
            else if (firstLevelError >= 170000 && firstLevelError < 171000)
                errorMessage = "USB error!";

            // Any nonzero code is logged and the user is asked to Retry or Cancel. Retry makes
            // CallServFunction resend the identical command. Cancel ends with SuccessfullyExecuted
            // false, which makes the calling helper throw.
            if (executionResult != (int)0)
            {

                LogHandling.LogMessageToDisk(errorMessage + " ErrorCode :" + executionResult);
                result.SuccessfullyExecuted = false;
                // The dialog text is the range message with a resource text on a new line below
                // it.
                if (Messages.ShowMessageQuestion(errorMessage + System.Environment.NewLine + Properties.Resources.FiscalPrintersEpsonFiscalPrinterCheckPrinter,
                        MessageBoxButtons.RetryCancel) ==
                        DialogResult.Retry)
                {
                    LogHandling.LogMessageToDisk("The user wants to retry");
                    result.RetryExcution = true;
                    result.SuccessfullyExecuted = false;
                }
                else
                {
                    LogHandling.LogMessageToDisk("The user aborded");
                    result.RetryExcution = false;
                    result.SuccessfullyExecuted = false;
                }
            }
            else
            {
                result.SuccessfullyExecuted = true;
                result.RetryExcution = false;
            }
            return result;
        }

        /// <summary>
        /// Outcome of the latest attempt, shared across all CallServFunction calls; its
        /// RetryExcution flag drives the retry loop.
        /// </summary>
        private ExecutionStatus executionStatus = new ExecutionStatus();

        #endregion
        #region ITotalsProvider Members

        /// <summary>
        /// Reads a department's daily sum through ReadTotalCashAmount and parses the shared
        /// output_Value with the English culture, so "1234.56" becomes 1234.56m. A department
        /// outside 1–6 leaves output_Value unchanged, so the value from the previous read is parsed
        /// instead.
        /// </summary>
        public decimal GetTotalAmountForDepartment(short department)
        {
            decimal retValue;
            retValue = 0;
            retCode = CallServFunction(ServFunctions.ReadTotalCashAmount, new Object[] { department });
            if (!retCode)
                throw (new Exception("Failed to read totals"));

            retValue = Convert.ToDecimal(output_Value, formatProvider);

            return retValue;
        }
        /// <summary>
        /// Uses the same command, department mapping and output parsing as
        /// GetTotalAmountForDepartment, so both return the same figure for a given department.
        /// </summary>
        public decimal GetTotalSalesForDepartment(short department)
        {
            decimal retValue;
            retValue = 0;
            retCode = CallServFunction(ServFunctions.ReadTotalCashAmount, new Object[] { department });
            if (!retCode)
                throw (new Exception("Failed to read totals"));

            retValue = Convert.ToDecimal(output_Value, formatProvider);


            return retValue;
        }
        public decimal GetTotalCreditNotesForDepartment(short department)
        {
            return 0;

        }

        #region NC

        public decimal GetTotalCreditNotes()
        {
          return 0;

        }

        public void BeginReadTotals()
        {

        }

        public string[] GetXReportText()
        {
            string[] resultText = null;
            return resultText;

        }
        public void EndReadTotals()
        {

        }
		#endregion

		#endregion

		public string[] GetZReportText(string zReportNumber,  DateTime date)
        {
                return null;
        }
    }
}
