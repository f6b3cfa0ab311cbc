using System;
using BbcCore;
using NorvoVik.PaymentTerminals;

namespace NorvoVik
{
    public static partial class PosApp
    {
        /// <summary>The main payment terminal, or null.</summary>
        public static PaymentTerminalBase PaymentTerminal { get; set; }

        /// <summary>The alternative payment terminal (such as PagaPiano), or null.</summary>
        public static PaymentTerminalBase PaymentTerminal2 { get; set; }

        /// <summary>
        /// PagaPiano shares its device with the main terminal under another terminal id; after
        /// using it this selects the main terminal's id again. A failure is only logged.
        /// </summary>
        public static void TrySelectMainTerminalId()
        {
            try
            {
                if (PaymentTerminal != null && PaymentTerminal2 is IngenicoPagaPiano)
                    ((IngenicoPagaPiano)PaymentTerminal2).SelectTerminalId(PaymentTerminal.TerminalId);
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Cannot select the main terminal id. " + ex.Message);
            }
        }
    }
}
