namespace NorvoVik
{
    /// <summary>The RowTypeId of a ticket row by the name the sale's code uses (the values of TicketRowTypes).</summary>
    public enum TicketRowTypeId
    {
        ProductReturn = TicketRowTypes.ReturnProduct
    }
}
