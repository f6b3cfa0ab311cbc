/*
 * Output target: a fiscal printer, which is the zero default, or A4 pages.
 */
namespace NorvoVik
{
    public enum PrintType
    {
        FiscalPrinter = 0,
        A4 = 1
    }
}
