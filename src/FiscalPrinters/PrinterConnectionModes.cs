/*
 * Ways to connect to a printer, numbered from one, so the default value zero names no mode.
 */
namespace NorvoVik.FiscalPrinters
{
    public enum PrinterConnectionModes
    {
        COM = 1,
        USB = 2,
        LAN = 3,
        LANServer = 4,
        WIFI = 5
    }
}
