using System;

namespace NorvoVik.FiscalServers
{
    /// <summary>
    /// What the fiscal server answers when it registers a sale: when it started and ended, its
    /// number and signature, and the server's serial number; saved with the receipt.
    /// </summary>
    public class FiscalServerTransactionResult
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int TransactionNumber { get; set; }
        public string SerialNumber { get; set; }
        public int SignatureCounter { get; set; }
        public string Signature { get; set; }
        /// <summary>The data the signature covers.</summary>
        public string ProcessData { get; set; }
    }
}

namespace NorvoVik.FiscalPrinters.FiscalPrinterStatus
{
    /// <summary>Whether the till can print fiscal documents now (PosApp.FiscalPrinterState).</summary>
    public enum FiscalPrinterState { NotConnected, NotReady, Ready }
}
