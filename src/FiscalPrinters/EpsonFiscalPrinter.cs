/*
 * Drives an Epson fiscal printer through the EpsonFP2 control behind the BasicFiscalPrinter
 * contract, turning receipt, credit-note, report, totals, display and drawer requests into control
 * operations. Init builds and configures the control for serial, USB or TCP and opens the link;
 * Init must run first, because the other device members use the control it creates. Most device
 * operations then go through CallOcxFunction, which waits for the control to be idle, picks an
 * operation by OcxFunctions code and unboxes its arguments from an object array. The return code
 * goes to RetCodeManagement, which logs it, may try to reopen the port and asks the user whether
 * to retry or cancel. PrinterStatusCheck decodes a five-character status string, shows Italian and
 * English messages and resets the printer when a document or mode is left open. Public methods
 * mostly turn a false result into an exception, and the control instance and the Ethernet socket
 * handle are shared by every call.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using EpsonFP2;
using Microsoft.PointOfService;
using BbcCore;
using NorvoVik;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Adapts the EpsonFP2 control to the fiscal printer contract, and also offers a customer
    /// display, a cash drawer and daily totals through the interfaces it implements.
    /// </summary>
    class EpsonFiscalPrinter : BasicFiscalPrinter, IHasDisplay, IHasDrawer, ITotalsProvider
    {
        /// <summary>
        /// Created anew by Init; the device members dereference it, so calling them before Init
        /// throws NullReferenceException.
        /// </summary>
        protected EpsonFP2.EpsonFPControl axEpsonFPControl;
        /// <summary>
        /// Handle returned by socketOpen for Ethernet links; it is set only in OpenComPort, and
        /// CommunicationEstablished tests this same handle.
        /// </summary>
        int socket;

        /// <summary>
        /// Asks the control the open-state question that matches the configured PortType. A port
        /// type other than serial, USB or Ethernet always yields false, which makes OpenComPort
        /// throw.
        /// </summary>
        private bool CommunicationEstablished()
        {
            if ((this.PortType == PosApp.PortType.Serial) && (axEpsonFPControl.PortIsOpen()))
                return true;

            if ((this.PortType == PosApp.PortType.USB) && (axEpsonFPControl.UsbIsOpen()))
                return true;

            if ((this.PortType == PosApp.PortType.Ethernet) && (axEpsonFPControl.socketIsOpen(socket)))
                return true;

            return false;
        }
        
        /// <summary>
        /// Opens the link only when it is not already open, so callers can invoke it before each
        /// operation. It throws when the link is still closed after the attempt; inside
        /// CallOcxFunction that exception becomes a false result.
        /// </summary>
        protected void OpenComPort()
        {
            if (!this.CommunicationEstablished())
            {
                // The 350 ms pause happens only when an open is actually attempted, so repeated
                // calls on a connected printer cost nothing.
                System.Threading.Thread.Sleep(350);
                
                if (this.PortType == PosApp.PortType.Serial)
                {
                    axEpsonFPControl.PortOpen();
                }
                else if (this.PortType == PosApp.PortType.USB)
                {
                    axEpsonFPControl.UsbOpen();
                }
                else if (this.PortType == PosApp.PortType.Ethernet)
                {
                    // The handle is stored so that CommunicationEstablished checks this same
                    // socket on every later call.
                    socket = axEpsonFPControl.socketOpen();
                }

                // The re-check after the open attempt produces the exception with the localized
                // resource text, which Init, BeginFiscalReceipt and the other callers receive when
                // the printer cannot be reached.
                if (!this.CommunicationEstablished())
                    throw new Exception(NorvoVik.Properties.Resources.FiscalPrinterMes1);
            }
        }

        /// <summary>
        /// Closes only a link that CommunicationEstablished reports open, so Init and Close can
        /// call it whether or not a link exists.
        /// </summary>
        private void CloseComPort()
        {
            if (CommunicationEstablished())
            {
                // The close call follows the port type in the same way OpenComPort chooses the
                // open call; SocketClose is given no handle.
                if (this.PortType == PosApp.PortType.Serial)
                    axEpsonFPControl.PortClose();
                else if (this.PortType == PosApp.PortType.USB)
                    axEpsonFPControl.UsbClose();
                else if (this.PortType == PosApp.PortType.Ethernet)
                    axEpsonFPControl.SocketClose();
            }
        }

        /// <summary>
        /// Overload that turns the paper-roll-near-end warning on.
        /// </summary>
        protected bool InitialCheck()
        {
            return InitialCheck(true);
        }

        /// <summary>
        /// Runs the status check and programs one printer flag only if the check passed; the return
        /// is false as soon as either step fails.
        /// </summary>
        protected bool InitialCheck(bool printRollNearEndMsg)
        {
            bool result = PrinterStatusCheck(printRollNearEndMsg);
            if (result)
            {
                //flag @ off for EJ
                short flag = 11;
                short flagValue = 1;
                // Both values are boxed as short because the FlagSettings branch unboxes pars[0]
                // and pars[1] with (short); boxed ints would throw InvalidCastException inside
                // CallOcxFunction, which would then return false.
                result = CallOcxFunction(OcxFunctions.FlagSettings, new object[] { flag, flagValue });
            }
            return result;
        }

        /// <summary>
        /// Reads the status with the buzzer value 1, decodes the first five characters of LastState
        /// into paired Italian and English messages, and returns false when any position reports a
        /// blocking state. Example: a state starting "00000" hits fourth-position case "0", so
        /// result becomes false, needReset becomes true and a reset is sent before the messages are
        /// shown.
        /// </summary>
        protected bool PrinterStatusCheck(bool enableRollNearEndWarning)
        {
            bool result;
            // Set by any state that leaves a document, a payment phase or an X, Z or S mode open;
            // it triggers a single PrinterReset after all positions are decoded.
            bool needReset = false;
            string statusDesc, firstByte, secondByte, thirdByte, fourthByte, fifthByte;
            
            //messages to print in case of user operator is operator
            string errorText, errorTextEn;
            //buzzer
            short buzzer = 1;
            // Messages build up across all five positions, so several problems are reported
            // together in one dialog per language.
            errorText = "";
            errorTextEn = "";

            // When the status call itself fails, nothing below is decoded, no reset is sent and no
            // status dialog appears, because RetCodeManagement has already shown its own prompt.
            result = CallOcxFunction(OcxFunctions.PrinterStatus, new object[] { buzzer });
            if (result)
            {
                // The Substring calls below need LastState to hold at least five characters; a
                // shorter string throws ArgumentOutOfRangeException out of this method.
                statusDesc = axEpsonFPControl.LastState;

                firstByte = statusDesc.Substring(0, 1);
                // Position one: only "3" blocks; "2" is a warning shown when enabled, and unlisted
                // characters change nothing.
                switch (firstByte)
                {
                    case "0":
                        {
                            //free of errors
                            break;
                        }
                    // Off-line in the first position is accepted with no message.
                    case "1":
                        {
                            //printer off-line (the printer is not switched on or connection is not yet performed)
                            break;
                        }
                    case "2":
                        {
                            //printer drawer open or out of paper
                            if (enableRollNearEndWarning)
                            {
                                errorText += "Attenzione! Rotolo di carta in esaurimento!" + System.Environment.NewLine;
                                errorTextEn += "Warning! Paper roll near to end!" + System.Environment.NewLine;
                            }
                            // result is already true on this path; the state is treated as a
                            // warning only.
                            result = true;
                            break;
                        }
                    // Blocks the operation but does not request a reset.
                    case "3":
                        {
                            errorText += "Stampante OFF-LINE (aperta o fine carta)" + System.Environment.NewLine;
                            errorTextEn += "Printer OFF-LINE (latch open or out of paper)" + System.Environment.NewLine;
                            result = false;
                            break;
                        }
                }

                // Position two: "1" is a warning like the first position's "2", while 2 to 5 block
                // the operation without requesting a reset.
                secondByte = statusDesc.Substring(1, 1);
                switch (secondByte)
                {
                    case "0":
                        {
                            //free of errors
                            break;
                        }
                    case "1":
                        {
                            //near to end of electronic journal
                            if (enableRollNearEndWarning)
                            {
                                errorText += "Attenzione! Rotolo di carta in esaurimento!" + System.Environment.NewLine;
                                errorTextEn += "Warning! Paper roll near to end!" + System.Environment.NewLine;
                            }
                            // Warning only: result keeps the value set by the first byte.
                            break;
                        }
                    case "2":
                        {
                            //electronic journal must be formatted
                            errorText += "Electronic Journal must be formatted " + System.Environment.NewLine;
                            errorTextEn += "Il DGFE deve essere formattato " + System.Environment.NewLine;
                            result = false;
                            break;
                        }
                    case "3":
                        {
                            //the e.j. is not the current one
                            errorText += "The Electronic Journal is not the current one " + System.Environment.NewLine;
                            errorTextEn += "Il DGFE non è quello correntemente in uso " + System.Environment.NewLine;
                            result = false;
                            break;
                        }
                    case "4":
                        {
                            //e.j. coming from other printer
                            errorText += "Electronic Journal coming from other printer " + System.Environment.NewLine;
                            errorTextEn += "DGFE di atro misuratore" + System.Environment.NewLine;
                            result = false;
                            break;
                        }
                    case "5":
                        {
                            //e.j. completed
                            errorText += "Electronic Journal completed " + System.Environment.NewLine;
                            errorTextEn += "DGFE esaurito" + System.Environment.NewLine;
                            result = false;
                            break;
                        }
                }

                // Position three is read, but neither listed mode changes the result or the
                // messages.
                thirdByte = statusDesc.Substring(2, 1);
                switch (thirdByte)
                {
                    case "0":
                        {
                            //status of printer NOT in alternate mode
                            break;
                        }
                    case "1":
                        {
                            //status of printer in alternate mode
                            break;
                        }
                }

                // Position four: states 1, 6, A and B are accepted, and every other listed state
                // blocks and requests a reset, since the printer still holds an open receipt,
                // document or payment phase.
                fourthByte = statusDesc.Substring(3, 1);
                switch (fourthByte)
                {
                    //1 -> receipt non paying
                    //A -> recept express non paying
                    case "0":
                        {
                            //fiscal receipt opened
                            errorText += "Scontrino Fiscale Aperto." + System.Environment.NewLine;
                            errorTextEn += "Fiscal receipt open." + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    case "1":
                        {
                            //free state
                            break;
                        }
                    case "2":
                        {
                            //not fiscal transaction opened
                            errorText += "Scontrino Non Fiscale Aperto." + System.Environment.NewLine;
                            errorTextEn += "Not Fiscal receipt open." + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    case "3":
                        {
                            //receipt phase -> payment phase opened
                            errorText += "Pagamento in corso." + System.Environment.NewLine;
                            errorTextEn += "Payment phase open." + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    // Codes 4 and 5 share one handler, so both report a negative receipt and
                    // request a reset.
                    case "4":
                    case "5":
                        {
                            //fiscal transaction opened in negative way
                            errorText += "Scontrino Fiscale in Negativo." + System.Environment.NewLine;
                            errorTextEn += "Fiscal receipt with negative amount." + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    case "6":
                        {
                            //free state (JavaPos/OPOS mode)
                            break;
                        }
                    case "7":
                        {
                            //waiting receipt closure (JavaPos/OPOS mode)
                            errorText += "Attesa chiusura scontrino in modalità JavaPos/OPOS" + System.Environment.NewLine;
                            errorTextEn += "Waiting for receipt close in JavaPos/OPOS Mode" + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    case "8":
                        {
                            //fiscal document opened
                            errorText += "Documento fiscale aperto." + System.Environment.NewLine;
                            errorTextEn += "Fiscal Document open." + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    case "A":
                        {
                            //free state
                            break;
                        }
                    // Accepted with no message and no reset.
                    case "B":
                        {
                            //waiting unblock using 106E (JavaPos/OPOS mode)
                            break;
                        }
                }

                // Position five accepts 0, blocks and requests a reset for 1, 2 and 3, and ignores
                // any other character.
                fifthByte = statusDesc.Substring(4, 1);
                //0 -> free status
                switch (fifthByte)
                {
                    case "0":
                        {
                            break;
                        }
                    case "1":
                        {
                            //printer in X mode
                            errorText += "Stampante in Stato X" + System.Environment.NewLine;
                            errorTextEn += "Printer operating in X status" + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    case "2":
                        {
                            //printer in Z mode
                            errorText += "Stampante in Stato Z" + System.Environment.NewLine;
                            errorTextEn += "Printer operating in Z status" + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                    case "3":
                        {
                            //printer in S mode
                            errorText += "Stampante in Stato S" + System.Environment.NewLine;
                            errorTextEn += "Printer operating in S status" + System.Environment.NewLine;
                            result = false;
                            needReset = true;
                            break;
                        }
                }
            }

            // Only one reset is attempted, with the same buzzer value, and result takes its
            // outcome here; a failed reset also adds a message pair to both texts.
            if (needReset)
            {
                result = CallOcxFunction(OcxFunctions.PrinterReset, new object[] { buzzer });
                if (!result)
                {
                    errorTextEn += "Automatic Printer Reset Failed" + System.Environment.NewLine;
                    errorText += "Fallito Tentativo di Reset Automatico" + System.Environment.NewLine;
                }
            }

            // Italian text first, English second, each in its own exclamation dialog; every append
            // above adds to both strings, so either both dialogs appear or neither does.
            if (!string.IsNullOrEmpty(errorText))
                BbcCore.Messages.ShowMessageExclamation(errorText);
            if (!string.IsNullOrEmpty(errorTextEn))
                BbcCore.Messages.ShowMessageExclamation(errorTextEn);

            return result;
        }

        /// <summary>
        /// Polls OCXBusy every 100 ms and gives up with OP_ERR_OCXBUSY once three seconds have
        /// passed; an idle control returns OP_OK at once without sleeping. Example: a control busy
        /// for 1.2 s costs about 12 sleeps and then returns OP_OK, while one still busy at 3 s
        /// returns the busy code, which RetCodeManagement handles in its default branch.
        /// </summary>
        private EpsonFP2.enumEPS_OP_RETVALUE WaitForOcx()
        {
            EpsonFP2.enumEPS_OP_RETVALUE result = EpsonFP2.enumEPS_OP_RETVALUE.OP_OK;
            DateTime start = DateTime.Now;
            while (axEpsonFPControl.OCXBusy)
            {
                DateTime end = DateTime.Now;

                if ((end - start).Seconds >= 3)
                {
                    result = EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_OCXBUSY;
                    break;
                }

                // rise thread to let enter pending OnMessage
                System.Threading.Thread.Sleep(100);
            }
            return result;
        }

        /// <summary>
        /// Each attempt waits for the control, runs the operation chosen by function with arguments
        /// unboxed from pars, and lets RetCodeManagement classify the return as success, retry or
        /// abort. A retry happens only when the user picks Retry, up to five attempts in all. Any
        /// exception, such as an InvalidCastException from a wrongly boxed argument or an
        /// OpenComPort failure, goes to HandleException and the method returns false with no
        /// further attempt.
        /// </summary>
        protected bool CallOcxFunction(OcxFunctions function, params object[] pars)
        {
            // Becomes true only when an attempt is classified 0.
            bool result = false;

            try
            {
                // errManage 1 takes one attempt off this count, while 0 and 2 set it to zero.
                // Example: four failures answered with Retry and a success on the fifth attempt
                // return true; a fifth failure ends the loop with false even if the user chose
                // Retry again.
                int retryRemaining = 5;
                do
                {
                    int errManage;
                    // After a busy timeout the switch is skipped and the busy code goes straight
                    // to RetCodeManagement, so a busy control uses up an attempt like any other
                    // failure.
                    EpsonFP2.enumEPS_OP_RETVALUE retCode = WaitForOcx();
                    if (retCode == EpsonFP2.enumEPS_OP_RETVALUE.OP_OK)
                    {
                        // Each branch reads pars by position and casts to the exact types the
                        // control method takes, so callers must box shorts as short, prices as
                        // decimal and quantities as float. A function with no case here leaves
                        // retCode at OP_OK and is reported as success without any printer call.
                        switch (function)
                        {
                            // Programs one printer flag with the two shorts InitialCheck sends.
                            case OcxFunctions.FlagSettings:
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opProgFlag((short)pars[0], (short)pars[1]);
                                break;
                            case OcxFunctions.PrinterReset:
                                // PrinterStatusCheck calls this with the buzzer value as its only
                                // argument.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opResetPrinter((short)pars[0]);
                                break;
                            case OcxFunctions.PrinterStatus:
                                // Fills LastState, which PrinterStatusCheck decodes once this
                                // returns.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opReadStato((short)pars[0]);
                                break;
                            case OcxFunctions.AdditionalRow:
                                // Called through the _EpsonFPControl interface rather than the
                                // class, with an empty string as the last argument.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)((EpsonFP2._EpsonFPControl)axEpsonFPControl).opAddRowDesc((short)pars[0], (short)pars[1], (short)pars[2], (short)pars[3], (string)pars[4], "");
                                break;
                            case OcxFunctions.NonFiscalRow:
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opDatiSNoFisc((short)pars[0], (short)pars[1], (string)pars[2]);
                                break;
                            case OcxFunctions.OpenFiscalReceipt:
                                // Opens the fiscal receipt with the mode short sent by
                                // BeginFiscalReceipt.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opApriScontrinoFiscale((short)pars[0]);
                                break;
                            case OcxFunctions.PrintReturnGoods:
                                // Description comes second and the float quantity third; pars[5]
                                // is unboxed as int and narrowed with Convert.ToInt16, and
                                // PrintRecRefund places an EPS_ALIGNLIGHT value there.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opRepartoResoLight((short)pars[0], (string)pars[1], (float)pars[2], (decimal)pars[3], (short)pars[4], Convert.ToInt16((int)pars[5]));
                                break;
                            case OcxFunctions.PrintSale:
                                // Here the float quantity comes second and the description third,
                                // the reverse of the return and void branches, and pars[5] must be
                                // an EPS_ALIGNLIGHT value.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opRepartoLight((short)pars[0], (float)pars[1], (string)pars[2], (decimal)pars[3], (short)pars[4], (EpsonFP2.enumEPS_ALIGNLIGHT)pars[5]);
                                break;
                            case OcxFunctions.ArticleDiscount:
                                // pars[5] is unboxed as int; PrintRecItemAdjustment places an
                                // EPS_ALIGNLIGHT value there.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opValMinusLight((short)pars[0], (string)pars[1], (decimal)pars[2], (short)pars[3], (short)pars[4], Convert.ToInt16((int)pars[5]));
                                break;
                            case OcxFunctions.PrintSubTotal:
                                // pars[1] must be an enumTipoStampaVisSubTotale value and pars[2]
                                // the label text.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opStampaVisSubtotale((short)pars[0], (EpsonFP2.enumTipoStampaVisSubTotale)pars[1], (string)pars[2]);
                                break;
                            case OcxFunctions.SubtotalDiscount:
                                // Takes the row mode and a decimal amount.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opSubTotAbbuono((short)pars[0], (decimal)pars[1]);
                                break;
                            case OcxFunctions.PrintBarcode:
                                // The first six shorts from pars fill the layout parameters, two
                                // empty strings are fixed, and pars[6] and pars[7] supply the type
                                // code and the barcode text.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opPrintBarcodeExtended((short)pars[0], (short)pars[1], (short)pars[2], (short)pars[3], (short)pars[4], (short)pars[5], "", "", (short)pars[6], (string)pars[7]);
                                break;
                            case OcxFunctions.CloseReceipt:
                                // pars[3] selects the payment type, and pars[5] is unboxed as int,
                                // so callers put an EPS_ALIGNLIGHT value there.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opPaymentLight((short)pars[0], (string)pars[1], (decimal)pars[2], (EpsonFP2.enumPAYMENT_TYPE)pars[3], (short)pars[4], Convert.ToInt16((int)pars[5]));
                                break;
                            case OcxFunctions.CancelLastSale:
                                // Same layout as PrintRecVoidItem, except that pars[5] is unboxed
                                // as int rather than short.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opRepartoStornoLight((short)pars[0], (string)pars[1], (float)pars[2], (decimal)pars[3], (short)pars[4], Convert.ToInt16((int)pars[5]));
                                break;
                            // The reporting, drawer, clock and identity branches from here on open
                            // the link themselves before the call, so they also run after Close;
                            // an open failure throws into the catch below.
                            case OcxFunctions.ReadTotalCashAmount:
                                OpenComPort();
                                // The daily total is left in LastTotaleImportiLetti for the caller
                                // to read.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opReadTotaleFinanziarioContanti(EpsonFP2.enumEPS_PERIODO.EPS_GIORNALIERO);
                                break;
                            case OcxFunctions.ReadTotalCreditNotes:
                                OpenComPort();
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opReadTotaleFinanziarioNoteDiCredito(EpsonFP2.enumEPS_PERIODO.EPS_GIORNALIERO);
                                break;
                            case OcxFunctions.ReadDepartmentAmount:
                                OpenComPort();
                                // pars[0] is the department number as a boxed short.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opReadTotaleFinanziarioReparto(EpsonFP2.enumEPS_PERIODO.EPS_GIORNALIERO, (short)pars[0]);
                                break;
                            case OcxFunctions.PrintJournal:
                                OpenComPort();
                                // Prints the journal for a single day, with today's day, month and
                                // year passed as both the start and the end of the range.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opZDGFEDate(1, Convert.ToInt16(DateTime.Now.Day), Convert.ToInt16(DateTime.Now.Month), Convert.ToInt16(DateTime.Now.Year), Convert.ToInt16(DateTime.Now.Day), Convert.ToInt16(DateTime.Now.Month), Convert.ToInt16(DateTime.Now.Year));
                                break;
                            case OcxFunctions.ZReport:
                                OpenComPort();
                                // pars[0] is the close type that PrintZReport sends.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opZChiusuraFisc((short)pars[0]);
                                break;
                            case OcxFunctions.XFinancialNonFiscalReport:
                                OpenComPort();
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opXTotFinGior((short)pars[0]);
                                break;
                            case OcxFunctions.OpenCashDrawer:
                                OpenComPort();
                                // The drawer number is fixed at 1, and pars is not read.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opApriCassetto(1);
                                break;
                            case OcxFunctions.SetDateTime:
                                OpenComPort();
                                // The five shorts come straight from SetDate, in the order
                                // opProgDataOra receives them.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opProgDataOra((short)pars[0], (short)pars[1], (short)pars[2], (short)pars[3], (short)pars[4]);
                                break;
                            case OcxFunctions.PrinterRTStatus:
                                OpenComPort();
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opReadStatoRT((short)pars[0]);
                                break;
                            case OcxFunctions.PrinterSerialNumber:
                                OpenComPort();
                                retCode = (enumEPS_OP_RETVALUE)axEpsonFPControl.opReadMatrFisc((short)pars[0]);
                                break;
                            case OcxFunctions.OpenCreditNote:
                                // Makes the same description-row call as AdditionalRow; only the
                                // enum member differs.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)((EpsonFP2._EpsonFPControl)axEpsonFPControl).opAddRowDesc((short)pars[0], (short)pars[1], (short)pars[2], (short)pars[3], (string)pars[4], "");
                                break;
                            case OcxFunctions.CloseCreditNote:
                                // Same control call as CloseReceipt, but here pars[5] is unboxed
                                // directly as short.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opPaymentLight((short)pars[0], (string)pars[1], (decimal)pars[2], (EpsonFP2.enumPAYMENT_TYPE)pars[3], (short)pars[4], (short)pars[5]);
                                break;
                            case OcxFunctions.PrintCreditNoteItem:
                                // Same control call as PrintReturnGoods, but pars[5] must be a
                                // boxed short.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opRepartoResoLight((short)pars[0], (string)pars[1], (float)pars[2], (decimal)pars[3], (short)pars[4], (short)pars[5]);
                                break;
                            case OcxFunctions.PrintRecVoidItem:
                                // Same control call as CancelLastSale, but pars[5] must be a boxed
                                // short.
                                retCode = (EpsonFP2.enumEPS_OP_RETVALUE)axEpsonFPControl.opRepartoStornoLight((short)pars[0], (string)pars[1], (float)pars[2], (decimal)pars[3], (short)pars[4], (short)pars[5]);
                                break;
                        }
                    }

                    // Also called after a busy timeout, so the user is asked about a busy control
                    // too.
                    errManage = RetCodeManagement(retCode, retryRemaining);

                    // 0 ends with success, 1 uses one attempt and loops, and 2 (the user
                    // cancelled) ends with failure.
                    switch (errManage)
                    {
                        case 0:
                            {
                                result = true;
                                retryRemaining = 0;
                                break;
                            }
                        case 1:
                            {
                                result = false; retryRemaining--;
                                break;
                            }
                        default:
                            {
                                result = false;
                                retryRemaining = 0;
                                break;
                            }
                    }
                }
                while (retryRemaining > 0);

            }
            catch (Exception exception)
            {
                // No attempt follows an exception, and result is false at this point because it is
                // only set true on the path that also ends the loop.
                BbcCore.ErrorHandling.HandleException(exception);
            }
            return result;
        }

        /// <summary>
        /// Prints two additional description rows before the receipt opens: a rule line as row 1
        /// and a single-space row 2. Row 2 is sent only when row 1 succeeded.
        /// </summary>
        private bool PrintHeader()
        {
            bool result = false;

            short additionalFiscalTypeRow = 1;
            short fontID = 1;
            short lineNumber = 1;
            short attribute = 2;// centered
            string rowContent = "    ________________________________";
            result = CallOcxFunction(OcxFunctions.AdditionalRow, new object[] { additionalFiscalTypeRow, fontID, lineNumber, attribute, rowContent });
            
            if (result)
            {
                lineNumber = 2;
                attribute = 1;
                rowContent = " ";
                result = CallOcxFunction(OcxFunctions.AdditionalRow, new object[] { additionalFiscalTypeRow, fontID, lineNumber, attribute, rowContent });
            }

            return result;
        }

        /// <summary>
        /// Gestisce il valore di ritorno dei comandi.
        /// </summary>
        /// <param name="errLevel">valore di ritorno del comando</param>
        /// <param name="retryRemaining">numero di ritentativi rimasti</param>
        /// <returns> 0: nessun errore, 1: ripeti comando, 2: abortisci</returns>
        private int RetCodeManagement(EpsonFP2.enumEPS_OP_RETVALUE errLevel, int retryRemainig)
        {
            // Maps a control return code to a pair of descriptions and an action. Every non-OK
            // outcome ends in a Retry/Cancel dialog, so a returned 1 or 2 comes from the user's
            // answer and not from the code alone.
            string errCodeDescriptionIta = "";
            string errCodeDescriptionEng = "";
            string errorsDescriptions = "";

			// Starts at 0 so that the two printer codes handled first under EERR pass through as
			// success with no dialog.
			int errManage = 0;
            switch (errLevel)
            {
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_OK:
                    {
                        errManage = 0;
                        break;
                    }
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_NOCOLL:
                    {
                        errCodeDescriptionEng = "Printer off or not connected or wrong communication setup";
                        errCodeDescriptionIta = "Stampante spenta o cavo scollegato.";
                        errManage = 1;
                        break;
                    }
                // For a port found closed, the code tries to reopen it and discards any exception;
                // the user prompt and the next attempt in CallOcxFunction then show whether the
                // reopen worked.
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_USBCONNFAILED:
                    {
                        errCodeDescriptionEng = "USB found closed. Tried automatic recovery";
                        errCodeDescriptionIta = "Trovato porta USB chiusa. Tentata apertura";
                        try
                        {
                            OpenComPort();
                        }
                        catch
                        {
                        }
                        errManage = 1;
                        break;
                    }
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_PORTCLOSE:
                    {
                        errCodeDescriptionEng = "Communication port has been found closed. Tried automatic recovery";
                        errCodeDescriptionIta = "Trovato porta seriale chiusa. Tentata apertura";
                        try
                        {
                            OpenComPort();
                        }
                        catch
                        {
                        }
                        errManage = 1;
                        break;
                    }
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_TIMEOUT:
                    {
                        errCodeDescriptionEng = "Communication Time out error";
                        errCodeDescriptionIta = "Time out nella comunicazione";
                        errManage = 1;
                        break;
                    }
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_CHKS:
                    {
                        errCodeDescriptionEng = "Message checkSum error";
                        errCodeDescriptionIta = "Errore di checksum";
                        errManage = 1;
                        break;
                    }
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_ACKTIMEOUT:
                    {
                        errCodeDescriptionEng = "Communication Time out error";
                        errCodeDescriptionIta = "Time out nella comunicazione";
                        errManage = 1;
                        break;
                    }
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_STXTIMEOUT:
                    {
                        errCodeDescriptionEng = "Communication Time out error";
                        errCodeDescriptionIta = "Time out nella comunicazione";
                        errManage = 1;
                        break;
                    }
                // Puts back the same Euro currency setting that Init applies, before the retry.
                case EpsonFP2.enumEPS_OP_RETVALUE.OP_ERR_EUROLOCK:
                    {
                        errCodeDescriptionEng = "EUROLOCK property not set. Tried automatic recovery";
                        errCodeDescriptionIta = "Proprietà eurolock non settata correttamente. Tentato di set up automatico";
                        axEpsonFPControl.EuroSettings = EpsonFP2.enumEPS_EUROSETTINGS.EPS_EUROSETTINGS_EURO;
                        errManage = 1;
                        break;
                    }
                // The detailed printer code is read from LastEERR and mapped to a description that
                // is appended to a shared first line.
                case EpsonFP2.enumEPS_OP_RETVALUE.EERR:
                    {
                        //eetract errorcode
                        EpsonFP2.enumEPS_INT_ERR printerError = (EpsonFP2.enumEPS_INT_ERR)(axEpsonFPControl.LastEERR);

                        errCodeDescriptionIta = "Codice di errore generato dalla stampante" + System.Environment.NewLine;
                        errCodeDescriptionEng = "Error code generated by the printer" + System.Environment.NewLine;

                        switch (printerError)
                        {
                            // This code and the next one return 0, so CallOcxFunction treats the
                            // operation as successful and no dialog is shown.
                            case EpsonFP2.enumEPS_INT_ERR.EERR_CARTA_GIORNALE:
                                {
                                    errManage = 0;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_CARTA_SCONTRINO:
                                {
                                    errManage = 0;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_OFFLINE:
                                {
                                    errCodeDescriptionIta += "Printer OFF-LINE";
                                    errCodeDescriptionEng += "Stampante OFF-LINE";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_SLIP_KO:
                                {
                                    errCodeDescriptionEng += "Slip-printer not connected";
                                    errCodeDescriptionIta += "Stampante slip non collegata";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_TASTO_ERRATO:
                                {
                                    errCodeDescriptionEng += "Pressed a wrong key";
                                    errCodeDescriptionIta += "Premuto tasto errato";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_DATA_INFERIORE:
                                {
                                    errCodeDescriptionEng += "Attempt to set date and time with inconsistent data";
                                    errCodeDescriptionIta += "Tentativo di programmare data e ora con valori impropri";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_DATA_ERRATA:
                                {
                                    errCodeDescriptionEng += "Attempt to set date and time with inconsistent data";
                                    errCodeDescriptionIta += "Tentativo di programmare data e ora con valori impropri";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_SEQUENZA_ERRATA:
                                {
                                    errCodeDescriptionEng += "Wrong commands sequence";
                                    errCodeDescriptionIta += "Sequenza comandi errata";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_DATI_INESISTENTI:
                                {
                                    errCodeDescriptionEng += "Looking for unexisting data";
                                    errCodeDescriptionIta += "Dati richiesti inesistenti";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_VALORE_ERRATO:
                                {
                                    errCodeDescriptionEng += "One of the values is out of range";
                                    errCodeDescriptionIta += "Uno dei campi del messaggio è fuori range";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_PROG_MATRICOLA:
                                {
                                    errCodeDescriptionEng += "The Fiscal Printer has no serial number";
                                    errCodeDescriptionIta += "La stampante non è stata immatricolata";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_GIA_ESISTENTE:
                                {
                                    errCodeDescriptionEng += "Operation not possible because already done";
                                    errCodeDescriptionIta += "Non possibile perchè già fatto";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_NON_PREVISTO:
                                {
                                    errCodeDescriptionIta += "Operazione non possibile";
                                    errCodeDescriptionEng += "Not possible";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_IMPOSSIBILE_ORA:
                                {
                                    errCodeDescriptionEng += "Not possible now";
                                    errCodeDescriptionIta += "Impossibile ora";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_NON_POSSIBILE:
                                {
                                    errCodeDescriptionIta += "Operazione non possibile";
                                    errCodeDescriptionEng += "Not possible";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_SCRITTA_INVALIDA:
                                {
                                    errCodeDescriptionEng += "A word not allowed in the text";
                                    errCodeDescriptionIta += "La descrizione contiene una parola non ammessa";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_SUPERA_VALORE:
                                {
                                    errCodeDescriptionEng += "A value above the max allowed";
                                    errCodeDescriptionIta += "Un valore supera il massimo ammesso";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_SUPERA_LIMITE:
                                {
                                    errCodeDescriptionEng += "A value above the max allowed";
                                    errCodeDescriptionIta += "Un valore supera il massimo ammesso";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_NON_PROGRAMMATO:
                                {
                                    errCodeDescriptionIta += "Un programmazione richiesta non è stata effettuata";
                                    errCodeDescriptionEng += "A data has not been programmed";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_CHIUDI_SCONTRINO:
                                {
                                    errCodeDescriptionEng += "Receipt must be closed";
                                    errCodeDescriptionIta += "Lo scontrino deve essere chiuso";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_CHIUDI_PAGAMENTO:
                                {
                                    errCodeDescriptionEng += "Payment must be closed";
                                    errCodeDescriptionIta += "Il pagamento deve essere chiuso";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_MANCA_OPERATORE:
                                {
                                    errCodeDescriptionEng += "Operator has not been logged";
                                    errCodeDescriptionIta += "L'operatore non è stato attivato";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_CASSA_INFERIORE:
                                {
                                    errCodeDescriptionEng += "The money in the cash is not enough for the operation";
                                    errCodeDescriptionIta += "L'ammontare di cassa non è sufficiente";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_OLTRE_PROGRAMMAZ:
                                {
                                    errCodeDescriptionEng += "A value above the max allowed";
                                    errCodeDescriptionIta += "Un valore supera il massimo ammesso";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_PC_NON_COLLEGATO:
                                {
                                    errCodeDescriptionEng += "Communication error (No ACK received)";
                                    errCodeDescriptionIta += "Errore comunicazione (non ricevuto ACK)";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_MANCA_MODULO:
                                {
                                    errCodeDescriptionEng += "Paper is missing in the slip printer";
                                    errCodeDescriptionIta += "Manca modulo carta nella stampante slip";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_CHECKSUM_ERRATO:
                                {
                                    errCodeDescriptionEng += "Checksum error";
                                    errCodeDescriptionIta += "Errore nel checkSum";
                                    errManage = 1;
                                    break;
                                }
                            case EpsonFP2.enumEPS_INT_ERR.EERR_DATI_INESISTENTI_PC:
                                {
                                    errCodeDescriptionIta += "Richiesti dati inesistenti al PC";
                                    errCodeDescriptionEng += "The Required data to PC are not existing";
                                    errManage = 1;
                                    break;
                                }
                            // An unlisted printer code still gets a retry prompt with the generic
                            // text.
                            default:
                                {
                                    errCodeDescriptionEng += "Not coded error";
                                    errCodeDescriptionIta += "Errore non codificato";
                                    errManage = 1;
                                    break;
                                }
                        }
                        break;
                    }
                // Every other control code lands here, including the OP_ERR_OCXBUSY that
                // WaitForOcx returns on timeout.
                default:
                    {
                        errCodeDescriptionEng = "Not coded error";
                        errCodeDescriptionIta = "Errore non codificato";
                        errManage = 1;
                        break;
                    }
            }

            // For any failure, the English text and the Italian text with the code name are
            // logged, and then the user is asked; only the dialog result decides between 1 and 2.
            if (errManage != 0)
            {
                errorsDescriptions = "An error has occured!" + System.Environment.NewLine;
                if (errLevel == EpsonFP2.enumEPS_OP_RETVALUE.EERR)
                {
                    errorsDescriptions += " Printer error code = <" + errLevel.ToString() + ">" + System.Environment.NewLine;
                }
                errorsDescriptions += errCodeDescriptionEng + System.Environment.NewLine;

                BbcCore.LogHandling.LogMessageToDisk(errorsDescriptions);
                BbcCore.LogHandling.LogMessageToDisk(errCodeDescriptionIta + " ErrorCode " + errLevel.ToString());

                // Retry keeps errManage at 1, so CallOcxFunction tries again if attempts remain;
                // any other result, including closing the dialog, gives 2 and stops the loop.
                if (BbcCore.Messages.ShowMessageQuestion(errCodeDescriptionIta + System.Environment.NewLine + NorvoVik.Properties.Resources.FiscalPrintersEpsonFiscalPrinterCheckPrinter, System.Windows.Forms.MessageBoxButtons.RetryCancel) == System.Windows.Forms.DialogResult.Retry)
                {
                    errManage = 1;
                    BbcCore.LogHandling.LogMessageToDisk("The user wants to retry");
                }
                else
                {
                    errManage = 2;
                    BbcCore.LogHandling.LogMessageToDisk("The user aborded");
                }
            }
            return errManage;
        }
        
        /// <summary>
        /// Selects the branch in CallOcxFunction, and each member fixes the order and boxed types
        /// expected in pars; a new member needs a matching case there, or calls using it report
        /// success without reaching the printer.
        /// </summary>
        protected enum OcxFunctions : int
        {
            FlagSettings = 0,
            PrinterReset = 1,
            PrinterStatus = 2,
            AdditionalRow = 3,
            NonFiscalRow = 4,
            OpenFiscalReceipt = 5,
            PrintReturnGoods = 6,
            PrintSale = 7,
            ReadDepartmentAmount = 8,
            ReadTotalCashAmount = 9,
            ReadTotalCreditNotes = 10,
            PrintJournal = 11,
            ArticleDiscount = 12,
            PrintSubTotal = 13,
            SubtotalDiscount = 14,
            PrintBarcode = 15,
            CancelLastSale = 16,
            CloseReceipt = 17,
            ZReport = 18,
            OpenCashDrawer = 19,
            SetDateTime = 20,
            XFinancialNonFiscalReport = 21,
            PrinterRTStatus = 22,
            PrinterSerialNumber = 23,
            OpenCreditNote = 24,
            CloseCreditNote = 25,
            PrintCreditNoteItem = 26,
            PrintRecVoidItem = 27,
        }

        protected string lastZReportNumber;
        protected string fiscalPrinterSN;

        /// <summary>
        /// Identifies the printer to the base class as an Epson device of the generic model.
        /// </summary>
        public override BasicFiscalPrinter.PrinterManufacturers PrinterManufacturer
        {
            get
            {
                return PrinterManufacturers.Epson;
            }
        }
        public override BasicFiscalPrinter.PrinterModels PrinterModel
        {
            get
            {
                return PrinterModels.Generic;
            }
        }
        public bool CanReadTotalsGroupedByTransactionSign
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Starts at 0 and changes only when ReadFiscalTicketNumber gets a zero return from the
        /// printer.
        /// </summary>
        private int printerReceiptNumber = 0;
        public override Int32 PrinterReceiptNumber
        {
            get { return printerReceiptNumber; }
        }
        public override BasicFiscalPrinter.PrinterConnectionModes PrinterConnectionMode
        {
            get { return PrinterConnectionModes.COM; }
        }

        /// <summary>
        /// Opens the link, runs the status check without the roll warning, prints the header when
        /// asked, then opens the receipt in mode 1. The first false result stops the chain and
        /// becomes one generic exception; a failure to open the link throws the resource message
        /// instead.
        /// </summary>
        public override void BeginFiscalReceipt(bool printHeader)
        {
            OpenComPort();
            bool res = this.CommunicationEstablished();
            if (res)
            {
                res = this.InitialCheck(false);
            }
            if (res && printHeader)
            {
                res = this.PrintHeader();
            }
            if (res)
            {
                short openingMode = 1;
                res = this.CallOcxFunction(OcxFunctions.OpenFiscalReceipt, new object[] { openingMode });
            }
            if (!res)
                throw new Exception("Failed to begin fiscal receipt!");
        }

        /// <summary>
        /// Closes the receipt through the control directly, outside the retry and prompt of
        /// CallOcxFunction, then checks the status again; that check's result is ignored, but it
        /// can still show messages and reset the printer.
        /// </summary>
        public override void EndFiscalReceipt(bool printHeader)
        {
            axEpsonFPControl.EndFiscalReceipt(1);
            PrinterStatusCheck(false);
        }

        /// <summary>
        /// Starts the non-fiscal document through the control directly, so no retry or prompt
        /// applies and the control's return value is not checked.
        /// </summary>
        public override void BeginNonFiscal()
        {
            OpenComPort();
            bool result = this.CommunicationEstablished();

            if (result)
            {
                short receiptType = 1;  // always use complete close receipt code
                axEpsonFPControl.BeginNoFiscalReceipt(receiptType);
            }
        }

        /// <summary>
        /// Closes the non-fiscal document directly and then runs the status check, whose result is
        /// ignored.
        /// </summary>
        public override void EndNonFiscal()
        {
            short openingMode = 1;  // always use complete close receipt code
            axEpsonFPControl.EndNoFiscalReceipt(openingMode); //does the close receipt
            PrinterStatusCheck(false);
        }

        public override void PrintNormal(FiscalPrinterStations station, string data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sells one line in the department given by vatInfo, with quantity sent as float and
        /// unitPrice as the price. Convert.ToInt16 throws OverflowException for a vatInfo above
        /// 32767, before any printer call.
        /// </summary>
        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            short additionalRowMode = 1;
            short reparto = Convert.ToInt16(vatInfo);
            EpsonFP2.enumEPS_ALIGNLIGHT alignment = EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX;

            bool res = this.CallOcxFunction(OcxFunctions.PrintSale, new object[] { additionalRowMode, Convert.ToSingle(quantity), (string)description
                        , unitPrice, reparto, alignment });

            if (!res)
                throw new Exception("Failed to print rec item!");
        }

        public override void PrintRecItemVoid(string description, decimal price, Int32 quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            short additionalRowMode = 1;
            short reparto = Convert.ToInt16(vatInfo);
            // Boxed as short because the PrintRecVoidItem branch unboxes pars[5] as short.
            short fakeStornoMode = 1;

            bool res = this.CallOcxFunction(OcxFunctions.PrintRecVoidItem, new object[] { additionalRowMode, (string)description, Convert.ToSingle(quantity)
                        , unitPrice, reparto, fakeStornoMode });

            if (!res)
                throw new Exception("Failed to print rec item void!");
        }

        /// <summary>
        /// Sends the adjustment as a value line with multiplier 0 in the vatInfo department,
        /// passing amount unchanged.
        /// </summary>
        public override void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            short additionalRowMode = 1;
            short multiplier = 0;
            short reparto = Convert.ToInt16(vatInfo);
            EpsonFP2.enumEPS_ALIGNLIGHT alignment = EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX;

            bool res = this.CallOcxFunction(OcxFunctions.ArticleDiscount, new object[] { additionalRowMode, (string)description, amount
                        , multiplier, reparto, alignment });

            if (!res)
                throw new Exception("Failed to print item adjustment!");
        }

        /// <summary>
        /// Adds one row with font 4 as row 1, cut to the first 40 characters, so a 55-character
        /// message prints characters 0 to 39. A null message throws before anything reaches the
        /// printer.
        /// </summary>
        public override void PrintRecMessage(string message)
        {
            short fiscalTypeRowMode = 1;
            short fontId = 4;
            short row = 0;
            row = (short)(row + 1);
            short attribute = 1; //right aligned

            bool res = this.CallOcxFunction(OcxFunctions.AdditionalRow, new object[] { fiscalTypeRowMode, fontId, row
                        , attribute, message.Substring(0, Math.Min(40, message.Length)) });

            if (!res)
                throw new Exception("Failed to print message!");
        }

        /// <summary>
        /// Sends each message as its own row, numbered from 1 in list order, with font 2 and the
        /// same 40-character cut. The first failure throws, and rows sent before it stay printed;
        /// an empty list sends nothing.
        /// </summary>
        public override void PrintTrailerMessages(List<string> messages)
        {
            short fiscalTypeRowMode = 1;
            short fontId = 2;
            short row = 0;
            short attribute = 1; //right aligned
            
            foreach (string msg in messages)
            {
                row = (short)(row + 1);
                bool res = this.CallOcxFunction(OcxFunctions.AdditionalRow, new object[] { fiscalTypeRowMode, fontId, row
                            , attribute, msg.Substring(0, Math.Min(40, msg.Length)) });
                if (!res)
                    throw new Exception("Failed to print message!");
            }
        }

        /// <summary>
        /// textHeight is passed straight through as the second row parameter, and the text is cut
        /// to 40 characters like the receipt messages.
        /// </summary>
        public override void PrintNonFiscalMessage(string message, short textHeight)
        {
            short nonFiscalTypeRowMode = 1;

            bool res = this.CallOcxFunction(OcxFunctions.NonFiscalRow,
                            new object[] { nonFiscalTypeRowMode, textHeight, message.Substring(0, Math.Min(40, message.Length)) });

            if (!res)
                throw new Exception("Failed to print message!");
        }

        /// <summary>
        /// Maps the barcode type to the printer's numeric type code and prints the trimmed text
        /// with fixed margin, width, font and height values.
        /// </summary>
        public override void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode)
        {
            short additionalRowMode = 1;
            short leftMargin = 10;
            short fontID = 1;
            short barcodeWidth = 60;

            /*
            Nella stampante non è possibile selezionare l’allineamento al centro del
            barcode ma è sempre allineato a sinistra.
            Il valore del parametro he serve per posizionale il codice a barre al centro della colonna di testo.
            Il valore di default è 2. 
            */
            short heightMultiplier = 2;
            short heightMultiplier2 = 1;
            // Default code for types not matched below; EAN13 gets the same value.
            short barcodeTypeID = 2;

            switch (barcodeType)
            {
                case PosApp.BarcodeType.EAN13:
                    barcodeTypeID = 2;
                    break;
                case PosApp.BarcodeType.EAN8:
                    barcodeTypeID = 3;
                    break;
                case PosApp.BarcodeType.CODE39:
                    barcodeTypeID = 4;
                    break;
                case PosApp.BarcodeType.CODE93:
                    barcodeTypeID = 72;
                    break;
                case PosApp.BarcodeType.CODE128:
                    barcodeTypeID = 73;
                    break;
                case PosApp.BarcodeType.UPCA:
                    barcodeTypeID = 0;
                    break;
                case PosApp.BarcodeType.UPCE:
                    barcodeTypeID = 1;
                    break;
                case PosApp.BarcodeType.ITF:
                    barcodeTypeID = 5;
                    break;
            }
            // Argument order follows the PrintBarcode branch: six layout shorts, then the type
            // code and the text.
            bool res = this.CallOcxFunction(OcxFunctions.PrintBarcode,
                            new object[] { additionalRowMode, leftMargin, heightMultiplier, barcodeWidth, fontID, heightMultiplier2,
                                                barcodeTypeID, barcode.Trim() });

            if (!res)
                throw new Exception("Failed to print bacode!");
        }

        /// <summary>
        /// Records a returned item in the vatInfo department, with quantity fixed at 1.0 and amount
        /// as the price.
        /// </summary>
        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            short additionalRowMode = 1;
            short reparto = Convert.ToInt16(vatInfo);
            EpsonFP2.enumEPS_ALIGNLIGHT alignment = EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX;

            bool res = this.CallOcxFunction(OcxFunctions.PrintReturnGoods,
                            new object[] { additionalRowMode, (string)description, 1.00f, amount, reparto, alignment });

            if (!res)
                throw new Exception("Failed to print item refund!");
        }

        /// <summary>
        /// Prints and shows the subtotal in PRINT_AND_VIEW mode with an empty label text.
        /// </summary>
        public override void PrintRecSubtotal(decimal amount)
        {
            short additionalFiscalTypeRowMode = 1;

            EpsonFP2.enumTipoStampaVisSubTotale viewMode = EpsonFP2.enumTipoStampaVisSubTotale.PRINT_AND_VIEW;
            string viewWord = "";

            bool res = this.CallOcxFunction(OcxFunctions.PrintSubTotal, new object[] { additionalFiscalTypeRowMode, viewMode, viewWord });

            if (!res)
                throw new Exception("Failed to print subtotal!");
        }

        /// <summary>
        /// Sends amount as a subtotal-level value in one call and throws if that call fails.
        /// </summary>
        public override void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount)
        {
            short additionalFiscalTypeRowMode = 1;

            bool res = this.CallOcxFunction(OcxFunctions.SubtotalDiscount, new object[] { additionalFiscalTypeRowMode, amount });

            if (!res)
                throw new Exception("Failed to print subtotal adjustment!");
        }

        /// <summary>
        /// Pays the receipt in cash with the given description and payment amount, leaving the skip
        /// flag at 0.
        /// </summary>
        public override void PrintRecTotal(decimal total, decimal payment, string description)
        {
            short additionalRowMode = 1;
            short skipMoneyBox = 0;

            bool res = this.CallOcxFunction(OcxFunctions.CloseReceipt, new object[]{additionalRowMode, description, payment
                            , EpsonFP2.enumPAYMENT_TYPE.PAY_CASH, skipMoneyBox
                            , EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX });

            if (!res)
                throw new Exception("Failed to print total on fiscal receipt!");
        }

        /// <summary>
        /// Maps the POS payment category to a control payment type and closes the receipt with it.
        /// Example: "EFT" gives PAY_CC and sets the skip flag to 1, "TICKET" and "VOUCHER" both
        /// become PAY_CHECK, and an unknown or null category pays as cash.
        /// </summary>
        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description)
        {
            short additionalRowMode = 1;
            short skipMoneyBox = 0;
            EpsonFP2.enumPAYMENT_TYPE paymentType = EpsonFP2.enumPAYMENT_TYPE.PAY_CASH;

            // A DISCOUNT category sends nothing and does not throw.
            if (paymentCategory == "DISCOUNT")
                return;

            switch (paymentCategory)
            {
                case "CASH":
                    paymentType = EpsonFP2.enumPAYMENT_TYPE.PAY_CASH;
                    break;
                case "EFT":
                    paymentType = EpsonFP2.enumPAYMENT_TYPE.PAY_CC;
                    break;
                case "CHECK":
                    paymentType = EpsonFP2.enumPAYMENT_TYPE.PAY_CHECK;
                    break;
                case "TICKET":
                    paymentType = EpsonFP2.enumPAYMENT_TYPE.PAY_CHECK;
                    break;
                case "VOUCHER":
                    paymentType = EpsonFP2.enumPAYMENT_TYPE.PAY_CHECK;
                    break;
                default:
                    paymentType = EpsonFP2.enumPAYMENT_TYPE.PAY_CASH;
                    break;
            }  
            // Only EFT changes the skip flag from 0 to 1.
            if (paymentCategory == "EFT")
                skipMoneyBox = 1;

            bool res = this.CallOcxFunction(OcxFunctions.CloseReceipt, new object[]{additionalRowMode, description, payment
                            , paymentType, skipMoneyBox
                            , EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX });

            if (!res)
                throw new Exception("Failed to print total on fiscal receipt!");
        }

        /// <summary>
        /// Calls the control directly for station 1 and copies LastNumSF only on a zero return;
        /// otherwise PrinterReceiptNumber keeps its previous value.
        /// </summary>
        public override void ReadFiscalTicketNumber()
        {
            short printerStation = 1; // Receipt Printer
            if (axEpsonFPControl.opReadNumeroScontrino(printerStation) == 0)
                printerReceiptNumber = axEpsonFPControl.LastNumSF;
        }

        public override void PrintRecVoid(string description)
        {
            // not needed
            throw new NotImplementedException();
        }

        public override void PrintXReport()
        {
            // not needed
            throw new NotImplementedException();
        }

        /// <summary>
        /// Runs the Z closure with close type 1; the ZReport branch opens the link first.
        /// </summary>
        public override void PrintZReport()
        {
            short receiptCloseType = 1;

            bool res = this.CallOcxFunction(OcxFunctions.ZReport, new object[] { receiptCloseType });

            if (!res)
                throw new Exception("Failed to print Z report!");
        }

        /// <summary>
        /// Runs the daily financial X report with parameter 1; this branch also opens the link
        /// first.
        /// </summary>
        public override void PrintXFinancialNonFiscalReport()
        {
            short excludeSlipPrinterAvoidPrinterReset = 1;

            bool res = this.CallOcxFunction(OcxFunctions.XFinancialNonFiscalReport, new object[] { excludeSlipPrinterAvoidPrinterReset });

            if (!res)
                throw new Exception("Failed to print X Report!");
        }

        /// <summary>
        /// The PrintJournal branch builds its dates itself, so an empty pars is enough.
        /// </summary>
        public override void PrintJournalOfSales()
        {
            bool res = this.CallOcxFunction(OcxFunctions.PrintJournal, new object[] { });

            if (!res)
                throw new Exception("Failed to print journal of sales!");
        }

        public override void Close()
        {
            CloseComPort();
        }

        /// <summary>
        /// Creates a fresh control, configures it for the configured PortType, forces Euro and
        /// opens the link. Any exception, such as an open failure or a port number outside the
        /// short range, goes to HandleException and the method returns false.
        /// </summary>
        public override bool Init()
        {
            try
            {
                // A new control on each Init call, so settings from an earlier call are not
                // carried over, while the socket field keeps its previous value.
                axEpsonFPControl = new EpsonFP2.EpsonFPControl();                
                    
                if (this.PortType == PosApp.PortType.Serial)
                {
                    axEpsonFPControl.COMM_Modality = enumEPS_COMM_MODALITY.EPS_SERIAL_COMM;
                    axEpsonFPControl.COMPORT = this.PortSerialParams.PortNumber;
                    // Closes the link if the control reports it open before the settings string is
                    // applied.
                    CloseComPort();


                    //Serial port settings
                    string parity = "n";
                    // Each System.IO.Ports.Parity value maps to one lower-case letter, and the
                    // default "n" covers any other value.
                    switch (this.PortSerialParams.Parity)
                    {
                        case Parity.None:
                            parity = "n";
                            break;
                        case Parity.Even:
                            parity = "e";
                            break;
                        case Parity.Odd:
                            parity = "o";
                            break;
                        case Parity.Mark:
                            parity = "m";
                            break;
                        case Parity.Space:
                            parity = "s";
                            break;
                    }                

                    // Builds a comma-separated settings string; for example 9600 baud, even parity
                    // and 8 data bits give "9600,e,8," followed by the stop-bits value's text.
                    string settString = this.PortSerialParams.BaudRate.ToString() + "," + parity + "," + 
                                        this.PortSerialParams.DataBits.ToString() + "," + this.PortSerialParams.StopBits.ToString();

                    axEpsonFPControl.Settings = settString;
                }

                else if (this.PortType == PosApp.PortType.USB)
                {
                    // USB needs no further settings on the control.
                    axEpsonFPControl.COMM_Modality = EpsonFP2.enumEPS_COMM_MODALITY.EPS_USB_COMM;
                }
                else
                {
                    // Any port type other than serial or USB is set up as TCP and needs
                    // PortEthernetParams; Convert.ToInt16 throws for a port above 32767.
                    axEpsonFPControl.COMM_Modality = EpsonFP2.enumEPS_COMM_MODALITY.EPS_TCP_COMM;
                    axEpsonFPControl.RemotePrinterIPAddress = this.PortEthernetParams.IPAddress;
                    axEpsonFPControl.RemotePrinterTCPPortNumber = Convert.ToInt16(this.PortEthernetParams.Port);
                }

                //force Euro as an active currency
                axEpsonFPControl.EuroSettings = EpsonFP2.enumEPS_EUROSETTINGS.EPS_EUROSETTINGS_EURO;
                // Opening here means the first operation finds the link ready; a failure throws
                // into the catch below.
                OpenComPort();
                return true;
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// Counts the printer as idle when the link opens and InitialCheck passes; that check may
        /// also reset the printer and program the flag, and any exception gives false.
        /// </summary>
        public override bool IsPrinterStateIdle()
        {
            try
            {
                OpenComPort();
                if (this.InitialCheck(false)) return true;
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
            return false;
        }

        public void BeginReadTotals()
        {
        }

        /// <summary>
        /// Reads the daily total of one department and returns LastTotaleImportiLetti after a
        /// successful read; a failed read throws.
        /// </summary>
        public decimal GetTotalAmountForDepartment(short department)
        {
            if (!CallOcxFunction(OcxFunctions.ReadDepartmentAmount, new object[] { department }))
                throw new Exception("Failed to read department amount!");

            return axEpsonFPControl.LastTotaleImportiLetti;
        }
        public decimal GetTotalSalesForDepartment(short department)
        {
            return GetTotalAmountForDepartment(department);
        }

        public decimal GetTotalCreditNotesForDepartment(short department)
        {
             return 0;
        }

        /// <summary>
        /// Same pattern for the daily cash total: a failed read throws instead of returning
        /// LastTotaleImportiLetti.
        /// </summary>
        public decimal GetTotalCashAmountRegistered()
        {
            if (!CallOcxFunction(OcxFunctions.ReadTotalCashAmount, new object[] { }))
                throw new Exception("Failed to read total cash amount!");

            return axEpsonFPControl.LastTotaleImportiLetti;
        }

        /// <summary>
        /// Same pattern for the daily credit-note total.
        /// </summary>
        public decimal GetTotalCreditNotes()
        {
            if (!CallOcxFunction(OcxFunctions.ReadTotalCreditNotes, new object[] { }))
                throw new Exception("Failed to read total credit notes amount!");

            return axEpsonFPControl.LastTotaleImportiLetti;
        }


        /// <summary>
        /// Opens drawer 1 through the retry path, and the branch opens the link first.
        /// </summary>
        public void OpenCashDrawer()
        {
            if (!CallOcxFunction(OcxFunctions.OpenCashDrawer, new object[] { }))
            {
                throw new Exception("Failed to Open Cash Drawer!");
            }
        }

        /// <summary>
        /// Starts a credit note by printing one description row with font 4 as row 1: "PRATICA DI
        /// RESO " followed by the number, so 42 gives "PRATICA DI RESO 42".
        /// </summary>
        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            //riga descrizione
            short open_row_descr_receiptstatus = 1;
            short open_row_descr_fonttype = 4;
            short open_row_descr_point = 1;
            short open_row_descr_attribute = 1;
            string open_row_descr_descr = "PRATICA DI RESO " + creditNoteNumber;
            
            if (!CallOcxFunction(OcxFunctions.OpenCreditNote, new object[] { open_row_descr_receiptstatus, open_row_descr_fonttype, open_row_descr_point, open_row_descr_attribute, open_row_descr_descr }))       
            {
                throw new Exception("Failed to Open Credit Note!");
            }

        }

        /// <summary>
        /// Prints one credit-note line with quantity fixed at 1 and price as the amount; vatInfo is
        /// already a short, matching the boxed short that the PrintCreditNoteItem branch unboxes.
        /// </summary>
        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName)
        {
            short print_credit_row_receiptstatus = 1;
            short print_credit_mode = 1;
            short print_credit_repnum = Convert.ToInt16(vatInfo);
            EpsonFP2.enumEPS_ALIGNLIGHT align = EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX;
           if (!CallOcxFunction(OcxFunctions.PrintCreditNoteItem, new object[] { print_credit_row_receiptstatus, description, 1f, price, vatInfo, print_credit_mode }))       
            {
                throw new Exception("Failed to Open Credit Note!");
            }

   
        }

        /// <summary>
        /// Closes the credit note as a cash payment of amount with the given description.
        /// </summary>
        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
            short end_credit_row_receiptstatus = 1;
            short end_credit_skipmoney = 1;
            short end_credit_skipprinter = 1;
            EpsonFP2.enumPAYMENT_TYPE type = EpsonFP2.enumPAYMENT_TYPE.PAY_CASH;

            // Both skip flags are 1.
            if (!CallOcxFunction(OcxFunctions.CloseCreditNote, new object[] { end_credit_row_receiptstatus, description, amount, type, end_credit_skipmoney, end_credit_skipprinter }))
            {
                throw new Exception("Failed to Close Credit Note!");
            }
        }

        #region IHasDisplay
        /// <summary>
        /// Shows text on the display through the control directly; OpenComPort throws when the link
        /// cannot be opened, and the display call's return value is not checked.
        /// </summary>
        public void DisplayText(string textToDisplay)
        {
            this.OpenComPort();
            if (!this.CommunicationEstablished()) return;

            ((EpsonFP2._EpsonFPControl)axEpsonFPControl).DisplayText(1, textToDisplay, 0, 0);
        }
        #endregion

        #region ITotalsProvider
        /// <summary>
        /// Builds six display lines: sales for departments 1 to 4, the cash total and the
        /// credit-note total, each formatted N2 in the current culture, so 1234.5 prints as
        /// 1,234.50 under en-US. Any failed read throws, so no partial array is returned.
        /// </summary>
        public string[] GetTotalsText()
        {
            decimal total1 = 0;
            total1 = this.GetTotalSalesForDepartment(1);

            decimal total2 = 0;
            total2 = this.GetTotalSalesForDepartment(2);

            decimal total3 = 0;
            total3 = this.GetTotalSalesForDepartment(3);

            decimal total4 = 0;
            total4 = this.GetTotalSalesForDepartment(4);

            // Each read opens the link if needed and may show the retry dialog.
            decimal totalCash = this.GetTotalCashAmountRegistered();
            decimal totalCredit = this.GetTotalCreditNotes();

            List<string> listTotals = new List<string>();
            listTotals.Add(string.Format("Sales VAT Department 1: {0:N2}", total1));
            listTotals.Add(string.Format("Sales VAT Department 2: {0:N2}", total2));
            listTotals.Add(string.Format("Sales VAT Department 3: {0:N2}", total3));
            listTotals.Add(string.Format("Sales VAT Department 4: {0:N2}", total4));
            listTotals.Add(string.Format("Total Cash Amount     : {0:N2}", totalCash));
            listTotals.Add(string.Format("Total Credit Notes    : {0:N2}", totalCredit));
            return listTotals.ToArray();
        }
        #endregion

        public void SetDate(DateTime newDate)
        {
            // The SetDateTime case unboxes five shorts from pars: day, month, year, hour and minute.
            // The result is not checked.
            this.CallOcxFunction(OcxFunctions.SetDateTime, new object[] { Convert.ToInt16(newDate.Day), Convert.ToInt16(newDate.Month), Convert.ToInt16(newDate.Year), Convert.ToInt16(newDate.Hour), Convert.ToInt16(newDate.Minute) });
        }

        /// <summary>
        /// Opens the link without any status check.
        /// </summary>
        public void Open()
        {
            OpenComPort();
        }

        public override void Reset()
        {
            // not yet needed
        }

        /// <summary>
        /// Sends the lottery code with DirectIO, outside the retry path, and ignores the result.
        /// Codes shorter than 16 characters are right-padded with spaces and longer ones are sent
        /// whole; "ABC" becomes "ABC" plus 13 spaces, giving a 26-character command. A null code
        /// throws after the log line.
        /// </summary>
        public override void LotteriaSendLotteryPersonalIDCode(string code)
        {
            BbcCore.LogHandling.LogMessageToDisk("Lottery code sent to printer: " + code);
            if (code.Length < 16)
            {
                code = code.PadRight(16);
            }
            // Fixed prefix, the padded code, then a fixed suffix.
            string dLLInputString = "113501" + code + "0000";
            this.axEpsonFPControl.DirectIO(dLLInputString);
        }

        public override void CloseOpenTicket()
        {
            return;
        }

        ///////////////////////////////////////////////
        ///default rounding mode for POS
        ///F: floor
        ///D: half-down
        ///U: half-up
        ///N: none
        ///////////////////////////////////////////////
        public override void SetRoundingMode(string roundingMode)
        {
            // Reads the mode letter from the database and maps it to a three-digit printer value,
            // so "U" sends "401527003". An unrecognised letter leaves the value empty and nothing
            // is sent, and exceptions are written to disk and not rethrown.
            try
            {
                string printerRoundingMode = "";
                string posMode = PosApp.GetRoundingModeFromDB();
                switch (posMode)
                {
                    case "F":
                        printerRoundingMode = "001";
                        break;
                    case "D":
                        printerRoundingMode = "002";
                        break;
                    case "U":
                        printerRoundingMode = "003";
                        break;
                    case "N":
                        printerRoundingMode = "000";
                        break;
                    // A null mode from the database gets the same value as "N".
                    case null:
                        printerRoundingMode = "000";
                        break;
                }
                // An empty value means the letter was not recognised, so nothing is logged or
                // sent.
                if (!string.IsNullOrEmpty(printerRoundingMode))
                {
                    BbcCore.LogHandling.LogMessageToDisk("Rounding mode found: {0}", printerRoundingMode);
                    string dLLInputString = string.Format("401527{0}", printerRoundingMode);
                    this.axEpsonFPControl.DirectIO(dLLInputString);
                }
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.WriteExceptionToDisk(ex);
            }
        }

        public override string CheckReceiptLotteryStatus(string cashregister, string ZrepNo, string receiptNo, DateTime receiptDate)
        {
            throw new NotImplementedException();
        }
    }
}
