/*
 * Operations an invoice report exposes: fill data, save, print, preview, file export and release.
 */
namespace NorvoVik.Reports
{
    public interface IInvoiceReport
    {
        void FillReportDasource();
        void SaveInvoiceIfNew();
        void Dispose();
        void Print();
        void PrintPreview();
        void SaveToFile();
    }
}
