namespace NorvoVik.DataSources {

    public partial class MainPosDataSet {

        /// <summary>
        /// The values of a basket row that are worked out from its columns and its discounts
        /// rather than stored: each TicketRowDiscounts row holds a discount per unit, and
        /// RowDistributedDiscountValue is the row's share of the receipt-level discount.
        /// </summary>
        public partial class TicketRowsRow {

            /// <summary>
            /// The row's own discounts (promotions and manual discounts) for its whole quantity:
            /// the per-unit values of its TicketRowDiscounts rows times Quantity.
            /// </summary>
            public decimal RowDiscountValue {
                get {
                    decimal perUnit = 0;
                    foreach (TicketRowDiscountsRow discount in this.GetTicketRowDiscountsRows()) {
                        if (!discount.IsNull(discount.Table.Columns["DiscountValue"])) {
                            perUnit += discount.DiscountValue;
                        }
                    }
                    return perUnit * this.Quantity;
                }
            }

            /// <summary>
            /// What the row costs the client: GrossPrice times Quantity less the row's own
            /// discounts and its share of the receipt-level discount. Negative for returns.
            /// </summary>
            public decimal NetRowValue {
                get {
                    return (this.GrossPrice * this.Quantity) - this.RowDiscountValue - this.RowDistributedDiscountValue;
                }
            }

            /// <summary>
            /// All discounts of the row as a fraction of its gross value (0.25 for 25 %), 0 when
            /// the gross value is 0.
            /// </summary>
            public decimal DiscountPercentage {
                get {
                    decimal gross = this.GrossPrice * this.Quantity;
                    if (gross == 0) {
                        return 0;
                    }
                    return (this.RowDiscountValue + this.RowDistributedDiscountValue) / gross;
                }
            }
        }
    }
}
