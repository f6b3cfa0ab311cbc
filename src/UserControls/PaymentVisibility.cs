/*
 * Which payments to show: all, or refunds; All, at zero, is the default.
 */
namespace NorvoVik.UserControls
{
    public enum PaymentVisibility
    {
        All,
        Refunds
    }
}
