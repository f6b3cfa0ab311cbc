/*
 * Pairs a refundability flag with a status text, as filled by GetDocumentStatus.
 */
namespace NorvoVik.FiscalPrinters
{
    public class DocumentStatus
    {
        public bool IsRefundable;
        public string Status;
    }
}
