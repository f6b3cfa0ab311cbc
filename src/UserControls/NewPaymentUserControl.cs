using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.PaymentTerminals;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The payment of a ticket: one button for each payment type of the database; a button pays the
    /// amount typed on the keypad (PosApp.NumericKeyboard), or what is still due when none is typed.
    /// Cash may pay more than is due and gives the change (RestValue); cards and wallets go through
    /// their terminal; a voucher pays with what is left on it. Accept raises PaymentConfirmed once the
    /// ticket is paid in full; Cancel takes back the payment in focus (voiding it at its terminal).
    /// Refunds (TicketType Refund and ReturnAdvance) pay back: cards are refunded and nothing gives change.
    /// </summary>
    public partial class NewPaymentUserControl : BaseUserControl
    {
        /// <summary>How the client gets the receipt: on paper, only by e-mail, or both.</summary>
        public enum EReceiptDocTypes { Paper, DigitalOnly, PaperAndDigital }

        public event PaymentConfirmedEventHandler PaymentConfirmed;

        // The wallet terminals by the code of the payment type their payments are saved as.
        private static readonly Dictionary<string, string> walletTypes = new Dictionary<string, string> { { "EPSTP", "SATISPAY" }, { "EPSCP", "SCALAPAY" } };

        private readonly Dictionary<DataRow, Tuple<PaymentTerminalBase, PTTransactionResult>> terminalPayments = new Dictionary<DataRow, Tuple<PaymentTerminalBase, PTTransactionResult>>();
        private Contact contact;
        private bool printInvoice, allowSendToHealthInsuranceCard, isLotteryCodeAsked, viewCustomPayments;
        private SaleOrder saleOrder;
        private TicketType ticketType;

        public NewPaymentUserControl()
        {
            InitializeComponent();
            Caption = Resources.NewPaymentUserControlPayment;
            acceptCancelUserControl.OnAcceptClicked += (s, e) => ConfirmPayment();
            acceptCancelUserControl.OnCancelClicked += (s, e) => CancelFocusedPayment();
            sbEReceipt.CheckedChanged += (s, e) => RequireEmail(sbEReceipt, Resources.NewPaymentUserControlEReceiptContactRequired);
            checkButtonEmailCopy.CheckedChanged += (s, e) => RequireEmail(checkButtonEmailCopy, Resources.NewPaymentUserContolEmailMissingError);
        }

        public PaymentDataSet PaymentDataSet => paymentDataSet;

        public decimal Amount { get; private set; }

        public decimal TotalPaid => paymentDataSet.WorkPaymentDetails.Sum(r => r.Amount);

        /// <summary>What is still due; below zero when cash paid more.</summary>
        public decimal RemainingValue => Amount - TotalPaid;

        /// <summary>The change given back on cash.</summary>
        public decimal RestValue => Math.Max(0, -RemainingValue);

        /// <summary>The client's code of the receipt lottery, typed here; empty for none.</summary>
        public string LotteryCode => isLotteryCodeAsked ? teLotteryCode.Text.Trim() : "";

        public EReceiptDocTypes EReceiptDocType => sbEReceipt.Checked ? EReceiptDocTypes.DigitalOnly
            : checkButtonEmailCopy.Checked ? EReceiptDocTypes.PaperAndDigital : EReceiptDocTypes.Paper;

        /// <summary>Whether the payment types other than cash and cards are shown.</summary>
        public bool ViewCustomPayments
        {
            get { return viewCustomPayments; }
            set { flowLayoutPanelCustomPayments.Visible = viewCustomPayments = value; }
        }

        private bool IsRefund => ticketType == TicketType.Refund || ticketType == TicketType.ReturnAdvance;

        /// <summary>A new payment of amount: the payment types are read again and the earlier payments dropped.</summary>
        public void SetParameters(decimal amount, Contact contact, bool isRomania, bool printInvoice, bool allowSendToHealthInsuranceCard, SaleOrder saleOrder, TicketType ticketType)
        {
            Amount = amount;
            this.contact = contact;
            this.printInvoice = printInvoice;
            this.allowSendToHealthInsuranceCard = allowSendToHealthInsuranceCard;
            this.saleOrder = saleOrder;
            this.ticketType = ticketType;
            terminalPayments.Clear();
            paymentDataSet.Clear();
            teVoucherCode.Text = teLotteryCode.Text = "";
            checkButtonPrintCourtesy.Checked = sbEReceipt.Checked = checkButtonEmailCopy.Checked = false;
            // The Italian receipt lottery takes the client's code at the till.
            teLotteryCode.Visible = isLotteryCodeAsked = PosApp.IsLotteryActive && !isRomania && ticketType == TicketType.Receipt;
            LoadPaymentTypes();
            ShowPaymentMethod(PaymentVisibility.All);
            ViewCustomPayments = true;
            UpdateTotals();
        }

        public override void LoadUserControl()
        {
            UpdateTotals();
        }

        public void HideAllPayments()
        {
            foreach (SimpleButton button in PaymentButtons)
                button.Visible = false;
            ViewCustomPayments = false;
        }

        /// <summary>Shows the buttons of all payment types, or of those that may pay refunds.</summary>
        public void ShowPaymentMethod(PaymentVisibility visibility)
        {
            foreach (SimpleButton button in PaymentButtons)
                if (visibility == PaymentVisibility.All || (PosApp.IsRefundEnabled(TypeOf(button).Code) ?? true))
                    button.Visible = true;
        }

        /// <summary>Pays with a financial voucher: an issued one spends what is due of it, a new one (a return voucher) its amount.</summary>
        public void AddNewFinancialVoucherPayment(Voucher voucher, string paymentTypeCode)
        {
            PaymentDataSet.POSGetPaymentTypesRow type = paymentDataSet.POSGetPaymentTypes.FirstOrDefault(t => t.Code == paymentTypeCode);
            decimal amount = voucher.VoucherAction == VoucherStates.Creation ? voucher.Amount : Math.Min(voucher.Amount, RemainingValue);
            AddPaymentRow(type?.Code ?? paymentTypeCode, type?.Name ?? paymentTypeCode, type?.CategoryCode, amount, voucher);
        }

        private IEnumerable<SimpleButton> PaymentButtons => flowLayoutPanelPayments.Controls.Cast<SimpleButton>().Concat(flowLayoutPanelCustomPayments.Controls.Cast<SimpleButton>());

        private static PaymentDataSet.POSGetPaymentTypesRow TypeOf(SimpleButton button) => (PaymentDataSet.POSGetPaymentTypesRow)button.Tag;

        private static bool IsCard(PaymentDataSet.POSGetPaymentTypesRow type) => type.CategoryCode == PaymentCategory.EFT;

        private void LoadPaymentTypes()
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT PosPaymentTypeId, Code, Name, CategoryCode FROM PosPaymentTypes WHERE IsEnabled = 1 ORDER BY PosPaymentTypeId", PosApp.LocalConnectionString))
                adapter.Fill(paymentDataSet.POSGetPaymentTypes);
            flowLayoutPanelPayments.Controls.Clear();
            flowLayoutPanelCustomPayments.Controls.Clear();
            foreach (PaymentDataSet.POSGetPaymentTypesRow type in paymentDataSet.POSGetPaymentTypes)
            {
                SimpleButton button = new SimpleButton { Name = "sb" + type.Code, Text = type.Name, Tag = type, Width = 140, Height = 60 };
                button.Click += (s, e) => Pay(type);
                (type.CategoryCode == PaymentCategory.CASH || IsCard(type) ? flowLayoutPanelPayments : flowLayoutPanelCustomPayments).Controls.Add(button);
            }
        }

        private void Pay(PaymentDataSet.POSGetPaymentTypesRow type)
        {
            try
            {
                decimal typed = PosApp.NumericKeyboard?.Value ?? 0;
                decimal amount = typed > 0 ? typed : RemainingValue;
                if (RemainingValue <= 0 || amount <= 0)
                    return;
                if (type.CategoryCode == PaymentCategory.VOUCHER)
                    PayWithVoucher(type, amount);
                else if (amount > RemainingValue && (type.CategoryCode != PaymentCategory.CASH || IsRefund))
                    Messages.ShowMessageExclamation(Resources.NewPaymentUserControlPayLimit);
                else if (IsCard(type) || walletTypes.ContainsKey(type.Code))
                    PayAtTerminal(type, amount);
                else
                    AddPaymentRow(type.Code, type.Name, type.CategoryCode, amount, null);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void PayAtTerminal(PaymentDataSet.POSGetPaymentTypesRow type, decimal amount)
        {
            string wallet;
            PaymentTerminalBase terminal = !walletTypes.TryGetValue(type.Code, out wallet) ? (type.Code == "CARD2" ? PosApp.PaymentTerminal2 : PosApp.PaymentTerminal)
                : new[] { PosApp.PaymentTerminal, PosApp.PaymentTerminal2 }.FirstOrDefault(t => t?.PaymentCode == type.Code) ?? PosApp.CreatePaymentTerminal(null, wallet);
            if (terminal == null)
            {
                Messages.ShowMessageExclamation(Resources.NewPaymentTerminalNotEnabled);
                return;
            }
            ScalapayTerminal scalapay = terminal as ScalapayTerminal;
            if (scalapay != null)
            {
                scalapay.documentNumber = saleOrder?.OrderId.ToString();
                scalapay.CustomerEmail = contact?.Email;
                scalapay.CustomerPhone = contact?.Mobile;
            }

            PTTransactionResult result;
            try
            {
                result = IsRefund ? terminal.Refund(amount) : terminal.ExchangeAmount(amount);
            }
            catch (PosApp.PTTransactionCancelledException)
            {
                return;
            }
            finally
            {
                if (terminal == PosApp.PaymentTerminal2)
                    PosApp.TrySelectMainTerminalId();
            }
            if (!result.IsTransactionOK)
            {
                Messages.ShowMessageError(string.IsNullOrEmpty(result.TransactionMessage) ? Resources.P17TerminalPaymentErrorMessage : result.TransactionMessage);
                return;
            }
            terminalPayments[AddPaymentRow(type.Code, type.Name, type.CategoryCode, amount, null)] = Tuple.Create(terminal, result);
        }

        /// <summary>
        /// The voucher of the code typed: only an active financial voucher or gift card (economic)
        /// pays, with what is left on it up to what is due, or the amount typed; an amount typed
        /// above what is left is refused with what is left.
        /// </summary>
        private void PayWithVoucher(PaymentDataSet.POSGetPaymentTypesRow type, decimal amount)
        {
            string code = teVoucherCode.Text.Trim();
            Voucher voucher = code.Length == 0 ? null : Voucher.GetVoucherByCode(code);
            string refusal = code.Length == 0 ? Resources.MainPOSVoucherCodeMissing
                : voucher == null ? Resources.MainPOSVoucherCodeNotValid
                : paymentDataSet.WorkPaymentDetails.Any(r => !r.IsVoucherNull() && ((Voucher)r.Voucher).VoucherCode == code) ? Resources.MainPosFormVoucherAlreadyPresent
                : voucher.VoucherState == "EXPIRED" ? Resources.GeneralVoucherExpired
                : voucher.VoucherState == "DISABLED" ? Resources.GeneralVoucherDisabled
                : voucher.VoucherState == "NOT_ACTIVE" ? Resources.GeneralVoucherNotActive
                : voucher.VoucherState != "ACTIVE" ? Resources.GeneralVoucherUsed
                : voucher.RedemptionType != "FIN" && voucher.RedemptionType != "ECN" ? Resources.MainPosFormCannotUseDiscountVoucherAsPaymentType
                : amount != RemainingValue && amount > voucher.Amount ? string.Format("{0}: {1:N2}", Resources.GeneralVoucherResidualValue, voucher.Amount) : null;
            if (refusal != null)
            {
                Messages.ShowMessageExclamation(refusal);
                return;
            }
            AddPaymentRow(type.Code, type.Name, type.CategoryCode, Math.Min(Math.Min(voucher.Amount, amount), RemainingValue), voucher);
            teVoucherCode.Text = "";
        }

        private PaymentDataSet.WorkPaymentDetailsRow AddPaymentRow(string code, string name, string categoryCode, decimal amount, Voucher voucher)
        {
            PaymentDataSet.WorkPaymentDetailsRow row = paymentDataSet.WorkPaymentDetails.NewWorkPaymentDetailsRow();
            row.PosPaymentTypeCode = code;
            row.PosPaymentTypeName = name;
            if (categoryCode != null)
                row.CategoryCode = categoryCode;
            row.Amount = amount;
            if (voucher != null)
                row.Voucher = voucher;
            paymentDataSet.WorkPaymentDetails.Rows.Add(row);
            LogHandling.LogMessageToDisk(string.Format("Payment {0} of {1:N2}", code, amount));
            UpdateTotals();
            return row;
        }

        /// <summary>Takes back the payment in focus; a terminal payment only once its terminal has voided it.</summary>
        private void CancelFocusedPayment()
        {
            DataRow row = gvPayments.GetFocusedDataRow();
            if (row == null)
                return;
            try
            {
                Tuple<PaymentTerminalBase, PTTransactionResult> payment;
                if (terminalPayments.TryGetValue(row, out payment))
                {
                    LogHandling.LogMessageToDisk(Resources.NewPaymentUserControlCancelingCC);
                    PTTransactionResult voided = payment.Item1.Void(((PaymentDataSet.WorkPaymentDetailsRow)row).Amount, payment.Item2.STAN, false);
                    if (!voided.IsTransactionOK)
                    {
                        Messages.ShowMessageError(voided.TransactionMessage ?? Resources.P17TerminalVoidErrorMessage);
                        return;
                    }
                    terminalPayments.Remove(row);
                }
                row.Delete();
                paymentDataSet.WorkPaymentDetails.AcceptChanges();
                UpdateTotals();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void ConfirmPayment()
        {
            if (RemainingValue > 0)
            {
                Messages.ShowMessageExclamation(Resources.CashPaymentMessage1);
                return;
            }
            if (printInvoice && contact == null)
            {
                Messages.ShowMessageExclamation(Resources.NewPaymentUserControlSelectaContactFirst);
                return;
            }
            if (printInvoice && !contact.Validate())
                return;
            LogHandling.LogMessageToDisk(string.Format("Payment confirmed: {0:N2} paid, {1:N2} change", TotalPaid, RestValue));
            PaymentConfirmed?.Invoke(this, new PaymentConfirmedEventArgs(paymentDataSet, checkButtonPrintCourtesy.Checked, printInvoice, RestValue, false,
                EReceiptDocType != EReceiptDocTypes.Paper, contact?.Email, allowSendToHealthInsuranceCard ? true : (bool?)null, null, false));
        }

        private void RequireEmail(CheckButton button, string message)
        {
            if (button.Checked && string.IsNullOrEmpty(contact?.Email))
            {
                button.Checked = false;
                Messages.ShowMessageExclamation(message);
            }
        }

        /// <summary>Shows the totals and offers what is still due on the keypad.</summary>
        private void UpdateTotals()
        {
            labelControlAmount.Text = string.Format("{0}: {1:N2}", Resources.GeneralAmountToPay, Amount);
            labelControlTotalPayed.Text = string.Format("{0}: {1:N2}", Resources.NewPaymentUserControl_labelControlTotalPayed_Text, TotalPaid);
            labelControlRest.Text = string.Format("{0} {1:N2}", Resources.MainPosFormPrintTiketChange, RestValue);
            PosApp.NumericKeyboard?.SetParameters(new KeyboardInputParams { Message = Resources.GeneralAmountToPay, InitialValue = Math.Max(0, RemainingValue) }, null);
        }
    }
}
