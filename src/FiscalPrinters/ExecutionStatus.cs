/*
 * Two settable flags, one for a successful run and one for a retry.
 */
namespace NorvoVik.FiscalPrinters
{
    public class ExecutionStatus
    {
        public bool SuccessfullyExecuted { get; set; }
        public bool RetryExcution { get; set; }
    }
}
