namespace BackOffice.DataSources
{
    /// <summary>
    /// The invoicing DataSet of the back office; the program trusts its assembly when it loads
    /// report layouts.
    /// </summary>
    public partial class InvoicingDataSet : System.Data.DataSet
    {
    }
}
