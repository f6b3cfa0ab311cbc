// Stand-in for the two enums of Microsoft Point of Service for .NET (POS for .NET) that fiscal printer
// calls take; the library is not served here.
namespace Microsoft.PointOfService
{
    /// <summary>Stand-in for the POS for .NET enums of fiscal printer calls (values as in UnifiedPOS).</summary>
    public enum FiscalAdjustment { AmountDiscount = 1, AmountSurcharge = 2, PercentageDiscount = 3, PercentageSurcharge = 4 }

    public enum FiscalPrinterStations { None = 0, Journal = 1, Receipt = 2, Slip = 4 }
}
