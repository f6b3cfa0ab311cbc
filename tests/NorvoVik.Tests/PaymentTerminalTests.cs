/*
 * Tests the payment terminals that PosApp.CreatePaymentTerminal builds from terminal codes, with
 * their settings read from the test database as store 1. Card terminals are called directly and
 * checked through their results and their running balance. The wallet tests play the customer's
 * side with HTTP posts to the service. While the terminal's payment window is open, a Windows
 * Forms timer works its controls until the payment is accepted or cancelled. The constructor swaps
 * in the test connection string and Dispose restores the previous one.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BbcCore;
using BbcCore.Payments;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using NorvoVik.PaymentTerminals;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The payment terminals against the stand-ins of stubs/PaymentServers: the P17 card terminal of
    /// terminal code POSTerminal1 and the Satispay and Scalapay wallets, reached through the settings
    /// of src/Database/100_PaymentTerminals.sql.
    /// </summary>
    public class PaymentTerminalTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the value from before
        /// the swap for Dispose to restore.
        /// </summary>
        readonly string savedLocal = PosApp.LocalConnectionString;

        public PaymentTerminalTests()
        {
            PosApp.LocalConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = 1;
        }

        public void Dispose()
        {
            PosApp.LocalConnectionString = savedLocal;
        }

        static void SetSetting(string key, string value)
        {
            using (SqlConnection connection = new SqlConnection(TestDatabase.ConnectionString))
            {
                connection.Open();
                // Delete then insert replaces any value of the key for store 1, so the call can be
                // repeated.
                SqlCommand command = new SqlCommand("DELETE FROM Settings WHERE KeyName = @Key AND StoreId = 1; " +
                    "INSERT INTO Settings (KeyName, StoreId, Value, CreateTime) VALUES (@Key, 1, @Value, GETDATE())", connection);
                command.Parameters.AddWithValue("@Key", key);
                command.Parameters.AddWithValue("@Value", value);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A P17 terminal of the settings of POSTerminal1, under a terminal id of its own (so a day of its own).</summary>
        static P17Terminal NewCardTerminal()
        {
            P17Terminal terminal = Assert.IsType<P17Terminal>(PosApp.CreatePaymentTerminal("POSTerminal1"));
            // Random.Next excludes its upper bound, so ids run from 20000000 to 99999998. Every id
            // therefore has eight digits and starts a day of its own.
            terminal.TerminalId = new Random().Next(20000000, 99999999).ToString();
            return terminal;
        }

        /// <summary>What the customer does at the service: posts body to path of the service at the setting urlKey.</summary>
        static JObject Customer(string urlKey, string path, object body)
        {
            using (WebClient web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The trailing slash is trimmed so that joining a path, which starts with one,
                // gives a single slash.
                string url = PosApp.GetSettingFromDataBase(urlKey, null, null, null).TrimEnd('/');
                // The body is posted as JSON, and the service's JSON reply is parsed and returned.
                return JObject.Parse(web.UploadString(url + path, JObject.FromObject(body).ToString()));
            }
        }

        /// <summary>While the payment window T is open, runs step on it every 100 ms until it returns true; closes it after 30 s.</summary>
        static System.Windows.Forms.Timer WhenShown<T>(Func<T, bool> step) where T : Form
        {
            // A Windows Forms timer raises Tick on the creating thread's message loop, so step
            // runs between the messages the open window pumps.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Until a window of type T is open, ticks do nothing, and the deadline is not
                // checked either.
                if (form == null)
                    return;
                // The timer stops when step reports it is done or once the 30 seconds have passed.
                if (DateTime.Now > deadline || step(form))
                    timer.Stop();
                // Past the deadline the window's DialogResult is set to Cancel, which closes a
                // modal form, so a stuck window ends the call.
                if (DateTime.Now > deadline)
                    form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            // The caller disposes the timer with using once the payment call returns.
            return timer;
        }

        /// <summary>
        /// Searches all nested controls; Single requires exactly one match.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void CardPaymentIsApprovedRefundedAndVoided()
        {
            using (P17Terminal terminal = NewCardTerminal())
            {
                List<string> status = new List<string>();
                // Every status message the terminal reports is collected, for the check below.
                terminal.StatusMessageReported += status.Add;
                PTTransactionResult payment = terminal.ExchangeAmount(12.50m);
                Assert.True(payment.IsTransactionOK, payment.TransactionMessage);
                // The STAN has six characters, and it is what Void needs to find the payment
                // again.
                Assert.Equal(6, payment.STAN.Length);
                Assert.Equal(PosApp.BankCardType.CreditCard, payment.CardType);
                Assert.EndsWith("4242", payment.PAN);
                Assert.Contains("INSERIRE CARTA", status);

                // 12.50 is paid and 2.50 refunded.
                Assert.True(terminal.Refund(2.50m).IsTransactionOK);
                // Voiding the 12.50 payment leaves 12.50 − 2.50 − 12.50 = −2.50 as the day's
                // balance.
                PTTransactionResult voided = terminal.Void(12.50m, payment.STAN, false);
                Assert.True(voided.IsTransactionOK, voided.TransactionMessage);
                // The void answers with the STAN of the payment it cancelled.
                Assert.Equal(payment.STAN, voided.STAN);
                Assert.Equal(-2.50m, terminal.TerminalBalance().TerminalBalance);
            }
        }

        [Fact]
        public void DeclinedAmountComesBackAsAFailedResult()
        {
            using (P17Terminal terminal = NewCardTerminal())
            {
                // A refused amount returns a failed result instead of throwing, and it leaves the
                // day's balance at 0.
                PTTransactionResult result = terminal.ExchangeAmount(7.99m);
                Assert.False(result.IsTransactionOK);
                Assert.Equal("Payment unsuccessful TRANSAZIONE NEGATA", result.TransactionMessage);
                Assert.Equal(0m, terminal.TerminalBalance().TerminalBalance);
            }
        }

        [Fact]
        public void PaymentIsVoidedOnlyOnce()
        {
            using (P17Terminal terminal = NewCardTerminal())
            {
                string stan = terminal.ExchangeAmount(30m).STAN;
                // The first void finds the payment. A second void with the same STAN is refused.
                Assert.True(terminal.Void(30m, stan, false).IsTransactionOK);
                PTTransactionResult again = terminal.Void(30m, stan, false);
                Assert.False(again.IsTransactionOK);
                Assert.Contains("TRANSAZIONE NON TROVATA", again.TransactionMessage);
            }
        }

        [Fact]
        public void ClosureReportsTheDayAndStartsANewOne()
        {
            using (P17Terminal terminal = NewCardTerminal())
            {
                // Two payments and one refund: 20 + 5.25 − 3 = 22.25 for the day.
                terminal.ExchangeAmount(20m);
                terminal.ExchangeAmount(5.25m);
                terminal.Refund(3m);
                PTTransactionResult balance = terminal.TerminalBalance();
                Assert.True(balance.IsTransactionOK);
                Assert.Equal(22.25m, balance.TerminalBalance);

                // Closure reports that total in its message and starts a new day, whose balance is
                // 0.
                PTTransactionResult closure = terminal.Closure();
                Assert.True(closure.IsTransactionOK);
                Assert.Contains("EFT-POS Total Amount: 22.25", closure.TransactionMessage);
                Assert.Equal(0m, terminal.TerminalBalance().TerminalBalance);
            }
        }

        [Fact]
        public void TerminalWithoutAnAddressFailsToConnect()
        {
            // The code is new on every run, so no setting keyed under it exists. The first
            // exchange then throws a communication exception instead of returning a result.
            PaymentTerminalBase terminal = PosApp.CreatePaymentTerminal("PaymentTerminalTest" + Guid.NewGuid().ToString("N"));
            Assert.Throws<PTCommunicationException>(() => terminal.ExchangeAmount(10m));
        }

        [Fact]
        public void PagaPianoPaysOnTheAlternativeTerminal()
        {
            // The POSTerminal2 code builds its own terminal from its own settings, and that
            // terminal approves 100.
            Assert.True(PosApp.CreatePaymentTerminal("POSTerminal2").ExchangeAmount(100m).IsTransactionOK);
        }

        [Fact]
        public void SatispayPaymentOfTheSaleAmountIsAcceptedAndRefunded()
        {
            // Setting the Satispay type for the test code makes CreatePaymentTerminal below build
            // a Satispay terminal.
            SetSetting("PaymentTerminalTestSatispay.Type", "Satispay");
            // A pending payment of another amount is made first, so the window has two payments to
            // choose from. The amount_unit of 1234 below matches the 12.34 charged.
            Customer("SatispayApiUrl", "/consumer/payments", new { amount_unit = 300, name = "Other customer" });
            string id = (string)Customer("SatispayApiUrl", "/consumer/payments", new { amount_unit = 1234, name = "Mario Rossi" })["id"];
            PaymentTerminalBase terminal = PosApp.CreatePaymentTerminal("PaymentTerminalTestSatispay");
            PTTransactionResult result;
            // The window lists the pending payments and selects the one of the sale's amount.
            using (WhenShown<SatispayForm>(form =>
            {
                SimpleButton accept = Find<SimpleButton>(form, "sbAccept");
                // While Accept is disabled the step returns false and the timer tries again on the
                // next tick.
                if (!accept.Enabled)
                    return false;
                accept.PerformClick();
                return true;
            }))
                result = terminal.ExchangeAmount(12.34m);

            Assert.True(result.IsTransactionOK);
            // The result's STAN is the id of the 12.34 payment, not the other customer's.
            Assert.Equal(id, result.STAN);
            SatispayClient client = new SatispayClient(PosApp.GetSettingFromDataBase("SatispayKeyId", null, null, null),
                PosApp.GetSettingFromDataBase("SatispayPrivateKey", null, null, null), PosApp.GetSettingFromDataBase("SatispayPublicKey", null, null, null));
            // Once accepted, the payment no longer appears among the pending ones, listed through
            // a client built from the same key settings.
            Assert.DoesNotContain(client.GetPendingPaymentsList(), p => p.Id == id);

            Assert.True(terminal.Void(12.34m, id, false).IsTransactionOK);
            // Voiding the already voided id throws. xUnit's Assert.Throws requires the exact type
            // Exception, not a subclass.
            Assert.Throws<Exception>(() => terminal.Void(0.01m, id, false));
        }

        [Fact]
        public void SatispayWithoutKeysFailsBeforeShowingTheWindow()
        {
            // Empty keys raise SatispayParametersException as soon as the exchange starts.
            Assert.Throws<SatispayParametersException>(() => new SatispayTerminal("", "", "").ExchangeAmount(5m));
        }

        [Fact]
        public void ScalapayChargesTheCodeTheCustomerShows()
        {
            SetSetting("PaymentTerminalTestScalapay.Type", "Scalapay");
            // The customer gets a barcode to show at the till.
            string barcode = (string)Customer("ScalapayApiUrl", "/consumer/codes", new { limit = "100.00" })["barcode"];
            ScalapayTerminal terminal = Assert.IsType<ScalapayTerminal>(PosApp.CreatePaymentTerminal("PaymentTerminalTestScalapay"));
            // The document number and items are set on the terminal before the exchange.
            terminal.documentNumber = "1-1-000042";
            terminal.items = new List<ScalapayItem> { new ScalapayItem { Name = "Shoes", Quantity = 1, Price = 45m, Cashier = "admin" } };
            PTTransactionResult result;
            using (WhenShown<ScalapayForm>(form =>
            {
                // On the first tick with the window open, the step types the customer's barcode
                // and accepts, returning true to stop the timer.
                Find<TextEdit>(form, "teBarcode").Text = barcode;
                Find<SimpleButton>(form, "sbAccept").PerformClick();
                return true;
            }))
                result = terminal.ExchangeAmount(45m);

            Assert.True(result.IsTransactionOK);
            // The order is fetched by the result's STAN, and its status must be charged.
            ScalapayOrderResponse order = new ScalapayClient(PosApp.GetSettingFromDataBase("ScalapayApiKey", null, null, null), null)
                .GetInstoreOrder(result.STAN, CancellationToken.None).Result;
            Assert.Equal("charged", order.Status);
        }
        [Fact]
        public void AScalapayPayByLinkIsCancelledWhileTheCustomerHasNotPaid()
        {
            SetSetting("PaymentTerminalTestScalapay.Type", "Scalapay");
            ScalapayTerminal terminal = Assert.IsType<ScalapayTerminal>(PosApp.CreatePaymentTerminal("PaymentTerminalTestScalapay"));
            // A random document number keeps this request apart from earlier runs. It is also the
            // reference looked for in the log.
            terminal.documentNumber = "1-1-" + new Random().Next(100000, 999999);
            terminal.items = new List<ScalapayItem> { new ScalapayItem { Name = "Shoes", Quantity = 1, Price = 45m, Cashier = "admin" } };
            bool sent = false, cancelled = false;
            using (WhenShown<ScalapayForm>(form =>
            {
                // The first tick switches the flow to pay by link, fills in an email and sends.
                // Later ticks wait for the sent status and an enabled Reject button.
                if (!sent)
                {
                    Find<RadioGroup>(form, "rgFlow").EditValue = "PayByLink";
                    Find<TextEdit>(form, "teEmail").Text = "customer@example.com";
                    Find<SimpleButton>(form, "sbAccept").PerformClick();
                    sent = true;
                }
                else if (Find<LabelControl>(form, "lcStatus").Text.StartsWith("Richiesta inviata") && Find<SimpleButton>(form, "sbReject").Enabled)
                {
                    Find<SimpleButton>(form, "sbReject").PerformClick();
                    cancelled = true;
                }
                // The timer stops only once Reject has been clicked.
                return cancelled;
            }))
                Assert.Throws<PosApp.PTTransactionCancelledException>(() => terminal.ExchangeAmount(45m));

            // cancelled confirms that Reject was pressed, and the exception asserted above shows
            // the exchange ended as cancelled.
            Assert.True(cancelled);
            // The last log line about a voided pay-by-link must carry this document number as its
            // reference. Last throws if no such line was written.
            Assert.Contains("; Reference: " + terminal.documentNumber, System.IO.File.ReadAllLines(LogHandling.CurrentLogFile).Last(l => l.Contains("pay-by-link voided")));
        }
    }
}
