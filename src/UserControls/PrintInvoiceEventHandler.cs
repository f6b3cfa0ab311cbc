/*
 * Event delegate pairing the sender with print-invoice event arguments.
 */
namespace NorvoVik.UserControls
{
    public delegate void PrintInvoiceEventHandler(object sender, PrintInvoiceEventArgs e);
}
