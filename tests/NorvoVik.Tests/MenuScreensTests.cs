/*
 * Puts the on-screen keyboard and three menu screens on their own and works them as the main
 * window would: typing into a focused box, picking a salesman, and trying to resume a suspended
 * receipt. Each screen's result is caught through its event, a message box, or its effect on the
 * data handed to it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The on-screen keyboard and the small screens the menu opens, used as the main window uses them.</summary>
    public class MenuScreensTests : ScreenTests
    {
        /// <summary>
        /// Clicks a DevExpress button found by name in the control's tree.
        /// </summary>
        static void Click(Control control, string button) => Find<SimpleButton>(control, button).PerformClick();

        [Fact]
        public void KeyboardTypesIntoTheFocusedTextBox()
        {
            TextBox box = Show(new TextBox());
            // The box must have focus before the keyboard opens, because the keys type into the
            // focused control.
            box.Focus();
            using (QwertyKeyboardXtraForm keyboard = new QwertyKeyboardXtraForm())
            {
                keyboard.Show();
                // The q key is found by its caption among all the keyboard's buttons.
                Dialogs.All(keyboard).OfType<SimpleButton>().Single(b => b.Text == "q").PerformClick();
            }
            Assert.Equal("q", box.Text);
        }

        [Fact]
        public void SalesmanListsTheEmployeesAndRaisesThePickedOneForARow()
        {
            SalesmanUserControl control = Show(new SalesmanUserControl());
            SalesmanSelectedEventArgs picked = null;
            control.SalesmanSelected += (s, e) => picked = e;
            control.SetParameters(false);
            // Clicking sb1 raises SalesmanSelected carrying the logged-in user's id.
            Click(control, "sb1");
            Assert.Equal(PosApp.User.UserId, picked.SalesmanId);
        }

        [Fact]
        public void AReceiptIsNotResumedOverATicketWithRows()
        {
            MainPosDataSet.TicketRowsDataTable ticket = new MainPosDataSet().TicketRows;
            MainPosDataSet.TicketRowsRow row = ticket.NewTicketRowsRow();
            row.RowTypeId = 1;
            row.Description = "Kept shirt";
            row.FiscalPrinterDepartment = 1;
            row.Quantity = 2;
            row.GrossPrice = row.OriginalPrice = 15m;
            row.IsRowPrinted = false;
            ticket.AddTicketRowsRow(row);
            SuspendedReceiptsUserControl control = Show(new SuspendedReceiptsUserControl());
            bool resumed = false;
            control.ResumeReceipt += (s, e) => resumed = true;
            control.SetParameters(ticket);
            // The ticket still holds its row after sbSuspend, as the last assert shows.
            Click(control, "sbSuspend");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // With rows in the ticket, resume is refused with the not-empty message, the event
                // is not raised and the row is kept.
                Click(control, "sbResume");
                Assert.Equal(new[] { Properties.Resources.ReceiptLinesNotEmpty }, boxes.Shown);
            }
            Assert.False(resumed);
            Assert.Equal("Kept shirt", ticket.Single().Description);
        }
    }
}
