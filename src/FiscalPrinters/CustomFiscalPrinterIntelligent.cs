namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// A Custom RT printer driven through the XML service of the Epson intelligent printer. The
    /// reference receipt of its refunds is checked with a fixed printer serial (ReferenceReceiptForm).
    /// </summary>
    class CustomFiscalPrinterIntelligent : EpsonFiscalPrinterIntelligentRT
    {
    }
}
