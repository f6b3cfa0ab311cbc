namespace BbcCore.DataSources
{
    /// <summary>
    /// The invoicing DataSet of the core library; the program trusts its assembly when it loads
    /// report layouts.
    /// </summary>
    public partial class InvoicingDataSet : System.Data.DataSet
    {
    }
}
