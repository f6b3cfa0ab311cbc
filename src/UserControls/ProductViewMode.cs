/*
 * Item kinds to view; All, at zero, is the default.
 */
namespace NorvoVik.UserControls
{
    public enum ProductViewMode
    {
        All,
        Products,
        Vouchers,
        GiftCards
    }
}
