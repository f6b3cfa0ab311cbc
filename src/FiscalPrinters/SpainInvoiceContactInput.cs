namespace NorvoVik.FiscalServers
{
    /// <summary>The invoice contact a Spanish (VeriFactu) receipt is issued to: name, fiscal code and its document type, country.</summary>
    public class SpainInvoiceContactInput
    {
        public string FullName { get; set; }
        public string FiscalCode { get; set; }
        public int DocumentType { get; set; }
        public int CountryId { get; set; }
    }
}
