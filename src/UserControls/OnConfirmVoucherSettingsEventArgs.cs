using System;

namespace NorvoVik.UserControls
{
    // Custom EventArgs class to carry the Voucher data
    public class OnConfirmVoucherSettingsEventArgs : EventArgs
    {
        /// <summary>
        /// Public field holding the voucher exactly as passed; null is not rejected.
        /// </summary>
        public Voucher currentVoucher;
        public OnConfirmVoucherSettingsEventArgs(Voucher currentVoucher)
        {
            this.currentVoucher = currentVoucher;
        }
    }
}
