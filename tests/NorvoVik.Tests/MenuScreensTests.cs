using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The main menu, the on-screen keyboard and the small screens the menu opens, used as the main window uses them.</summary>
    public class MenuScreensTests : ScreenTests
    {
        static void Click(Control control, string button) => Find<SimpleButton>(control, button).PerformClick();

        [Fact]
        public void MainMenuRaisesTheActionPressedAndOpensAndLeavesASubmenu()
        {
            MainMenuUserControl menu = Show(new MainMenuUserControl());
            ButtonActions? pressed = null;
            menu.ButtonPressed += (s, e) => pressed = e.Action;
            Assert.False(Find<SimpleButton>(menu, "sbChangeSalesman").Visible);

            Click(menu, "sbProductSubmenu");
            Assert.Null(pressed);
            Assert.False(Find<SimpleButton>(menu, "sbPayment").Visible);
            Click(menu, "sbChangeSalesman");
            Assert.Equal(ButtonActions.ChangeSalesman, pressed);

            Click(menu, "sbBack");
            Assert.False(Find<SimpleButton>(menu, "sbChangeSalesman").Visible);
            Click(menu, "sbPayment");
            Assert.Equal(ButtonActions.Payment, pressed);
        }

        [Fact]
        public void KeyboardTypesIntoTheFocusedTextBox()
        {
            TextBox box = Show(new TextBox());
            box.Focus();
            using (QwertyKeyboardXtraForm keyboard = new QwertyKeyboardXtraForm())
            {
                keyboard.Show();
                Dialogs.All(keyboard).OfType<SimpleButton>().Single(b => b.Text == "q").PerformClick();
            }
            Assert.Equal("q", box.Text);
        }

        [Fact]
        public void AddNoteRaisesTheNoteTypedAndRefusesAnEmptyOne()
        {
            AddNoteUserControl control = Show(new AddNoteUserControl());
            string note = null;
            control.AddNote += (s, e) => note = e.Note;
            control.SetParameters("");
            Dialogs.Answer(form => Dialogs.Click(form, "OK"));
            Click(control, "sbOk");
            Assert.Null(note);

            Find<MemoEdit>(control, "memoEditNote").Text = "Gift wrap";
            Click(control, "sbOk");
            Assert.Equal("Gift wrap", note);
        }

        [Fact]
        public void SalesmanListsTheEmployeesAndRaisesThePickedOneForARowOrAGiftCard()
        {
            SalesmanUserControl control = Show(new SalesmanUserControl());
            SalesmanSelectedEventArgs forRow = null, forGiftCard = null;
            control.SalesmanSelected += (s, e) => forRow = e;
            control.SalesmanSelectedForGiftCard += (s, e) => forGiftCard = e;

            control.SetParameters(false);
            Click(control, "sb1");
            Assert.Equal(PosApp.User.UserId, forRow.SalesmanId);
            control.SetParameters(true);
            Click(control, "sb1");
            Assert.Equal("admin", forGiftCard.SalesmanName);
        }

        [Fact]
        public void GiftCardSelectorListsTheGiftCardsAndRaisesANewVoucherOfThePickedOne()
        {
            TestDatabase.ScalarAt("INSERT IGNORE INTO Styles (StyleId, ProductId, ProductCode, ProductName, Barcode) VALUES (9903, 'GIFT', 'GIFT', 'Gift card', '8000000009903')");
            TestDatabase.ScalarAt("INSERT IGNORE INTO VoucherGenerators (VoucherGeneratorId, Code, Name, StyleId, RedemptionType) VALUES (9903, 'GC', 'Gift card', 9903, 'FIN')");
            GiftCardSelectorUserControl control = Show(new GiftCardSelectorUserControl());
            Voucher picked = null;
            control.GiftCardSelected += (s, e) => picked = e.Voucher;
            control.SetParameters();
            Click(control, "sb9903");
            Assert.Equal("8000000009903", picked.Barcode);
        }

        static MainPosDataSet.TicketRowsDataTable Ticket(string description)
        {
            MainPosDataSet.TicketRowsDataTable rows = new MainPosDataSet().TicketRows;
            MainPosDataSet.TicketRowsRow row = rows.NewTicketRowsRow();
            row.RowTypeId = 1;
            row.Description = description;
            row.FiscalPrinterDepartment = 1;
            row.Quantity = 2;
            row.GrossPrice = row.OriginalPrice = 15m;
            row.IsRowPrinted = false;
            rows.AddTicketRowsRow(row);
            return rows;
        }

        [Fact]
        public void SuspendKeepsTheTicketAndResumeBringsItBack()
        {
            MainPosDataSet.TicketRowsDataTable ticket = Ticket("Suspended shirt");
            SuspendedReceiptsUserControl control = Show(new SuspendedReceiptsUserControl());
            // The main window starts a new sale once the ticket is kept.
            control.SuspendReceipt += (s, e) => ticket.Clear();
            bool resumed = false;
            control.ResumeReceipt += (s, e) => resumed = true;
            control.SetParameters(ticket);

            Click(control, "sbSuspend");
            Assert.Empty(ticket);
            Click(control, "sbResume");
            Assert.True(resumed);
            Assert.Equal(("Suspended shirt", 2m, 30m), (ticket.Single().Description, ticket.Single().Quantity, ticket.Single().NetRowValue));
        }

        [Fact]
        public void SuspendRefusesAnEmptyTicketAndResumeATicketWithRows()
        {
            object count() => TestDatabase.Scalar("SELECT COUNT(*) FROM SuspendedReceipts");
            MainPosDataSet.TicketRowsDataTable ticket = Ticket("Kept shirt");
            SuspendedReceiptsUserControl control = Show(new SuspendedReceiptsUserControl());
            control.SetParameters(ticket);
            Click(control, "sbSuspend");
            object suspended = count();

            Dialogs.Answer(form => Dialogs.Click(form, "OK"));
            Click(control, "sbResume");
            Assert.Single(ticket);
            Assert.Equal(suspended, count());

            ticket.Clear();
            Dialogs.Answer(form => Dialogs.Click(form, "OK"));
            Click(control, "sbSuspend");
            Assert.Equal(suspended, count());
            Click(control, "sbResume");
        }
    }
}
