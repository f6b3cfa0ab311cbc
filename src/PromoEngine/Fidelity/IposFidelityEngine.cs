/*
 * Implements fidelity cards, points and virtual card numbers directly against the store server's
 * database, with no outside service. GetCardInfo and GetContact read a card's state and contact,
 * and GetGainedPoints prices a cart against the card type whose prefix begins the barcode.
 * AddPoints and RefundPurchaseEvent both compute points the same way and hand a signed total to
 * Book. Book checks that the card is active, then inserts one movement row, so a card's balance is
 * always recomputed from its movements rather than stored. The card used is the cart's PaybackCard
 * when present, otherwise the barcode the engine was created for.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BbcCore;
using NorvoVik;
using PromoEngine.Fidelity.FidelityInterfaces;

namespace PromoEngine.Fidelity
{
    /// <summary>
    /// The program's own fidelity engine: cards are the FidelityCards rows of the store server,
    /// their points the sum of their FidelityPointsMovements, and a sale gains a point for each
    /// SpendAmountForPoint of its card type spent.
    /// </summary>
    public class IposFidelityEngine : FidelityEngine, IVirtualCard
    {
        /// <summary>
        /// CreateFidelityEngineByRepository builds engines through Activator with one string
        /// argument, so this signature must stay; the repository type itself is not kept.
        /// </summary>
        public IposFidelityEngine(string repositoryType)
        {
        }

        public override FidelityResponse GetCardInfo(string barcode)
        {
            // COALESCE makes a card with no movements report 0 points instead of NULL.
            DataRow card = PosApp.FirstRow("SELECT FC.IsEnabled, FC.IsBlocked, FT.IsEnabled AS IsTypeEnabled, " +
                "(SELECT COALESCE(SUM(M.Points), 0) FROM FidelityPointsMovements M WHERE M.CardBarcode = FC.CardBarcode) AS Points " +
                "FROM FidelityCards FC JOIN FidelityCardTypes FT ON FT.FidelityCardTypeId = FC.FidelityCardTypeId WHERE FC.CardBarcode = @Id", barcode, PosApp.RemoteConnectionString);
            if (card == null)
                return FidelityResponse.Failure("CARD_NOT_FOUND", "Unknown fidelity card " + barcode);

            // Blocked takes precedence over everything else; Active needs both the card and its
            // card type enabled, and any other combination is Inactive.
            CardStatus status = Convert.ToBoolean(card["IsBlocked"]) ? CardStatus.Blocked
                : Convert.ToBoolean(card["IsEnabled"]) && Convert.ToBoolean(card["IsTypeEnabled"]) ? CardStatus.Active : CardStatus.Inactive;
            return new FidelityResponse
            {
                CardNumber = barcode,
                CardInfo = new CardInfo { CardStatus = status, AvailablePointsAmount = Convert.ToInt32(card["Points"]) }
            };
        }

        public override FidelityResponse GetContact(string barcode)
        {
            DataRow row = PosApp.FirstRow("SELECT C.ContactId, C.FirstName, C.LastName, C.Email, C.Mobile, C.FiscalCode, C.ExternalCode " +
                "FROM Contacts C JOIN FidelityCards FC ON FC.ContactId = C.ContactId WHERE FC.CardBarcode = @Id", barcode, PosApp.RemoteConnectionString);
            if (row == null)
                return FidelityResponse.Failure("CARD_NOT_FOUND", "Unknown fidelity card " + barcode);
            return new FidelityResponse
            {
                CardNumber = barcode,
                contactInfo = new Contact
                {
                    ContactId = (Guid)row["ContactId"],
                    FidelityCardCode = barcode,
                    FirstName = row["FirstName"] as string,
                    LastName = row["LastName"] as string,
                    Email = row["Email"] as string,
                    Mobile = row["Mobile"] as string,
                    FiscalCode = row["FiscalCode"] as string,
                    ExternalCode = row["ExternalCode"] as string
                }
            };
        }

        public override int GetGainedPoints(ShoppingCart cart, decimal multiplier)
        {
            // The card type is the one whose Prefix matches the start of the card number; for
            // example, prefix 21 matches barcode 2100000000005.
            DataRow type = PosApp.FirstRow("SELECT SpendAmountForPoint, DiscountedItemsPointsMultiplier, UseRegularPricesForPoints FROM FidelityCardTypes " +
                "WHERE LEFT(@Id, LEN(Prefix)) = Prefix", cart.PaybackCard?.CardNumber ?? CardBarcode, PosApp.RemoteConnectionString);
            // A missing card type or a non-positive spend per point gives 0 points, which also
            // avoids dividing by zero below.
            if (type == null || Convert.ToDecimal(type["SpendAmountForPoint"]) <= 0)
                return 0;

            // A NULL UseRegularPricesForPoints counts as false.
            bool regularPrices = type["UseRegularPricesForPoints"] != DBNull.Value && Convert.ToBoolean(type["UseRegularPricesForPoints"]);
            decimal discountedMultiplier = Convert.ToDecimal(type["DiscountedItemsPointsMultiplier"]);
            decimal spent = cart.Items.Sum(item =>
            {
                // Regular prices are used only when the item has a positive original price;
                // otherwise its gross price is used.
                decimal unitValue = regularPrices && item.OriginalUnitValueVatIncluded > 0 ? item.OriginalUnitValueVatIncluded : item.GrossUnitValueVatIncluded;
                decimal value = unitValue * item.Quantity - item.RowDiscountValue;
                // Only rows that carry a row discount are scaled by the card type's
                // discounted-items multiplier.
                return item.RowDiscountValue > 0 ? value * discountedMultiplier : value;
            });
            // For example, with 10 spend per point, an undiscounted row of 25 × 2 gives 50, and a
            // row of 30 with a discount of 5 and a 0.5 multiplier gives 12.5, for 62.5 spent. That
            // is 6.25 points, times a multiplier of 2 gives 12.5, floored to 12.
            return (int)Math.Floor(spent / Convert.ToDecimal(type["SpendAmountForPoint"]) * multiplier);
        }

        public override FidelityResponse AddPoints(ShoppingCart cart, int extraPoints, string description, decimal multiplier)
        {
            // The computed points and the extra points are booked together as one movement.
            return Book(cart, GetGainedPoints(cart, multiplier) + extraPoints, description);
        }

        public override FidelityResponse RefundPurchaseEvent(ShoppingCart cart, int extraPoints)
        {
            // The refund recomputes points from the cart with multiplier 1 and books them, plus
            // the extras, as a negative movement.
            return Book(cart, -(GetGainedPoints(cart, 1) + extraPoints), "Refund");
        }

        /// <summary>A free number of the card type: its prefix, then a sequence, thirteen digits in all.</summary>
        public FidelityResponse GetVirtualCard(EnrollRequest request)
        {
            // An unknown type id returns an Error response instead of a number.
            DataRow type = PosApp.FirstRow("SELECT Prefix FROM FidelityCardTypes WHERE FidelityCardTypeId = @Id", request.fidelityCardTypeId, PosApp.RemoteConnectionString);
            if (type == null)
                return FidelityResponse.Failure("CARD_TYPE_NOT_FOUND", "Unknown fidelity card type " + request.fidelityCardTypeId);

            string prefix = type["Prefix"] as string ?? "";
            // The search starts one past the number of cards that already carry this prefix.
            long next = Convert.ToInt64(PosApp.FirstRow("SELECT COUNT(*) FROM FidelityCards WHERE LEFT(CardBarcode, LEN(@Id)) = @Id", prefix, PosApp.RemoteConnectionString)[0]) + 1;
            string cardNumber;
            // The loop steps up until no card has the number. For example, prefix 21 with next 5
            // pads to 11 digits and gives 2100000000005. A prefix of 13 or more characters still
            // gets at least one digit, so the number runs longer than thirteen.
            while (PosApp.FirstRow("SELECT 1 FROM FidelityCards WHERE CardBarcode = @Id", cardNumber = prefix + next.ToString().PadLeft(Math.Max(1, 13 - prefix.Length), '0'), PosApp.RemoteConnectionString) != null)
                next++;
            return new FidelityResponse { CardNumber = cardNumber };
        }

        /// <summary>Books points on an active card, as a movement of the cart's receipt.</summary>
        private FidelityResponse Book(ShoppingCart cart, int points, string description)
        {
            // The same barcode is used for the status check and the insert, so the movement lands
            // on the card that was checked.
            string barcode = cart.PaybackCard?.CardNumber ?? CardBarcode;
            FidelityResponse card = GetCardInfo(barcode);
            // An unknown card returns GetCardInfo's own Error unchanged, and nothing is inserted.
            if (card.Error != null)
                return card;
            // Gives codes such as CARD_BLOCKED or CARD_INACTIVE, built from the enum name.
            if (card.CardInfo.CardStatus != CardStatus.Active)
                return FidelityResponse.Failure("CARD_" + card.CardInfo.CardStatus.ToString().ToUpperInvariant(), $"Fidelity card {barcode} is {card.CardInfo.CardStatus}");

            SqlCommand command = new SqlCommand("INSERT INTO FidelityPointsMovements (CardBarcode, StoreId, CashRegister, TransactionNumber, TransactionDateTime, " +
                "TransactionSign, Points, Description, CreateTime) VALUES (@CardBarcode, @StoreId, @CashRegister, @TransactionNumber, @TransactionDateTime, " +
                "@TransactionSign, @Points, @Description, @CreateTime)", new SqlConnection(PosApp.RemoteConnectionString));
            command.Parameters.AddWithValue("@CardBarcode", barcode);
            command.Parameters.AddWithValue("@StoreId", cart.StoreId);
            command.Parameters.AddWithValue("@CashRegister", cart.CashRegister);
            command.Parameters.AddWithValue("@TransactionNumber", cart.TransactionNumber);
            command.Parameters.AddWithValue("@TransactionDateTime", cart.TransactionDateTime);
            command.Parameters.AddWithValue("@TransactionSign", cart.TransactionSign);
            command.Parameters.AddWithValue("@Points", points);
            command.Parameters.AddWithValue("@Description", (object)description ?? DBNull.Value);
            command.Parameters.AddWithValue("@CreateTime", DateTime.Now);
            // One row is inserted per call, even when points is 0 or negative.
            DatabaseOperations.SqlExecuteNonQuery(command);

            // The balance is updated locally from the balance read before the insert, without
            // rereading it. Points carries just this booking's signed amount.
            card.CardInfo.AvailablePointsAmount += points;
            card.Points = points;
            return card;
        }
    }
}
