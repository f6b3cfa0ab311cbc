/*
 * A modal Scalapay payment dialog for the POS. It collects either a customer's Scalapay code or
 * their email and phone, charges the given amount through ScalapayClient, and returns the outcome
 * in DialogResult and TransactionId. The Accept click picks a flow. The barcode flow makes a
 * single CreateBarcodeOrder call. Pay-by-link creates an order, then polls GetInstoreOrder until
 * the order is charged, reaches a terminal failure, or the local timeout runs out. The poll loop,
 * the Reject click and FormClosing share payByLinkToken, shouldVoidPayByLinkOnCancel and the
 * cancellation token source, so an order that was created but not paid gets voided through one
 * guard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using BbcCore.Payments;

namespace NorvoVik.PaymentTerminals
{
    public partial class ScalapayForm : Form
    {
        /// <summary>
        /// Values of the two rgFlow items. IsPayByLinkSelected compares EditValue against
        /// FlowPayByLink, and Load resets the selection to FlowBarcode.
        /// </summary>
        private const string FlowBarcode = "Barcode";
        private const string FlowPayByLink = "PayByLink";
        /// <summary>
        /// Bounds how long a single void call may wait before its own token cancels it.
        /// </summary>
        private const int PayByLinkVoidTimeoutSeconds = 10;
        private readonly ScalapayClient scalapayClient;
        private readonly decimal amount;
        private readonly string customerEmail;
        private readonly string customerPhone;
        /// <summary>
        /// The constructor replaces a null list with an empty one. GetOperatorId reads the Cashier
        /// from these items.
        /// </summary>
        public List<ScalapayItem> items;
        private string documentNumber;
        /// <summary>
        /// A new source is made for each pay-by-link attempt. Reject and FormClosing cancel it to
        /// stop the poll loop.
        /// </summary>
        private System.Threading.CancellationTokenSource payByLinkCancellationTokenSource;
        private string payByLinkToken;
        /// <summary>
        /// True only from the moment a pay-by-link order is created until it is charged, fails
        /// terminally, or the first void attempt starts. TryVoidPayByLinkOrderAsync checks it
        /// before sending anything.
        /// </summary>
        private bool shouldVoidPayByLinkOnCancel;
        /// <summary>
        /// Mirrors the last SetProcessing call. FormClosing reads it to decide whether a background
        /// void is still needed.
        /// </summary>
        private bool isProcessing;

        /// <summary>
        /// Set only when a status equals "charged". It takes the barcode result token, or the
        /// polled status token with the created order token as fallback.
        /// </summary>
        public string TransactionId { get; private set; }

        /// <summary>
        /// Passing null contact data leaves the email empty and the phone prefix at the "+39" set
        /// in Load.
        /// </summary>
        public ScalapayForm(ScalapayClient scalapayClient, decimal amount, List<ScalapayItem> items, string documentNumber)
            : this(scalapayClient, amount, items, documentNumber, null, null)
        {
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this value is read from PosApp
        /// once for each form instance. It is the length of the pay-by-link poll window in seconds.
        /// </summary>
        private int PayByLinkTimeoutSeconds = Convert.ToInt32(PosApp.ScalapayPayByLinkTimeoutSeconds);

        public ScalapayForm(
            ScalapayClient scalapayClient,
            decimal amount,
            List<ScalapayItem> items,
            string documentNumber,
            string customerEmail,
            string customerPhone)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because SetCaptions writes to controls created
            // there.
            SetCaptions();

            this.scalapayClient = scalapayClient;
            this.amount = amount;
            this.items = items ?? new List<ScalapayItem>();
            this.documentNumber = documentNumber;
            this.customerEmail = customerEmail;
            this.customerPhone = customerPhone;
        }

        private bool IsPayByLinkSelected
        {
            // Convert.ToString turns a null EditValue into an empty string, which counts as the
            // barcode flow.
            get { return Convert.ToString(rgFlow.EditValue) == FlowPayByLink; }
        }

        private void SetCaptions()
        {
            Text = "Scalapay";
            sbAccept.Text = Properties.Resources.GeneralAccept;
            sbReject.Text = Properties.Resources.GeneralCancel;
            lcAmount.Text = Properties.Resources.GeneralAmount;
            lcBarcode.Text = "Codice Scalapay";
            lcEmail.Text = "Email";
            lcPhone.Text = "Telefono";
            // Index 0 is the barcode item and index 1 is pay-by-link, as added in the designer.
            if (rgFlow.Properties.Items.Count >= 2)
            {
                rgFlow.Properties.Items[0].Description = "Ricevi/verifica ordine cliente";
                rgFlow.Properties.Items[1].Description = "Invia richiesta di pagamento al cliente";
            }
        }

        private void ScalapayForm_Load(object sender, EventArgs e)
        {
            // panelError and panelMain both dock to fill the same area, so z-order decides which
            // one shows.
            panelError.SendToBack();
            panelMain.BringToFront();
            // The decimal separator follows the current culture; for example, 10.99 shows as
            // "10,99" under an Italian culture.
            lcValue.Text = amount.ToString("0.00");
            teEmail.Text = customerEmail ?? string.Empty;
            // This default stays unless SetPhone finds an Italian prefix and writes it again.
            tePhoneCountryCode.Text = "+39";
            SetPhone(customerPhone);
            rgFlow.EditValue = FlowBarcode;
            // Called explicitly because setting an unchanged EditValue may not raise
            // SelectedIndexChanged.
            SetFlowControls();
        }

        /// <summary>
        /// An async void handler, so every exception has to be caught here or it would escape the
        /// UI event.
        /// </summary>
        private async void sbAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Reject stays usable during pay-by-link so the cashier can stop polling. It is
                // disabled for the single barcode call.
                sbReject.Enabled = IsPayByLinkSelected;
                if (IsPayByLinkSelected)
                    await ProcessPayByLinkOrderAsync();
                else
                    await ProcessBarcodeOrderAsync();
            }
            catch (OperationCanceledException)
            {
                // A cancellation caused by Reject or closing passes silently. Any other
                // OperationCanceledException is reported as a timeout.
                if (!IsUserCancellationRequested())
                {
                    MessageBox.Show(GetScalapayRequestTimeoutMessage());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // TryVoidPayByLinkOrderAsync returns true when no order is pending, so the second
                // message appears only when a real void failed.
                if (IsPayByLinkSelected && !await TryVoidPayByLinkOrderAsync())
                    MessageBox.Show(GetPayByLinkVoidFailedMessage());
            }
            finally
            {
                sbReject.Enabled = true;
                // If a flow already set DialogResult, the form is closing and the controls stay
                // locked. Otherwise they are re-enabled so the cashier can retry.
                if (DialogResult == DialogResult.None)
                    SetProcessing(false);
            }
        }

        private async System.Threading.Tasks.Task ProcessBarcodeOrderAsync()
        {
            // Validation runs before SetProcessing, so an early return leaves nothing locked.
            if (string.IsNullOrWhiteSpace(teBarcode.Text))
            {
                MessageBox.Show("Inserire il codice Scalapay.");
                return;
            }

            SetProcessing(true);
            lcStatus.Text = string.Empty;
            var result = await scalapayClient.CreateBarcodeOrder(teBarcode.Text.Trim(), amount, documentNumber, items);
            // A null result gives a null status, which is not charged, and BuildFailureMessage
            // handles the null result.
            if (IsCharged(result?.Status))
            {
                TransactionId = result.Token;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(BuildFailureMessage(result));
            }
        }

        private async System.Threading.Tasks.Task ProcessPayByLinkOrderAsync()
        {
            var contact = BuildPayByLinkContact();
            if (contact == null)
                return;

            SetProcessing(true);
            lcStatus.Text = "Creazione richiesta di pagamento Scalapay...";
            // Disposes the source left from an earlier attempt before replacing it.
            payByLinkCancellationTokenSource?.Dispose();
            payByLinkCancellationTokenSource = new System.Threading.CancellationTokenSource();
            var cancellationToken = payByLinkCancellationTokenSource.Token;

            // The creation call does not get the token, so it cannot be interrupted. The check
            // after it catches a Reject pressed in the meantime.
            var createdOrder = await scalapayClient.CreatePayByLinkOrder(amount, documentNumber, items, contact);
            // No void is tried here, because shouldVoidPayByLinkOnCancel is still false at this
            // point.
            if (string.IsNullOrWhiteSpace(createdOrder?.Token))
                throw new Exception("Scalapay non ha restituito il token dell'ordine.");

            payByLinkToken = createdOrder.Token;
            shouldVoidPayByLinkOnCancel = true;
            LogHandling.LogMessageToDisk("Scalapay pay-by-link created. Token: " + payByLinkToken + "; Reference: " + documentNumber);

            // A Reject pressed while creation was in flight found no token and voided nothing, so
            // the void is sent here before ending as a cancellation.
            if (cancellationToken.IsCancellationRequested)
            {
                await TryVoidPayByLinkOrderAsync();
                cancellationToken.ThrowIfCancellationRequested();
            }

            lcStatus.Text = "Richiesta inviata. In attesa del pagamento del cliente...";
            var startedAt = DateTime.UtcNow;
            // Each pass waits first and then polls. For example, a 120-second window with the 4000
            // ms interval gives about 30 polls.
            while (DateTime.UtcNow - startedAt < TimeSpan.FromSeconds(PayByLinkTimeoutSeconds))
            {
                // timer1.Interval is set to 4000 ms in the designer; only its Interval is read
                // here.
                await System.Threading.Tasks.Task.Delay(timer1.Interval, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();
                var status = await scalapayClient.GetInstoreOrder(payByLinkToken, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();
                lcStatus.Text = "Stato pagamento Scalapay: " + status?.Status;
                if (IsCharged(status?.Status))
                {
                    // Cleared before DialogResult is set, so FormClosing does not void an order
                    // that has been paid.
                    shouldVoidPayByLinkOnCancel = false;
                    TransactionId = status.Token ?? payByLinkToken;
                    DialogResult = DialogResult.OK;
                    return;
                }

                // Any status that is neither charged nor terminal, including null, keeps the loop
                // polling.
                if (IsTerminalFailureStatus(status?.Status))
                {
                    shouldVoidPayByLinkOnCancel = false;
                    MessageBox.Show(BuildFailureMessage(status));
                    DialogResult = DialogResult.Cancel;
                    return;
                }
            }

            lcStatus.Text = "Tempo scaduto per il pagamento Scalapay.";
            LogHandling.LogMessageToDisk($"Scalapay pay-by-link timed out locally after {PayByLinkTimeoutSeconds} seconds. Token: {payByLinkToken}; Reference: {documentNumber}");
            // The order still exists remotely after the local timeout, so it is voided before the
            // dialog is cancelled.
            var voided = await TryVoidPayByLinkOrderAsync();
            MessageBox.Show(GetPayByLinkTimeoutMessage(voided));
            DialogResult = DialogResult.Cancel;
        }

        private ScalapayPaymentRequestContact BuildPayByLinkContact()
        {
            var email = teEmail.Text.Trim();
            var phoneCountryCode = tePhoneCountryCode.Text.Trim();
            var phoneNumber = tePhoneNumber.Text.Trim();
            // At least one contact is required. An email alone is accepted even with an empty
            // prefix.
            if (string.IsNullOrWhiteSpace(email) && string.IsNullOrWhiteSpace(phoneNumber))
            {
                MessageBox.Show("Inserire almeno email o telefono del cliente.");
                return null;
            }
            // A phone number is accepted only together with a country prefix.
            if (!string.IsNullOrWhiteSpace(phoneNumber) && string.IsNullOrWhiteSpace(phoneCountryCode))
            {
                MessageBox.Show("Inserire il prefisso telefonico del cliente.");
                return null;
            }

            return new ScalapayPaymentRequestContact
            {
                EmailAddress = email,
                PhoneCountryCode = phoneCountryCode,
                PhoneNumber = phoneNumber,
                PreferredLanguage = "italiano"
            };
        }

        private async void sbReject_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling first stops the poll loop before the void is sent. The loop's handler
                // may already have cleared isProcessing, so whether a request is pending is left
                // to TryVoidPayByLinkOrderAsync.
                payByLinkCancellationTokenSource?.Cancel();
                // The void applies only to pay-by-link; in the barcode flow the button just closes
                // the dialog.
                if (IsPayByLinkSelected)
                {
                    var voided = await TryVoidPayByLinkOrderAsync();
                    if (!voided)
                        MessageBox.Show(GetPayByLinkVoidFailedMessage());
                }
            }
            finally
            {
                // Runs even if the void path throws, so Reject always closes the dialog as
                // cancelled.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void teBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the editor. PerformClick
                // then goes through the same Accept handler.
                e.SuppressKeyPress = true;
                sbAccept.PerformClick();
            }
        }

        private void rgFlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFlowControls();
        }

        private void ScalapayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK means the payment was charged, so there is nothing to cancel or void.
            if (DialogResult != DialogResult.OK)
            {
                payByLinkCancellationTokenSource?.Cancel();
                // FormClosing cannot await, so the void is started on the thread pool and the form
                // closes without waiting for it.
                if (isProcessing && IsPayByLinkSelected && shouldVoidPayByLinkOnCancel)
                    System.Threading.Tasks.Task.Run(async () => await TryVoidPayByLinkOrderAsync());
            }
        }

        private void SetFlowControls()
        {
            var payByLink = IsPayByLinkSelected;
            teBarcode.Visible = !payByLink;
            simpleButton1.Visible = !payByLink;
            lcBarcode.Visible = !payByLink;
            lcEmail.Visible = payByLink;
            teEmail.Visible = payByLink;
            lcPhone.Visible = payByLink;
            tePhoneCountryCode.Visible = payByLink;
            tePhoneNumber.Visible = payByLink;
            lcStatus.Visible = payByLink;
            sbAccept.Text = payByLink ? "Invia richiesta" : Properties.Resources.GeneralAccept;
            // Clears any status left over from the other flow.
            lcStatus.Text = string.Empty;

            if (payByLink)
            {
                // Focuses the field the cashier most likely still has to fill in.
                if (!string.IsNullOrWhiteSpace(teEmail.Text))
                    teEmail.Focus();
                else
                    tePhoneNumber.Focus();
            }
            else
            {
                teBarcode.Focus();
            }
        }

        private void SetProcessing(bool processing)
        {
            // sbReject is not touched here; sbAccept_Click manages it separately.
            isProcessing = processing;
            sbAccept.Enabled = !processing;
            rgFlow.Enabled = !processing;
            teBarcode.Enabled = !processing;
            teEmail.Enabled = !processing;
            tePhoneCountryCode.Enabled = !processing;
            tePhoneNumber.Enabled = !processing;
        }

        private void SetPhone(string phone)
        {
            if (string.IsNullOrWhiteSpace(phone))
                return;

            var normalized = RemovePhoneSeparators(phone);
            // For example, "+39 333-1234567" becomes "+393331234567", then prefix "+39" and number
            // "3331234567". "0039" prefixes are handled the same way by dropping four characters.
            if (normalized.StartsWith("+39"))
            {
                tePhoneCountryCode.Text = "+39";
                tePhoneNumber.Text = KeepDigits(normalized.Substring(3));
            }
            else if (normalized.StartsWith("0039"))
            {
                tePhoneCountryCode.Text = "+39";
                tePhoneNumber.Text = KeepDigits(normalized.Substring(4));
            }
            else
            {
                // Other inputs keep the current prefix and only their digits; for example, "+41 79
                // 123" leaves "+39" and gives "4179123".
                tePhoneNumber.Text = KeepDigits(normalized);
            }
        }

        private static string RemovePhoneSeparators(string value)
        {
            // Only spaces, hyphens, slashes and dots are removed, so "+" survives for the prefix
            // checks.
            return value.Trim().Replace(" ", string.Empty).Replace("-", string.Empty).Replace("/", string.Empty).Replace(".", string.Empty);
        }

        private static string KeepDigits(string value)
        {
            // A null input gives an empty string.
            return new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        private static bool IsCharged(string status)
        {
            // The match ignores case; a null status is never charged.
            return string.Equals(status, "charged", StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsTerminalFailureStatus(string status)
        {
            // A blank status counts as non-terminal, so polling continues.
            if (string.IsNullOrWhiteSpace(status))
                return false;

            switch (status.Trim().ToLowerInvariant())
            {
                case "expired":
                case "cancelled":
                // Both spellings are accepted.
                case "canceled":
                case "failed":
                case "declined":
                case "voided":
                case "rejected":
                    return true;
                default:
                    return false;
            }
        }

        private static string BuildFailureMessage(ScalapayOrderResponse result)
        {
            if (result == null)
                return "Pagamento Scalapay non completato.";

            var message = "Pagamento Scalapay non completato. Stato: " + result.Status;
            // The feedback text is added on a new line only when the response has some.
            if (!string.IsNullOrWhiteSpace(result.LastEligibilityFeedback))
                message += Environment.NewLine + "Dettaglio: " + result.LastEligibilityFeedback;
            return message;
        }

        private async System.Threading.Tasks.Task<bool> TryVoidPayByLinkOrderAsync()
        {
            // A true result means nothing is left to void, so callers treat "no order" as success.
            if (!shouldVoidPayByLinkOnCancel || string.IsNullOrWhiteSpace(payByLinkToken))
                return true;

            // Cleared before the await so a second caller arriving during the call returns early.
            // After a failure it stays cleared, so the void is not retried.
            shouldVoidPayByLinkOnCancel = false;
            try
            {
                // Uses its own timeout instead of the poll token, which Reject may already have
                // cancelled.
                using (var cancellationTokenSource = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(PayByLinkVoidTimeoutSeconds)))
                {
                    await scalapayClient.VoidPayByLinkOrder(payByLinkToken, GetOperatorId(), cancellationTokenSource.Token);
                }

                LogHandling.LogMessageToDisk("Scalapay pay-by-link voided. Token: " + payByLinkToken + "; Reference: " + documentNumber);
                return true;
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Scalapay pay-by-link void failed. Token: " + payByLinkToken + "; Reference: " + documentNumber + "; Error: " + ex.Message);
                return false;
            }
        }

        private static string GetPayByLinkTimeoutMessage(bool voided)
        {
            // The wording depends on whether the void was confirmed.
            if (voided)
                return "Tempo scaduto per il pagamento Scalapay. La richiesta e stata annullata e il pagamento non sara registrato.";

            return "Tempo scaduto per il pagamento Scalapay. Non e stato possibile confermare l'annullamento della richiesta Scalapay: verificare il backoffice Scalapay prima di incassare con un altro metodo. Il pagamento non sara registrato in POS.";
        }

        private static string GetPayByLinkVoidFailedMessage()
        {
            return "Non e stato possibile confermare l'annullamento della richiesta Scalapay: verificare il backoffice Scalapay prima di incassare con un altro metodo.";
        }

        private string GetScalapayRequestTimeoutMessage()
        {
            if (IsPayByLinkSelected)
                return "La richiesta Scalapay non ha risposto entro il tempo previsto. Il pagamento non sara registrato in POS; verificare il backoffice Scalapay prima di incassare con un altro metodo.";

            return "Scalapay non ha risposto entro il tempo previsto. Il pagamento non sara registrato.";
        }

        private bool IsUserCancellationRequested()
        {
            // Only a cancelled pay-by-link source counts as a user cancellation.
            return IsPayByLinkSelected && payByLinkCancellationTokenSource != null && payByLinkCancellationTokenSource.IsCancellationRequested;
        }

        private string GetOperatorId()
        {
            // Takes the first item with a non-blank Cashier, or "Default" when there is none.
            return (items?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Cashier))?.Cashier) ?? "Default";
        }
    }
}
