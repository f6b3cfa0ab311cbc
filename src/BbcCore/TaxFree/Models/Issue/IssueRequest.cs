/*
 * Plain data classes for Global Blue's issue request, nested from IssueRequest down to amounts and
 * refund details. The classes hold no logic, so every value, its format and whether it is filled
 * is up to the code that builds the request. Dates are strings throughout, so their format is
 * fixed by the caller too. Several classes have no members and serialize as empty objects.
 */
using System.Collections.Generic;

namespace BbcCore.TaxFree.Models.Issue
{
    /// <summary>
    /// The issue request of Global Blue's issuing web app (its "issuemodel"): the traveller, the
    /// trip, the shop and desk, the purchase with its receipts and items, and how the refund is paid.
    /// Serialized as it stands, so the names are Global Blue's.
    /// </summary>
    public class IssueRequest
    {
        public Traveller traveller { get; set; }
        public Trip trip { get; set; }
        public Shop shop { get; set; }
        public TourInfo tourInfo { get; set; }
        public Purchase purchase { get; set; }
        public string shopInvoiceNumber { get; set; }
        public string externalDocumentReference { get; set; }
        public Refund refund { get; set; }
        public List<CustomParameters> customParameters { get; set; }
        public string senderId { get; set; }
    }

    /// <summary>
    /// The traveller's identity, contact, travel document, residence and nationality. Its country
    /// fields are small objects, each keyed by a code rather than a name.
    /// </summary>
    public class Traveller
    {
        public string gender { get; set; }
        public string title { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public Address address { get; set; }
        /// <summary>
        /// GlobalBlueClient.ParseIssueResponseContent reads documentType, documentNumber and
        /// documentExpiryDate back from the travelDocument of the answer.
        /// </summary>
        public TravelDocument travelDocument { get; set; }
        public string taxRegistrationNumber { get; set; }
        public string mobileNumber { get; set; }
        public string email { get; set; }
        public string statusOfResidence { get; set; }
        /// <summary>
        /// The answer's countryOfResidence.numericCode is turned into an alpha-2 code by looking it
        /// up in GlobalBlueClient.Countries.
        /// </summary>
        public CountryOfResidence countryOfResidence { get; set; }
        public string dateOfBirth { get; set; }
        /// <summary>
        /// The answer's nationality is read back by its icaoCode.
        /// </summary>
        public Nationality nationality { get; set; }
        public string travellerIdentifier { get; set; }
        public List<CustomParameters> customParameters { get; set; }
    }

    public class Address { public string street { get; set; } public string city { get; set; } public string state { get; set; } public string zip { get; set; } }

    public class TravelDocument
    {
        public string documentType { get; set; }
        public string documentNumber { get; set; }
        public string documentExpiryDate { get; set; }
        public DocumentCountry documentCountry { get; set; }
    }

    /// <summary>A country by its ISO 3166 numeric code.</summary>
    public class DocumentCountry { public int? numericCode { get; set; } }

    /// <summary>
    /// Nullable, so an unknown country can be left out instead of being sent as 0.
    /// </summary>
    public class CountryOfResidence { public int? numericCode { get; set; } }

    public class Nationality { public string icaoCode { get; set; } }

    /// <summary>
    /// Has no members, so each entry of the lists that use it serializes as an empty object.
    /// </summary>
    public class CustomParameters { }

    public class Trip
    {
        public string portOfEntry { get; set; }
        public string arrivalDate { get; set; }
        public string departureDate { get; set; }
        public FinalDestinationCountry finalDestinationCountry { get; set; }
    }

    /// <summary>
    /// The destination can carry four different codes for the same country. numericCode is a plain
    /// int, so an unset value still goes out as 0, unlike the nullable codes above.
    /// </summary>
    public class FinalDestinationCountry
    {
        public string alpha2Code { get; set; }
        public string alpha3Code { get; set; }
        public int numericCode { get; set; }
        public string icaoCode { get; set; }
    }

    /// <summary>
    /// The shopId and deskId here are separate from GlobalBlueClient's ShopID and DeskID; nothing
    /// in these classes copies them over.
    /// </summary>
    public class Shop { public string shopId { get; set; } public string deskId { get; set; } public string shopAssistant { get; set; } public string till { get; set; } }

    public class TourInfo { public string tourNumber { get; set; } public string startDate { get; set; } public string endDate { get; set; } }

    public class Purchase
    {
        /// <summary>
        /// A list of plain strings naming how the purchase was paid.
        /// </summary>
        public List<string> purchasePaymentMethod { get; set; }
        public List<Receipt> receipts { get; set; }
    }

    /// <summary>
    /// One receipt of the purchase, with its totals, VAT breakdown and items. TotalAmount and
    /// TotalsPerVat have no members, so they serialize as empty objects.
    /// </summary>
    public class Receipt
    {
        public string receiptNumber { get; set; }
        public string receiptDate { get; set; }
        public string till { get; set; }
        public string storeCode { get; set; }
        public string barcodeContent { get; set; }
        public TotalAmount totalAmount { get; set; }
        public List<TotalsPerVat> totalsPerVat { get; set; }
        public List<PurchaseItem> purchaseItems { get; set; }
    }

    public class TotalAmount { }

    public class TotalsPerVat { }

    public class PurchaseItem
    {
        public string goodId { get; set; }
        public string productCode { get; set; }
        public string serialNumber { get; set; }
        public string goodDescription { get; set; }
        public string goodDetailDescription { get; set; }
        public string goodCategory { get; set; }
        /// <summary>The customs code of the goods (France asks for it).</summary>
        public string goodCustomsClassification { get; set; }
        /// <summary>
        /// quantity and unitQuantity are ints, so fractional quantities cannot be expressed here.
        /// </summary>
        public int quantity { get; set; }
        public int unitQuantity { get; set; }
        public decimal vatRate { get; set; }
        public Amount amount { get; set; }
        public Amount unitAmount { get; set; }
        public List<CustomParameters> customParameters { get; set; }
    }

    /// <summary>
    /// Each part is nullable, so gross, net and VAT can be filled independently; a missing part
    /// stays null.
    /// </summary>
    public class Amount { public decimal? grossAmount { get; set; } public decimal? netAmount { get; set; } public decimal? vatAmount { get; set; } }

    public class Refund
    {
        public int serviceId { get; set; }
        public RefundTarget refundTarget { get; set; }
        /// <summary>
        /// A plain bool, so it is false whenever the builder does not set it.
        /// </summary>
        public bool shopTakesRisk { get; set; }
        public TravellerFee travellerFee { get; set; }
    }

    /// <summary>
    /// refundMethod names the method, and the detail objects alongside it are separate,
    /// independently nullable properties.
    /// </summary>
    public class RefundTarget
    {
        public string refundMethod { get; set; }
        public NonCashMetadata nonCashMetadata { get; set; }
        public PaymentCard paymentCard { get; set; }
        public BankTransfer bankTransfer { get; set; }
        public PspReference pspReference { get; set; }
    }

    public class NonCashMetadata { public int ncId { get; set; } public string mainType { get; set; } public string subType { get; set; } public string displayValue { get; set; } }

    public class PaymentCard
    {
        public string tokenValue { get; set; }
        public string tokenProvider { get; set; }
        public string encryptedValue { get; set; }
        public string encryptionKeyId { get; set; }
        public string maskedValue { get; set; }
        public string displayValue { get; set; }
        public string scheme { get; set; }
        public string type { get; set; }
        public string cardHolderName { get; set; }
    }

    public class BankTransfer
    {
        public string accountHolder { get; set; }
        public string accountNumber { get; set; }
        public string bankCode { get; set; }
        public string bankName { get; set; }
        public string bankAddress { get; set; }
        public BankCountry bankCountry { get; set; }
    }

    /// <summary>
    /// Like FinalDestinationCountry, but without an ICAO code; numericCode defaults to 0.
    /// </summary>
    public class BankCountry { public string alpha2Code { get; set; } public string alpha3Code { get; set; } public int numericCode { get; set; } }

    public class PspReference { public string referenceNumber { get; set; } public string providerName { get; set; } }

    public class TravellerFee { }
}
