/*
 * Embedded COM interop delegate, tied to its type library by TypeIdentifier, that receives one
 * integer for each status update event.
 */
namespace POS.Devices {
    using System.Runtime.InteropServices;
    
    
    [TypeIdentifier("ccb90070-b81e-11d2-ab74-0040054c3719", "POS.Devices._IOPOSFiscalPrinterEvents_StatusUpdateEventEventHandler")]
    public delegate void _IOPOSFiscalPrinterEvents_StatusUpdateEventEventHandler([In] int Data);
}
