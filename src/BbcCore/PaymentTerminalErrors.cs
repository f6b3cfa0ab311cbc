using System;

namespace BbcCore
{
    /// <summary>The payment terminal could not be reached, or its answer was not understood.</summary>
    public class PTCommunicationException : Exception
    {
        public PTCommunicationException(string message) : base(message) { }
    }

    /// <summary>The payment terminal refused the transaction or failed while doing it.</summary>
    public class PTTransactionException : Exception
    {
        public PTTransactionException(string message) : base(message) { }
    }

    /// <summary>One acquirer's total on a payment terminal's totals receipt.</summary>
    public class AcquirerValue
    {
        public string Name { get; set; }
        public decimal Value { get; set; }
    }
}
