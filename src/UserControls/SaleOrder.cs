using System;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// A client order (reservation or work order) as the till takes it over: the focused reservation
    /// of ViewReservationsUserControl, whose advance the sale screen collects or gives back and whose
    /// receipt the invoice reports print.
    /// </summary>
    public class SaleOrder
    {
        public Guid OrderId { get; set; }
        public Guid ContactId { get; set; }
        public string ClientName { get; set; }
        /// <summary>The kind of prescription behind a work order, or null.</summary>
        public string PrescriptionType { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime ModifyTime { get; set; }
        public decimal TotalOrderValue { get; set; }
        /// <summary>The advance asked for the order.</summary>
        public decimal AdvanceRequiredValue { get; set; }
        /// <summary>The advance the client has paid so far.</summary>
        public decimal AdvancePayedValue { get; set; }

        /// <summary>The advance the store still holds for the client, given back in full by a return of the advance.</summary>
        public decimal AdvanceRemainingValue => AdvancePayedValue;
    }
}
