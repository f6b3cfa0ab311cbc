using NorvoVik.UserControls;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>How the client takes the receipt: on paper, by e-mail, or both.</summary>
    public partial class ReceiptPrintRequest
    {
        public NewPaymentUserControl.EReceiptDocTypes FiscalReceiptType { get; set; }
    }

    partial class EpsonFiscalPrinterIntelligent
    {
        partial void AddEReceipt(ReceiptPrintRequest request) => AddEReceiptCommands(request);

        /// <summary>A receipt sent only by e-mail is not printed on paper (directIO 1138); ReadStatus tells whether the sending worked.</summary>
        protected void AddEReceiptCommands(ReceiptPrintRequest request)
        {
            if (request.FiscalReceiptType == NewPaymentUserControl.EReceiptDocTypes.DigitalOnly)
                list += System.Environment.NewLine + "<directIO command=\"1138\" data=\"02\" />";
        }
    }
}
