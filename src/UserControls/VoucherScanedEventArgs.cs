/*
 * Carries one decimal total to pay, set by the constructor.
 */
namespace NorvoVik.UserControls
{
    public class VoucherScanedEventArgs
    {
        public decimal TotalAmountToPay = 0;

        public VoucherScanedEventArgs(decimal amountToPay)
        {
            this.TotalAmountToPay = amountToPay;
        }
    }
}
