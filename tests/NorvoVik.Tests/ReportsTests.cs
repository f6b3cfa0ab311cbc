/*
 * Tests the invoice, credit note, glasses invoice, daily article sales and receipt reports. Each
 * test inserts styles, contacts, receipts and orders straight into the test database, runs the
 * report's own load methods, prints the report, and reads the text file named by
 * XtraReport.LastOutputPath. The constructor points PosApp at the test database for store 1 and
 * till 1 and sets the output folder for this instance. Dispose restores the two connection
 * strings, clears the variable and deletes the folder. Invoice tests open their own connection and
 * transaction, pass both to the report, and roll back at the end so no invoice stays saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.Reports;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The reports filled from the database through their own load methods and printed by the
    /// XtraReports stand-in, which writes their text to NORVOVIK_REPORTS_DIR; each test reads that file.
    /// </summary>
    public class ReportsTests : IDisposable
    {
        const string Cs = TestDatabase.ConnectionString;
        /// <summary>
        /// The store used both for inserted receipts and for PosApp.StoreId.
        /// </summary>
        const int Store = 1;
        /// <summary>
        /// Locked in NewId, since test classes may run in parallel.
        /// </summary>
        static readonly Random Random = new Random();
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values that were
        /// in place before the constructor overwrites them.
        /// </summary>
        readonly string savedLocal = PosApp.LocalConnectionString, savedRemote = PosApp.RemoteConnectionString;
        /// <summary>
        /// A new folder name per instance, so parallel tests never read each other's output.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "norvovik-reports-" + Guid.NewGuid().ToString("N"));

        public ReportsTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = Cs;
            PosApp.StoreId = Store;
            PosApp.CashRegister = 1;
            Environment.SetEnvironmentVariable("NORVOVIK_REPORTS_DIR", folder);
        }

        public void Dispose()
        {
            PosApp.LocalConnectionString = savedLocal;
            PosApp.RemoteConnectionString = savedRemote;
            Environment.SetEnvironmentVariable("NORVOVIK_REPORTS_DIR", null);
            // Checked first because a test that never prints leaves no folder; the delete is
            // recursive.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        static int NewId()
        {
            // Ids run from 100000 to int.MaxValue - 1, which is always at least six digits;
            // callers cut them down with % where a column needs less.
            lock (Random)
                return Random.Next(100000, int.MaxValue);
        }

        /// <summary>
        /// Returns the scalar the database hands back, such as the count read after the rollback.
        /// </summary>
        static object Exec(string sql, params (string Name, object Value)[] values) => TestDatabase.Scalar(sql, values);

        /// <summary>
        /// LastOutputPath names the most recent print, so callers must read it after Print or
        /// PrintPreview.
        /// </summary>
        static string[] Output()
        {
            Assert.True(File.Exists(XtraReport.LastOutputPath));
            return File.ReadAllLines(XtraReport.LastOutputPath);
        }

        /// <summary>
        /// Formats with "N2" in the current culture, the same format the assertions compare
        /// against.
        /// </summary>
        static string N2(decimal value) => value.ToString("N2");

        static int InsertStyle(string code, string name, string family, int vatId)
        {
            // The product id is "P" + the style id; the name goes into both ProductName and
            // Description.
            int styleId = NewId();
            Exec("INSERT INTO Styles (StyleId, ProductId, ProductCode, ProductName, Description, ColorName, SizeName, ProductFamilyName, VatId) " +
                 "VALUES (@Id, @ProductId, @Code, @Name, @Name, 'Blue', 'M', @Family, @VatId)",
                ("@Id", styleId), ("@ProductId", "P" + styleId), ("@Code", code), ("@Name", name), ("@Family", family), ("@VatId", vatId));
            return styleId;
        }

        /// <summary>A receipt of the given rows (style, quantity, unit price, unit discount, VAT id, order row) paid by card.</summary>
        static Guid InsertReceipt(byte cashRegister, DateTime time, int sign, Guid? contactId, Guid? orderId,
            params (int StyleId, decimal Quantity, decimal Price, decimal Discount, int VatId, Guid? OrderDetailId)[] rows)
        {
            Guid receiptId = Guid.NewGuid();
            // Net is quantity × (price − discount). For example, 2 × (61 − 0) = 122 and 1 × (55 −
            // 5) = 50 give a total of 172.
            decimal total = rows.Sum(r => r.Quantity * (r.Price - r.Discount));
            // The sign is passed through as given: 1 for sales and −1 for the refund test. The
            // receipt number is NewId() % 10000, so 0 to 9999.
            Exec("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, ReceiptType, TransactionSign, TotalAmount, CreateTime, ContactId, OrderId) " +
                 "VALUES (@Id, @StoreId, @CashRegister, @Number, 'Vendita', @Sign, @Total, @Time, @ContactId, @OrderId)",
                ("@Id", receiptId), ("@StoreId", Store), ("@CashRegister", cashRegister), ("@Number", NewId() % 10000), ("@Sign", sign),
                ("@Total", total), ("@Time", time), ("@ContactId", contactId), ("@OrderId", orderId));
            // Row indexes start at 1, and each row stores its own net value and optional order
            // detail link.
            for (int i = 0; i < rows.Length; i++)
                Exec("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Quantity, GrossPrice, TotalDiscountValue, NetRowValueVatIncluded, VatId, ParentOrderDetailId) " +
                     "VALUES (@Id, @Index, @StyleId, @Quantity, @Price, @Discount, @Net, @VatId, @OrderDetailId)",
                    ("@Id", receiptId), ("@Index", i + 1), ("@StyleId", rows[i].StyleId), ("@Quantity", rows[i].Quantity), ("@Price", rows[i].Price),
                    ("@Discount", rows[i].Discount), ("@Net", rows[i].Quantity * (rows[i].Price - rows[i].Discount)), ("@VatId", rows[i].VatId),
                    ("@OrderDetailId", rows[i].OrderDetailId));
            // A single payment covers the whole total.
            Exec("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount) VALUES (@PaymentId, @Id, 2, @Total)",
                ("@PaymentId", Guid.NewGuid()), ("@Id", receiptId), ("@Total", total));
            return receiptId;
        }

        static Guid InsertContact()
        {
            Guid contactId = Guid.NewGuid();
            // Every call writes a new contact with the same fixed name, VAT code and address.
            Exec("INSERT INTO Contacts (ContactId, CreateTime, FirstName, LastName, VatCode, StreetName, StreetNumber, PostalCode, City) " +
                 "VALUES (@Id, NOW(), 'Anna', 'Rossi', 'IT01234567897', 'Via Roma', '12', '20100', 'Milano')", ("@Id", contactId));
            return contactId;
        }

        [Fact]
        public void InvoicePrintsItsTotalAndVatLinesAndIsSavedOnceInTheCallersTransaction()
        {
            // The shirt uses VAT id 1 and the book VAT id 2, the two rates checked below.
            int shirt = InsertStyle("S" + NewId(), "Linen shirt", "Shirts", 1), book = InsertStyle("B" + NewId(), "Field guide", "Books", 2);
            Guid receiptId = InsertReceipt(1, DateTime.Now, 1, InsertContact(), null, (shirt, 2, 61m, 0, 1, null), (book, 1, 55m, 5m, 2, null));

            using (SqlConnection con = new SqlConnection(Cs))
            {
                con.Open();
                // The report runs inside this transaction, so its invoice insert is undone by the
                // rollback at the end.
                SqlTransaction tra = con.BeginTransaction();
                using (IposInvoiceReport report = new IposInvoiceReport(con, tra, receiptId, null))
                {
                    report.FillReportDasource();
                    // Called twice on purpose; Assert.Single below checks that only one invoice
                    // row results.
                    report.SaveInvoiceIfNew();
                    report.SaveInvoiceIfNew();
                    report.Print();
                }
                string[] text = Output();
                // 22 %: 122.00 = 100.00 + 22.00; 10 %: 50.00 = 45.45 + 4.55.
                Assert.Contains(text, l => l.Contains("Standard") && l.Contains(N2(100m)) && l.Contains(0.22m.ToString("p2")) && l.Contains(N2(22m)));
                // 50 / 1.10 = 45.4545, which rounds to 45.45, leaving 4.55 of VAT.
                Assert.Contains(text, l => l.Contains("Reduced") && l.Contains(N2(45.45m)) && l.Contains(0.10m.ToString("p2")) && l.Contains(N2(4.55m)));
                Assert.Contains(text, l => l.Contains("Linen shirt") && l.Contains(N2(61m)) && l.Contains(N2(122m)));
                // 0.0909 is the discount of 5 on 55, shown as a percentage.
                Assert.Contains(text, l => l.Contains("Field guide") && l.Contains(N2(50m)) && l.Contains(0.0909m.ToString("p2")));
                // 172 is the grand total, 122 + 50.
                Assert.Contains(text, l => l.Contains(N2(172m)));
                Assert.Contains(text, l => l.Contains("Anna Rossi"));
                Assert.Contains(text, l => l.Contains(Properties.Resources.GeneralInvoice));

                // Read through the same connection and transaction, since the saved invoice is not
                // yet committed.
                DataTable invoices = BbcCore.DatabaseOperations.SqlFillDataTable(new SqlCommand(
                    "SELECT I.InvoiceId, I.InvoiceNumber, I.DocumentType, I.NetValueVatIncluded, I.VatValue, I.PdfDocument FROM Invoices I WHERE I.ReceiptId = @Id", con, tra)
                    { Parameters = { new SqlParameter("@Id", receiptId) } });
                DataRow invoice = Assert.Single(invoices.Rows.Cast<DataRow>());
                Assert.Equal("I", invoice["DocumentType"]);
                Assert.Equal(172m, invoice["NetValueVatIncluded"]);
                // 26.55 is 22 + 4.55.
                Assert.Equal(26.55m, invoice["VatValue"]);
                // A PDF document always begins with the bytes "%PDF".
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString((byte[])invoice["PdfDocument"], 0, 4));
                DataTable vats = BbcCore.DatabaseOperations.SqlFillDataTable(new SqlCommand(
                    "SELECT VatId, VatRate, VatValue FROM InvoiceRows WHERE InvoiceId = @Id ORDER BY VatId", con, tra) { Parameters = { new SqlParameter("@Id", invoice["InvoiceId"]) } });
                // Ordered by VatId, so VAT id 1 (22) comes before VAT id 2 (4.55).
                Assert.Equal(new[] { 22m, 4.55m }, vats.Rows.Cast<DataRow>().Select(r => (decimal)r["VatValue"]));
                // The rate is stored as a fraction, not a percentage.
                Assert.Equal(0.22m, vats.Rows[0]["VatRate"]);

                // A second print of the receipt keeps the invoice's number.
                using (IposInvoiceReport again = new IposInvoiceReport(con, tra, receiptId, null))
                {
                    again.FillReportDasource();
                    // A second report in the same transaction finds the invoice already saved and
                    // reuses its number.
                    Assert.Equal(invoice["InvoiceNumber"], again.reservationsDataSet1.ReportHeader[0].DocumentNumber);
                }

                tra.Rollback();
            }
            // Runs on a new connection after the rollback, so it sees no invoice at all.
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Invoices WHERE ReceiptId = @Id", ("@Id", receiptId))));
        }

        [Fact]
        public void RefundIsInvoicedAsACreditNoteNumberedApart()
        {
            int shirt = InsertStyle("S" + NewId(), "Linen shirt", "Shirts", 1);
            Guid sale = InsertReceipt(1, DateTime.Now, 1, InsertContact(), null, (shirt, 1, 61m, 0, 1, null));
            // Sign −1 makes this receipt a refund of the same shirt.
            Guid refund = InsertReceipt(1, DateTime.Now, -1, InsertContact(), null, (shirt, 1, 61m, 0, 1, null));

            using (SqlConnection con = new SqlConnection(Cs))
            {
                con.Open();
                SqlTransaction tra = con.BeginTransaction();
                using (IposInvoiceReport report = new IposInvoiceReport(con, tra, sale, null))
                {
                    report.FillReportDasource();
                    // Saving the sale first leaves an "I" invoice in the transaction, so the
                    // credit note's number shows it is counted apart.
                    report.SaveInvoiceIfNew();
                }
                using (IposInvoiceReport report = new IposInvoiceReport(con, tra, refund, null))
                {
                    report.FillReportDasource();
                    ReservationsDataSet.ReportHeaderRow header = report.reservationsDataSet1.ReportHeader[0];
                    Assert.Equal("CN", header.DocumentType);
                    // The highest numeric credit note number for store 1 this year, or 0 if none
                    // exist; the refund should get the next one, so "1" when there are none.
                    int lastCreditNote = Convert.ToInt32(new SqlCommand("SELECT COALESCE(MAX(CAST(InvoiceNumber AS UNSIGNED)), 0) FROM Invoices " +
                        "WHERE StoreId = 1 AND DocumentType = 'CN' AND YEAR(InvoiceDate) = YEAR(NOW())", con, tra).ExecuteScalar());
                    Assert.Equal((lastCreditNote + 1).ToString(), header.DocumentNumber);
                    // PrintPreview writes output too, which Output then reads.
                    report.PrintPreview();
                }
                Assert.Contains(Output(), l => l.Contains(Properties.Resources.GeneralCreditNote));
                tra.Rollback();
            }
        }

        [Fact]
        public void InvoiceOfAnUnknownReceiptIsNotSaved()
        {
            using (SqlConnection con = new SqlConnection(Cs))
            {
                con.Open();
                SqlTransaction tra = con.BeginTransaction();
                // A random receipt id matches no receipt, so filling leaves no report header.
                using (IposInvoiceReport report = new IposInvoiceReport(con, tra, Guid.NewGuid(), null))
                {
                    report.FillReportDasource();
                    Exception error = Assert.Throws<Exception>(() => report.SaveInvoiceIfNew());
                    Assert.Equal("Report Header missing", error.Message);
                }
                tra.Rollback();
            }
        }

        [Fact]
        public void GlassesInvoicePrintsTheOrdersLinesAndThePrescriptionOfTheLenses()
        {
            Guid orderId = Guid.NewGuid(), lensRow = Guid.NewGuid(), frameRow = Guid.NewGuid();
            // Order numbers run from 0 to 99999.
            int orderNumber = NewId() % 100000;
            DateTime orderDate = new DateTime(2024, 2, 3);
            Exec("INSERT INTO Orders (OrderId, StoreId, OrderNumber, OrderTypeCode, CreateTime, NetValueVatIncluded) VALUES (@Id, 1, @Number, 'WO', @Date, 300)",
                ("@Id", orderId), ("@Number", orderNumber), ("@Date", orderDate));
            int lens = InsertStyle("L" + NewId(), "Progressive lens", "Lenses", 3), frame = InsertStyle("F" + NewId(), "Titanium frame", "Frames", 1);
            // The lens row has type "GL" and row number 1; the frame row has type "FR" and row
            // number 2.
            foreach (var row in new[] { (Id: lensRow, Type: "GL", Style: lens, Number: 1), (Id: frameRow, Type: "FR", Style: frame, Number: 2) })
                Exec("INSERT INTO OrderDetails (OrderDetailId, OrderId, RowNumber, RowType, StyleId, Quantity) VALUES (@Id, @OrderId, @Number, @Type, @Style, 1)",
                    ("@Id", row.Id), ("@OrderId", orderId), ("@Number", row.Number), ("@Type", row.Type), ("@Style", row.Style));
            // Clinical data is written for the lens row only, with right and left sphere values.
            Exec("INSERT INTO OrderClinicalStatus (OrderDetailId, GlassesType, R_SPHERE, L_SPHERE) VALUES (@Id, 'Progressive', 1.25, -0.5)", ("@Id", lensRow));
            // The lens is 2 × 90 = 180 and the frame is 120, which matches the order's 300. Each
            // receipt row points at its order detail.
            Guid receiptId = InsertReceipt(1, DateTime.Now, 1, InsertContact(), orderId, (lens, 2, 90m, 0, 3, lensRow), (frame, 1, 120m, 0, 1, frameRow));
            // Only OrderId is set on the order the report receives.
            SaleOrder saleOrder = new SaleOrder { OrderId = orderId };

            using (SqlConnection con = new SqlConnection(Cs))
            {
                con.Open();
                SqlTransaction tra = con.BeginTransaction();
                using (TempClinicalGlassesInvoiceReport report = new TempClinicalGlassesInvoiceReport(receiptId, saleOrder, con, tra))
                {
                    report.FillReportDasource();
                    // Called after FillReportDasource, on the same loaded report.
                    report.FillClinicalStatusInformations();
                    report.PrintPreview();
                }
                tra.Rollback();
            }
            string[] text = Output();
            // Each line shows the product id, "P" + style id.
            Assert.Contains(text, l => l.Contains("P" + lens) && l.Contains("Progressive lens") && l.Contains(N2(180m)));
            Assert.Contains(text, l => l.Contains("P" + frame) && l.Contains("Titanium frame") && l.Contains(N2(120m)));
            // The order's date is printed day first.
            Assert.Contains(text, l => l.Contains(orderNumber + " - 03/02/2024"));
            Assert.Contains(text, l => l.Contains(N2(300m)));
            // The prescription box follows the lens line only.
            Assert.Single(text, l => l.Contains("Prescrizione:") && l.Contains("Progressive"));
            // O.D. carries the right sphere, printed with four decimals.
            Assert.Contains(text, l => l.Contains("O.D.") && l.Contains("1.2500"));
            // O.S. carries the left sphere.
            Assert.Contains(text, l => l.Contains("O.S.") && l.Contains("-0.5000"));
            int box = Array.FindIndex(text, l => l.Contains("Prescrizione:"));
            Assert.True(box > Array.FindIndex(text, l => l.Contains("Progressive lens")) && box < Array.FindIndex(text, l => l.Contains("Titanium frame")));
        }

        [Fact]
        public void DailyArticleSalesDotsTheProductCodesForVelravia()
        {
            // A day between 2050 and the end of 2058, so other receipts are unlikely to share it.
            DateTime day = new DateTime(2050, 1, 1).AddDays(NewId() % 3000);
            // "ABC" plus the first six digits of NewId gives a nine-character code.
            string code = "ABC" + NewId().ToString().Substring(0, 6);
            InsertReceipt(1, day.AddHours(9), 1, null, null, (InsertStyle(code, "Linen shirt", "Shirts", 1), 1, 30m, 0, 1, null));
            // PosApp.ClientName is kept so the finally block can write it back.
            string saved = PosApp.ClientName;
            // Changes the setting shared by all stores, where StoreId is null.
            Exec("UPDATE Settings SET Value = 'Velravia' WHERE KeyName = 'ClientName' AND StoreId IS NULL");
            PosApp.StoreId = Store;
            try
            {
                DailyArticleSalesXtraReport report = new DailyArticleSalesXtraReport(day);
                report.LoadReport();
                report.PrintPreview();
            }
            finally
            {
                // Runs even if the report fails, so other tests see the client name again.
                Exec("UPDATE Settings SET Value = @Value WHERE KeyName = 'ClientName' AND StoreId IS NULL", ("@Value", saved));
                PosApp.StoreId = Store;
            }
            // For example, "ABC123456" becomes "ABC.123456" after the first insert and
            // "ABC.12345.6" after the second.
            Assert.Contains(Output(), l => l.Contains(code.Insert(3, ".").Insert(9, ".")));
        }

        [Fact]
        public void WindowsReceiptPrintsTheStoreLinesOfTheSettingsAndItsRecords()
        {
            // Random text, so the header lines can only come from these settings.
            string storeLine = "Shop " + NewId(), addressLine = "Via Verdi " + NewId() % 100;
            string[] keys = { "WinReceiptReportLine1", "WinReceiptReportLine3" };
            // Deletes first so the insert cannot clash with rows left for store 1.
            Exec("DELETE FROM Settings WHERE KeyName IN (@Key1, @Key3) AND StoreId = 1", ("@Key1", keys[0]), ("@Key3", keys[1]));
            Exec("INSERT INTO Settings (KeyName, StoreId, Value, CreateTime) VALUES (@Key1, 1, @Line1, NOW()), (@Key3, 1, @Line3, NOW())",
                ("@Key1", keys[0]), ("@Line1", storeLine), ("@Key3", keys[1]), ("@Line3", addressLine));
            MainPosDataSet records = new MainPosDataSet();
            // Records are preformatted text lines that the report prints as they are.
            records.WinReceiptRecords.Rows.Add("LINEN SHIRT        61.00");
            records.WinReceiptRecords.Rows.Add("TOTAL EUR          61.00");

            WinReceiptReport report = new WinReceiptReport { DataSource = records };
            // The receipt barcode is passed as a report parameter and is expected in the output.
            report.Parameters["barcode"].Value = "R0001234";
            try
            {
                report.Print();
            }
            finally
            {
                // Removes the test's settings even if printing throws.
                Exec("DELETE FROM Settings WHERE KeyName IN (@Key1, @Key3) AND StoreId = 1", ("@Key1", keys[0]), ("@Key3", keys[1]));
            }

            string[] text = Output();
            // The store's name opens the header, under the first row of stars; line 2 (the company) keeps its default.
            Assert.Equal(storeLine, text[1].Trim());
            Assert.Equal("Sample Plaza", text[2].Trim());
            // Compared after Trim, so the report's padding does not matter.
            Assert.Contains(text, l => l.Trim() == addressLine);
            Assert.Contains(text, l => l.Contains("LINEN SHIRT        61.00"));
            Assert.Contains(text, l => l.Contains("TOTAL EUR          61.00"));
            Assert.Contains(text, l => l.Contains("R0001234"));
        }
    }
}
