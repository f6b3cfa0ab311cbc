/*
 * Drives a fiscal printer through an ActiveX control, overriding the base printer's sale, refund,
 * credit-note and status operations. Sale and refund lines go through CallOcxFunction with
 * department 1 and a description cut to 25 characters, and they throw when the call returns false.
 * A credit note is a pair of calls: BeginCreditNote prints a reference row and, with POS rounding
 * on, switches rounding to "D"; EndCrediNote closes the note and receipt and then restores the
 * database rounding mode. SetFiscalPrinterSN builds the serial number from two printer queries and
 * caches it in the field that FiscalPrinterSN returns.
 */
using System;
using System.Collections.Generic;
using AxEpsonFP;
using NorvoVik.FiscalPrinters;
using BbcCore;

namespace NorvoVik.FiscalPrinters
{
    class EpsonFiscalPrinterV2: EpsonFiscalPrinter
    {
        #region PUBLIC FUNCTIONS

        /// <summary>
        /// Prints one sale line with department 1. The decimal quantity is converted to a
        /// single-precision float for the control, and the line is printed left-aligned.
        /// </summary>
        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            short sDepartment = 1;
            short sVatCode = Convert.ToInt16(vatInfo);
            string truncDescr;
            // Keeps at most 25 characters, so a 30-character description prints only its first 25.
            if (description.Length > 25)
                truncDescr = description.Substring(0, 25);
            else
                truncDescr = description;
            EpsonFP2.enumEPS_ALIGNLIGHT align = EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX;
            if (!CallOcxFunction(OcxFunctions.PrintSale, sDepartment, System.Convert.ToSingle(quantity), truncDescr, unitPrice, sVatCode, align))
            {
                throw new Exception("Failed to print rec item!");
            }
        }

        /// <summary>
        /// Prints a refund line with the quantity fixed at 1 and the whole amount as the price,
        /// using the same 25-character cut as sale lines.
        /// </summary>
        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            short sDepartment = 1;
            short sVatCode = Convert.ToInt16(vatInfo);
            string truncDescr;
            if (description.Length > 25)
                truncDescr = description.Substring(0, 25);
            else
                truncDescr = description;
            EpsonFP2.enumEPS_ALIGNLIGHT align = EpsonFP2.enumEPS_ALIGNLIGHT.EPS_ALIGN_SX;
            if (!CallOcxFunction(OcxFunctions.PrintReturnGoods, sDepartment, truncDescr, 1f, amount, sVatCode, align))
            {
                throw new Exception("Failed to print item refund!");
            }
        }


        /// <summary>
        /// Builds a row of the form "REFUND zzzz rrrr ddMMyyyy serial". For example, Z report 12
        /// and receipt 345 give "0012" and "0345". A null ZReportNumber becomes an empty string,
        /// which pads to "0000".
        /// </summary>
        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            short sGroupNumber = 1;
            short sCode = 4;
            short sFont = 1;
            short sFlagFeed = 1;
            // This rounding mode stays in force until EndCrediNote restores the mode read from the
            // database.
            if (PosApp.PosRoundingEnabled)
                SetRoundingMode("D");
            string sDescription = "";
            string nscrissndo = "";
            string nZ = ZReportNumber.ToString().PadLeft(4, '0');
            string nscr = referenceReceiptNumber.ToString().PadLeft(4, '0');
            string dscr = referenceReceiptDate.ToString("ddMMyyyy");
            // With the fictive option, eleven zeros replace the real serial in the printed row.
            // The log line below still records the real serial.
            if (PosApp.UseFictiveSerialNumber)
                nscrissndo = "00000000000";
            else
                nscrissndo = fiscalPrinterSN;
            sDescription = string.Format("REFUND {0} {1} {2} {3}", nZ, nscr, dscr, nscrissndo);
            LogHandling.LogMessageToDisk($"Confirmed fields for refund document: ZReport:{nZ}; ReceiptNumber:{nscr}; ReceiptDate:{dscr}; FiscalPrinterSN:{fiscalPrinterSN}");
            if (!CallOcxFunction(OcxFunctions.AdditionalRow, sGroupNumber, sCode, sFont, sFlagFeed, sDescription))
            {
                throw new Exception("Failed to Open Credit Note!");
            }
        }

		/// <summary>
		/// Closes the credit note as a cash payment and then closes the fiscal receipt. It throws
		/// before either step if the close call fails, and in that case the rounding mode is not
		/// restored.
		/// </summary>
		public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
		{
			short sDepartment = 1;
			short sReportPaid = 1;
			short sGroupNumber = 1;
			EpsonFP2.enumPAYMENT_TYPE payType = EpsonFP2.enumPAYMENT_TYPE.PAY_CASH;
			if (!CallOcxFunction(OcxFunctions.CloseCreditNote, sDepartment, description, amount, payType, sReportPaid, sGroupNumber ))
			{
				throw new Exception("Failed to Close Credit Note!");
			}
            axEpsonFPControl.CloseFiscalReceipt(1);
			if (PosApp.PosRoundingEnabled)
				SetRoundingMode(PosApp.GetRoundingModeFromDB());
		}
		/// <summary>
		/// Closes the open receipt and then runs the base status check with false.
		/// </summary>
		public override void EndFiscalReceipt(bool printHeader)
        {
            axEpsonFPControl.CloseFiscalReceipt(1);
            PrinterStatusCheck(false);
        }

        /// <summary>
        /// The four arguments are joined exactly as given, with no padding. The caller must
        /// therefore supply each one already at the fixed width the command layout expects.
        /// </summary>
        public override DocumentStatus GetDocumentStatus(string fiscalPrinterSN, string receiptDate, string fiscalReceiptNumber, string zReportNumber)
        {
            string directIoCommand = "";
            //Epson Manual: 92051(1)(11)(4)(4)(Dati Variabili)4(1)(1)(11)(4)(4)(4)(Dati Variabili)
            // see at page "(Comando 92051) Lettura Stato di Rimborso Documento Esterno" in first paragraph after example
            directIoCommand = "92051" + fiscalPrinterSN + receiptDate + fiscalReceiptNumber + zReportNumber;
            axEpsonFPControl.DirectIO(directIoCommand);
            DocumentStatus status = new DocumentStatus();
            // Reads the single character at offset 8 of the last DirectIO reply. "0" and "1" mark
            // the document as refundable, and "2" to "6" mark it as not refundable. Any other
            // character matches no case, so the returned object keeps the values of a new
            // DocumentStatus.
            string substatus = axEpsonFPControl.LastRxFrameInDirectIoMode.Substring(8, 1);
            if (string.IsNullOrEmpty(substatus))
                throw new Exception("Questo documento non è rimborsabile!");
            switch (substatus)
            {
                case "0":
                    status.Status = "È possibile fare il rimborso!";
                    status.IsRefundable = true;
                    break;
                case "1":
                    status.Status = "È possibile fare il rimborso! (lo scontrino e stato fatto da altra carta EJ)";
                    status.IsRefundable = true;
                    break;
                case "2":
                    status.Status = "Parametri di input fuori intervallo.I dati inseriti non sono corretti!";
                    status.IsRefundable = false;
                    break;
                case "3":
                    status.Status = "Scontrino già rimborso";
                    status.IsRefundable = false;
                    break;
                case "4":
                    status.Status = "Scontrino già annullato";
                    status.IsRefundable = false;
                    break;
                case "5":
                    status.Status = "Questo è uno scontrino di rimborso";
                    status.IsRefundable = false;
                    break;
                case "6":
                    status.Status = "Questo è uno scontrino di annullamento";
                    status.IsRefundable = false;
                    break;
            }
            LogHandling.LogMessageToDisk("Document status: " + status.Status);
            return status;
        }

        /// <summary>
        /// Returns null and logs a message if either printer query fails. The device type comes
        /// from the RT status query. The model, OEM code and fiscal number come from the serial
        /// number query, so that query must run before they are read.
        /// </summary>
        private string GetFiscalPrinterSerialNumber()
        {
            string fiscalPrinterSN = "";
            string deviceType = "";
            string model = "";
            string companyCode = "";
            string max = "";

            short printerCode = 1;
            bool response = CallOcxFunction(OcxFunctions.PrinterRTStatus, printerCode);
            if (!response)
            {
                LogHandling.LogMessageToDisk("Cannot read FiscalPrinterSN!");
                return null;
            }
            deviceType = axEpsonFPControl.LastRTDeviceType;
            response = CallOcxFunction(OcxFunctions.PrinterSerialNumber, printerCode);
            if (!response)
            {
                LogHandling.LogMessageToDisk("Cannot read FiscalPrinterSN!");
                return null;
            }

            model = axEpsonFPControl.LastModel;
            companyCode = axEpsonFPControl.LastOEM;
            // Pads the fiscal number to six digits, so 42 becomes "000042".
            max = axEpsonFPControl.LastMatrFisc.ToString().PadLeft(6, '0');
            fiscalPrinterSN = companyCode + deviceType + model + max;
            return fiscalPrinterSN;
        }

        public override void SetFiscalPrinterSN()
        {
            fiscalPrinterSN = GetFiscalPrinterSerialNumber();
        }
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// When opReadGranTotale returns 0, the next Z number is taken as the reset count plus one,
        /// so a count of 57 gives "58". On any other return code, the previously stored value is
        /// reused. The getter gives null if that value is empty or unset.
        /// </summary>
        public override string ZReportNumber
        {
            get
            {
                if (axEpsonFPControl.opReadGranTotale() == 0)
                    lastZReportNumber = (axEpsonFPControl.LastNumAzzeramenti + 1).ToString();
                if (!string.IsNullOrEmpty(lastZReportNumber))
                    return lastZReportNumber;
                else
                    return null;
            }
        }
        public override string FiscalPrinterSN
        {
            get { return fiscalPrinterSN; }
        }
        #endregion

        #region PRIVATE FUNCTIONS

        /// <summary>
        /// The flag is read only when opReadStatoRT(1) returns 0. Any other return code yields
        /// false.
        /// </summary>
        private bool getNoWorkingPeriodFlag()
        {
            bool noWorkingPeriod = false;
            if (axEpsonFPControl.opReadStatoRT(1) == 0)
                noWorkingPeriod = axEpsonFPControl.LastRTNonWorkingPeriod;
            return noWorkingPeriod;
        }
        public override bool NoWorkingPeriod()
        {
            return getNoWorkingPeriodFlag();
        }
        #endregion

        #region PRIVATE PROPERTIES
        //true - noWorkingPeriod 
        bool noWorkingPeriod = false;
        #endregion
    }
}
