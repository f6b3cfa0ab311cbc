/*
 * Bundles the outcome of a confirmed payment for handlers: the payment dataset, a decimal rest
 * value, print and mail choices, a client ID and an optional health-insurance-card flag. Both
 * constructors copy their arguments straight into fields, and the second also sets the invoice
 * strategy.
 */
using BbcCore.Otello;
using NorvoVik.DataSources;
using NorvoVik.ExternalInvoiceStrategies;

namespace NorvoVik.UserControls
{
    public class PaymentConfirmedEventArgs
    {
        public ClientID ClientId;
        public decimal RestValue;
        public bool PrintCourtesy;
        public bool PrintInvoice;
        public bool PrintPreview;
        public bool SendMail;
        public bool SendGiftCardEmail;
        public string MailAddress = "";
        public bool? AllowSentToHealthEnsuranceCard;
        public InvoiceStrategy invoiceStrategy;

        /// <summary>
        /// Read-only view of the dataset; its backing field is set only by the constructors, unlike
        /// the public fields, which any handler can overwrite.
        /// </summary>
        public PaymentDataSet PaymentDataSet => paymentDataSet;

        private PaymentDataSet paymentDataSet;

        /// <summary>
        /// This overload leaves invoiceStrategy null, so consumers must cope with a missing
        /// strategy.
        /// </summary>
        public PaymentConfirmedEventArgs(PaymentDataSet paymentDataSet, bool printCourtesy, bool printInvoice, decimal restValue, bool PrintPreview, bool sendMail, string mailAddress, bool? allowSentToHealthEnsuranceCard, ClientID clientID, bool sendGiftCardEmail)
        {
            this.paymentDataSet = paymentDataSet;
            this.RestValue = restValue;
            this.PrintCourtesy = printCourtesy;
            this.PrintInvoice = printInvoice;
            // The parameter shares the field's name, so this. is what makes the value reach the
            // field instead of reassigning the parameter.
            this.PrintPreview = PrintPreview;
            this.SendMail = sendMail;
            // Replaces the "" default with whatever is passed, null included.
            this.MailAddress = mailAddress;
            this.AllowSentToHealthEnsuranceCard = allowSentToHealthEnsuranceCard;
            this.ClientId = clientID;
            this.SendGiftCardEmail = sendGiftCardEmail;
        }

        public PaymentConfirmedEventArgs(PaymentDataSet paymentDataSet, bool printCourtesy, bool printInvoice, decimal restValue, bool PrintPreview, bool sendMail, string mailAddress, bool? allowSentToHealthEnsuranceCard, ClientID clientID, bool sendGiftCardEmail, InvoiceStrategy invoiceStrategy)
        {
            this.paymentDataSet = paymentDataSet;
            this.RestValue = restValue;
            this.PrintCourtesy = printCourtesy;
            this.PrintInvoice = printInvoice;
            this.PrintPreview = PrintPreview;
            this.SendMail = sendMail;
            this.MailAddress = mailAddress;
            this.AllowSentToHealthEnsuranceCard = allowSentToHealthEnsuranceCard;
            this.ClientId = clientID;
            this.SendGiftCardEmail = sendGiftCardEmail;
            this.invoiceStrategy = invoiceStrategy;
        }
    }
}
