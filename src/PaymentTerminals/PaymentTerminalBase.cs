using System;
using BbcCore;

namespace NorvoVik.PaymentTerminals
{
    /// <summary>
    /// A payment terminal the till hands amounts to: a card terminal on the network or a wallet
    /// reached through its web service. Each call is one transaction and returns its result; a
    /// terminal that cannot do an operation throws NotSupportedException.
    /// </summary>
    public abstract class PaymentTerminalBase
    {
        /// <summary>The terminal id (TID) the acquirer gave the terminal; empty when none is set.</summary>
        public string TerminalId { get; set; }

        /// <summary>The company code (CID) of multi-till installations.</summary>
        public string CodiceAzienda { get; set; }

        /// <summary>The code of the payment type the terminal's payments are saved as.</summary>
        public string PaymentCode { get; set; }

        /// <summary>How the till reaches the terminal, and the address or serial port of that way.</summary>
        public PosApp.PortType PortType { get; set; }
        public PortEthernetParams PortEthernetParams { get; set; }
        public PortSerialParams PortSerialParams { get; set; }

        /// <summary>The terminal sends its receipt to the till, which reads it after the transaction.</summary>
        public bool PrintTicket2ECR { get; set; }

        /// <summary>Raised with each status text the terminal reports while a transaction runs.</summary>
        public event Action<string> StatusMessageReported;

        /// <summary>Charges totalAmount.</summary>
        public abstract PTTransactionResult ExchangeAmount(decimal totalAmount);

        /// <summary>Voids the transaction STAN of totalAmount.</summary>
        public abstract PTTransactionResult Void(decimal totalAmount, string STAN, bool ticket2ECR);

        /// <summary>Pays totalAmount back to the card.</summary>
        public virtual PTTransactionResult Refund(decimal totalAmount)
        {
            throw new NotSupportedException();
        }

        /// <summary>Closes the terminal's day and sends its totals to the acquirer.</summary>
        public virtual PTTransactionResult Closure()
        {
            throw new NotSupportedException();
        }

        /// <summary>Reads the totals of the terminal's day so far.</summary>
        public virtual PTTransactionResult TerminalBalance()
        {
            throw new NotSupportedException();
        }

        /// <summary>Releases the terminal's connection.</summary>
        public virtual void Dispose()
        {
        }

        /// <summary>Logs the status text and hands it to whoever shows it.</summary>
        protected void ReportTerminalStatusMessage(string message)
        {
            LogHandling.LogMessageToDisk("Payment terminal " + TerminalId + ": " + message);
            StatusMessageReported?.Invoke(message);
        }
    }
}
