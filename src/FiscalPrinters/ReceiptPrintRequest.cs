using System;
using System.Collections.Generic;
using NorvoVik.DataSources;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// What a receipt (or a refund) prints: the basket and its receipt discounts, the payments,
    /// and the texts, barcode and references that go with them.
    /// </summary>
    public partial class ReceiptPrintRequest
    {
        /// <summary>The basket: TicketRows (with their discounts) and WorkReceiptDiscounts.</summary>
        public MainPosDataSet MainPosDataSet { get; set; }
        /// <summary>The payments (WorkPaymentDetails) and the payment types they name (POSGetPaymentTypes).</summary>
        public PaymentDataSet PaymentDataSet { get; set; }
        /// <summary>The receipt discounts spread over the printer's departments.</summary>
        public List<ReceiptDiscountsByFiscalDepartment> ReceiptDiscountsByFiscalDepartments { get; set; } = new List<ReceiptDiscountsByFiscalDepartment>();
        /// <summary>The receipt's own barcode, printed at its end; empty for none.</summary>
        public string Barcode { get; set; }
        public List<string> TrailerMessages { get; set; } = new List<string>();
        /// <summary>The client's receipt lottery code; empty for none.</summary>
        public string LotteryCode { get; set; }
        public string ECRMPreviousFidelityPointsString { get; set; }
        /// <summary>The fidelity points the sale gained, as printed; null prints no fidelity block.</summary>
        public string ECRMGainedFidelityPointsString { get; set; }

        // For refunds: the receipt refunded and the printer that printed it.
        public string FiscalPrinterSN { get; set; }
        public int? ZReportNumber { get; set; }
        public int ReturnProductTicketNumber { get; set; }
        public DateTime ReturnProductTicketDate { get; set; }
    }

    /// <summary>A receipt discount's share in one of the printer's departments.</summary>
    public class ReceiptDiscountsByFiscalDepartment
    {
        public string DiscountCauseName { get; set; }
        public int FiscalPrinterDepartment { get; set; }
        public decimal DistributedDiscountValue { get; set; }
    }
}
