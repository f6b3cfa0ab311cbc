/*
 * Kinds of ticket row, numbered from one, so a default zero matches no kind.
 */
namespace NorvoVik
{
    public enum TicketRowTypes
    {
        Product = 1,
        ReturnProduct = 2,
        Subtotal = 3,
        GeneralDiscount = 4,
        ExtraInformation = 5,
        GiftCard = 6,
        Voucher = 7
    }
}
