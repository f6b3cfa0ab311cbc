/*
 * Builds a card that is not linked to any contact by finding the one card type whose Prefix begins
 * the scanned barcode. The card carries no FidelityCardId and is always enabled. No match, or
 * several matches, throws.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using BbcCore;
using PromoEngine;

namespace NorvoVik
{
    public class FidelityCard
    {        
        public CardInfo CardInfo { get; set; }

        public Guid? FidelityCardId { get; set; }

        public FidelityCardType FidelityCardType { get; set; }

        public string FidelityRedemptionType { get; set; }

        public string FidelityCardCode { get; set; }

        public bool IsFidelityCardEnabled { get; set; }

        public static FidelityCard GetAnonymousFidelityCard(string barcode)
        {
            // For example, prefix "29" matches barcode "29001234" because LEFT takes the barcode's
            // first LEN(Prefix) characters.
            var command = new SqlCommand("SELECT * FROM FidelityCardTypes WHERE LEFT(@CardNumber, LEN(Prefix)) = Prefix", new SqlConnection(PosApp.RemoteConnectionString));

            command.Parameters.AddWithValue("@CardNumber", barcode);
            var table = DatabaseOperations.SqlFillDataTable(command);

            if (table.Rows.Count == 1)
            {
                var row = table.Rows[0];
                // The direct casts need those columns to be non-null. The "as int?" reads turn a
                // database null into null. IsDynamicFidelityLevel is not read, so it stays false.
                return new FidelityCard()
                {
                    FidelityCardCode = barcode,
                    FidelityCardType = new FidelityCardType()
                    {
                        FidelityCardTypeId = (int)row["FidelityCardTypeId"],
                        FidelityCardTypeName = (string)row["Name"],
                        SpendAmountForPoint = (decimal)row["SpendAmountForPoint"],
                        IsFidelityCardTypeEnabled = (bool)row["IsEnabled"],
                        FidelityCardDiscountPercent = (decimal)row["Discount"],
                        DiscountedItemsPointsMultiplier = (decimal)row["DiscountedItemsPointsMultiplier"],
                        VoucherGeneratorId = row["VoucherGeneratorId"] as int?,
                        MaxAllowedPointsPerSeason = row["MaxAllowedPointsPerSeason"] as int?,
                        UseRegularPricesForPoints = (bool)row["UseRegularPricesForPoints"]
                    },
                    IsFidelityCardEnabled = true
                };
            }

            throw new Exception(string.Concat("Cannot find the Fidelity card type for barcode ", barcode));
        }
    }
}
