// Stand-in support shared by the device stand-ins: the journal every device appends what it is
// asked to print to, the counters a fiscal device keeps (receipt and Z numbers), and the device
// error a test or a person asks the devices to show.
// Folder: environment variable NORVOVIK_DEVICES_DIR, else "$NORVOVIK_RUN/devices" (NORVOVIK_RUN
// defaults to /tmp/norvovik-run, the run folder of the scripts). Files there:
//   journal.txt      one line per printed line: time, device, kind, text (tab separated)
//   <device>.state   the device's counters, so they keep advancing across program runs
//   device-fault     "paper-out" or "cover-open" while every device is to report that error
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Devices
{
    /// <summary>The kinds of journal lines.</summary>
    public static class JournalKinds
    {
        public const string Open = "OPEN", Item = "ITEM", Refund = "REFUND", Void = "VOID", Discount = "DISCOUNT", Subtotal = "SUBTOTAL",
            Payment = "PAYMENT", Total = "TOTAL", Close = "CLOSE", Cancel = "CANCEL", Text = "TEXT", NonFiscal = "NONFISCAL", Barcode = "BARCODE",
            XReport = "XREPORT", ZReport = "ZREPORT", Journal = "JOURNAL", Drawer = "DRAWER", Display = "DISPLAY", Setting = "SETTING";
    }

    /// <summary>The journal file of the device stand-ins; control characters in a text become spaces.</summary>
    public static class DeviceJournal
    {
        private static readonly object fileLock = new object();

        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("NORVOVIK_DEVICES_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetEnvironmentVariable("NORVOVIK_RUN") is string run && run != "" ? run : "/tmp/norvovik-run", "devices");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string FilePath => Path.Combine(Folder, "journal.txt");

        /// <summary>Appends one line: time, device, kind and text.</summary>
        public static void Append(string device, string kind, string text)
        {
            lock (fileLock)
                File.AppendAllText(FilePath, string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), device, kind,
                    new string((text ?? "").Select(c => char.IsControl(c) ? ' ' : c).ToArray())) + Environment.NewLine);
        }

        /// <summary>Money as the journal writes it: 1234.5 is "1234.50".</summary>
        public static string Money(decimal amount) => amount.ToString("0.00", CultureInfo.InvariantCulture);
    }

    /// <summary>The device error the stand-ins report, kept in the file device-fault of the journal folder.</summary>
    public static class DeviceStatus
    {
        public const string PaperOut = "paper-out", CoverOpen = "cover-open";

        private static string FaultFile => Path.Combine(DeviceJournal.Folder, "device-fault");

        /// <summary>The error every device reports now (PaperOut or CoverOpen), or null.</summary>
        public static string Fault
        {
            get { return File.Exists(FaultFile) ? File.ReadAllText(FaultFile).Trim() : null; }
            set { if (string.IsNullOrEmpty(value)) File.Delete(FaultFile); else File.WriteAllText(FaultFile, value); }
        }

        public static bool IsPaperOut => Fault == PaperOut;
        public static bool IsCoverOpen => Fault == CoverOpen;
    }

    /// <summary>
    /// What a fiscal device keeps between commands: its counters, persisted per device, and the
    /// document being printed with its running total. Every stand-in driver prints through one.
    /// </summary>
    public class FiscalDevice
    {
        private readonly string name;
        private decimal total, paid;
        /// <summary>The open receipt's sales per department, after its discounts.</summary>
        private readonly Dictionary<int, decimal> receiptDepartments = new Dictionary<int, decimal>();

        public FiscalDevice(string name, string serialNumber)
        {
            this.name = name;
            SerialNumber = serialNumber;
            Load();
        }

        public string SerialNumber { get; }
        /// <summary>Number of the last fiscal receipt of the day (0 after a Z report).</summary>
        public int ReceiptNumber { get; private set; }
        /// <summary>Number of Z reports (fiscal closures) printed so far.</summary>
        public int ZReportCount { get; private set; }
        /// <summary>"fiscal", "nonfiscal" or null when no document is open.</summary>
        public string OpenDocument { get; private set; }
        public decimal Total => total;
        public decimal Paid => paid;
        /// <summary>Fiscal sales since the last Z report, and per department; the credit notes (refunds) since then.</summary>
        public decimal DaySales { get; private set; }
        public Dictionary<int, decimal> DepartmentSales { get; } = new Dictionary<int, decimal>();
        public decimal CreditNotes { get; private set; }

        public void Log(string kind, string text) => DeviceJournal.Append(name, kind, text);

        public void BeginFiscal(string text = null)
        {
            OpenDocument = "fiscal";
            total = paid = 0;
            receiptDepartments.Clear();
            Log(JournalKinds.Open, "fiscal receipt " + (ReceiptNumber + 1) + (text == null ? "" : " " + text));
        }

        /// <summary>Opens a fiscal receipt when a sale line comes with none open.</summary>
        private void EnsureOpen()
        {
            if (OpenDocument == null)
                BeginFiscal();
        }

        public void Item(string description, decimal quantity, decimal unitPrice, int department)
        {
            EnsureOpen();
            decimal amount = Math.Round(quantity * unitPrice, 2);
            total += amount;
            receiptDepartments[department] = (receiptDepartments.TryGetValue(department, out decimal sold) ? sold : 0) + amount;
            Log(JournalKinds.Item, string.Format(CultureInfo.InvariantCulture, "{0} | {1:0.###} x {2} = {3} | dept {4}", description, quantity,
                DeviceJournal.Money(unitPrice), DeviceJournal.Money(amount), department));
        }

        public void Refund(string description, decimal amount, int department)
        {
            EnsureOpen();
            total -= amount;
            Log(JournalKinds.Refund, description + " | -" + DeviceJournal.Money(amount) + " | dept " + department);
        }

        /// <summary>A discount of the department's sales; without one, of the receipt's, shared by its departments as their sales are.</summary>
        public void Discount(string description, decimal amount, int? department = null)
        {
            EnsureOpen();
            if (department != null)
                receiptDepartments[department.Value] = (receiptDepartments.TryGetValue(department.Value, out decimal sold) ? sold : 0) - amount;
            else
            {
                // The last department takes what the rounding of the others' shares leaves.
                int[] departments = receiptDepartments.Keys.ToArray();
                decimal sales = receiptDepartments.Values.Sum(), left = amount;
                foreach (int d in departments)
                {
                    decimal share = d == departments.Last() || sales == 0 ? left : Math.Round(amount * receiptDepartments[d] / sales, 2);
                    receiptDepartments[d] -= share;
                    left -= share;
                }
            }
            total -= amount;
            Log(JournalKinds.Discount, description + " | -" + DeviceJournal.Money(amount));
        }

        public void Subtotal() => Log(JournalKinds.Subtotal, DeviceJournal.Money(total));

        /// <summary>Records a payment; a payment of 0 pays what is left.</summary>
        public void Payment(string description, decimal amount)
        {
            EnsureOpen();
            if (amount == 0)
                amount = total - paid;
            paid += amount;
            Log(JournalKinds.Payment, description + " | " + DeviceJournal.Money(amount));
        }

        /// <summary>Closes the receipt: writes its total and change and counts it; one whose total is negative is a credit note.</summary>
        public void EndFiscal()
        {
            Log(JournalKinds.Total, DeviceJournal.Money(total) + (paid > total && total >= 0 ? " | change " + DeviceJournal.Money(paid - total) : ""));
            ReceiptNumber++;
            DaySales += total;
            if (total < 0)
                CreditNotes -= total;
            foreach (var sold in receiptDepartments)
                DepartmentSales[sold.Key] = (DepartmentSales.TryGetValue(sold.Key, out decimal day) ? day : 0) + sold.Value;
            OpenDocument = null;
            Log(JournalKinds.Close, "fiscal receipt " + ReceiptNumber);
            Save();
        }

        public void Cancel()
        {
            if (OpenDocument != null)
                Log(JournalKinds.Cancel, OpenDocument + " receipt");
            OpenDocument = null;
        }

        public void BeginNonFiscal()
        {
            OpenDocument = "nonfiscal";
            Log(JournalKinds.Open, "non-fiscal receipt");
        }

        public void EndNonFiscal()
        {
            OpenDocument = null;
            Log(JournalKinds.Close, "non-fiscal receipt");
        }

        public void XReport() => Log(JournalKinds.XReport, "receipts " + ReceiptNumber + " | sales " + DeviceJournal.Money(DaySales));

        /// <summary>The fiscal closure: counts it and starts a new day.</summary>
        public void ZReport()
        {
            ZReportCount++;
            Log(JournalKinds.ZReport, "Z " + ZReportCount + " | receipts " + ReceiptNumber + " | sales " + DeviceJournal.Money(DaySales));
            ReceiptNumber = 0;
            DaySales = CreditNotes = 0;
            DepartmentSales.Clear();
            Save();
        }

        private string StateFile => Path.Combine(DeviceJournal.Folder, name + ".state");

        private void Load()
        {
            if (!File.Exists(StateFile))
                return;
            Dictionary<string, string> values = File.ReadAllLines(StateFile).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
            ReceiptNumber = int.Parse(values["ReceiptNumber"]);
            ZReportCount = int.Parse(values["ZReportCount"]);
            DaySales = decimal.Parse(values["DaySales"], CultureInfo.InvariantCulture);
        }

        private void Save()
        {
            File.WriteAllLines(StateFile, new[] { "ReceiptNumber=" + ReceiptNumber, "ZReportCount=" + ZReportCount, "DaySales=" + DeviceJournal.Money(DaySales) });
        }
    }
}
