namespace NorvoVik.ExternalInvoiceStrategies
{
    /// <summary>
    /// How an invoice is issued by an outside provider (InvoiceProvidersEnum names the providers);
    /// the program reads none of its members yet.
    /// </summary>
    public abstract class InvoiceStrategy
    {
    }
}
