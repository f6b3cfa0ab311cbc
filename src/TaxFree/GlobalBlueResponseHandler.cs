/*
 * Callback type that receives a response's content as one raw string.
 */
namespace NorvoVik.TaxFree
{
    public delegate void GlobalBlueResponseHandler(string responseContent);
}
