using System;
using BbcCore;
using NorvoVik.PaymentTerminals;

namespace NorvoVik
{
    public static partial class PosApp
    {
        private static PaymentTerminalBase paymentTerminal, paymentTerminal2;

        /// <summary>The main payment terminal (terminal code POSTerminal1), or null while it is not enabled.</summary>
        public static PaymentTerminalBase PaymentTerminal
        {
            get { return paymentTerminal ?? (paymentTerminal = TryCreatePaymentTerminal(PosPaymentTerminalSettings.IsPOSTerminal1Enabled, "POSTerminal1")); }
            set { paymentTerminal = value; }
        }

        /// <summary>The alternative payment terminal (such as PagaPiano; terminal code POSTerminal2), or null.</summary>
        public static PaymentTerminalBase PaymentTerminal2
        {
            get { return paymentTerminal2 ?? (paymentTerminal2 = TryCreatePaymentTerminal(PosPaymentTerminalSettings.IsPOSTerminal2Enabled, "POSTerminal2")); }
            set { paymentTerminal2 = value; }
        }

        /// <summary>The customer or the cashier cancelled the payment at the terminal or in its window.</summary>
        public class PTTransactionCancelledException : Exception
        {
            public PTTransactionCancelledException(string message) : base(message) { }
        }

        /// <summary>
        /// The terminal the setting "terminalCode.Type" names: P17 (the default) or PagaPiano, which
        /// read their connection from the settings of terminalCode; Satispay or Scalapay, which use
        /// the store's keys of those services. Another type gives null.
        /// </summary>
        public static PaymentTerminalBase CreatePaymentTerminal(string terminalCode)
        {
            return CreatePaymentTerminal(terminalCode, GetSettingFromDataBase(terminalCode, "Type", "Payment terminal type: P17, PagaPiano, Satispay or Scalapay", "P17") ?? "");
        }

        /// <summary>The terminal of the type given; the wallets (Satispay, Scalapay) need no terminalCode.</summary>
        public static PaymentTerminalBase CreatePaymentTerminal(string terminalCode, string type)
        {
            switch (type.Trim().ToUpperInvariant())
            {
                case "P17":
                    return new P17Terminal(terminalCode) { PrintTicket2ECR = PrintPOSTicketToFiscalPrinter };
                case "PAGAPIANO":
                    return new IngenicoPagaPiano(terminalCode) { PrintTicket2ECR = PrintPOSTicketToFiscalPrinter };
                case "SATISPAY":
                    return new SatispayTerminal(GetSettingFromDataBase("SatispayKeyId", null, "Key id Satispay gave to this store's key", ""),
                        GetSettingFromDataBase("SatispayPrivateKey", null, "This store's Satispay private key (RSA, .NET XML form)", ""),
                        GetSettingFromDataBase("SatispayPublicKey", null, "This store's Satispay public key (RSA, .NET XML form)", ""));
                case "SCALAPAY":
                    return new ScalapayTerminal(GetSettingFromDataBase("ScalapayApiKey", null, "Key of this store's Scalapay in-store device", ""));
                default:
                    LogHandling.LogMessageToDisk("Payment terminal " + terminalCode + " has the unknown type '" + type + "'.");
                    return null;
            }
        }

        /// <summary>The enabled terminal of terminalCode; null when disabled or when its settings are wrong (logged).</summary>
        private static PaymentTerminalBase TryCreatePaymentTerminal(bool enabled, string terminalCode)
        {
            try
            {
                return enabled ? CreatePaymentTerminal(terminalCode) : null;
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Cannot create payment terminal " + terminalCode + ". " + ex.Message);
                return null;
            }
        }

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
