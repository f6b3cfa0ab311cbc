/*
 * Drives the main window end to end at a till of store 1 that has not opened today. Each test
 * works the screens through clicks, scans and menu actions, then checks the ticket rows, the
 * database rows and the text the printer wrote to its journal. The journal length is read before
 * an action, and the journal is cut at that length afterwards, so only the new output is checked.
 * Some tests call Restart so the window is built again after a setting or table changes. Most
 * tests end by asserting that no message box appeared, or only the expected one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The main window as the start creates it after the login, at a new till of store 1 (its first
    /// day: the opening float is asked), with the Epson printer of the device stand-ins connected.
    /// </summary>
    public class MainWindowTests : MainWindowFixture
    {
        /// <summary>
        /// Enumerable.Range(10, 90) yields tills 10 to 99. First picks the lowest till with no
        /// OPENDAYCASH movement since the start of today, so the window opens on a first start of
        /// the day and asks for the opening float. If every one of those tills has already opened
        /// today, First throws and no test of the class can run.
        /// </summary>
        public MainWindowTests()
        {
            // A two-digit till (the receipt barcode holds two) whose day has not started.
            Open((byte)Enumerable.Range(10, 90).First(t => Convert.ToInt32(TestDatabase.ScalarAt(
                "SELECT COUNT(*) FROM MoneyMovements WHERE StoreId = 1 AND CashRegister = @p0 AND Code = 'OPENDAYCASH' AND CreateTime >= CURDATE()", t)) == 0), true, false);
        }

        [Fact]
        public void ASaleOfTwoScannedProductsIsPaidInCashPrintedAndSaved()
        {
            // The opening float of the till's first start of the day.
            OpenDayCashUserControl openDayCash = Dialogs.All(form).OfType<OpenDayCashUserControl>().First();
            Assert.True(openDayCash.Visible);
            Click(openDayCash, Properties.Resources.GeneralOk);
            // Confirming the float is what records the day's opening cash, so it exists only after
            // the click.
            Assert.True(PosApp.ExistsOpenDayCash());

            TextBox barcode = Find<TextBox>(form, "tbBarcode");
            Dialogs.Scan(barcode, "8001000000016");
            Dialogs.Scan(barcode, "8001000000047");
            // Each scan adds one ticket row. The two nets add up to 69.80, which is later compared
            // with the receipt, its payments and the printed total.
            Assert.Equal(2, form.mainPosDataSet.TicketRows.Count);
            decimal total = form.mainPosDataSet.TicketRows.Sum(r => r.NetRowValue);
            Assert.Equal(69.80m, total);

            // The journal length before paying marks where this sale's printout starts.
            // Substring(printed) below keeps only what was written after it.
            int printed = Journal().Length;
            Click(form.mainMenuUserControl1, Properties.Resources.MainMenuPayment);
            NewPaymentUserControl payment = Dialogs.All(form).OfType<NewPaymentUserControl>().First();
            Click(payment, "Cash");
            Click(payment, Properties.Resources.GeneralOk);

            // An empty ticket shows the payment completed and the window cleared the rows for the
            // next sale.
            Assert.Empty(form.mainPosDataSet.TicketRows);
            // The newest receipt by CreateTime at this till is taken as the one just paid.
            Guid receiptId = (Guid)TestDatabase.ScalarAt("SELECT ReceiptId FROM Receipts WHERE StoreId = 1 AND CashRegister = @p0 ORDER BY CreateTime DESC LIMIT 1", Till);
            Assert.Equal(total, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT TotalAmount FROM Receipts WHERE ReceiptId = @p0", receiptId)));
            Assert.Equal(2, Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM ReceiptRows WHERE ReceiptId = @p0", receiptId)));
            Assert.Equal(total, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT SUM(Amount) FROM ReceiptPayments WHERE ReceiptId = @p0", receiptId)));
            string receipt = Journal().Substring(printed);
            Assert.Contains("ITEM", receipt);
            Assert.Contains("PAYMENT", receipt);
            Assert.Contains("TOTAL\t69.80", receipt);
            // Handed to the import database.
            Assert.Equal(total, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT TotalAmount FROM IPOS_IMP_1.dbo.DocTestate WHERE ReceiptId = @p0", receiptId)));
            // No message box appeared during the whole sale.
            Assert.Empty(boxes.Shown);
        }

        /// <summary>Pays the ticket in cash, with the courtesy receipt when asked, and gives the receipt saved.</summary>
        Guid PayCash(bool courtesy)
        {
            form.ActionMenuButtonPressed(ButtonActions.Payment);
            NewPaymentUserControl payment = Screen<NewPaymentUserControl>();
            // The courtesy check button is set before the payment type is chosen, so it is already
            // in place when Accept closes the sale.
            Find<CheckButton>(payment, "checkButtonPrintCourtesy").Checked = courtesy;
            Click(payment, "Cash");
            Click(payment, Properties.Resources.GeneralOk);
            // The newest receipt of this till is taken as the one just paid, so no other receipt
            // may be saved at this till in between.
            return (Guid)TestDatabase.ScalarAt("SELECT ReceiptId FROM Receipts WHERE StoreId = 1 AND CashRegister = @p0 ORDER BY CreateTime DESC LIMIT 1", Till);
        }

        [Fact]
        public void ACourtesyReceiptAskedAtThePaymentIsPrintedAfterTheReceipt()
        {
            StartSale();
            int printed = Journal().Length;
            Guid receiptId = PayCash(true);
            string slips = Journal().Substring(printed);
            // IndexOf finds where the fiscal receipt closes, and the courtesy heading must appear
            // in the text after that point. A heading printed before the receipt fails the test.
            // If the receipt never closed, IndexOf gives -1 and Substring throws.
            Assert.Contains("NONFISCAL\t" + Properties.Resources.MainMenuUserControlCourtesyReceipt.ToUpper(), slips.Substring(slips.IndexOf("CLOSE\tfiscal receipt")));
            // The receipt's saved barcode must be printed somewhere in the output of this payment.
            Assert.Contains("BARCODE\t" + TestDatabase.ScalarAt("SELECT ReceiptBarcode FROM Receipts WHERE ReceiptId = @p0", receiptId), slips);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void ACardPaymentIsPrintedAsACardAndOpensNoDrawer()
        {
            // Only the till setting changes here; no Restart follows before the sale.
            UseTillSetting("IsPOSTerminal1Enabled", "True");
            StartSale();
            int printed = Journal().Length;
            form.ActionMenuButtonPressed(ButtonActions.Payment);
            NewPaymentUserControl payment = Screen<NewPaymentUserControl>();
            Click(payment, "Payment card");
            Click(payment, Properties.Resources.GeneralOk);
            string receipt = Journal().Substring(printed);
            // The payment line carries the type's name and, in brackets, its code.
            Assert.Contains("PAYMENT\tPayment card (PAY_CC)", receipt);
            // A card payment must print no drawer command anywhere in this payment's output.
            Assert.DoesNotContain("DRAWER", receipt);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void AReceiptIsRegisteredOnTheFiscalServerOfTheTill()
        {
            // As the first till has it.
            foreach (string key in new[] { "IsFiscalServerConnected", "FiscalServerEthernetIP" })
                UseTillSetting(key, (string)TestDatabase.ScalarAt("SELECT Value FROM Settings WHERE KeyName = @p0 AND StoreId = 1 AND CashRegister = 1", key));
            // With the fiscal server settings copied from till 1, the receipt is closed on that
            // server.
            StartSale();
            Guid receiptId = PayCash(false);
            // The transaction number the server gave is stored with the receipt. The journal must
            // show the server closing a fiscal document with that same number.
            int document = Convert.ToInt32(TestDatabase.ScalarAt("SELECT TransactionNumber FROM ReceiptFiscalServerTransactions WHERE ReceiptId = @p0", receiptId));
            Assert.Contains("CustomRT\tCLOSE\tfiscal document " + document, Journal());
            Assert.Contains("| vat 22\n", Journal());
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void ATicketDiscountOfACausesPercentageLowersTheTotalPrinted()
        {
            StartSale();
            // StartSale already scanned the first product. This second scan brings the ticket to
            // the same 69.80 as the two-product sale.
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000047");
            form.ActionMenuButtonPressed(ButtonActions.TicketDiscount);
            // Picks, from the causes screen's grid, the cause whose Name cell reads Discount.
            Tap(Find<DevExpress.XtraGrid.GridControl>(Screen<DiscountCausesUserControl>(), "gridControl1"), "Name", "Discount");
            foreach (string key in new[] { "1", "0" })
                Find<SimpleButton>(PosApp.NumericKeyboard, "button" + key).PerformClick();
            Find<SimpleButton>(form.acceptCancelUserControl1, "sbAccept").PerformClick();
            // A 10 percent discount on 69.80 removes 6.98, leaving 62.82 across the rows.
            Assert.Equal(62.82m, form.mainPosDataSet.TicketRows.Sum(r => r.NetRowValue));

            int printed = Journal().Length;
            Guid receiptId = PayCash(false);
            // The saved receipt and the printed TOTAL line both carry the discounted amount.
            Assert.Equal(62.82m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT TotalAmount FROM Receipts WHERE ReceiptId = @p0", receiptId)));
            Assert.Contains("TOTAL\t62.82", Journal().Substring(printed));
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void TheFirstStartOfAYearOpensItForTheStore()
        {
            // Removing this year's row for store 1 makes the next start the first of the year.
            TestDatabase.ScalarAt("DELETE FROM StoreOpenYears WHERE StoreId = 1 AND Year = @p0", DateTime.Today.Year);
            Restart(false);
            // Exactly one row is expected, so the start adds the year once and no duplicate.
            Assert.Equal(1, Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM StoreOpenYears WHERE StoreId = 1 AND Year = @p0", DateTime.Today.Year)));
        }

        [Fact]
        public void ThePrintersClockIsSetAtTheStartWhenItIsOffByMoreThanTenMinutes()
        {
            // An OPOS printer whose day is not open yet, in a devices folder of its own.
            string devices = Path.Combine(Path.GetTempPath(), "norvovik-clock-" + Guid.NewGuid().ToString("N"));
            // The previous value is kept so finally can put it back. If it was unset,
            // SetEnvironmentVariable with null removes the variable again.
            string devicesBefore = Environment.GetEnvironmentVariable("NORVOVIK_DEVICES_DIR");
            Environment.SetEnvironmentVariable("NORVOVIK_DEVICES_DIR", devices);
            try
            {
                UseTillSetting("PrinterManufacturer", "GenericOPOS");
                PosApp.CloseFiscalPrinter();
                // Sets the printer's clock 30 minutes behind the machine's clock.
                PosApp.basicFiscalPrinter.SetDate(DateTime.Now.AddMinutes(-30));
                Restart(false);
                // After the restart the clock must read within the last two minutes, which a
                // 30-minute lag meets only if the start reset it.
                Assert.InRange(PosApp.basicFiscalPrinter.GetDate(), DateTime.Now.AddMinutes(-2), DateTime.Now);
            }
            finally
            {
                // The form and the printer are released before the devices folder is deleted
                // recursively.
                form.Dispose();
                PosApp.CloseFiscalPrinter();
                Environment.SetEnvironmentVariable("NORVOVIK_DEVICES_DIR", devicesBefore);
                Directory.Delete(devices, true);
            }
        }

        [Fact]
        public void TheTicketShowsTheColumnsOfTheTillsSettingsAndTheDiscountsOnDemand()
        {
            // The ticket grid hosts one DataGridView. Single throws if there is none or more than
            // one.
            DataGridView Table() => Find<DevExpress.XtraGrid.GridControl>(form, "gridControl1").Controls.OfType<DataGridView>().Single();
            // Before the setting, no visible column has the salesman header.
            Assert.DoesNotContain(Table().Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.HeaderText == Properties.Resources.GeneralSalesman);
            UseTillSetting("IsColSalesmanVisible", "True");
            // The window is built again so the new setting shapes the grid's columns.
            Restart(false);
            Assert.Contains(Table().Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.HeaderText == Properties.Resources.GeneralSalesman);

            Control discounts = Find<Control>(form, "panelControlDiscountGrids");
            // The discount grids panel starts hidden.
            Assert.False(discounts.Visible);
            // The toolbar item is found by its caption across every ToolStrip in the window.
            // Single fails if the caption matches no item or several.
            Dialogs.All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>())
                .Single(i => i.Text == Properties.Resources.MainPosForm_barCheckItemDiscountGrids_Caption).PerformClick();
            Assert.True(discounts.Visible);
        }

        [Fact]
        public void TheGiftCardTileIsOfferedOnlyOnAnEmptySale()
        {
            // Control.OnClick is protected, so reflection raises the picture box's click as a tap
            // would.
            var click = typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Func<string[]> tiles = () =>
            {
                // Each call taps the barcode picture, which opens the tile menu, and returns the
                // texts of the tile buttons shown.
                click.Invoke(Find<Control>(form, "pictureBoxBarcode"), new object[] { EventArgs.Empty });
                return Dialogs.All(Find<Control>(Screen<TileMenuUserControl>(), "tileControlStyles")).OfType<Button>().Select(b => b.Text).ToArray();
            };
            // The opening float is confirmed first so the sale screen can be used.
            Click(Dialogs.All(form).OfType<OpenDayCashUserControl>().First(), Properties.Resources.GeneralOk);
            // With the ticket empty the gift card tile is listed; once a row is scanned it is not.
            Assert.Contains("Gift card", tiles());
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000016");
            Assert.DoesNotContain("Gift card", tiles());
        }

        [Fact]
        public void TheLoginSessionOpensTheOperatorsDayOnlyAtItsFirstStart()
        {
            // opened counts this till's sessions with the operator's day open, and sessions counts
            // all of them.
            Func<int> opened = () => Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM Sessions WHERE StoreId = 1 AND CashRegister = @p0 AND OperatorDayState = 'O'", Till));
            Func<int> sessions = () => Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM Sessions WHERE StoreId = 1 AND CashRegister = @p0", Till));
            Assert.Equal((0, 1), (opened(), sessions()));
            // Switching ClosureMode to Operator for store 1 makes the later starts open the
            // operator's day.
            TestDatabase.ScalarAt("UPDATE Settings SET Value = 'Operator' WHERE KeyName = 'ClosureMode' AND StoreId = 1");
            try
            {
                // Start 1 gives (1, 2) and start 2 gives (1, 3). Every start adds a session, but
                // the day is opened only at the first.
                for (int start = 1; start <= 2; start++)
                {
                    Restart(false);
                    Assert.Equal((1, 1 + start), (opened(), sessions()));
                }
            }
            finally
            {
                // The setting and the static PosApp.StoreId are set back even when an assert
                // fails, because both are shared with the other tests.
                TestDatabase.ScalarAt("UPDATE Settings SET Value = 'CashRegister' WHERE KeyName = 'ClosureMode' AND StoreId = 1");
                PosApp.StoreId = 1;
            }
            Assert.Empty(boxes.Shown);
        }

        /// <summary>Past the opening float, with one scanned product in the ticket.</summary>
        void StartSale()
        {
            // Confirms the opening float that the first start of the day shows, then scans one
            // product.
            Click(Dialogs.All(form).OfType<OpenDayCashUserControl>().First(), Properties.Resources.GeneralOk);
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000016");
        }

        /// <summary>
        /// The back button sits inside panelBackAndMsg and is found by its key in that panel's
        /// Controls.
        /// </summary>
        SimpleButton Back() => (SimpleButton)Find<Control>(form, "panelBackAndMsg").Controls["sbBack"];

        [Fact]
        public void BackGoesToThePreviousScreenAndThenToTheFirst()
        {
            StartSale();
            Control screens = Find<Control>(form, "panelUserControls");
            // The screens panel stays hidden while the ticket is shown.
            Assert.False(screens.Visible);
            // Two screens are opened in a row, VAT change first and row discount second, and only
            // the second is visible.
            form.ActionMenuButtonPressed(ButtonActions.ChangeVat);
            form.ActionMenuButtonPressed(ButtonActions.ChangeRowDiscount);
            Assert.True(Dialogs.All(screens).OfType<DiscountCausesUserControl>().Single().Visible);

            // Back shows the screen opened before the current one. A second Back, with no earlier
            // screen left, hides the panel.
            Back().PerformClick();
            Assert.True(Dialogs.All(screens).OfType<ChangeVatUserControl>().Single().Visible);
            Back().PerformClick();
            Assert.False(screens.Visible);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void TheQuantityIsChangedOnlyWithThePermission()
        {
            StartSale();
            DataGridView table = Find<DevExpress.XtraGrid.GridControl>(form, "gridControl1").Controls.OfType<DataGridView>().Single();
            // The quantity column is located by its header, so the test does not depend on column
            // order.
            int quantity = table.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == Properties.Resources.GeneralQtyAbbreviation).Index;
            // Without allowModifyQuantity, clicking the row's quantity cell must not select the
            // change-quantity action.
            TestDatabase.ScalarAt("DELETE FROM UserPermissions WHERE UserId = @p0 AND Permission = 'allowModifyQuantity'", PosApp.User.UserId);
            Dialogs.CellClick(table, quantity, 0);
            Assert.NotEqual(ButtonActions.ChangeQuantity, form.currentSelectedAction);

            TestDatabase.ScalarAt("INSERT INTO UserPermissions (UserId, Permission) VALUES (@p0, 'allowModifyQuantity')", PosApp.User.UserId);
            // With the permission granted, the same click starts the change. Pressing 3 on the
            // keypad and then Accept sets row 0's quantity to 3.
            Dialogs.CellClick(table, quantity, 0);
            Find<SimpleButton>(PosApp.NumericKeyboard, "button3").PerformClick();
            Find<SimpleButton>(form.acceptCancelUserControl1, "sbAccept").PerformClick();
            Assert.Equal(3m, form.mainPosDataSet.TicketRows[0].Quantity);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void TheLastRowIsDeletedWithItsX()
        {
            StartSale();
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000047");
            DataGridView table = Find<DevExpress.XtraGrid.GridControl>(form, "gridControl1").Controls.OfType<DataGridView>().Single();
            // The delete column is found through the GridColumn kept in each column's Tag.
            int x = table.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).Name == "colDeleteColumn").Index;
            // The confirmation box is answered Yes in advance, before the click that shows it.
            boxes.Answers.Enqueue(DialogResult.Yes);
            // Row 1 is the second scanned product, so the first scanned product stays.
            Dialogs.CellClick(table, x, 1);
            Assert.Equal("8001000000016", form.mainPosDataSet.TicketRows.Single().Barcode);
            // The delete confirmation is the only message box shown.
            Assert.Equal(new[] { Properties.Resources.MainPosFormDeleteItems }, boxes.Shown);
        }

        [Fact]
        public void AVoucherPaysPartOfASaleAndIsSpent()
        {
            StartSale();
            Guid contactId = Guid.NewGuid();
            // A bare contact is inserted so that a voucher can be generated for it.
            TestDatabase.ScalarAt("INSERT INTO Contacts (ContactId, CreateTime, LastName) VALUES (@p0, NOW(), 'Voucher')", contactId);
            Guid voucherId = BbcCore.ContactOperations.GenerateVoucherForContact(contactId, 2, TestDatabase.ConnectionString);
            string code = (string)TestDatabase.ScalarAt("SELECT VoucherCode FROM Vouchers WHERE VoucherId = @p0", voucherId);

            Click(form.mainMenuUserControl1, Properties.Resources.MainMenuPayment);
            NewPaymentUserControl payment = Dialogs.All(form).OfType<NewPaymentUserControl>().First();
            // The code goes in the voucher box before the Voucher button is pressed. Cash then
            // pays what the voucher leaves.
            Find<TextEdit>(payment, "teVoucherCode").Text = code;
            Click(payment, "Voucher");
            Click(payment, "Cash");
            Click(payment, Properties.Resources.GeneralOk);

            Assert.Empty(form.mainPosDataSet.TicketRows);
            // The voucher is marked used. The payment row without a voucher code, which is the
            // cash part, holds the 9.90 left to pay.
            Assert.True(Convert.ToBoolean(TestDatabase.ScalarAt("SELECT IsUsed FROM Vouchers WHERE VoucherId = @p0", voucherId)));
            Assert.Equal(9.90m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT P.Amount FROM ReceiptPayments P JOIN Receipts R ON R.ReceiptId = P.ReceiptId " +
                "WHERE R.StoreId = 1 AND R.CashRegister = @p0 AND P.VoucherCode IS NULL", Till)));
            Assert.Empty(boxes.Shown);
        }
    }
}
