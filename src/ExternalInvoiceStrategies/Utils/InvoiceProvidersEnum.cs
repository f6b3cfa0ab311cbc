/*
 * Lists external invoice providers; GB's Description attribute holds a namespace-qualified class
 * name, and None has none.
 */
namespace NorvoVik.ExternalInvoiceStrategies.Utils
{
    public enum InvoiceProvidersEnum
    {
        None,
        [System.ComponentModel.Description("NorvoVik.ExternalInvoiceStrategies.GlobalBlueInvoiceStrategy")]
        GB
    }
}
