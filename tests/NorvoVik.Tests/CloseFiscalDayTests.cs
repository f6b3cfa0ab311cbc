/*
 * Tests the fiscal-day close screen against the test database, using a random store id so that the
 * day's figures come only from the rows the constructor writes. xUnit builds a new instance for
 * each test, so each test gets its own store, receipts, money movements and hosted control. The
 * constructor points all three connection strings at the test database, copies store 1 into the
 * new store, writes one sale, one refund and three money movements, then shows the control on a
 * form and loads it. The tests read the control's edits, drive it through Click, and check the
 * boxes MessageBoxes records and the row saved in FiscalDayCloses. Dispose closes the fiscal
 * printer and sets PosApp.StoreId back to 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BbcCore;
using Devices;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The close of the fiscal day, on a store of its own (so its day holds only the receipts and
    /// money movements written here) in the running database.
    /// </summary>
    public class CloseFiscalDayTests : IDisposable
    {
        readonly MessageBoxes boxes = new MessageBoxes();
        /// <summary>
        /// Every query here filters on StoreId, and ids from 100000 up sit well apart from store 1,
        /// so this instance's close sees none of the other data.
        /// </summary>
        readonly int store = new Random().Next(100000, int.MaxValue);
        readonly Form form = new Form();
        readonly CloseFiscalDayUserControl control = new CloseFiscalDayUserControl { Dock = DockStyle.Fill };

        public CloseFiscalDayTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = store;
            PosApp.CashRegister = 1;
            // The new store takes its CompanyId from store 1, and its name "Store N" is the text
            // the print test looks for in the report output.
            TestDatabase.ScalarAt("INSERT INTO Stores (StoreId, CompanyId, Code, Name, CountryId) " +
                "SELECT @p0, CompanyId, 'FDC', @p1, 1 FROM Stores WHERE StoreId = 1", store, "Store " + store);
            // Today: 50.00 sold (30.00 cash, 20.00 check), 5.00 refunded in cash; 100.00 opening cash,
            // 40.00 cash deposited, 10.00 cash spent. Cash expected at the end: 75.00.
            Receipt(1, ("CASH", 30m), ("CHECK", 20m));
            // TransactionSign -1 marks the refund; its 5.00 is what the save test finds in
            // AppRefundsCash.
            Receipt(-1, ("CASH", 5m));
            // The type numbers pair with the amounts in the order of the comment above: type 4 is
            // the 100.00 opening cash, type 1 the 40.00 deposited and type 3 the 10.00 spent.
            foreach (var (type, amount) in new[] { (4, 100m), (1, 40m), (3, 10m) })
                TestDatabase.ScalarAt("INSERT INTO MoneyMovements (MoneyMovementId, StoreId, CashRegister, MovementType, Code, Amount, " +
                    "PaymentTypeCode, MoneyMovementTypeId, CreateTime) VALUES (@p0, @p1, 1, 'MM', 'MM', @p2, 'CASH', @p3, NOW())", Guid.NewGuid(), store, amount, type);
            form.Controls.Add(control);
            form.Show();
            control.LoadUserControl();
        }

        public void Dispose()
        {
            boxes.Dispose();
            form.Dispose();
            PosApp.CloseFiscalPrinter();
            PosApp.StoreId = 1;
        }

        /// <summary>
        /// Writes one receipt whose total is the sum of the payments, with a single row carrying
        /// that whole total on StyleId 1 and VatId 1, and one payment row for each payment. The
        /// payment type id is looked up by code, so a code missing from PosPaymentTypes inserts no
        /// payment row and no error is raised.
        /// </summary>
        void Receipt(int sign, params (string PaymentType, decimal Amount)[] payments)
        {
            Guid id = Guid.NewGuid();
            decimal total = payments.Sum(p => p.Amount);
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, TransactionSign, TotalAmount, CreateTime) " +
                "VALUES (@p0, @p1, 1, 1, @p2, @p3, NOW())", id, store, sign, total);
            TestDatabase.ScalarAt("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Quantity, GrossPrice, NetRowValueVatIncluded, VatId) " +
                "VALUES (@p0, 1, 1, 1, @p1, @p1, 1)", id, total);
            foreach (var payment in payments)
                TestDatabase.ScalarAt("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount) " +
                    "SELECT @p0, @p1, PosPaymentTypeId, @p2 FROM PosPaymentTypes WHERE Code = @p3", Guid.NewGuid(), id, payment.Amount, payment.PaymentType);
        }

        /// <summary>
        /// Searches all nested children; Single throws when the name matches no control or more
        /// than one.
        /// </summary>
        T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        TextEdit Edit(string name) => Find<TextEdit>(control, name);

        /// <summary>
        /// Buttons are pressed through PerformClick. Any other control, such as an edit that opens
        /// the cash count, has its protected OnClick called through reflection, which raises Click
        /// as a mouse click would.
        /// </summary>
        void Click(string name)
        {
            Control target = control.Controls.Find(name, true).Single();
            if (target is SimpleButton button)
                button.PerformClick();
            else
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The column name goes into the SQL text as given, so it is only ever one of the fixed
        /// names below. The refusal tests depend on this returning null when the store has no close
        /// row.
        /// </summary>
        object Saved(string column) => TestDatabase.ScalarAt("SELECT " + column + " FROM FiscalDayCloses WHERE StoreId = @p0", store);

        [Fact]
        public void ShowsTheDaysFiguresAndSavesTheCountedClose()
        {
            Assert.Equal(100m, Edit("textEditAppOpenDayCash").EditValue);
            // 100 opening + 30 cash sold − 5 refunded − 40 deposited − 10 spent = 75.
            Assert.Equal(75m, Edit("textEditAppCloseDayCash").EditValue);
            Assert.Equal(20m, Edit("textEditAppCloseDayCheck").EditValue);
            // 45 matches the 50.00 sold less the 5.00 refunded, all on rows with VatId 1, whose
            // rate the label below shows as 22%.
            Assert.Equal(45m, Edit("textEditAppD1Cash").EditValue);
            Assert.Equal("22%", Find<LabelControl>(control, "labelControlVAT1").Text);

            // The cash counted: 3 x 20.00, 1 x 10.00, 1 x 5.00.
            Click("textEditRevCloseDayCash");
            // Clicking the counted-cash edit puts a CurrencyDivisionUserControl directly inside
            // the close control.
            CurrencyDivisionUserControl count = control.Controls.OfType<CurrencyDivisionUserControl>().Single();
            foreach (DataRowView division in ((BindingSource)Find<GridControl>(count, "gcBanknotes").DataSource).List)
                division["Count"] = (decimal)division["Value"] == 20m ? 3 : (decimal)division["Value"] <= 10m ? 1 : 0;
            Find<SimpleButton>(count, "sbOk").PerformClick();
            Assert.Equal(75m, Edit("textEditRevCloseDayCash").EditValue);

            // MessageBoxes hands this queued answer to a box that asks a question, and the save is
            // then expected to show exactly these two boxes, in this order.
            boxes.Answers.Enqueue(DialogResult.Yes);
            Click("simpleButtonSave");
            Assert.Equal(new[] { Resources.CloseFiscalDayMes1, Resources.CloseFiscalDayMes3 }, boxes.Shown);
            Assert.Equal(75m, Saved("AppCloseDayCash"));
            Assert.Equal(75m, Saved("RevCloseDayCash"));
            Assert.Equal(5m, Saved("AppRefundsCash"));
            Assert.Equal(45m, Saved("AppFiscalDepartmentValue1"));
            // Printing becomes available once the close is saved.
            Assert.True(Find<SimpleButton>(control, "sbPrint").Enabled);
        }

        [Fact]
        public void RefusesToCloseWithoutTheCashCounted()
        {
            // With no counted cash entered, the save stops at its first message and writes
            // nothing.
            Click("simpleButtonSave");
            Assert.Equal(new[] { Resources.CloseFiscalDayMes2 }, boxes.Shown);
            Assert.Null(Saved("FiscalDayCloseId"));
        }

        [Fact]
        public void RefusesADifferenceWithoutItsReason()
        {
            // A count of 70 against the expected 75 leaves a 5.00 difference, and no reason for it
            // has been entered.
            Edit("textEditRevCloseDayCash").EditValue = 70m;
            Click("simpleButtonSave");
            Assert.Equal(new[] { Resources.CloseFiscalDayMes21 }, boxes.Shown);
            Assert.Null(Saved("FiscalDayCloseId"));
        }

        [Fact]
        public void ADayClosedIsPrintedAndNotClosedAgain()
        {
            TestDatabase.ScalarAt("INSERT INTO FiscalDayCloses (FiscalDayCloseId, StoreId, CashRegister, FiscalDayCloseDate, AppCloseDayCash, RevCloseDayCash) " +
                "VALUES (@p0, @p1, 1, NOW(), 75, 75)", Guid.NewGuid(), store);
            // The control is reloaded so that it sees the close inserted above.
            control.LoadUserControl();
            string folder = Path.Combine(Path.GetTempPath(), "norvovik-fdc-" + store);
            // The report is written under a folder named for this store. The finally block clears
            // the variable and deletes the folder even when the assertion fails.
            Environment.SetEnvironmentVariable("NORVOVIK_REPORTS_DIR", folder);
            try
            {
                Click("sbPrint");
                Assert.Contains(File.ReadAllLines(XtraReport.LastOutputPath), l => l.Contains("Store " + store));
            }
            finally
            {
                Environment.SetEnvironmentVariable("NORVOVIK_REPORTS_DIR", null);
                Directory.Delete(folder, true);
            }

            // Even with a count that matches, a second save on the closed day shows only its
            // message and adds no row.
            Edit("textEditRevCloseDayCash").EditValue = 75m;
            Click("simpleButtonSave");
            Assert.Equal(new[] { Resources.CloseFiscalDayMes11 }, boxes.Shown);
            Assert.Equal(1L, Convert.ToInt64(TestDatabase.ScalarAt("SELECT COUNT(*) FROM FiscalDayCloses WHERE StoreId = @p0", store)));
        }

        [Fact]
        public void ZReportClosesTheFiscalPrintersDay()
        {
            // These settings describe a connected USB fiscal printer for this store and till 1;
            // the connection is handed to UpdateStoreSettings as it is.
            using (SqlConnection connection = new SqlConnection(TestDatabase.ConnectionString))
                foreach (var (key, value) in new[] { ("IsPrinterConnected", "True"), ("PrinterManufacturer", "Epson"), ("PrinterModel", ""), ("PrinterPortType", "USB") })
                    SettingsHelper.UpdateStoreSettings(connection, null, store, 1, key, null, value);
            PosApp.StoreId = store;
            control.LoadUserControl();
            Assert.NotNull(Edit("textEditRevSalesCash").EditValue);
            // The journal's length is taken first, so the check below searches only the lines the
            // Z report click appends.
            int lines = File.ReadAllLines(DeviceJournal.FilePath).Length;

            Click("simpleButtonPrintZReport");
            // A Z report that succeeds shows no message box.
            Assert.Empty(boxes.Shown);
            Assert.Contains(File.ReadAllLines(DeviceJournal.FilePath).Skip(lines), l => l.Contains("ZREPORT"));
        }
    }
}
