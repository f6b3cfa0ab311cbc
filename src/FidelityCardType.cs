/*
 * Holds the settings of one fidelity card type, filled by the contact barcode lookup and by the
 * anonymous card lookup.
 */
using BbcCore;

namespace NorvoVik
{
    public class FidelityCardType
    {
        public string FidelityCardTypeName { get; set; }
        public int FidelityCardTypeId { get; set; }
        public int? VoucherGeneratorId { get; set; }
        public bool IsFidelityCardTypeEnabled { get; set; }        
        public bool GainPointsForDiscountedItems { get; set; }
        
        public decimal SpendAmountForPoint { get; set; }
        public decimal FidelityCardDiscountPercent { get; set; }
        public decimal DiscountedItemsPointsMultiplier { get; set; }

        public int? MaxAllowedPointsPerSeason { get; set; }

        public bool UseRegularPricesForPoints { get; set; }

        /// <summary>
        /// Only the contact barcode lookup sets this; cards found by prefix keep false.
        /// </summary>
        public bool IsDynamicFidelityLevel { get; set; }
    }
}
