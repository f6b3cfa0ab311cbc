/*
 * Drives the main window the way a cashier would, at a till of store 1: it scans barcodes into
 * tbBarcode, presses menu actions through ActionMenuButtonPressed and clicks buttons by their
 * text. It then checks the ticket rows in the form's data set, the rows saved in the database, the
 * text the printer appended to the device journal, and the message boxes collected by boxes. The
 * helpers chain together: Sell scans, then Pay, then LastReceipt, and Refund pays a return and
 * measures the journal before paying. xUnit builds a new instance for each test, so each test
 * opens and disposes its own window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The menu actions of returns and past sales, from the main window of a till of store 1 with its Epson printer.</summary>
    public class SalesActionsTests : MainWindowFixture
    {
        /// <summary>
        /// Random().Next(2, 9) gives a till from 2 through 8. Open stores IsPrinterConnected for
        /// that till if it is missing, and clicks OK on the opening float screen when one is
        /// visible.
        /// </summary>
        public SalesActionsTests()
        {
            // Tills of two digits, as the receipt barcode holds them, that no other test uses.
            Open((byte)new Random().Next(2, 9), true, true);
        }

        /// <summary>
        /// The base call disposes the window and the boxes and sets CashRegister back to 1.
        /// Dropping PrinterModel afterwards means another test drawing the same till does not
        /// inherit the RT model that the defective-product test stores.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            ForgetPrinterModel();
        }

        /// <summary>
        /// Deletes only this till's row and does nothing when there is none. It runs before the RT
        /// row is inserted, so at most one PrinterModel row exists for the till.
        /// </summary>
        void ForgetPrinterModel() => TestDatabase.ScalarAt("DELETE FROM Settings WHERE KeyName = 'PrinterModel' AND StoreId = 1 AND CashRegister = @p0", Till);

        /// <summary>Scans the products, pays them in cash and gives the receipt saved.</summary>
        Guid Sell(params string[] barcodes)
        {
            // Any code goes through the same scan, so a fidelity card can be passed along with the
            // products.
            foreach (string barcode in barcodes)
                Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), barcode);
            // LastReceipt reads the receipt with the highest number at the till, so it returns
            // what Pay saved only if Pay saved a receipt.
            Pay();
            return LastReceipt();
        }

        /// <summary>
        /// Orders by ReceiptNumber. A row inserted by hand with number 0 is never returned while a
        /// higher-numbered receipt exists at the till.
        /// </summary>
        Guid LastReceipt() => (Guid)TestDatabase.ScalarAt("SELECT ReceiptId FROM Receipts WHERE StoreId = 1 AND CashRegister = @p0 ORDER BY ReceiptNumber DESC LIMIT 1", Till);

        void Pay()
        {
            // Opens the payment screen. Click then takes the first visible button whose text, with
            // & removed, equals the given text, and it throws if no such button exists.
            form.ActionMenuButtonPressed(ButtonActions.Payment);
            NewPaymentUserControl payment = Screen<NewPaymentUserControl>();
            Click(payment, "Cash");
            Click(payment, Properties.Resources.GeneralOk);
        }

        /// <summary>Opens the receipts of the day through the action and taps the receipt in the list.</summary>
        void PickReceipt(ButtonActions action, Guid receiptId)
        {
            form.ActionMenuButtonPressed(action);
            // Single throws when the receipt is missing from the list or listed twice, so the tap
            // always hits exactly the receipt asked for.
            Tap(Find<DevExpress.XtraGrid.GridControl>(Screen<ReceiptSelectionUserControl>(), "gridControl"), "ReceiptId", receiptId);
        }

        /// <summary>Pays the returned rows back in cash and gives the refund saved, with what the printer printed.</summary>
        (Guid Refund, string Printed) Refund()
        {
            // Records the journal length before paying, so the Substring below holds only what
            // this refund printed.
            int printed = Journal().Length;
            Pay();
            Guid refund = LastReceipt();
            // One unit comes back whichever side carries the sign: one row with quantity -1 and
            // sign 1, or quantity 1 and sign -1, both sum to -1.
            Assert.Equal(-1m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT SUM(RR.Quantity * R.TransactionSign) FROM Receipts R JOIN ReceiptRows RR ON RR.ReceiptId = R.ReceiptId WHERE R.ReceiptId = @p0", refund)));
            return (refund, Journal().Substring(printed));
        }

        [Fact]
        public void AReturnOfASoldProductIsRefundedWithItsReasonAndSlip()
        {
            Guid sale = Sell("8001000000016");
            PickReceipt(ButtonActions.ReturnProduct, sale);
            // The reasons in the till's language but those of type C (Cancelled order) are tiles; the one tapped is raised to the window.
            ReturnProductReasonsUserControl reasons = Screen<ReturnProductReasonsUserControl>();
            Assert.Equal(new[] { "Changed mind", "Defective", "Wrong size" }, Dialogs.All(reasons).OfType<Button>().Select(b => b.Text).OrderBy(t => t));
            Click(reasons, "Changed mind");
            // Tapping a reason hides the screen panel and returns to the ticket.
            Assert.False(Find<Control>(form, "panelUserControls").Visible);
            MainPosDataSet.TicketRowsRow returned = form.mainPosDataSet.TicketRows.Single();
            Assert.Equal(-1m, returned.Quantity);
            Assert.Equal("Changed mind", returned.ReturnProductReason);

            var refund = Refund();
            // The refund is linked to the sale it returns through OriginalReceiptId.
            Assert.Equal(sale, (Guid)TestDatabase.ScalarAt("SELECT OriginalReceiptId FROM Receipts WHERE ReceiptId = @p0", refund.Refund));
            // The credit note paid back in full is closed.
            Assert.Contains("\tCLOSE\tfiscal receipt", refund.Printed);
            Assert.Contains("NONFISCAL\tChanged mind", refund.Printed);
            Assert.Contains("BARCODE\t8001000000016", refund.Printed);
            // The whole sale-and-return flow raised no message box.
            Assert.Empty(boxes.Shown);

            // A refund is not returned again.
            PickReceipt(ButtonActions.ReturnProduct, refund.Refund);
            // Picking the refund for a return shows GeneralBarcodeNotFound and puts nothing on the
            // ticket.
            Assert.Equal(new[] { Properties.Resources.GeneralBarcodeNotFound }, boxes.Shown);
            Assert.Empty(form.mainPosDataSet.TicketRows);
        }

        [Fact]
        public void ASaleWithAFidelityCardBooksItsPointsAndItsReturnTakesThemBack()
        {
            Contact client = FidelityTests.NewContact();
            FidelityTests.Register(client, 1, null).Dispose();
            string card = client.FidelityCard.FidelityCardCode;
            // Scanning the card again shows its balance in textEditCardPoints.
            Func<string> scanCard = () => { Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), card); return Find<Control>(form, "textEditCardPoints").Text; };
            Guid sale = Sell(card, "8001000000016");
            // After one product priced 19.90 (as the reprint test prints it), the card shows 19.
            Assert.Equal("19", scanCard());

            // The card scanned stays on the ticket of the return.
            PickReceipt(ButtonActions.ReturnProduct, sale);
            Click(Screen<ReturnProductReasonsUserControl>(), "Changed mind");
            Refund();
            // Returning that product brings the balance back to 0.
            Assert.Equal("0", scanCard());
        }

        [Fact]
        public void TheMenusRowButtonsRefuseWhatATapOnTheRowRefuses()
        {
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000016");
            // Without allowModifyQuantity the action is refused, and the selected action stays
            // None.
            TestDatabase.ScalarAt("DELETE FROM UserPermissions WHERE UserId = @p0 AND Permission = 'allowModifyQuantity'", PosApp.User.UserId);
            try
            {
                form.ActionMenuButtonPressed(ButtonActions.ChangeQuantity);
                Assert.Equal(ButtonActions.None, form.currentSelectedAction);
            }
            finally
            {
                // The finally block puts the permission back even when the assert fails, so later
                // tests still have it.
                TestDatabase.ScalarAt("INSERT INTO UserPermissions (UserId, Permission) VALUES (@p0, 'allowModifyQuantity')", PosApp.User.UserId);
            }
            Pay();
            PickReceipt(ButtonActions.ReturnProduct, LastReceipt());
            Click(Screen<ReturnProductReasonsUserControl>(), "Changed mind");
            // On a row being returned, the discount action is refused with a message and no screen
            // opens.
            form.ActionMenuButtonPressed(ButtonActions.ChangeRowDiscount);
            Assert.Equal(new[] { Properties.Resources.MainPosArticleIsNotDiscountable }, boxes.Shown);
            Assert.False(Find<Control>(form, "panelUserControls").Visible);
        }

        [Fact]
        public void ADefectiveProductBroughtBackWithoutItsReceiptIsRefundedAgainstTheReceiptTypedOnAnRTPrinter()
        {
            // Clears any earlier model first so the insert below leaves a single row.
            ForgetPrinterModel();
            TestDatabase.ScalarAt("INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, CreateTime) VALUES ('PrinterModel', 1, @p0, 'RT', NOW())", Till);
            PosApp.CashRegister = Till;
            // As in Open, the printer is closed after its settings change and before it is next
            // used.
            PosApp.CloseFiscalPrinter();
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000016");
            // From here the fixture's boxes are no longer used; message boxes are answered with OK
            // and their texts are collected in shown.
            boxes.Dispose();
            var shown = new System.Collections.Generic.List<string>();
            Action<Form> answer = box => { shown.Add(Dialogs.MessageText(box)); box.DialogResult = DialogResult.OK; };
            // The first OK uses a date two days ahead and is refused with a message. The second OK
            // uses a date two days back.
            Dialogs.Answer(reference =>
            {
                ((ReferenceReceiptForm)reference).rgDeviceType.EditValue = "RT";
                Find<TextEdit>(reference, "teZReportNumber").Text = "7";
                Find<TextEdit>(reference, "teReceiptNumber").Text = "42";
                DateEdit date = Find<DateEdit>(reference, "deReceiptDate");
                date.DateTime = DateTime.Today.AddDays(2);
                Click(reference, Properties.Resources.GeneralOk);
                date.DateTime = DateTime.Today.AddDays(-2);
                // A serial typed for another printer and then unticked is not the receipt's.
                CheckEdit otherPrinter = Find<CheckEdit>(reference, "checkEdit1");
                otherPrinter.Checked = true;
                Find<TextEdit>(reference, "teFiscalPrinterSN").Text = "ZZMYY999999";
                otherPrinter.Checked = false;
                Click(reference, Properties.Resources.GeneralOk);
            }, answer, answer);
            form.ActionMenuButtonPressed(ButtonActions.DefectiveProduct);
            // The future date was refused first.
            Assert.Equal(Properties.Resources.ReferenceReceiptFormInvalidReceiptDate, shown[0]);

            ReturnProductReasonsUserControl reasons = Screen<ReturnProductReasonsUserControl>();
            // The defective action offers a single reason, Defective.
            Assert.Equal("Defective", Dialogs.All(reasons).OfType<Button>().Single().Text);
            Click(reasons, "Defective");
            Assert.Equal("Defective", form.mainPosDataSet.TicketRows.Single().ReturnProductReason);
            string printed = Refund().Printed;
            // Z report 7 is printed as 0007 and receipt 42 as 0042, followed by the date as
            // ddMMyyyy and this printer's own serial, not the one typed and unticked.
            Assert.Contains("REFUND 0007 0042 " + DateTime.Today.AddDays(-2).ToString("ddMMyyyy") + " " + PosApp.basicFiscalPrinter.FiscalPrinterSN, printed);
            // Only two boxes appeared: the date refusal and one more.
            Assert.Equal(2, shown.Count);
            Assert.Contains("NONFISCAL\tDefective", printed);
        }

        [Fact]
        public void AReceiptIsReprintedAsACopyButARefundIsNot()
        {
            // The two products total 69.80: 19.90 for the T-shirt plus 49.90 for the other.
            Guid sale = Sell("8001000000016", "8001000000047");
            int printed = Journal().Length;
            PickReceipt(ButtonActions.ActionReprintOldReceipt, sale);
            string copy = Journal().Substring(printed);
            Assert.Contains("NONFISCAL\t" + Properties.Resources.ReprintNonFiscalReceiptHeader, copy);
            Assert.Contains("NONFISCAL\t1 x Cotton T-shirt White S 19.90", copy);
            Assert.Contains("NONFISCAL\t" + Properties.Resources.GeneralTotal + " 69.80", copy);
            // The reprint closes the list and returns to the ticket.
            Assert.False(Find<Control>(form, "panelUserControls").Visible);

            Guid refund = Guid.NewGuid();
            // A refund is inserted by hand with TransactionSign -1 and number 0.
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, TransactionSign, CreateTime) VALUES (@p0, 1, @p1, 0, -1, NOW())", refund, Till);
            PickReceipt(ButtonActions.ActionReprintOldReceipt, refund);
            // Reprinting that refund is refused with GeneralImpossibleToReprint.
            Assert.Equal(new[] { Properties.Resources.GeneralImpossibleToReprint }, boxes.Shown);
        }

        [Fact]
        public void ACourtesyReceiptListsTheProductsWithoutPricesAndTheReceiptBarcode()
        {
            Guid sale = Sell("8001000000016");
            int printed = Journal().Length;
            PickReceipt(ButtonActions.ActionCourtesyReceipt, sale);
            string copy = Journal().Substring(printed);
            Assert.Contains("NONFISCAL\t" + Properties.Resources.MainMenuUserControlCourtesyReceipt.ToUpper(), copy);
            // The line ends right after the product name, which proves no price follows it.
            Assert.Contains("NONFISCAL\t1 x Cotton T-shirt White S\n", copy);
            Assert.Contains("BARCODE\t" + TestDatabase.ScalarAt("SELECT ReceiptBarcode FROM Receipts WHERE ReceiptId = @p0", sale), copy);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void TheReceiptsOfTheDayAreListedAndTheArticlesSold()
        {
            Guid sale = Sell("8001000000016");
            PickReceipt(ButtonActions.ViewSalesPerReceipt, sale);
            // The caption shows the sales-per-receipt screen.
            Assert.Equal(Properties.Resources.MainMenuViewSalesReceipt, Find<Control>(form, "labelUserControlCaption").Text);

            form.ActionMenuButtonPressed(ButtonActions.ViewDailySalesPerProduct);
            var articles = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(Screen<DailyArticleSalesUserControl>(), "gcSales").MainView;
            Assert.Contains("TS100", Enumerable.Range(0, articles.RowCount).Select(i => articles.GetRowCellValue(i, "ProductCode")));
            Find<SimpleButton>(Screen<DailyArticleSalesUserControl>(), "simpleButtonPrint").PerformClick();
            // The printed report is read back from the last file the report library wrote.
            Assert.Contains("TS100", File.ReadAllText(DevExpress.XtraReports.UI.XtraReport.LastOutputPath));
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void CancelAllEmptiesTheTicketOnlyWhenConfirmed()
        {
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000016");
            // The answers are used in order: No for the first Cancel All, Yes for the second.
            boxes.Answers.Enqueue(DialogResult.No);
            boxes.Answers.Enqueue(DialogResult.Yes);
            Click(form.mainMenuUserControl1, Properties.Resources.MainMenuCancelAll);
            // Answering No leaves the row on the ticket.
            Assert.Single(form.mainPosDataSet.TicketRows);
            Click(form.mainMenuUserControl1, Properties.Resources.MainMenuCancelAll);
            Assert.Empty(form.mainPosDataSet.TicketRows);
            // Both presses asked the same question.
            Assert.Equal(new[] { Properties.Resources.MainPosFormDeleteItems, Properties.Resources.MainPosFormDeleteItems }, boxes.Shown);
        }

        [Fact]
        public void ASuspendedTicketIsResumed()
        {
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000047");
            Click(form.mainMenuUserControl1, Properties.Resources.MainMenuUserControlSuspend);
            // The first suspend parks the ticket and empties it.
            Click(Screen<SuspendedReceiptsUserControl>(), Properties.Resources.MainMenuUserControlSuspend);
            Assert.Empty(form.mainPosDataSet.TicketRows);
            form.ActionMenuButtonPressed(ButtonActions.Suspend);
            Click(Screen<SuspendedReceiptsUserControl>(), Properties.Resources.MainMenuUserControlSuspend);
            // Suspending an empty ticket is refused with MainPosMessAddProducts.
            Assert.Equal(new[] { Properties.Resources.MainPosMessAddProducts }, boxes.Shown);

            Click(form.mainMenuUserControl1, Properties.Resources.MainMenuUserControlResume);
            Click(Screen<SuspendedReceiptsUserControl>(), Properties.Resources.MainMenuUserControlResume);
            // Resuming brings back the parked row.
            Assert.Equal("8001000000047", form.mainPosDataSet.TicketRows.Single().Barcode);
            Assert.False(Find<Control>(form, "panelUserControls").Visible);
        }

        [Fact]
        public void TheVatANoteAndALostSaleOfTheRowPicked()
        {
            // With no product on the ticket the row's actions are refused.
            foreach (ButtonActions action in new[] { ButtonActions.ChangeVat, ButtonActions.ActionAddRowNote, ButtonActions.DefectiveProduct })
                form.ActionMenuButtonPressed(action);
            // Each of the three actions shows the same refusal once.
            Assert.Equal(Enumerable.Repeat(Properties.Resources.MainPosMessAddProducts, 3), boxes.Shown);
            // The list is cleared so the later assert counts only the new messages.
            boxes.Shown.Clear();
            Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), "8001000000016");
            MainPosDataSet.TicketRowsRow row = form.mainPosDataSet.TicketRows.Single();

            form.ActionMenuButtonPressed(ButtonActions.ChangeVat);
            ChangeVatUserControl vats = Screen<ChangeVatUserControl>();
            var rates = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(vats, "gcChangeVat").MainView;
            // Focuses the 10% rate before confirming, which sets the row's VAT to 0.10.
            rates.FocusedRowHandle = Enumerable.Range(0, rates.RowCount).Single(i => Convert.ToDecimal(rates.GetRowCellValue(i, "Rate")) == 0.10m);
            Find<SimpleButton>(vats, "sbOK").PerformClick();
            Assert.Equal(0.10m, row.VatRate);

            form.ActionMenuButtonPressed(ButtonActions.ActionAddRowNote);
            AddNoteUserControl note = Screen<AddNoteUserControl>();
            // OK with an empty note raises GeneralNotesNotInserted and keeps the screen open for
            // the second try.
            Find<SimpleButton>(note, "sbOk").PerformClick();
            Find<MemoEdit>(note, "memoEditNote").Text = "Gift wrap";
            Find<SimpleButton>(note, "sbOk").PerformClick();
            Assert.Equal("Gift wrap", row.Notes);

            // Counts this till's lost sales carrying the row's note.
            Func<long> lost = () => Convert.ToInt64(TestDatabase.ScalarAt("SELECT COUNT(*) FROM LostSales WHERE StoreId = 1 AND CashRegister = @p0 AND Notes = 'Gift wrap'", Till));
            long before = lost();
            form.ActionMenuButtonPressed(ButtonActions.ActionLostSales);
            // A lost sale adds exactly one row carrying the note, and it confirms with
            // GeneralLostSaleRegistration.
            Assert.Equal(before + 1, lost());
            Assert.Equal(new[] { Properties.Resources.GeneralNotesNotInserted, Properties.Resources.GeneralLostSaleRegistration }, boxes.Shown);
        }
    }
}
