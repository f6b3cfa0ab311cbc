/*
 * String constants for payment categories. Using them instead of literals keeps spellings
 * consistent. Being const, their values are compiled into each calling assembly, so a changed
 * value needs those callers rebuilt.
 */
namespace NorvoVik
{
    public static class PaymentCategory
    {
        public const string CASH = "CASH";
        public const string EFT = "EFT";
        public const string CHECK = "CHECK";
        public const string TICKET = "TICKET";
        public const string VOUCHER = "VOUCHER";
        public const string BANK = "BANK";
        public const string DISCOUNT = "DISCOUNT";
        public const string NOT_PAID = "NOT_PAID";
    }
}
