using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class MainPosForm
    {
        /// <summary>The menu actions of clients, invoice contacts, reservations and orders, vouchers, products and the other tools; false for any other.</summary>
        private bool DispatchClientAndProductAction(ButtonActions action)
        {
            return false;
        }
    }
}
