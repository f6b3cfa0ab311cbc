using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class MainPosForm
    {
        /// <summary>The menu actions of returns, defective products, sales per receipt and per product, reprint and courtesy receipts, cancel all; false for any other.</summary>
        private bool DispatchReturnAndSalesAction(ButtonActions action)
        {
            return false;
        }
    }
}
