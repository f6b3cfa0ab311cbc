using System.Collections.Generic;
using BbcCore;

namespace NorvoVik.PaymentTerminals
{
    /// <summary>What a payment terminal answered to one transaction.</summary>
    public class PTTransactionResult
    {
        public string TerminalId { get; set; }

        /// <summary>The transaction was approved; false for a declined one.</summary>
        public bool IsTransactionOK { get; set; }

        public string TransactionMessage { get; set; }

        /// <summary>The transaction's number at the terminal (System Trace Audit Number), which a void names.</summary>
        public string STAN { get; set; }

        /// <summary>The card number as the terminal shows it (masked).</summary>
        public string PAN { get; set; }

        public string AcquirerId { get; set; }

        /// <summary>The date and time of the transaction as the terminal sent it.</summary>
        public string TransactionTime { get; set; }

        public PosApp.BankCardType CardType { get; set; }

        /// <summary>The lines of the terminal's receipt, or null when it sent none.</summary>
        public string[] Ticket { get; set; }

        /// <summary>The terminal's total of the day, or null when the answer carries none.</summary>
        public decimal? TerminalBalance { get; set; }

        /// <summary>The day's total of each acquirer read from the totals receipt.</summary>
        public List<AcquirerValue> AcquirerValues { get; set; } = new List<AcquirerValue>();
    }
}
