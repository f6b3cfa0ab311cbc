// Stand-in for Dojo, the card terminal library of another maker, which these machines lack.
// InvoiceClientInfoUserControl imports these two of its namespaces and uses none of their types,
// so the stand-in only declares the namespaces.
namespace Dojo.Main.HabilitationManagement
{
}
