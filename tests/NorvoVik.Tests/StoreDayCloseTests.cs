/*
 * Opens the day-close form for a fresh store with a random id, which the constructor fills with a
 * copy of store 1's details, the workbook template as its layout, and one receipt of 20.00 paid
 * 12.20 cash and 7.80 card. Helpers add settings, connect the fiscal printer or a P17 terminal,
 * open the form and wait for its terminal read, type the counted values into the sheet, and click
 * Save with queued replies. Most tests check a single refusal message; the first checks everything
 * a confirmed save writes. Dispose closes the devices, clears any injected fault and sets the
 * remote connection and store back to store 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using Devices;
using NorvoVik.FiscalPrinters;
using NorvoVik.PaymentTerminals;
using NorvoVik.Properties;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The store day close as StoreDayClosesForm opens it, for a store of its own whose closure
    /// workbook is the program's template stored as the store's layout, with a receipt of the day
    /// (20.00 at VAT 22 %, paid 12.20 cash and 7.80 card). The message boxes it shows are answered
    /// in turn from boxes.Answers (OK when none is left) and their texts kept in boxes.Shown.
    /// </summary>
    public class StoreDayCloseTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test starts with an empty
        /// queue and an empty list of shown texts.
        /// </summary>
        readonly MessageBoxes boxes = new MessageBoxes();
        static readonly Guid Admin = new Guid("6f1c2a9e-0000-4000-8000-000000000100");
        /// <summary>
        /// A random id of at least 100000, so each test works on a new store without closes from
        /// earlier runs.
        /// </summary>
        readonly int store = new Random().Next(100000, int.MaxValue);
        readonly Guid receiptId = Guid.NewGuid();
        StoreDayClosesForm form;
        P17Terminal terminal;

        public StoreDayCloseTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = TestDatabase.ConnectionString;
            // Copies company, country and currency from store 1, so store 1 must already exist in
            // the test database.
            Exec("INSERT INTO Stores (StoreId, CompanyId, Code, Name, CountryId, CurrencyId) SELECT @p0, CompanyId, 'SDC', 'Day close store', CountryId, CurrencyId FROM Stores WHERE StoreId = 1", store);
            // The template is read from the Resources folder beside the program's assembly, not
            // the test runner's folder.
            Exec("INSERT INTO DocumentLayouts (StoreId, LayoutType, Layout) VALUES (@p0, 'SDC', @p1)", store,
                File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(PosApp).Assembly.Location), "Resources", "StoreDayClose_Template.xlsx")));
            Exec("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, ReceiptType, TransactionSign, TotalAmount, CashierId, CreateTime) " +
                 "VALUES (@p0, @p1, 1, 1, 'Vendita', 1, 20, @p2, @p3)", receiptId, store, Admin, DateTime.Now.AddMinutes(-5));
            Exec("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Barcode, Quantity, GrossPrice, TotalDiscountValue, NetRowValueVatIncluded, VatId, VatRate) " +
                 "VALUES (@p0, 1, 1, '8000000000001', 1, 20, 0, 20, 1, 22)", receiptId);
            // 12.2 + 7.8 = 20, the receipt's TotalAmount. Payment types 1 and 2 come out as Cash
            // and Payment card on the sheet. @p2 is the receipt, passed third.
            Exec("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount) VALUES (@p0, @p2, 1, 12.2), (@p1, @p2, 2, 7.8)", Guid.NewGuid(), Guid.NewGuid(), receiptId);
            PosApp.StoreId = store;
            PosApp.CashRegister = 1;
            PosApp.User = new PosUser { UserId = Admin, UserCode = 1, UserName = "admin" };
            // Closes any printer left open, so only tests that call Printer have one and the
            // others count without printer totals.
            PosApp.CloseFiscalPrinter();
            PosApp.PaymentTerminal = PosApp.PaymentTerminal2 = null;
        }

        public void Dispose()
        {
            boxes.Dispose();
            // Null when the test failed before Open.
            form?.Dispose();
            terminal?.Dispose();
            // Clears the fault the Z-report test injects, so it cannot affect later tests.
            DeviceStatus.Fault = null;
            PosApp.CloseFiscalPrinter();
            PosApp.PaymentTerminal = PosApp.PaymentTerminal2 = null;
            PosApp.RemoteConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = 1;
        }

        static void Exec(string sql, params object[] values) => TestDatabase.ScalarAt(sql, values);

        /// <summary>Sets settings (key, value, ...) of the store, or of its till 1.</summary>
        void Use(bool till, params string[] settings)
        {
            // Reads key/value pairs two at a time; an odd count throws on the last key.
            for (int i = 0; i < settings.Length; i += 2)
                Exec("INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, CreateTime) VALUES (@p0, @p1, @p2, @p3, NOW())", settings[i], store, till ? (object)1 : null, settings[i + 1]);
            // Reassigning StoreId drops cached settings, so the new rows are read.
            PosApp.StoreId = store;
        }

        /// <summary>Connects the fiscal printer (the Epson stand-in; its day starts with no sales).</summary>
        BasicFiscalPrinter Printer()
        {
            // Set for till 1 only, then read back through PosApp's printer property once the
            // reassigned StoreId has dropped the cache.
            Use(true, "IsPrinterConnected", "True");
            return PosApp.basicFiscalPrinter;
        }

        /// <summary>The P17 terminal stand-in as the till's main terminal, under a terminal id of its own (a day of its own).</summary>
        void Terminal(decimal paid)
        {
            // Copies store 1's store-wide terminal settings to this store, so the terminal can be
            // created from them.
            Exec("INSERT INTO Settings (KeyName, StoreId, Value, CreateTime) SELECT KeyName, @p0, Value, NOW() FROM Settings WHERE StoreId = 1 AND CashRegister IS NULL AND KeyName LIKE 'POSTerminal1.%'", store);
            Use(true, "IsPOSTerminal1Enabled", "True", "PaymentTerminalClosureOnLogout", "True", "EnablePaymentTerminalClosure", "True");
            // The cast throws if the configured terminal is of another type.
            terminal = (P17Terminal)PosApp.CreatePaymentTerminal("POSTerminal1");
            // A random id gives the terminal its own day, so its totals hold only what this test
            // pays.
            terminal.TerminalId = new Random().Next(20000000, 99999999).ToString();
            PosApp.PaymentTerminal = terminal;
            // Zero leaves the terminal with no transaction; the terminal-difference test relies on
            // that.
            if (paid != 0)
                Assert.True(terminal.ExchangeAmount(paid).IsTransactionOK);
        }

        /// <summary>
        /// Single, unlike the settings tests, also fails if two controls share the name.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>Opens the form as the program does (a new close, or the saved one), once its terminal read is done.</summary>
        Workbook Open(Guid? storeDayCloseId = null)
        {
            form = new StoreDayClosesForm(storeDayCloseId);
            form.Show();
            // The Save button's caption turns to the general Save text once the terminal read is
            // finished. The loop pumps messages until then, but gives up after 30 seconds and
            // returns anyway.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (Find<SimpleButton>("sbSave").Text != Resources.GeneralSave && DateTime.Now < deadline)
                Application.DoEvents();
            return Find<SpreadsheetControl>("spreadsheetControl1").Document;
        }

        /// <summary>Types the counted values: the sales at 22 %, cash and card.</summary>
        static void Count(Workbook book, double sales, double cash, double card)
        {
            // F9 is the counted sale at 22 %, F20 cash and F21 card. The D column beside them
            // holds the expected values.
            book.Worksheets[0].Cells["F9"].Value = sales;
            book.Worksheets[0].Cells["F20"].Value = cash;
            book.Worksheets[0].Cells["F21"].Value = card;
        }

        /// <summary>Clicks Save with the answers given; true when a close of the store was saved.</summary>
        bool Save(params DialogResult[] replies)
        {
            // Replies are queued before the click because the boxes raised during the click take
            // them in order; any box after the last reply is answered OK.
            foreach (DialogResult reply in replies)
                boxes.Answers.Enqueue(reply);
            Find<SimpleButton>("sbSave").PerformClick();
            // True if any close of this store was saved, whatever else failed.
            return Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM StoreDayCloses WHERE StoreId = @p0", store)) > 0;
        }

        [Fact]
        public void TheDayCloseShowsTheDaysTotalsAndConfirmingSavesIt()
        {
            BasicFiscalPrinter printer = Printer();
            printer.BeginFiscalReceipt(false);
            // The printer's sales of the department are net of the receipt's subtotal discount.
            printer.PrintRecItem("SHIRT", 22m, 1, 1, 22m, "");
            printer.PrintRecSubtotalAdjustment(Microsoft.PointOfService.FiscalAdjustment.AmountDiscount, "DISCOUNT", 2m);
            printer.PrintRecTotal(20m, 20m, "CASH");
            printer.EndFiscalReceipt(false);
            // 7.8 on the terminal matches the card payment.
            Terminal(7.8m);
            // Counted first, so only journal lines written by the save are searched.
            int journal = File.ReadAllLines(DeviceJournal.FilePath).Length;
            Worksheet sheet = Open().Worksheets[0];

            Assert.Equal("Sale Standard", sheet.Cells["C9"].Value.TextValue);
            Assert.Equal(20, sheet.Cells["D9"].Value.NumericValue);
            Assert.Equal(20, sheet.Cells["E9"].Value.NumericValue);
            Assert.Equal(new[] { "Cash", "Payment card" }, new[] { sheet.Cells["C20"].Value.TextValue, sheet.Cells["C21"].Value.TextValue });
            Assert.Equal(new[] { 12.2, 7.8 }, new[] { sheet.Cells["D20"].Value.NumericValue, sheet.Cells["D21"].Value.NumericValue });
            // F31 carries the 7.8 paid on the terminal, compared to 2 decimal places.
            Assert.Equal(7.8, sheet.Cells["F31"].Value.NumericValue, 2);
            Assert.Equal("SDC - Day close store", sheet.Cells["D3"].Value.TextValue);

            Count(sheet.Workbook, 20, 12.2, 7.8);
            // Yes answers the confirmation; the fiscal-day message that follows is answered with
            // the default OK.
            Assert.True(Save(DialogResult.Yes));

            Assert.Equal(new[] { Resources.GeneralConfirmationMessage, Resources.StoreDayCloseUserControlFiscalDayPerformed }, boxes.Shown);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // CashDifferenceValue is 0 because the counted 12.2 cash equals the expected cash;
            // RunningTotal is the receipt's 20.
            object closeId = TestDatabase.ScalarAt("SELECT StoreDayCloseId FROM StoreDayCloses WHERE StoreId = @p0 AND Document IS NOT NULL AND CashDifferenceValue = 0 AND RunningTotal = 20", store);
            // The receipt must now carry the close's id.
            Assert.Equal(closeId, TestDatabase.ScalarAt("SELECT StoreDayCloseId FROM Receipts WHERE ReceiptId = @p0", receiptId));
            Assert.Equal(20m, TestDatabase.ScalarAt("SELECT ValueVatIncluded FROM StoreDayCloseVats WHERE StoreDayCloseId = @p0 AND Code = 'VA'", closeId));
            Assert.Equal(12.2m, TestDatabase.ScalarAt("SELECT Amount FROM MoneyMovements WHERE StoreDayCloseId = @p0 AND MovementType = 'RPREV' AND Code = 'CASH'", closeId));
            // Only lines written after the count taken above are searched for the Z report.
            Assert.Contains(File.ReadAllLines(DeviceJournal.FilePath).Skip(journal), l => l.Contains("\tZREPORT\t"));
            // After the close, the terminal's balance must be back to 0.
            Assert.Equal(0m, terminal.TerminalBalance().TerminalBalance);
        }

        [Fact]
        public void ASavedCloseReopensReadOnly()
        {
            Guid id = Guid.NewGuid();
            // A saved close whose document is the store's layout, so the form has a workbook to
            // load.
            Exec("INSERT INTO StoreDayCloses (StoreDayCloseId, StoreId, CashRegister, Day, UserId, Document) SELECT @p0, @p1, 1, NOW(), @p2, Layout FROM DocumentLayouts WHERE StoreId = @p1", id, store, Admin);
            Workbook book = Open(id);
            Assert.Equal("Day close", book.Worksheets.ActiveWorksheet.Name);
            Assert.True(Find<SpreadsheetControl>("spreadsheetControl1").ReadOnly);
            Assert.False(Find<SimpleButton>("sbSave").Visible);
            // Reopening a saved close must show no message at all.
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void AnUnknownCloseIsNotFound()
        {
            Guid id = Guid.NewGuid();
            Open(id);
            // The text is the two resources joined by a newline, followed by the unknown id.
            Assert.Equal(Resources.StoreDayClosesUserControlUnableToReadData + Environment.NewLine + Resources.StoreDayClosesNoRecordFoundForStoreDayCloseId + id, boxes.Shown.Single());
        }

        [Fact]
        public void WithoutTheStoreServerNothingIsSaved()
        {
            Count(Open(), 20, 12.2, 7.8);
            // Nothing listens on port 1, and Connect Timeout=1 keeps the failure short. Cancel
            // answers the box that reports it.
            PosApp.RemoteConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=NorvoVik;User ID=sa;Password=norvovik;Encrypt=false;Connect Timeout=1";
            Assert.False(Save(DialogResult.Cancel));
            Assert.StartsWith(Resources.MainPosConnectionWithStoreServerMessage1, boxes.Shown.Single());
        }

        [Fact]
        public void ASaleVatLeftUncountedIsRefused()
        {
            // Only cash is typed, so F9 stays empty and the sales row is refused.
            Open().Worksheets[0].Cells["F20"].Value = 12.2;
            Assert.False(Save());
            Assert.Equal("Invalid value for Sale Standard", boxes.Shown.Single());
        }

        [Fact]
        public void AValueOnAVatRowWithoutVatIsRefused()
        {
            Workbook book = Open();
            Count(book, 20, 12.2, 7.8);
            // F10 is a VAT row without sales of its own, so a value there is refused.
            book.Worksheets[0].Cells["F10"].Value = 5;
            Assert.False(Save());
            Assert.StartsWith("The value 5 inserted in the VAT totals", boxes.Shown.Single());
        }

        [Fact]
        public void WithTheFiscalPrinterSoldAndCashedMustMatch()
        {
            Printer();
            // Counted sales of 21 against 12 + 8 = 20 taken give a difference of 1, hence 1m in
            // the message.
            Count(Open(), 21, 12, 8);
            Assert.False(Save());
            Assert.Equal(string.Format(Resources.CloseFiscalDayMes4, 1m, "EUR"), boxes.Shown.Single());
        }

        [Fact]
        public void ACashDifferenceNeedsItsReason()
        {
            Use(false, "POSStoreDayCloseRequireReasonForCashDifference", "True");
            Workbook book = Open();
            Count(book, 20, 10, 7.8);
            Assert.False(Save());
            // Cash counted 10 against 12.2 expected gives -2.2, rounded through PosApp.Round as
            // the form does.
            Assert.Equal(string.Format(Resources.CloseFiscalDayMes5, PosApp.Round(Convert.ToDecimal(10 - 12.2)), "EUR"), boxes.Shown.Single());
            CellRange reason = book.Worksheets[0].SelectedCell;
            // Zero-based row 27 and column 5 is cell F28: the form selects the reason cell it
            // wants filled in.
            Assert.Equal((27, 5), (reason.RowIndex, reason.ColumnIndex));
        }

        [Fact]
        public void ADifferenceFromThePrinterNeedsAReason()
        {
            Use(false, "POSStoreDayCloseRequireReasonForCashDifference", "True");
            // The printer's day has no sales, so the counted 20 differs from it.
            Printer();
            Count(Open(), 20, 12.2, 7.8);
            Assert.False(Save());
            Assert.Equal(Resources.CloseFiscalDayMes6, boxes.Shown.Single());
        }

        [Fact]
        public void ADifferenceFromTheTerminalNeedsAReason()
        {
            Use(false, "POSStoreDayCloseRequireReasonForCashDifference", "True");
            // The terminal's total is 0 against the 7.8 card count, giving -7.8.
            Terminal(0);
            Count(Open(), 20, 12.2, 7.8);
            Assert.False(Save());
            Assert.Equal(string.Format(Resources.CloseFiscalDayMes8, PosApp.Round(Convert.ToDecimal(0 - 7.8)), "EUR"), boxes.Shown.Single());
        }

        [Fact]
        public void NotConfirmingSavesNothing()
        {
            Count(Open(), 20, 12.2, 7.8);
            // No to the confirmation; that confirmation is the only box shown.
            Assert.False(Save(DialogResult.No));
            Assert.Equal(Resources.GeneralConfirmationMessage, boxes.Shown.Single());
        }

        [Fact]
        public void ANegativeBankDepositIsRefused()
        {
            // Enables the store-closure sheet, Worksheets[1], whose checks the following tests
            // exercise.
            Use(false, "IsStoreClosureEnabled", "True");
            Workbook book = Open();
            Count(book, 20, 12.2, 7.8);
            // C6 on the second sheet holds the bank deposit.
            book.Worksheets[1].Cells["C6"].Value = -5;
            Assert.False(Save());
            Assert.Equal(Resources.StoreDayClosesUserControl_BankDepositNegativeAmountValidation, boxes.Shown.Single());
        }

        [Fact]
        public void NoBankDepositOfTheProposedOneIsAsked()
        {
            Use(false, "IsStoreClosureEnabled", "True");
            Workbook book = Open();
            Count(book, 20, 12.2, 7.8);
            // With no deposit typed, the form asks about the proposed one. No refuses it, nothing
            // is saved and the closure sheet is made active.
            Assert.False(Save(DialogResult.No));
            Assert.Equal(Resources.StoreDayClosesUserControl_BankDepositValidation, boxes.Shown.Single());
            Assert.Equal("Store closure", book.Worksheets.ActiveWorksheet.Name);
        }

        [Fact]
        public void TheSafeBoxMustBeCountedWhenRequired()
        {
            Use(false, "IsStoreClosureEnabled", "True", "StoreDayCloseCashBoxValueRequired", "True");
            Workbook book = Open();
            Count(book, 20, 12.2, 7.8);
            // The deposit is filled in, so the missing safe-box value is the only thing refused.
            book.Worksheets[1].Cells["C6"].Value = 12.2;
            Assert.False(Save());
            Assert.Equal(Resources.StoreDayClosesUserControlInsertSafeBoxRevealedValue, boxes.Shown.Single());
        }

        [Fact]
        public void ASafeBoxDifferenceNeedsItsReason()
        {
            Use(false, "IsStoreClosureEnabled", "True");
            Workbook book = Open();
            Count(book, 20, 12.2, 7.8);
            book.Worksheets[1].Cells["C6"].Value = 12.2;
            // A safe-box value of 5 with no reason is refused.
            book.Worksheets[1].Cells["C8"].Value = 5;
            Assert.False(Save());
            Assert.Equal(Resources.StoreDayClosesUserControlInsertSafeBoxDiffReason, boxes.Shown.Single());
        }

        [Fact]
        public void AZReportThePrinterCannotPrintSavesNothing()
        {
            Printer();
            Count(Open(), 20, 12.2, 7.8);
            // Set after opening, so only the Z report meets the fault.
            DeviceStatus.Fault = DeviceStatus.CoverOpen;
            // Yes confirms and Cancel answers the second box. The third, answered OK by default,
            // reports the failed close.
            Assert.False(Save(DialogResult.Yes, DialogResult.Cancel));
            Assert.Equal(3, boxes.Shown.Count);
            Assert.StartsWith(Resources.StoreDayClosesUserControlUnableToCloseCashRegister, boxes.Shown[2]);
        }
    }
}
