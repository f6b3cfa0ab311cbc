/*
 * Voucher stages, numbered from one; zero, the default, names no stage.
 */
namespace NorvoVik
{
    public enum VoucherStates
    {
        Creation = 1,
        Redemption = 2
    }
}
