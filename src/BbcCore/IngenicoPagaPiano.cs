using NorvoVik.PaymentTerminals;

namespace BbcCore
{
    /// <summary>
    /// Instalment payments (PagaPiano) on the main card terminal's device: a P17 terminal with a
    /// terminal id of its own, read from the settings of its terminal code.
    /// </summary>
    internal class IngenicoPagaPiano : P17Terminal
    {
        public IngenicoPagaPiano(string terminalCode) : base(terminalCode)
        {
        }

        /// <summary>
        /// Makes terminalId the device's current terminal id again. The device keeps the id of the
        /// last request it was sent, so a totals read under terminalId selects it.
        /// </summary>
        public void SelectTerminalId(string terminalId)
        {
            if (PortEthernetParams == null)
                throw new PTCommunicationException(NorvoVik.Properties.Resources.P17TerminalEthernetParametersInvalidConfigurationMessage);
            using (P17Terminal terminal = new P17Terminal(PortEthernetParams.IPAddress, (short)PortEthernetParams.Port, terminalId, CodiceAzienda))
                terminal.TerminalBalance();
        }
    }
}
