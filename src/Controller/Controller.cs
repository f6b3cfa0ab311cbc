// Reports/TempClinicalGlassesInvoiceReport.cs imports NorvoVik.Controller but uses nothing from it;
// the namespace is declared here so that import resolves. Add a type here when a caller needs one.
namespace NorvoVik.Controller
{
}
