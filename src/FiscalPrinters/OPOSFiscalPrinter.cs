/*
 * Drives an OPOS fiscal printer, with its line display and cash drawer, behind the
 * BasicFiscalPrinter contract. Init opens, claims and enables all three devices. If the fiscal day
 * is not yet open, it also uploads a logo, writes the header lines and prints a day-opening slip.
 * Sale receipts, non-fiscal slips and credit notes each reset the printer, run their print calls,
 * and end with the matching End call. Every device call returns an OPOS result code, which
 * ThrowExceptionOnError turns into an exception carrying a readable message from GetResultString.
 * The isFiscalModeOn flag, set by the Begin methods, decides how PrintBarcode sends its data.
 */
using System;
using System.IO;
using System.Collections.Generic;

using POS.Devices;

using BbcCore;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Implements the fiscal printer contract and also offers DisplayText and OpenCashDrawer for
    /// the attached line display and drawer.
    /// </summary>
    public class OPOSFiscalPrinter : BasicFiscalPrinter, IHasDrawer, IHasDisplay
    {
        /// <summary>
        /// Station code passed to PrintNormal, so all normal printing goes to the receipt station.
        /// </summary>
        const int StationReceipt = 2;
        /// <summary>
        /// The three DirectIO constants are command codes handed to fiscalPrinter.DirectIO; Init
        /// uses the logo commands, and the receipt and credit-note methods use
        /// DirectIOOpenTenderBasket.
        /// </summary>
        const int DirectIOUploadLogo = 4;
        const int DirectIOClearLogos = 5;
        const int DirectIOOpenTenderBasket = 15;

        /// <summary>
        /// The device objects are built with the instance, but they cannot be used until Init has
        /// opened, claimed and enabled them.
        /// </summary>
        POS.Devices.OPOSFiscalPrinter fiscalPrinter = new POS.Devices.OPOSFiscalPrinter();
        POS.Devices.OPOSLineDisplay lineDisplay = new POS.Devices.OPOSLineDisplay();
        POS.Devices.OPOSCashDrawer cashDrawer = new POS.Devices.OPOSCashDrawer();
        /// <summary>
        /// Full path of the logo bitmap that Init uploads and names in the logo header line; Init
        /// sets it to null when clearing the printer's logos fails.
        /// </summary>
        string wincorLogoHandler;
        /// <summary>
        /// True after BeginFiscalReceipt or BeginCreditNote and false after BeginNonFiscal;
        /// PrintBarcode reads it to choose between the trailer and direct printing.
        /// </summary>
        bool isFiscalModeOn;

        /// <summary>
        /// Set by BeginCreditNote and sent as the description of the total in EndCrediNote.
        /// </summary>
        int creditNoteNumber;

        string strFiscalPrinterName;

        #region IMPLEMENTATION
        public override void Reset()
        {
        }


        public override void CloseOpenTicket()
        {
        }


        /// <summary>
        /// Reads the printer clock as a 12-digit string: two digits each for day and month, four
        /// for the year, then two each for hour and minute. If parsing fails, TryParseExact leaves
        /// date at default(DateTime), which is the same value as DateTime.MinValue, so callers see
        /// MinValue.
        /// </summary>
        public override DateTime GetDate()
        {
            DateTime date = DateTime.MinValue;
            
            String strDate;
            int result = fiscalPrinter.GetDate(out strDate);
            ThrowExceptionOnError(result);
            String printerDateFormat = "ddMMyyyyHHmm";
            DateTime.TryParseExact(strDate, printerDateFormat,  System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date);
            return date;
        }

        /// <summary>
        /// Sends the date in the same 12-digit format that GetDate parses, and only while the
        /// fiscal day is closed. Once the day is open the call returns without touching the printer
        /// and without raising an error.
        /// </summary>
        public override void SetDate(DateTime date)
        {
            string formatString = "ddMMyyyyHHmm";
            int result = 0;
            if (!fiscalPrinter.DayOpened)
            {
                result = fiscalPrinter.SetDate(date.ToString(formatString));
                ThrowExceptionOnError(result);
            }
        }

        public override bool RecNearEnd 
        {
            get { return fiscalPrinter.RecNearEnd; }
        }

        public override int PrinterReceiptNumber
        {
            get { return 0; }
        }
               
        public override BasicFiscalPrinter.PrinterManufacturers PrinterManufacturer
        {
            get { return BasicFiscalPrinter.PrinterManufacturers.GenericOPOS; }
        }

        public override BasicFiscalPrinter.PrinterModels PrinterModel
        {
            get { return BasicFiscalPrinter.PrinterModels.Generic; }
        }

        public override BasicFiscalPrinter.PrinterConnectionModes PrinterConnectionMode
        {
            get { return BasicFiscalPrinter.PrinterConnectionModes.USB; }
        }

        /// <summary>
        /// Resets the printer and sends DirectIOOpenTenderBasket with data 1 before opening the
        /// fiscal receipt. BeginCreditNote uses data 2 for the same command, so this value marks
        /// the receipt as a sale.
        /// </summary>
        public override void BeginFiscalReceipt(bool printHeader)
        {
            fiscalPrinter.ResetPrinter();
            
            int data = 1;
            string dataString = null;
            int result = fiscalPrinter.DirectIO(DirectIOOpenTenderBasket, ref data, ref dataString);

            result = fiscalPrinter.BeginFiscalReceipt(printHeader);
            
            ThrowExceptionOnError(result);
            // Set only after the receipt is open, so a failed BeginFiscalReceipt throws before the
            // flag changes and barcodes keep their previous routing.
            isFiscalModeOn = true;
        }

        void fiscalPrinter_StatusUpdateEvent(int Data)
        {

        }

        public override void EndFiscalReceipt(bool printHeader)
        {
            int result = fiscalPrinter.EndFiscalReceipt(printHeader);
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Opens a non-fiscal slip after a reset and clears isFiscalModeOn, so PrintBarcode prints
        /// straight to the receipt station until the next fiscal receipt or credit note.
        /// </summary>
        public override void BeginNonFiscal()
        {
            fiscalPrinter.ResetPrinter();
            int result = fiscalPrinter.BeginNonFiscal();                       
            ThrowExceptionOnError(result);
            isFiscalModeOn = false;
        }

        public override void EndNonFiscal()
        {
            int result = fiscalPrinter.EndNonFiscal();
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// The station argument is not forwarded; the text always goes to StationReceipt.
        /// </summary>
        public override void PrintNormal(Microsoft.PointOfService.FiscalPrinterStations station, string data)
        {
            int result = fiscalPrinter.PrintNormal(StationReceipt, data);
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// For any quantity other than 1, prints a quantity line before the item. For example,
        /// quantity 3 with unit "PZ" and unit price 1.5 is printed as "3" right-aligned in 10
        /// columns, then " PZ x ", then "1.50" right-aligned in 8 columns. Counted units (NR, PZ,
        /// BUC, QTY) show no decimals, while other units such as weights show two.
        /// </summary>
        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            string strQuantityPrice;
            if (quantity != 1)
            {
                strQuantityPrice = "";
                if (unitName == "NR" || unitName == "PZ" || unitName == "BUC" || unitName == "QTY")
                    strQuantityPrice = string.Format("{0, 10:N0} {1, 3} x {2,8:N2}", quantity, unitName, unitPrice);
                else
                    strQuantityPrice = string.Format("{0, 10:N2} {1, 3} x {2,8:N2}", quantity, unitName, unitPrice);

                PrintRecMessage(strQuantityPrice);
            }
            // Descriptions are cut to 32 characters before they reach the device; the same limit
            // applies to messages, refunds and trailer lines.
            if (description.Length > 32)
                description = description.Substring(0, 32);

            // The device receives only the line price and VAT info: quantity and unit price are
            // passed as 0 and the unit name as empty, because the quantity line was already
            // printed as a message.
            int result = fiscalPrinter.PrintRecItem(description, price, 0, vatInfo, 0, "");

            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Descriptions are cut to 25 characters, and the adjustment is sent to the device as
        /// FPTR_AT_AMOUNT_DISCOUNT whatever adjustmentType holds.
        /// </summary>
        public override void PrintRecItemAdjustment(Microsoft.PointOfService.FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            if (description.Length > 25)
                description = description.Substring(0, 25);

            int result = fiscalPrinter.PrintRecItemAdjustment((int)OPOS.OPOSFiscalPrinterConst.FPTR_AT_AMOUNT_DISCOUNT, description, amount, vatInfo);
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Central error check used after almost every device call. OPOS_SUCCESS returns at once;
        /// any other code throws a plain Exception whose Italian message comes from
        /// GetResultString. Callers rely on this to abort a receipt part-way.
        /// </summary>
        private void ThrowExceptionOnError(int result)
        {
            if (result == OPOS.OPOSConst.OPOS_SUCCESS)
                return;

            string strError = "Errore rilevato sulla stampante. " + GetResultString(result);
            throw new Exception(strError);
        }

        public override void PrintRecMessage(string message)
        {
            if (message.Length > 32)
                message = message.Substring(0, 32);

            int result = fiscalPrinter.PrintRecMessage(message);

            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Each trailer line is cut to 32 characters and printed as a receipt message. The first
        /// failing line throws, so the lines after it are not printed.
        /// </summary>
        public override void PrintTrailerMessages(List<string> messages)
        {
            foreach (string str in messages)
            {
                string strMessage = str;
                if (strMessage.Length > 32)
                    strMessage = strMessage.Substring(0, 32);

                int result = fiscalPrinter.PrintRecMessage(strMessage);
                ThrowExceptionOnError(result);
            }
        }

        /// <summary>
        /// A newline is added so that each call prints on its own line at the receipt station.
        /// </summary>
        public override void PrintNonFiscalMessage(string message, short textHeight)
        {
            message += "\n";
            int result = fiscalPrinter.PrintNormal(StationReceipt, message);
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Builds a control prefix followed by one character whose code equals the barcode length;
        /// a 13-character barcode, for example, adds the character with code 13. In fiscal mode the
        /// bytes are stored in AdditionalTrailer, which the OPOS service prints when the fiscal
        /// receipt ends. Otherwise they are printed at once through PrintNormal.
        /// </summary>
        public override void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode)
        {
            string strPrintWidth = "\x1DkF" + (char)barcode.Length;

            if (isFiscalModeOn)
            {
                fiscalPrinter.AdditionalTrailer = strPrintWidth + barcode;
            }
            else
            {
                int result = fiscalPrinter.PrintNormal(StationReceipt, strPrintWidth + barcode);
                ThrowExceptionOnError(result);
                result = fiscalPrinter.PrintNormal(StationReceipt, barcode);
            }
        }

        /// <summary>
        /// Prints a refund line with the description cut to 32 characters; PrintCreditNoteItem uses
        /// the same device call for credit-note lines.
        /// </summary>
        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            if (description.Length > 32)
                description = description.Substring(0, 32);

            int result = fiscalPrinter.PrintRecRefund(description, amount, vatInfo);
            ThrowExceptionOnError(result);
        }

        public override void PrintRecSubtotal(decimal amount)
        {
            int result = fiscalPrinter.PrintRecSubtotal(amount);
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Unlike PrintRecItemAdjustment, this method passes the caller's adjustmentType to the
        /// device as its integer value, and cuts the description to 25 characters.
        /// </summary>
        public override void PrintRecSubtotalAdjustment(Microsoft.PointOfService.FiscalAdjustment adjustmentType, string description, decimal amount)
        {
            if (description.Length > 25)
                description = description.Substring(0, 25);

            int result = fiscalPrinter.PrintRecSubtotalAdjustment((int)adjustmentType, description, amount);
            ThrowExceptionOnError(result);
        }

        public override void PrintRecTotal(decimal total, decimal payment, string description)
        {
            int result = fiscalPrinter.PrintRecTotal(total, payment, description);
            ThrowExceptionOnError(result);
            
        }

        /// <summary>
        /// This overload makes the same device call as the three-argument PrintRecTotal; the
        /// category is not sent to the printer.
        /// </summary>
        public override void PrintRecTotal(decimal payment, string category, decimal total, string description)
        {
            int result = fiscalPrinter.PrintRecTotal(total, payment, description);            
            ThrowExceptionOnError(result);
        }

        public override void PrintZReport()
        {
            int result = fiscalPrinter.PrintZReport();
            ThrowExceptionOnError(result);
        }

        public override void PrintJournalOfSales()
        {
        }

        public override void ReadFiscalTicketNumber()
        {
        }

        /// <summary>
        /// Sets up the fiscal printer first, then the line display and cash drawer. Any exception
        /// thrown inside is shown to the user and turned into a false return.
        /// </summary>
        public override bool Init()
        {
            try
            {                
                // A failed Open is only logged; the ClaimDevice call that follows then decides
                // whether Init returns false.
                int result = fiscalPrinter.Open("WN_FPTR_ND77.COM");
                if (result == OPOS.OPOSConst.OPOS_SUCCESS)
                    LogHandling.LogMessageToDisk("Printer Opened");
                else
                {
                    LogHandling.LogMessageToDisk("Cannot Open Printer: " + GetResultString(result));
                }

                // Waits up to 1000 ms for exclusive access. This step and enabling the printer are
                // the only setup steps whose failure makes Init return false.
                result = fiscalPrinter.ClaimDevice(1000);
                if (result == OPOS.OPOSConst.OPOS_SUCCESS)
                    LogHandling.LogMessageToDisk("Printer Claimed");
                else
                {
                    LogHandling.LogMessageToDisk("Cannot Claim Printer: " + GetResultString(result));
                    return false;
                }

                fiscalPrinter.DeviceEnabled = true;
                if (fiscalPrinter.DeviceEnabled)
                    LogHandling.LogMessageToDisk("Printer Enabled");
                else
                {
                    LogHandling.LogMessageToDisk("Cannot Enable Printer");
                    return false;
                }


                // Failures of the line display and cash drawer are logged but do not stop Init, so
                // the fiscal printer can still be used without them.
                result = lineDisplay.Open("WN_BA63.FPTR_ND77");
                if (result != OPOS.OPOSConst.OPOS_SUCCESS)
                    LogHandling.LogMessageToDisk("Cannot Open Line Display: " + GetResultString(result));

                result = lineDisplay.ClaimDevice(2000);
                if (result != OPOS.OPOSConst.OPOS_SUCCESS)
                    LogHandling.LogMessageToDisk("Cannot Claim Line Display: " + GetResultString(result));

                lineDisplay.DeviceEnabled = true;
                if (!lineDisplay.DeviceEnabled)
                    LogHandling.LogMessageToDisk("Cannot Enable Line Display");

                result = cashDrawer.Open("WN_KA.FPTR_ND77");
                if (result != OPOS.OPOSConst.OPOS_SUCCESS)
                    LogHandling.LogMessageToDisk("Cannot Open CashDrawer: " + GetResultString(result));

                result = cashDrawer.ClaimDevice(2000);
                if (result != OPOS.OPOSConst.OPOS_SUCCESS)
                    LogHandling.LogMessageToDisk("Cannot Claim CashDrawer: " + GetResultString(result));

                cashDrawer.DeviceEnabled = true;
                if (!cashDrawer.DeviceEnabled)
                    LogHandling.LogMessageToDisk("Cannot Enable CashDrawer");


                // Logo, header and day-opening work happens only while the fiscal day is closed;
                // if the day is already open, the printer keeps its current logo and headers.
                if (!fiscalPrinter.DayOpened)
                {
                    try
                    {
                        // Writes the store logo bytes to Resources\storelogo.bmp and uses that
                        // file. If no store logo is set, or the write throws, the bundled
                        // Resources\logo.bmp is used instead.
                        if (PosApp.StoreLogo != null)
                        {


                            File.WriteAllBytes("Resources\\storelogo.bmp", PosApp.StoreLogo);
                            wincorLogoHandler = System.IO.Path.GetFullPath("Resources\\storelogo.bmp");
                        }
                        else
                            wincorLogoHandler = System.IO.Path.GetFullPath("Resources\\logo.bmp");

                    }
                    catch (Exception ex)
                    {
                        wincorLogoHandler = System.IO.Path.GetFullPath("Resources\\logo.bmp");

                        LogHandling.LogMessageToDisk("Couldn't get store logo. " + ex.Message);
                    }


                    LogHandling.LogMessageToDisk("Trying to initialize receipt logo and headers");
                    int data = 0;
                    string dataString = "";
                    // Old logos must be cleared before a new one is uploaded. If clearing fails,
                    // the whole header setup and the opening slip are skipped and the logo path is
                    // set to null.
                    result = fiscalPrinter.DirectIO(DirectIOClearLogos, ref data, ref dataString);

                    if (result == OPOS.OPOSConst.OPOS_SUCCESS)
                    {
                        LogHandling.LogMessageToDisk("Logos Cleared");
                        
                        data = 0;
                        // Passes the logo file path through the DirectIO string argument; an
                        // upload failure is logged, and header setup continues anyway.
                        result = fiscalPrinter.DirectIO(DirectIOUploadLogo, ref data, ref wincorLogoHandler);
                        if (result == OPOS.OPOSConst.OPOS_SUCCESS)
                            LogHandling.LogMessageToDisk("Logo Uploaded");
                        else
                        {
                            LogHandling.LogMessageToDisk("Cannot Upload Logo");
                        }

                        result = fiscalPrinter.SetHeaderLine((int)PosApp.ReceiptHeaderLocation.Logo, wincorLogoHandler, false);
                        if (result == OPOS.OPOSConst.OPOS_SUCCESS)
                            LogHandling.LogMessageToDisk("Logo Header Set");
                        else
                            LogHandling.LogMessageToDisk("Cannot Set Logo Header");

                        // Header lines fill the slots after the logo slot. With the logo at index
                        // n, the first entry of ReceiptHeaderLines goes to n+1, the second to n+2,
                        // and so on. Headers longer than 35 characters are sent as their first 34.
                        int headerIndex = (int)PosApp.ReceiptHeaderLocation.Logo;

                        foreach (string header in PosApp.ReceiptHeaderLines)
                        {
                            headerIndex++;
                            if (header.Length > 35)
                                fiscalPrinter.SetHeaderLine(headerIndex, header.Substring(0, 34), false);
                            else
                                fiscalPrinter.SetHeaderLine(headerIndex, header, false);
                        }

                        
                        // Prints a non-fiscal day-opening slip with the current time, the user
                        // name and the cash register. Any error here throws into the outer catch,
                        // so Init returns false.
                        BeginNonFiscal();
                        var message = string.Format("{0} - {1:dd/MM/yyyy HH:mm:ss}", "Apertura Giornata", DateTime.Now);
                        PrintNonFiscalMessage(message, 1);

                        message = string.Format("{0} {1}, {2} {3}", "User", PosApp.User.UserName, Properties.Resources.GeneralCashRegister, PosApp.CashRegister);
                        PrintNonFiscalMessage(message, 1);
                        EndNonFiscal();
                    }
                    else
                    {
                        wincorLogoHandler = null;
                    }
                }
                else
                {
                    LogHandling.LogMessageToDisk("Fiscal day already opened");
                }

                
            }
            catch (Exception ex)
            {
                Messages.ShowMessageExclamation(string.Format("Cannot Use OPOS Logical Device {0}. {1}", strFiscalPrinterName, ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// A paper-out or cover-open state, when the device can sense it, replaces the code
        /// description, because that state is the likely cause of the failure. Otherwise the code
        /// maps to its OPOS constant name, with the extended code added for OPOS_E_EXTENDED. Any
        /// unlisted code gives an empty string.
        /// </summary>
        private string GetResultString(int result)
        {
            if (fiscalPrinter.CapRecEmptySensor && fiscalPrinter.RecEmpty)
                return "Carta esaurita, sostituire il rottolo di carta!";

            if (fiscalPrinter.CapCoverSensor && fiscalPrinter.CoverOpen)
                return "Stampante aperta! Chiudere la stampante per continuare la stampa!";

            string strResult = "";
            switch (result)
            {
                case OPOS.OPOSConst.OPOS_SUCCESS:
                    strResult = "OPOS_E_SUCCESS";
                    break;
                case OPOS.OPOSConst.OPOS_E_CLOSED:
                    strResult = "OPOS_E_CLOSED";
                    break;
                case OPOS.OPOSConst.OPOS_E_CLAIMED:
                    strResult = "OPOS_E_CLAIMED";
                    break;
                case OPOS.OPOSConst.OPOS_E_NOTCLAIMED:
                    strResult = "OPOS_E_NOTCLAIMED";
                    break;
                case OPOS.OPOSConst.OPOS_E_NOSERVICE:
                    strResult = "OPOS_E_NOSERVICE";
                    break;
                case OPOS.OPOSConst.OPOS_E_DISABLED:
                    strResult = "OPOS_E_DISABLED";
                    break;
                case OPOS.OPOSConst.OPOS_E_ILLEGAL:
                    strResult = "OPOS_E_ILLEGAL";
                    break;
                case OPOS.OPOSConst.OPOS_E_NOHARDWARE:
                    strResult = "OPOS_E_NOHARDWARE";
                    break;
                case OPOS.OPOSConst.OPOS_E_OFFLINE:
                    strResult = "OPOS_E_OFFLINE";
                    break;
                case OPOS.OPOSConst.OPOS_E_NOEXIST:
                    strResult = "OPOS_E_NOEXIST";
                    break;
                case OPOS.OPOSConst.OPOS_E_EXISTS:
                    strResult = "OPOS_E_EXISTS";
                    break;
                case OPOS.OPOSConst.OPOS_E_FAILURE:
                    strResult = "OPOS_E_FAILURE";
                    break;
                case OPOS.OPOSConst.OPOS_E_TIMEOUT:
                    strResult = "OPOS_E_TIMEOUT";
                    break;
                case OPOS.OPOSConst.OPOS_E_BUSY:
                    strResult = "OPOS_E_BUSY";
                    break;
                case OPOS.OPOSConst.OPOS_E_EXTENDED:
                    strResult = "OPOS_E_EXTENDED " + fiscalPrinter.ResultCodeExtended.ToString();
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// Returns false if the printer is not both claimed and enabled. Otherwise it checks cover
        /// open, paper out and paper near end in that order, beeps and warns for the first one
        /// found, and returns false. Near end blocks printing just as an empty roll does.
        /// </summary>
        public override bool IsPrinterStateIdle()
        {
            if (!fiscalPrinter.Claimed || !fiscalPrinter.DeviceEnabled)
                return false;

            if (fiscalPrinter.CapCoverSensor && fiscalPrinter.CoverOpen)
            {
                Messages.ShowMessageExclamationAndBeep("Attenzione! Stampante aperta!");
                return false;
            }

            if (fiscalPrinter.CapRecEmptySensor && fiscalPrinter.RecEmpty)
            {
                Messages.ShowMessageExclamationAndBeep("Attenzione! Carta esaurita, sostituire il rotolo di carta per continuare!");
                return false;
            }

            if (fiscalPrinter.CapRecNearEndSensor && fiscalPrinter.RecNearEnd)
            {
                Messages.ShowMessageExclamationAndBeep("Attenzione! Carta in esaurimento, sostituire il rotolo di carta per continuare!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the printer, drawer and display in that order and ignores any exception, so a
        /// failure on one device stops the closes after it without reaching the caller.
        /// </summary>
        public override void Close()
        {
            try
            {                
                if (fiscalPrinter != null)
                {
                    fiscalPrinter.Close();
                }
                if (cashDrawer != null)
                {
                    cashDrawer.Close();
                }
                if (lineDisplay != null)
                {
                    lineDisplay.Close();
                }
            }
            catch { }
        }


        #endregion

        #region CashDrawer
        /// <summary>
        /// Does nothing if the drawer object is null; the result of OpenDrawer is not checked.
        /// </summary>
        public void OpenCashDrawer()
        {
            if (cashDrawer != null)
                cashDrawer.OpenDrawer();
        }
        #endregion

        #region NEW

        /// <summary>
        /// Clears the display before writing, so each call replaces the whole text rather than
        /// adding to it.
        /// </summary>
        public void DisplayText(string textToDisplay)
        {
            if (lineDisplay != null)
            {
                lineDisplay.ClearText();
                lineDisplay.DisplayText(textToDisplay, 0);
            }
        }
        #endregion
        #region Credit Notes
        /// <summary>
        /// Opens a credit note as a fiscal receipt. It sends DirectIOOpenTenderBasket with data 2,
        /// where sales use 1, and then BeginFiscalReceipt with the header printed. The credit-note
        /// number is kept for EndCrediNote, and the reference receipt, date, Z report and serial
        /// arguments are not sent to the device.
        /// </summary>
        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            isFiscalModeOn = true;
            fiscalPrinter.ResetPrinter();

            this.creditNoteNumber = creditNoteNumber;

            int data = 2;
            string dataString = null;
            int result = fiscalPrinter.DirectIO(DirectIOOpenTenderBasket, ref data, ref dataString);

            ThrowExceptionOnError(result);

            result = fiscalPrinter.BeginFiscalReceipt(true);
            
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Mirrors PrintRecItem, including the quantity line and the 32-character cut, but prints
        /// the line as a refund so its amount counts against the note's total.
        /// </summary>
        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName)
        {
            string strQuantityPrice;
            if (quantity != 1)
            {
                strQuantityPrice = "";
                if (unitName == "NR" || unitName == "PZ" || unitName == "BUC" || unitName == "QTY")
                    strQuantityPrice = string.Format("{0, 10:N0} {1, 3} x {2,8:N2}", quantity, unitName, unitPrice);
                else
                    strQuantityPrice = string.Format("{0, 10:N2} {1, 3} x {2,8:N2}", quantity, unitName, unitPrice);

                PrintRecMessage(strQuantityPrice);
            }
            
            if (description.Length > 32)
                description = description.Substring(0, 32);

            int result = fiscalPrinter.PrintRecRefund(description, price, vatInfo);
            
            ThrowExceptionOnError(result);
        }

        /// <summary>
        /// Closes the note with a total in which payment equals amount, so no change is due, and
        /// uses the stored credit-note number as the description. After EndFiscalReceipt it sends
        /// the same DirectIOOpenTenderBasket with data 1 that BeginFiscalReceipt uses; the result
        /// of that last call is not checked.
        /// </summary>
        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
            isFiscalModeOn = true;

            int result = fiscalPrinter.PrintRecTotal(amount, amount, creditNoteNumber.ToString());
            
            ThrowExceptionOnError(result);

            result = fiscalPrinter.EndFiscalReceipt(true);
            
            ThrowExceptionOnError(result);


            int data = 1;
            string dataString = null;
            result = fiscalPrinter.DirectIO(DirectIOOpenTenderBasket, ref data, ref dataString);

        }
        #endregion
    }
}
