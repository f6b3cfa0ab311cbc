namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// The P4DN till printer (Datecs protocol) of Romanian stores: it gives no receipt number back,
    /// so the operator types it for each sale (ReceiptNumberEditorForm).
    /// </summary>
    class P4DNPosPrinter : DatecsFiscalPrinter
    {
    }
}
