using System.Collections.Generic;
using System.Globalization;
using NorvoVik.UserControls;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// An Epson printer used without fiscal memory: the till's X and Z reports are the program's
    /// own (ZReport lines), printed as a non-fiscal document.
    /// </summary>
    class EpsonNonFiscalPrinter : EpsonFiscalPrinter
    {
        /// <summary>Prints each line, its amount (when it has one) after the description.</summary>
        public void PrintZNonFiscalReport(List<ZReport> lines)
        {
            BeginNonFiscal();
            foreach (ZReport line in lines)
                PrintNonFiscalMessage(line.Value == null ? line.Description : line.Description + " " + line.Value.Value.ToString("N2", CultureInfo.CurrentCulture), 1);
            EndNonFiscal();
        }
    }
}
