/*
 * Adapts Scalapay to the payment terminal base class. The caller sets items, the document number
 * and the customer contact fields before calling ExchangeAmount, which opens a modal ScalapayForm
 * and turns its outcome into a transaction result. Cancel throws an exception, and any other
 * dialog result counts as success, with the form's transaction id as the STAN. Void contacts no
 * service and just reports success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BbcCore.Payments;
using static NorvoVik.PosApp;

namespace NorvoVik.PaymentTerminals
{
    public class ScalapayTerminal : PaymentTerminalBase
    {
        private readonly ScalapayClient scalapayClient;
        public List<ScalapayItem> items;
        public string documentNumber;
        public string CustomerEmail;
        public string CustomerPhone;

        public ScalapayTerminal(string apiKey)
        {
            PaymentCode = "EPSCP";
            scalapayClient = new ScalapayClient(apiKey, null);
        }

        public override PTTransactionResult ExchangeAmount(decimal totalAmount)
        {
            ScalapayForm form = new ScalapayForm(scalapayClient, totalAmount, items, documentNumber, CustomerEmail, CustomerPhone);
            // ShowDialog blocks until the form closes. Only Cancel counts as failure, so OK or any
            // other result reaches the success path below.
            DialogResult result = form.ShowDialog();
            
            if (result == DialogResult.Cancel)
                throw new PTTransactionCancelledException("Scalapay transaction cancelled");

            return new PTTransactionResult()
            {
                IsTransactionOK = true,
                STAN = form.TransactionId,
                TerminalId = "SCP",
                CardType = PosApp.BankCardType.Other
            };
        }

        public override PTTransactionResult Void(decimal totalAmount, string STAN, bool ticket2ECR)
        {
            PTTransactionResult PTTransactionResult = new PTTransactionResult();
            PTTransactionResult.IsTransactionOK = true;
            PTTransactionResult.STAN = STAN;
            PTTransactionResult.TerminalId = "SCP";
            PTTransactionResult.CardType = BankCardType.Other;

            return PTTransactionResult;
        }
    }
}
