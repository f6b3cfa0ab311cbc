// Stand-in for the OPOS Common Control Objects (POS.Devices: fiscal printer, line display, cash
// drawer) and the OPOS constants, which are not served here. Any logical device name opens; the
// devices answer as ready, follow the OPOS open/claim/enable order (OPOS_E_CLOSED, OPOS_E_NOTCLAIMED,
// OPOS_E_DISABLED otherwise) and journal what they print (see Journal.cs). While a device fault is
// set, the paper (RecEmpty) or cover (CoverOpen) sensor trips and printing answers OPOS_E_EXTENDED
// with ResultCodeExtended EFPTR_REC_EMPTY or EFPTR_COVER_OPEN.
using System;
using System.Globalization;
using Devices;

namespace OPOS
{
    public static class OPOSConst
    {
        public const int OPOS_SUCCESS = 0, OPOS_E_CLOSED = 101, OPOS_E_CLAIMED = 102, OPOS_E_NOTCLAIMED = 103, OPOS_E_NOSERVICE = 104,
            OPOS_E_DISABLED = 105, OPOS_E_ILLEGAL = 106, OPOS_E_NOHARDWARE = 107, OPOS_E_OFFLINE = 108, OPOS_E_NOEXIST = 109,
            OPOS_E_EXISTS = 110, OPOS_E_FAILURE = 111, OPOS_E_TIMEOUT = 112, OPOS_E_BUSY = 113, OPOS_E_EXTENDED = 114;
    }

    public static class OPOSFiscalPrinterConst
    {
        public const int FPTR_AT_AMOUNT_DISCOUNT = 1, FPTR_AT_AMOUNT_SURCHARGE = 2, FPTR_AT_PERCENTAGE_DISCOUNT = 3, FPTR_AT_PERCENTAGE_SURCHARGE = 4;
        public const int OPOS_EFPTR_COVER_OPEN = 201, OPOS_EFPTR_JRN_EMPTY = 202, OPOS_EFPTR_REC_EMPTY = 203;
    }
}

namespace POS.Devices
{
    using static OPOS.OPOSConst;

    /// <summary>What every OPOS device shares: open, claim, enable and close.</summary>
    public abstract class OPOSDevice
    {
        private bool enabled;

        public bool Opened { get; private set; }
        public bool Claimed { get; private set; }
        public string DeviceName { get; private set; }

        public bool DeviceEnabled
        {
            get { return enabled; }
            set { enabled = value && Claimed; }
        }

        public int Open(string deviceName)
        {
            if (Opened)
                return OPOS_E_ILLEGAL;
            DeviceName = deviceName;
            Opened = true;
            return OPOS_SUCCESS;
        }

        public int ClaimDevice(int timeout)
        {
            if (!Opened)
                return OPOS_E_CLOSED;
            Claimed = true;
            return OPOS_SUCCESS;
        }

        public int Close()
        {
            Opened = Claimed = enabled = false;
            return OPOS_SUCCESS;
        }

        /// <summary>OPOS_SUCCESS when the device may be used now, else the reason.</summary>
        protected int Ready() => !Opened ? OPOS_E_CLOSED : !Claimed ? OPOS_E_NOTCLAIMED : !enabled ? OPOS_E_DISABLED : OPOS_SUCCESS;
    }

    public class OPOSFiscalPrinter : OPOSDevice
    {
        private readonly FiscalDevice device = new FiscalDevice("OPOS", "WN00000077");
        private bool nonFiscal;

        public bool CapCoverSensor => true;
        public bool CapRecEmptySensor => true;
        public bool CapRecNearEndSensor => true;
        public bool CoverOpen => DeviceStatus.IsCoverOpen;
        public bool RecEmpty => DeviceStatus.IsPaperOut;
        public bool RecNearEnd => false;
        /// <summary>True once the day's first fiscal document is printed, until the Z report.</summary>
        public bool DayOpened => device.ReceiptNumber > 0;
        public int ResultCodeExtended { get; private set; }
        /// <summary>Printed at the end of the fiscal receipt, then cleared.</summary>
        public string AdditionalTrailer { get; set; } = "";

        /// <summary>Ready(), or OPOS_E_EXTENDED while the paper or cover sensor trips.</summary>
        private int Print(Action print)
        {
            int result = Ready();
            if (result == OPOS_SUCCESS && (RecEmpty || CoverOpen))
            {
                ResultCodeExtended = RecEmpty ? OPOS.OPOSFiscalPrinterConst.OPOS_EFPTR_REC_EMPTY : OPOS.OPOSFiscalPrinterConst.OPOS_EFPTR_COVER_OPEN;
                return OPOS_E_EXTENDED;
            }
            if (result == OPOS_SUCCESS)
                print();
            return result;
        }

        private int InFiscal(Action print) => device.OpenDocument == "fiscal" ? Print(print) : OPOS_E_ILLEGAL;

        public int ResetPrinter() => Print(device.Cancel);
        public int BeginFiscalReceipt(bool printHeader) => device.OpenDocument != null ? OPOS_E_ILLEGAL : Print(() => device.BeginFiscal());
        public int PrintRecItem(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
            => InFiscal(() => device.Item(description, quantity == 0 ? 1 : quantity, quantity == 0 ? price : unitPrice, vatInfo));
        public int PrintRecItemAdjustment(int adjustmentType, string description, decimal amount, int vatInfo) => InFiscal(() => device.Discount(description, amount, vatInfo));
        public int PrintRecRefund(string description, decimal amount, int vatInfo) => InFiscal(() => device.Refund(description, amount, vatInfo));
        public int PrintRecMessage(string message) => InFiscal(() => device.Log(JournalKinds.Text, message));
        public int PrintRecSubtotal(decimal amount) => InFiscal(device.Subtotal);
        public int PrintRecSubtotalAdjustment(int adjustmentType, string description, decimal amount)
            => InFiscal(() => device.Discount(description, adjustmentType == OPOS.OPOSFiscalPrinterConst.FPTR_AT_PERCENTAGE_DISCOUNT ? Math.Round(device.Total * amount / 100, 2) : amount));
        public int PrintRecTotal(decimal total, decimal payment, string description) => InFiscal(() => device.Payment(description, payment));

        public int EndFiscalReceipt(bool printHeader)
            => InFiscal(() =>
            {
                if (AdditionalTrailer != "")
                    device.Log(JournalKinds.Barcode, AdditionalTrailer);
                AdditionalTrailer = "";
                device.EndFiscal();
            });

        public int BeginNonFiscal() => device.OpenDocument != null ? OPOS_E_ILLEGAL : Print(() => { nonFiscal = true; device.BeginNonFiscal(); });
        public int EndNonFiscal() => nonFiscal ? Print(() => { nonFiscal = false; device.EndNonFiscal(); }) : OPOS_E_ILLEGAL;
        public int PrintNormal(int station, string data) => Print(() => device.Log(nonFiscal ? JournalKinds.NonFiscal : JournalKinds.Text, data.TrimEnd('\n')));
        public int PrintZReport() => device.OpenDocument != null ? OPOS_E_ILLEGAL : Print(device.ZReport);

        /// <summary>How far the printer's clock is from this machine's; the printer keeps it while the program restarts.</summary>
        private static TimeSpan clock;

        public int GetDate(out string date)
        {
            date = (DateTime.Now + clock).ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            return Ready();
        }

        /// <summary>Sets the clock, which the printer refuses while its day is open.</summary>
        public int SetDate(string date)
        {
            int result = DayOpened ? OPOS_E_ILLEGAL : Ready();
            if (result == OPOS_SUCCESS)
            {
                clock = DateTime.ParseExact(date, "ddMMyyyyHHmm", CultureInfo.InvariantCulture) - DateTime.Now;
                device.Log(JournalKinds.Setting, "clock " + date);
            }
            return result;
        }
        public int SetHeaderLine(int lineNumber, string text, bool doubleWidth) => Print(() => device.Log(JournalKinds.Setting, "header " + lineNumber + " " + text));

        /// <summary>4 uploads a logo (path in the string), 5 clears the logos, 15 selects the tender basket (1 sale, 2 credit note).</summary>
        public int DirectIO(int command, ref int data, ref string text)
        {
            string line = "directIO " + command + " " + data + " " + text;
            return Print(() => device.Log(JournalKinds.Setting, line));
        }
    }

    public class OPOSLineDisplay : OPOSDevice
    {
        public int ClearText() => Ready();

        public int DisplayText(string text, int attribute)
        {
            int result = Ready();
            if (result == OPOS_SUCCESS)
                DeviceJournal.Append("OPOS display", JournalKinds.Display, text);
            return result;
        }
    }

    public class OPOSCashDrawer : OPOSDevice
    {
        public int OpenDrawer()
        {
            int result = Ready();
            if (result == OPOS_SUCCESS)
                DeviceJournal.Append("OPOS drawer", JournalKinds.Drawer, "opened");
            return result;
        }
    }
}
