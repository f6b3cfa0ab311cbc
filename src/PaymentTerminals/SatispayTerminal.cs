/*
 * Adapts SatispayClient to the payment-terminal base class, supporting only sales (ExchangeAmount)
 * and voids. The other operations throw NotSupportedException. A sale validates the client's keys
 * and then runs SatispayForm as a modal dialog. The accepted payment's id comes back as the STAN,
 * which Void later passes back to the client together with the amount.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography;
using BbcCore;
using BbcCore.Payments;
using Newtonsoft.Json;
using static NorvoVik.PosApp;

namespace NorvoVik.PaymentTerminals
{
    public class SatispayTerminal : PaymentTerminalBase
    {
        readonly SatispayClient satispayClient;

        /// <summary>
        /// The keys are not checked here; ExchangeAmount checks them before every sale.
        /// </summary>
        public SatispayTerminal(string keyId, string privateKey, string publicKey)
        {
                PaymentCode = "EPSTP";
                satispayClient = new SatispayClient(keyId, privateKey, publicKey);
        }
       
    public override PTTransactionResult Closure()
    {
      throw new NotSupportedException();
    }

    public override void Dispose()
    {
      throw new NotSupportedException();
    }

    public override PTTransactionResult ExchangeAmount(decimal totalAmount)
    {
            PTTransactionResult transactionResult = new PTTransactionResult();

            // A false result stops the sale before any dialog opens; the error is logged and
            // raised with a localized message.
            if (!satispayClient.CheckEmptyKeysErrors(satispayClient))
            {
                LogHandling.LogMessageToDisk("Satispay privateKey/publicKey/keyID null or empty.");
                throw new SatispayParametersException(Properties.Resources.PosAppMess22);
            }

            SatispayForm satispayForm = new SatispayForm(satispayClient, totalAmount);

            var dialogResult = satispayForm.ShowDialog();
            // Closing the window without accepting yields Cancel, which becomes a cancellation
            // exception. Only Accept sets OK, and every other result is treated as a completed
            // payment.
            if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                throw new PTTransactionCancelledException("Satispay transaction cancelled (form closed)");
            }

            transactionResult.IsTransactionOK = true;
            transactionResult.STAN = satispayForm.TransactionId;

            return transactionResult;
            }

    public override PTTransactionResult Refund(decimal totalAmount)
    {
        throw new NotSupportedException();
    }

    public override PTTransactionResult TerminalBalance()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// An exception from VoidPayment propagates to the caller; otherwise the result echoes the
    /// given STAN with a fixed terminal id and card type.
    /// </summary>
    public override PTTransactionResult Void(decimal totalAmount, string STAN, bool ticket2ECR)
    {
            PTTransactionResult result = new PTTransactionResult { IsTransactionOK = true };
            satispayClient.VoidPayment(STAN, totalAmount);

            result.IsTransactionOK = true;
            result.STAN = STAN;
            result.TerminalId = "SAT";

            result.CardType = PosApp.BankCardType.Other;

            return result;
    }
  }
}
