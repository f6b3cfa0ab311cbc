// Stand-in for the Epson fiscal printer ActiveX control (EpsonFP2 type library, EpsonFPControl),
// which is not served here. It answers as a ready printer on whichever channel is opened (serial,
// USB, TCP) and journals what it prints (see Journal.cs). Methods return 0 (OP_OK) or EERR with
// LastEERR set; while a device fault is set, the status (LastState) reads "printer off-line"
// and printing answers EERR (paper: EERR_CARTA_SCONTRINO, cover: EERR_OFFLINE).
using System;
using System.Globalization;
using Devices;

namespace EpsonFP2
{
    public enum enumEPS_OP_RETVALUE { OP_OK = 0, OP_ERR_PORTCLOSE = 1, OP_ERR_TIMEOUT = 2, OP_ERR_STXTIMEOUT = 3, OP_ERR_ACKTIMEOUT = 4, OP_ERR_CHKS = 5,
        OP_ERR_NOCOLL = 6, OP_ERR_OCXBUSY = 7, OP_ERR_EUROLOCK = 8, OP_ERR_USBCONNFAILED = 9, EERR = 10 }

    public enum enumEPS_INT_ERR { EERR_OFFLINE = 1, EERR_CARTA_GIORNALE = 2, EERR_CARTA_SCONTRINO = 3, EERR_SLIP_KO = 4, EERR_TASTO_ERRATO = 5,
        EERR_DATA_INFERIORE = 6, EERR_DATA_ERRATA = 7, EERR_SEQUENZA_ERRATA = 8, EERR_DATI_INESISTENTI = 9, EERR_VALORE_ERRATO = 10,
        EERR_PROG_MATRICOLA = 11, EERR_GIA_ESISTENTE = 12, EERR_NON_PREVISTO = 13, EERR_IMPOSSIBILE_ORA = 14, EERR_NON_POSSIBILE = 15,
        EERR_SCRITTA_INVALIDA = 16, EERR_SUPERA_VALORE = 17, EERR_SUPERA_LIMITE = 18, EERR_NON_PROGRAMMATO = 19, EERR_CHIUDI_SCONTRINO = 20,
        EERR_CHIUDI_PAGAMENTO = 21, EERR_MANCA_OPERATORE = 22, EERR_CASSA_INFERIORE = 23, EERR_OLTRE_PROGRAMMAZ = 24, EERR_PC_NON_COLLEGATO = 25,
        EERR_MANCA_MODULO = 26, EERR_CHECKSUM_ERRATO = 27, EERR_DATI_INESISTENTI_PC = 28 }

    public enum enumEPS_COMM_MODALITY { EPS_SERIAL_COMM = 0, EPS_USB_COMM = 1, EPS_TCP_COMM = 2 }
    public enum enumEPS_EUROSETTINGS { EPS_EUROSETTINGS_LIRE = 0, EPS_EUROSETTINGS_EURO = 1 }
    public enum enumEPS_ALIGNLIGHT { EPS_ALIGN_SX = 0, EPS_ALIGN_DX = 1, EPS_ALIGN_CENTER = 2 }
    public enum enumPAYMENT_TYPE { PAY_CASH = 0, PAY_CHECK = 1, PAY_CC = 2, PAY_TICKET = 3 }
    public enum enumEPS_PERIODO { EPS_GIORNALIERO = 0, EPS_PERIODICO = 1 }
    public enum enumTipoStampaVisSubTotale { PRINT_AND_VIEW = 0, PRINT_ONLY = 1, VIEW_ONLY = 2 }

    /// <summary>The control's dispatch interface, for the calls made through it.</summary>
    public interface _EpsonFPControl
    {
        int DisplayText(short line, string text, short column, short clear);
        int opAddRowDesc(short receiptStatus, short font, short row, short attribute, string text, string extra);
    }

    public class EpsonFPControl : _EpsonFPControl
    {
        private readonly FiscalDevice device = new FiscalDevice("Epson", "99MEX012345");
        private bool portOpen, usbOpen;
        private int socket;

        public enumEPS_COMM_MODALITY COMM_Modality { get; set; }
        public short COMPORT { get; set; }
        public string Settings { get; set; }
        public string RemotePrinterIPAddress { get; set; }
        public short RemotePrinterTCPPortNumber { get; set; }
        public enumEPS_EUROSETTINGS EuroSettings { get; set; }
        /// <summary>
        /// OCXBusy is fixed at false in this stub, so a caller that polls it never waits; the real
        /// control reports true while a command to the printer is still running.
        /// </summary>
        public bool OCXBusy => false;

        public string LastState { get; private set; } = "01100";
        public int LastEERR { get; private set; }
        public int LastNumSF { get; private set; }
        public decimal LastTotaleImportiLetti { get; private set; }
        public int LastNumAzzeramenti { get; private set; }
        public int LastMatrFisc => int.Parse(device.SerialNumber.Substring(5));
        public string LastOEM => device.SerialNumber.Substring(0, 2);
        public string LastRTDeviceType => device.SerialNumber.Substring(2, 1);
        public string LastModel => device.SerialNumber.Substring(3, 2);
        public bool LastRTNonWorkingPeriod => false;
        public string LastRxFrameInDirectIoMode { get; private set; } = "";

        public void PortOpen() => portOpen = true;
        public bool PortIsOpen() => portOpen;
        public void PortClose() => portOpen = false;
        public void UsbOpen() => usbOpen = true;
        public bool UsbIsOpen() => usbOpen;
        public void UsbClose() => usbOpen = false;
        /// <summary>
        /// socketOpen opens no connection and always returns handle 1, whatever the address and
        /// port are set to, whereas the real control connects to the printer over TCP.
        /// </summary>
        public int socketOpen() => socket = 1;
        public bool socketIsOpen(int handle) => socket != 0 && handle == socket;
        public void SocketClose() => socket = 0;

        /// <summary>OP_OK, or EERR while the channel is closed or a device fault is set.</summary>
        private int Result(bool printing = true)
        {
            if (!portOpen && !usbOpen && socket == 0)
                return (int)enumEPS_OP_RETVALUE.OP_ERR_PORTCLOSE;
            if (printing && DeviceStatus.Fault != null)
            {
                LastEERR = (int)(DeviceStatus.IsPaperOut ? enumEPS_INT_ERR.EERR_CARTA_SCONTRINO : enumEPS_INT_ERR.EERR_OFFLINE);
                return (int)enumEPS_OP_RETVALUE.EERR;
            }
            return 0;
        }

        private int Print(Action print)
        {
            int result = Result();
            if (result == 0)
                print();
            return result;
        }

        /// <summary>Status: printer (0 ready, 3 off-line: cover open or out of paper), journal, mode, document (0 fiscal, 1 free, 2 non-fiscal, 3 payment), report state.</summary>
        public int opReadStato(short buzzer)
        {
            string document = device.OpenDocument == "fiscal" ? (device.Paid > 0 ? "3" : "0") : device.OpenDocument == "nonfiscal" ? "2" : "1";
            LastState = (DeviceStatus.Fault != null ? "3" : "0") + "01" + document + "0";
            return Result(false);
        }

        public int opResetPrinter(short buzzer) { device.Cancel(); return Result(false); }
        public int opProgFlag(short flag, short value) => Result(false);
        public int opApriScontrinoFiscale(short mode) => Print(() => device.BeginFiscal());
        public int opRepartoLight(short mode, float quantity, string description, decimal unitPrice, short department, enumEPS_ALIGNLIGHT align)
            => Print(() => device.Item(description, (decimal)quantity, unitPrice, department));
        public int opValMinusLight(short mode, string description, decimal amount, short multiplier, short department, short align) => Print(() => device.Discount(description, amount, department));
        public int opRepartoResoLight(short mode, string description, float quantity, decimal amount, short department, short align)
            => Print(() => device.Refund(description, (decimal)quantity * amount, department));
        public int opRepartoStornoLight(short mode, string description, float quantity, decimal unitPrice, short department, short align)
            => Print(() => { device.Refund(description, (decimal)quantity * unitPrice, department); device.Log(JournalKinds.Void, description); });
        public int opStampaVisSubtotale(short mode, enumTipoStampaVisSubTotale view, string text) => Print(device.Subtotal);
        public int opSubTotAbbuono(short mode, decimal amount) => Print(() => device.Discount("SUBTOTAL DISCOUNT", amount));
        /// <summary>A payment; a credit note (negative total) paid in full is closed, as the printer closes it.</summary>
        public int opPaymentLight(short mode, string description, decimal payment, enumPAYMENT_TYPE type, short skipDrawer, short align)
            => Print(() =>
            {
                device.Payment(description + " (" + type + ")", payment);
                if (skipDrawer == 0 && type == enumPAYMENT_TYPE.PAY_CASH)
                    device.Log(JournalKinds.Drawer, "opened");
                if (device.Total < 0 && device.Paid >= -device.Total)
                    device.EndFiscal();
            });
        public int opPrintBarcodeExtended(short mode, short margin, short height, short width, short font, short height2, string a, string b, short type, string code)
            => Print(() => device.Log(JournalKinds.Barcode, code));
        public int opDatiSNoFisc(short mode, short height, string text) => Print(() => device.Log(JournalKinds.NonFiscal, text));
        public int opAddRowDesc(short receiptStatus, short font, short row, short attribute, string text, string extra) => Print(() => device.Log(JournalKinds.Text, text));
        public int DisplayText(short line, string text, short column, short clear) { device.Log(JournalKinds.Display, text); return 0; }

        /// <summary>Closes the fiscal receipt once it is paid.</summary>
        public int EndFiscalReceipt(short mode) => CloseFiscalReceipt(mode);
        public int CloseFiscalReceipt(short mode)
        {
            if (device.OpenDocument == "fiscal")
                device.EndFiscal();
            return Result(false);
        }

        public int BeginNoFiscalReceipt(short mode) => Print(device.BeginNonFiscal);
        public int EndNoFiscalReceipt(short mode) => Print(device.EndNonFiscal);

        public int opZChiusuraFisc(short mode) => Print(device.ZReport);
        public int opXTotFinGior(short mode) => Print(device.XReport);
        public int opZDGFEDate(short mode, short day1, short month1, short year1, short day2, short month2, short year2)
            => Print(() => device.Log(JournalKinds.Journal, string.Format("{0:00}/{1:00}/{2} - {3:00}/{4:00}/{5}", day1, month1, year1, day2, month2, year2)));
        public int opApriCassetto(short times) { int result = Result(false); if (result == 0) device.Log(JournalKinds.Drawer, "opened"); return result; }
        /// <summary>
        /// opProgDataOra ignores its date and time arguments and answers success without setting
        /// any clock, unlike the real control, which programs the printer's date and time.
        /// </summary>
        public int opProgDataOra(short day, short month, short year, short hour, short minute) => Result(false);

        public int opReadNumeroScontrino(short station) { LastNumSF = device.ReceiptNumber; return Result(false); }
        public int opReadGranTotale() { LastNumAzzeramenti = device.ZReportCount; return Result(false); }
        public int opReadStatoRT(short code) => Result(false);
        /// <summary>
        /// opReadMatrFisc reads nothing here; the LastMatrFisc, LastOEM, LastModel and
        /// LastRTDeviceType values come from the fixed serial number, while the real control fills
        /// them from the printer's answer.
        /// </summary>
        public int opReadMatrFisc(short code) => Result(false);
        public int opReadTotaleFinanziarioContanti(enumEPS_PERIODO period) { LastTotaleImportiLetti = device.DaySales; return Result(false); }
        public int opReadTotaleFinanziarioNoteDiCredito(enumEPS_PERIODO period) { LastTotaleImportiLetti = device.CreditNotes; return Result(false); }
        public int opReadTotaleFinanziarioReparto(enumEPS_PERIODO period, short department)
        {
            LastTotaleImportiLetti = device.DepartmentSales.TryGetValue(department, out decimal sold) ? sold : 0;
            return Result(false);
        }

        /// <summary>
        /// Direct commands: 4015/4015xx rounding and 1135 lottery code are journalled as settings;
        /// 9205 (refund check) answers "refundable" at position 9 of the reply.
        /// </summary>
        public int DirectIO(string command)
        {
            if (command.StartsWith("9205", StringComparison.Ordinal))
                LastRxFrameInDirectIoMode = "92051" + "000" + "0" + command.Substring(5);
            else
            {
                LastRxFrameInDirectIoMode = command.Substring(0, Math.Min(4, command.Length));
                device.Log(JournalKinds.Setting, "directIO " + command);
            }
            return Result(false);
        }
    }
}

namespace AxEpsonFP
{
    /// <summary>The Windows Forms host of the Epson control; here the control itself.</summary>
    public class AxEpsonFPControl : EpsonFP2.EpsonFPControl
    {
    }
}
