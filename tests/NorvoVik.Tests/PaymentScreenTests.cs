/*
 * Hosts the payment screen on a shown form, together with the shared numeric keypad and a card
 * terminal built from the settings of POSTerminal1. Each test pays a ticket by typing an amount,
 * pressing a payment type's button and accepting. The PaymentConfirmed handler stores its args in
 * confirmed, so null there means the payment was not confirmed. Dispose clears the static terminal
 * and keypad after each test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoVik.PaymentTerminals;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The payment screen as the main window uses it: SetParameters with the ticket's total, the
    /// amount typed on the shared keypad, a payment type's button, then Accept. Cards go to the P17
    /// terminal stand-in, which refuses amounts ending in ,99.
    /// </summary>
    public class PaymentScreenTests : IDisposable
    {
        readonly Form host = new Form();
        readonly NewPaymentUserControl control = new NewPaymentUserControl();
        PaymentConfirmedEventArgs confirmed;

        public PaymentScreenTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
            PosApp.NumericKeyboard = new NumericKeyboardUserControl { KeyboardDisplayUserControl = new KeyboardDisplayUserControl() };
            P17Terminal terminal = Assert.IsType<P17Terminal>(PosApp.CreatePaymentTerminal("POSTerminal1"));
            // Random.Next excludes its upper bound, so the id is always eight digits. It gives
            // each test's terminal a day of its own.
            terminal.TerminalId = new Random().Next(20000000, 99999999).ToString();
            PosApp.PaymentTerminal = terminal;
            control.PaymentConfirmed += (s, e) => confirmed = e;
            host.Controls.Add(control);
            // Showing the host makes the buttons visible, which PerformClick needs before it
            // raises Click.
            host.Show();
        }

        public void Dispose()
        {
            PosApp.PaymentTerminal.Dispose();
            PosApp.PaymentTerminal = null;
            PosApp.NumericKeyboard = null;
            host.Dispose();
        }

        /// <summary>
        /// Finds the button by name anywhere under the payment screen. Single fails if the name is
        /// missing or appears more than once.
        /// </summary>
        void Click(string name) => ((Button)control.Controls.Find(name, true).Single()).PerformClick();

        void Pay(string paymentType, decimal typed)
        {
            // The amount goes on the keypad before the type's button is pressed, because the
            // button press reads it.
            PosApp.NumericKeyboard.Value = typed;
            Click("sb" + paymentType);
        }

        [Fact]
        public void CashPaysMoreThanTheTotalAndGivesTheChange()
        {
            control.SetParameters(42.30m, null, false, false, false, null, TicketType.Receipt);
            Pay("CASH", 50m);
            Click("sbAccept");
            // Typing 50 on a 42.30 ticket gives 50 − 42.30 = 7.70 change, while the cash row keeps
            // the full 50.
            Assert.Equal(7.70m, confirmed.RestValue);
            Assert.Equal(50m, confirmed.PaymentDataSet.WorkPaymentDetails.Single(r => r.PosPaymentTypeCode == "CASH").Amount);
        }

        [Fact]
        public void CardPaymentApprovedByTheTerminalPaysTheTicket()
        {
            control.SetParameters(12.50m, null, false, false, false, null, TicketType.Receipt);
            // A typed 0 takes the whole remaining 12.50, so nothing is left over.
            Pay("CARD", 0m);
            Click("sbAccept");
            Assert.Equal(12.50m, confirmed.PaymentDataSet.WorkPaymentDetails.Single(r => r.PosPaymentTypeCode == "CARD").Amount);
            Assert.Equal(0m, confirmed.RestValue);
        }

        [Fact]
        public void CardPaymentRefusedByTheTerminalAddsNoPayment()
        {
            control.SetParameters(7.99m, null, false, false, false, null, TicketType.Receipt);
            // The answer that clicks OK is registered before the payment that makes the terminal
            // refuse.
            Dialogs.Answer(form => Dialogs.Click(form, "OK"));
            Pay("CARD", 0m);
            Assert.Empty(control.PaymentDataSet.WorkPaymentDetails);
            // Nothing was paid, so the full 7.99 is still due.
            Assert.Equal(7.99m, control.RemainingValue);
        }

        [Fact]
        public void PaymentIsConfirmedOnlyWhenTheTicketIsPaidInFull()
        {
            control.SetParameters(20m, null, false, false, false, null, TicketType.Receipt);
            Pay("CASH", 5m);
            // Paying 5 of 20 leaves 15 unpaid, so Accept shows a message, answered OK, and raises
            // no event.
            Dialogs.Answer(form => Dialogs.Click(form, "OK"));
            Click("sbAccept");
            Assert.Null(confirmed);

            // A cash payment typed as 0 covers the remaining 15, and Accept then confirms the full
            // 20.
            Pay("CASH", 0m);
            Click("sbAccept");
            Assert.Equal(20m, confirmed.PaymentDataSet.WorkPaymentDetails.Sum(r => r.Amount));
        }
    }
}
