/*
 * Drives the main window's cash actions end to end against the shared test database and checks
 * what each one saves, prints and shows. The constructor makes a store of its own with till 1 and
 * a printer setting, points the app's connection strings at the test database and the devices
 * variable at a new temp folder, then opens the main form. Dispose closes the form and printer and
 * puts the store id and environment variable back. Each test presses a menu action and fills the
 * screen it opens, located through Screen and Find. It then reads the results back through
 * Movement, Journal and the collected message boxes. Printer flips the stored setting and closes
 * the printer, so the next action sees the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSpreadsheet;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The cash actions of the main window's menu, at the till of a store of its own (no sales), its
    /// Epson printer stand-in journalling to a folder of its own.
    /// </summary>
    public class CashActionsTests : IDisposable
    {
        /// <summary>
        /// A random store id from 100000 up, so it is unlikely to meet another test instance's
        /// store or the seeded store 1 that the constructor copies from.
        /// </summary>
        readonly int store = new Random().Next(100000, int.MaxValue);
        readonly string devices = Path.Combine(Path.GetTempPath(), "norvovik-devices-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so Dispose can restore the variable that the constructor overwrites.
        /// </summary>
        readonly string devicesBefore = Environment.GetEnvironmentVariable("NORVOVIK_DEVICES_DIR");
        readonly MessageBoxes boxes = new MessageBoxes();
        readonly MainPosForm form;
        /// <summary>
        /// Matched exactly in the MoneyMovements lookups, and in the journal line after formatting
        /// with N2 in the current culture.
        /// </summary>
        const decimal Amount = 123.45m;

        public CashActionsTests()
        {
            // All three connection strings point at the one test database, so local, remote and
            // central reads all see the rows inserted below.
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            // The new store copies company, country and currency from store 1; @p0 is the first
            // extra argument of ScalarAt, here the store id.
            TestDatabase.ScalarAt("INSERT INTO Stores (StoreId, CompanyId, Code, Name, CountryId, CurrencyId) " +
                "SELECT @p0, CompanyId, 'CSH', 'Cash store', CountryId, CurrencyId FROM Stores WHERE StoreId = 1", store);
            TestDatabase.ScalarAt("INSERT INTO CashRegisters (StoreId, CashRegister, Name) VALUES (@p0, 1, 'Till')", store);
            // The printer starts out connected; Printer(false) later changes this row.
            TestDatabase.ScalarAt("INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, CreateTime) VALUES ('IsPrinterConnected', @p0, 1, 'True', NOW())", store);
            Environment.SetEnvironmentVariable("NORVOVIK_DEVICES_DIR", devices);
            PosApp.StoreId = store;
            PosApp.CashRegister = 1;
            // Closed after the devices folder, store and till are set, as Printer does, so the
            // printer setting is taken up from here on.
            PosApp.CloseFiscalPrinter();
            PosApp.User = new PosUser { UserId = (Guid)TestDatabase.Scalar("SELECT UserId FROM Users WHERE UserCode = 1"), UserCode = 1, UserName = "admin" };
            form = PosApp.MainPosForm = new MainPosForm();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            boxes.Dispose();
            PosApp.CloseFiscalPrinter();
            PosApp.StoreId = 1;
            Environment.SetEnvironmentVariable("NORVOVIK_DEVICES_DIR", devicesBefore);
            // Removes the temp devices folder together with the journal written into it.
            Directory.Delete(devices, true);
        }

        /// <summary>
        /// Controls.Find with true searches all descendants; First throws if no control has the
        /// name.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

        /// <summary>
        /// Single fails the test when no visible control of type T is among the form's dialogs, or
        /// when more than one is.
        /// </summary>
        T Screen<T>() where T : Control => Dialogs.All(form).OfType<T>().Single(c => c.Visible);

        /// <summary>
        /// Gives empty text when nothing has been printed yet, so DoesNotContain checks hold before
        /// the first print.
        /// </summary>
        string Journal() => File.Exists(Path.Combine(devices, "journal.txt")) ? File.ReadAllText(Path.Combine(devices, "journal.txt")) : "";

        /// <summary>Connects the till's printer, or not, as its setting says from now on.</summary>
        void Printer(bool connected)
        {
            // Updates the setting by store only; the store has just till 1, so only that till's
            // row changes.
            TestDatabase.ScalarAt("UPDATE Settings SET Value = @p1 WHERE KeyName = 'IsPrinterConnected' AND StoreId = @p0", store, connected.ToString());
            PosApp.CashRegister = 1;
            PosApp.CloseFiscalPrinter();
        }

        object Movement(string column, string code, decimal amount) => TestDatabase.ScalarAt("SELECT " + column +
            " FROM MoneyMovements WHERE StoreId = @p0 AND CashRegister = 1 AND Code = @p1 AND Amount = @p2", store, code, amount);

        /// <summary>
        /// Movement type 2 should save a CHIN movement from SAFE, and type 1 a CHOUT movement from
        /// DRAWER, both paid in CASH.
        /// </summary>
        [Theory]
        [InlineData(ButtonActions.ActionCashIn, 2, "CHIN", "SAFE")]
        [InlineData(ButtonActions.ActionCashOut, 1, "CHOUT", "DRAWER")]
        public void ACashMovementIsSavedAndPrinted(ButtonActions action, int movementType, string code, string source)
        {
            form.ActionMenuButtonPressed(action);
            MoneyMovementsUserControl screen = Screen<MoneyMovementsUserControl>();
            Find<GridLookUpEdit>(screen, "glueMovementType").EditValue = movementType;
            Find<TextEdit>(screen, "teAmount").EditValue = Amount;
            Find<SimpleButton>(screen, "sbOk").PerformClick();

            Assert.Equal(source, Movement("SourceAccountTypeCode", code, Amount));
            Assert.Equal("CASH", Movement("PaymentTypeCode", code, Amount));
            Assert.Contains("\tNONFISCAL\tCash: " + Amount.ToString("N2") + " EUR", Journal());
            // Only the save success message may have been shown.
            Assert.Equal(new[] { Resources.GeneralSaveSuccess }, boxes.Shown);
        }

        [Fact]
        public void AManualMovementWithoutAmountIsRefused()
        {
            form.ActionMenuButtonPressed(ButtonActions.CreateManualMoneyMovement);
            MoneyMovementsUserControl screen = Screen<MoneyMovementsUserControl>();
            Find<GridLookUpEdit>(screen, "glueMovementType").EditValue = 2;
            // OK without an amount must show only the set-amount message and print nothing.
            Find<SimpleButton>(screen, "sbOk").PerformClick();
            Assert.Equal(new[] { Resources.MoneyMovementsUserControlSetAmount }, boxes.Shown);
            Assert.DoesNotContain("NONFISCAL", Journal());
        }

        [Fact]
        public void ABankDepositNeedsItsAmount()
        {
            form.ActionMenuButtonPressed(ButtonActions.ActionBankDeposit);
            BankDepositsUserControl screen = Screen<BankDepositsUserControl>();
            Find<LookUpEdit>(screen, "luePaymentType").EditValue = 1;
            // The first save has no amount and gives BankDepositsMes1. The second save, with the
            // amount, adds no message and stores a CHOUT movement to BANK.
            Find<SimpleButton>(screen, "sbSave").PerformClick();
            Find<TextEdit>(screen, "teAmount").EditValue = Amount;
            Find<SimpleButton>(screen, "sbSave").PerformClick();
            Assert.Equal(new[] { Resources.BankDepositsMes1 }, boxes.Shown);
            Assert.Equal("BANK", Movement("DestinationAccountTypeCode", "CHOUT", Amount));
        }

        [Fact]
        public void AStoreExpenseNeedsAnAmountAboveZero()
        {
            form.ActionMenuButtonPressed(ButtonActions.ActionStoreExpenses);
            StoreExpensesUserControl screen = Screen<StoreExpensesUserControl>();
            // Zero counts as no amount, so the first save shows the set-amount message; the second
            // save stores an EXP movement with the notes.
            Find<TextEdit>(screen, "teAmount").EditValue = 0m;
            Find<SimpleButton>(screen, "sbSave").PerformClick();
            Find<TextEdit>(screen, "teAmount").EditValue = Amount;
            Find<TextEdit>(screen, "teNotes").Text = "Cleaning";
            Find<SimpleButton>(screen, "sbSave").PerformClick();
            Assert.Equal(new[] { Resources.MoneyMovementsUserControlSetAmount }, boxes.Shown);
            Assert.Equal("Cleaning", Movement("Notes", "EXP", Amount));
        }

        [Fact]
        public void TheOperatorClosureSavesWhatWasCounted()
        {
            form.ActionMenuButtonPressed(ButtonActions.OperatorClosure);
            CurrencyDivisionUserControl count = Screen<CurrencyDivisionUserControl>();
            SimpleButton ok = Find<SimpleButton>(count, "sbOk");
            // OK before anything is counted gives the set-amount message, the first of the two
            // expected.
            Dialogs.Tap(ok);
            GridControl banknotes = Find<GridControl>(count, "gcBanknotes");
            DataGridView table = banknotes.Controls.OfType<DataGridView>().Single();
            // The row index of the 20.00 banknote, found through the grid view's data rows rather
            // than by position.
            int twenty = Enumerable.Range(0, table.Rows.Count).Single(i => (decimal)((GridView)banknotes.MainView).GetDataRow(i)["Value"] == 20m);
            Assert.True(Dialogs.ShowsText(table, table.Columns["colValue1"].Index, twenty));
            // 3 banknotes of 20.00: their count tapped, 3 on the keypad, then OK.
            Dialogs.Tap(table, table.Columns["colCount1"].Index, twenty);
            Dialogs.Tap(Find<SimpleButton>(PosApp.NumericKeyboard, "button3"));
            Dialogs.Tap(ok);

            Assert.Equal(new[] { Resources.MoneyMovementsUserControlSetAmount, Resources.GeneralClosureDone }, boxes.Shown);
            // 3 × 20.00 = 60, stored for payment type 1 and read back as 60.0000 by GROUP_CONCAT.
            Assert.Equal("1=60.0000", TestDatabase.ScalarAt("SELECT GROUP_CONCAT(PosPaymentTypeId, '=', Amount ORDER BY PosPaymentTypeId) " +
                "FROM OperatorClosures WHERE StoreId = @p0 AND CashRegister = 1", store));
            Assert.Equal("C", TestDatabase.ScalarAt("SELECT OperatorDayState FROM Sessions WHERE StoreId = @p0 AND OperationId = 2", store));
        }

        [Fact]
        public void TheDayIsClosedWithItsZReportOnceTheCashMatchesTheSales()
        {
            // The program's day close workbook as the store's layout (the runner's folder has no Resources).
            TestDatabase.ScalarAt("INSERT INTO DocumentLayouts (StoreId, LayoutType, Layout) VALUES (@p0, 'SDC', @p1)", store,
                File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(PosApp).Assembly.Location), "Resources", "StoreDayClose_Template.xlsx")));
            // boxes is disposed here, and shown collects this test's message texts instead,
            // through the Answer handlers.
            boxes.Dispose();
            List<string> shown = new List<string>();
            Action<Form> Answer(string button) => box => { shown.Add(Dialogs.MessageText(box)); Dialogs.Click(box, button); };
            // Handlers go in the order the windows open: first the day close screen, then three
            // message boxes answered OK, Yes and OK.
            Dialogs.Answer(dayClose =>
            {
                SimpleButton save = Find<SimpleButton>(dayClose, "sbSave");
                // Pumps messages for up to 30 seconds until the save button's text becomes
                // GeneralSave.
                for (DateTime deadline = DateTime.Now.AddSeconds(30); save.Text != Resources.GeneralSave && DateTime.Now < deadline;)
                    Application.DoEvents();
                Worksheet sheet = Find<SpreadsheetControl>(dayClose, "spreadsheetControl1").Document.Worksheets[0];
                // Cash counted with nothing sold, then none.
                sheet.Cells["F20"].Value = 5;
                save.PerformClick();
                sheet.Cells["F20"].Value = 0;
                save.PerformClick();
            }, Answer("OK"), Answer("Yes"), Answer("OK"));
            form.ActionMenuButtonPressed(ButtonActions.ActionCloseDay);

            Assert.Equal(new[] { string.Format(Resources.CloseFiscalDayMes4, -5m, "EUR"), Resources.GeneralConfirmationMessage,
                Resources.StoreDayCloseUserControlFiscalDayPerformed }, shown);
            // Exactly one day close row for the store, and a Z report in the journal.
            Assert.Equal(1, Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM StoreDayCloses WHERE StoreId = @p0", store)));
            Assert.Contains("\tZREPORT\t", Journal());
        }

        [Theory]
        [InlineData(ButtonActions.ActionOpenCashDrawer, "\tDRAWER\topened")]
        [InlineData(ButtonActions.ActionPrintJournal, "\tJOURNAL\t")]
        public void ThePrinterOpensTheDrawerAndPrintsTheJournalWhenConnected(ButtonActions action, string printed)
        {
            // While disconnected, the action shows only FiscalPrinterMes1.
            Printer(false);
            form.ActionMenuButtonPressed(action);
            Assert.Equal(new[] { Resources.FiscalPrinterMes1 }, boxes.Shown);

            Printer(true);
            form.ActionMenuButtonPressed(action);
            Assert.Contains(printed, Journal());
            // Still just the one message from the disconnected run, so the connected run adds
            // none.
            Assert.Single(boxes.Shown);
        }
    }
}
