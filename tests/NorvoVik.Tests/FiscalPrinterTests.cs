/*
 * Checks each fiscal printer driver by writing the till's printer settings, printing one fixed
 * receipt and reading back the shared device journal file. Each test notes the journal's length
 * before printing and reads only the later lines, filtered by device name, so earlier output is
 * not counted. The constructor saves the connection strings and user and clears
 * DeviceStatus.Fault. Dispose clears the fault, closes the printer and writes back the default
 * settings, so the next test builds its printer from known settings.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using BbcCore;
using Devices;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The fiscal printers the till's settings name, printing through the program's own calls on
    /// the device stand-ins (stubs/Devices, stubs/CustomRTServer), whose journal tells what they
    /// printed. The Epson intelligent printer and the Custom RT server are the stand-in servers
    /// the test script starts.
    /// </summary>
    public class FiscalPrinterTests : IDisposable
    {
        /// <summary>
        /// Captured by the field initializers before the constructor overwrites them, then restored
        /// in Dispose.
        /// </summary>
        readonly string savedLocal = PosApp.LocalConnectionString, savedRemote = PosApp.RemoteConnectionString;
        readonly PosUser savedUser = PosApp.User;

        public FiscalPrinterTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
            PosApp.User = new PosUser { UserId = Guid.NewGuid(), UserCode = 7, UserName = "admin" };
            // Clears any fault an earlier test set, since
            // ADeviceErrorStopsTheReceiptWithTheDriversError sets one on purpose.
            DeviceStatus.Fault = null;
        }

        public void Dispose()
        {
            DeviceStatus.Fault = null;
            // The printer is closed before the settings change back, and Use closes it again after
            // writing them.
            PosApp.CloseFiscalPrinter();
            // As the first till ships.
            Use("IsPrinterConnected", "True", "PrinterManufacturer", "Epson", "PrinterModel", "", "PrinterPortType", "Serial");
            PosApp.LocalConnectionString = savedLocal;
            PosApp.RemoteConnectionString = savedRemote;
            PosApp.User = savedUser;
        }

        /// <summary>Sets the till's settings (key, value, ...) and forgets the printer made from the old ones.</summary>
        static void Use(params string[] settings)
        {
            // Settings come in key/value pairs: key at i, value at i + 1, written for store 1 and
            // till 1.
            using (SqlConnection connection = new SqlConnection(TestDatabase.ConnectionString))
                for (int i = 0; i < settings.Length; i += 2)
                    SettingsHelper.UpdateStoreSettings(connection, null, 1, 1, settings[i], null, settings[i + 1]);
            // Drops the printer built from the old settings. Printer then expects
            // PosApp.basicFiscalPrinter to be set again once StoreId is assigned.
            PosApp.CloseFiscalPrinter();
            PosApp.StoreId = 1;
        }

        static BasicFiscalPrinter Printer(string manufacturer, string model = "", string port = "USB")
        {
            Use("IsPrinterConnected", "True", "PrinterManufacturer", manufacturer, "PrinterModel", model, "PrinterPortType", port);
            Assert.NotNull(PosApp.basicFiscalPrinter);
            return PosApp.basicFiscalPrinter;
        }

        static int JournalLength() => File.Exists(DeviceJournal.FilePath) ? File.ReadAllLines(DeviceJournal.FilePath).Length : 0;

        /// <summary>The journal lines written by device since the journal had from lines, as "KIND text".</summary>
        static string[] JournalOf(string device, int from)
            => File.ReadAllLines(DeviceJournal.FilePath).Skip(from).Select(l => l.Split('\t')).Where(f => f[1] == device).Select(f => f[2] + " " + f[3]).ToArray();

        /// <summary>Two products (2 x 10.00 and 5.50), a receipt discount of 3.00 and 22.50 paid in cash.</summary>
        static ReceiptPrintRequest Receipt()
        {
            // Totals: 2 x 10.00 + 5.50 = 25.50, less the 3.00 discount, gives 22.50, which is the
            // cash payment. The rows' discount shares, 2.35 + 0.65, add up to that 3.00.
            MainPosDataSet basket = new MainPosDataSet();
            foreach (var (code, name, quantity, price, department, share) in new[] { ("A001", "PRODUCT A", 2m, 10m, (short)1, 2.35m), ("B002", "PRODUCT B", 1m, 5.5m, (short)2, 0.65m) })
            {
                MainPosDataSet.TicketRowsRow row = basket.TicketRows.NewTicketRowsRow();
                row.RowTypeId = (short)TicketRowTypes.Product;
                row.Product = code;
                row.Description = name;
                row.Quantity = quantity;
                row.GrossPrice = row.OriginalPrice = price;
                row.FiscalPrinterDepartment = department;
                row.RowDistributedDiscountValue = share;
                // VAT id follows the department number, 1 and 2.
                row.VatId = department;
                row.VatRate = 22;
                // Rows start unprinted, so the driver prints both of them.
                row.IsRowPrinted = false;
                basket.TicketRows.AddTicketRowsRow(row);
            }
            MainPosDataSet.WorkReceiptDiscountsRow discount = basket.WorkReceiptDiscounts.NewWorkReceiptDiscountsRow();
            discount.DiscountCauseName = "PROMO";
            discount.DiscountValue = 3m;
            basket.WorkReceiptDiscounts.Rows.Add(discount);
            PaymentDataSet payments = new PaymentDataSet();
            // The payment type and the payment detail both use the code "CASH".
            payments.POSGetPaymentTypes.Rows.Add(1, "CASH", "Contanti", "CASH");
            payments.WorkPaymentDetails.Rows.Add("CASH", "Contanti", "CASH", 22.5m);
            return new ReceiptPrintRequest { MainPosDataSet = basket, PaymentDataSet = payments, Barcode = "980000000001", TrailerMessages = { "THANK YOU" } };
        }

        /// <summary>
        /// Columns are manufacturer, model, port and the device name the driver writes in the
        /// journal; the "Intelligent" model writes under its own device name.
        /// </summary>
        [Theory]
        [InlineData("Epson", "", "Serial", "Epson")]
        [InlineData("Epson", "V2", "USB", "Epson")]
        [InlineData("Epson", "Intelligent", "Ethernet", "EpsonIntelligent")]
        [InlineData("Datecs", "", "Ethernet", "Datecs")]
        [InlineData("Ditron", "RT", "Serial", "Ditron")]
        [InlineData("Olivetti", "", "USB", "Olivetti")]
        [InlineData("GenericOPOS", "", "USB", "OPOS")]
        public void EachDriverPrintsTheReceiptOnItsDevice(string manufacturer, string model, string port, string device)
        {
            BasicFiscalPrinter printer = Printer(manufacturer, model, port);
            int from = JournalLength();
            printer.PrintReceipt(Receipt());

            string[] journal = JournalOf(device, from);
            // PRODUCT A is matched only by its prefix and the "= 20.00 | dept 1" part, while
            // PRODUCT B's whole line up to its department is fixed.
            Assert.Contains(journal, l => l.StartsWith("ITEM PRODUCT A |") && l.Contains("= 20.00 | dept 1"));
            Assert.Contains(journal, l => l.StartsWith("ITEM PRODUCT B | 1 x 5.50 = 5.50 | dept 2"));
            Assert.Contains(journal, l => l.StartsWith("DISCOUNT") && l.EndsWith("-3.00"));
            Assert.Contains(journal, l => l.StartsWith("PAYMENT") && l.EndsWith("22.50"));
            Assert.Contains("TOTAL 22.50", journal);
            // The receipt must end with a CLOSE line carrying a number.
            Assert.Matches("^CLOSE fiscal receipt [0-9]+$", journal.Last());
        }

        [Fact]
        public void TheWindowsPrinterPrintsTheReceiptWithTheReceiptReport()
        {
            Printer("Windows").PrintReceipt(Receipt());
            // This printer writes through the receipt report, whose last output file is read
            // instead of the journal.
            string[] report = File.ReadAllLines(DevExpress.XtraReports.UI.XtraReport.LastOutputPath);
            Assert.Contains(report, l => l.Contains("PRODUCT A") && l.TrimEnd().EndsWith("20.00"));
            Assert.Contains(report, l => l.Contains("PROMO") && l.TrimEnd().EndsWith("-3.00"));
            Assert.Contains(report, l => l.Contains("TOTAL") && l.TrimEnd().EndsWith("22.50"));
        }

        [Fact]
        public void XAndZReportsCloseTheDayAndAdvanceTheZNumber()
        {
            BasicFiscalPrinter printer = Printer("Epson", "RT");
            // A receipt is printed first, so the X report pattern, which needs at least one
            // receipt, can match.
            printer.PrintReceipt(Receipt());
            int z = int.Parse(printer.ZReportNumber);
            int from = JournalLength();

            printer.PrintXFinancialNonFiscalReport();
            printer.PrintZReport();

            string[] journal = JournalOf("Epson", from);
            Assert.Matches("^XREPORT receipts [1-9][0-9]* \\| sales [0-9]+\\.[0-9]{2}$", journal[0]);
            // The Z report carries the number read before it, and the printer's Z number goes up
            // by one afterwards.
            Assert.StartsWith("ZREPORT Z " + z + " | receipts ", journal[1]);
            Assert.Equal((z + 1).ToString(), printer.ZReportNumber);
            printer.ReadFiscalTicketNumber();
            // After the Z report, the receipt number read back from the printer is 0.
            Assert.Equal(0, printer.PrinterReceiptNumber);
        }

        [Fact]
        public void NonFiscalMessagesDrawerAndDisplayGoToTheDevice()
        {
            BasicFiscalPrinter printer = Printer("Datecs");
            int from = JournalLength();

            printer.BeginNonFiscal();
            printer.PrintNonFiscalMessage("RETURN REASON: WRONG SIZE", 1);
            printer.EndNonFiscal();
            Assert.True(PosApp.OpenCashDrawer());
            PosApp.ShowMessageOnDisplay("TOTAL", 22.5m);

            // The whole sequence is compared in order: the non-fiscal receipt, then the drawer,
            // then the display with 22.5 shown as 22.50.
            Assert.Equal(new[] { "OPEN non-fiscal receipt", "NONFISCAL RETURN REASON: WRONG SIZE", "CLOSE non-fiscal receipt", "DRAWER opened 500 ms", "DISPLAY TOTAL 22.50" },
                JournalOf("Datecs", from));
        }

        [Theory]
        [InlineData("GenericOPOS", DeviceStatus.CoverOpen, "Errore rilevato sulla stampante. Stampante aperta!")]
        [InlineData("Olivetti", DeviceStatus.PaperOut, "Error Printing Fiscal Receipt. L CARTA ESAURITA")]
        [InlineData("Ditron", DeviceStatus.PaperOut, "CARTA ESAURITA (VEND REP=1")]
        public void ADeviceErrorStopsTheReceiptWithTheDriversError(string manufacturer, string fault, string error)
        {
            BasicFiscalPrinter printer = Printer(manufacturer);
            int from = JournalLength();
            // The fault is set after the printer is built, so only the print meets it.
            DeviceStatus.Fault = fault;

            Exception ex = Assert.ThrowsAny<Exception>(() => printer.PrintReceipt(Receipt()));

            Assert.StartsWith(error, ex.Message);
            // The raw journal is checked for any ITEM entry, from any device, written after the
            // fault was set.
            Assert.DoesNotContain(File.ReadAllLines(DeviceJournal.FilePath).Skip(from), l => l.Contains("\tITEM\t"));
        }
    }
}
