/*
 * Carries a printer status code and message, plus flags for idle state, paper near end and reset
 * need.
 */
namespace NorvoVik.FiscalPrinters
{
    public class PrinterStatus
    {
        public string Code { get; set; }
        public string Msg { get; set; }
        public bool IsPrinterStateIdle { get; set; }
        public bool IsPaperRollNearEnd { get; set; }
        public bool ReqPrinterReset { get; set; }
    }
}
