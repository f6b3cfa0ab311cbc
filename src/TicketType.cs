namespace NorvoVik
{
    /// <summary>
    /// Explicit values keep any persisted ticket type readable after edits to this list.
    /// </summary>
    public enum TicketType
    {
        Receipt = 0,
        Refund = 1,
        AdvancePayment = 2,
        FinancialVoucher = 3,
        ChangeVoucherToMoney = 4,
        ReturnAdvance = 5,
        // A sale is made out as a receipt; the sale screen calls it by these names.
        Sale = Receipt,
        SaleTicket = Receipt
    }
}
