/*
 * Plain data passed between the till and a fidelity engine. FidelityResponse bundles one answer's
 * card, contact, member and points data, and a FidelityError stands in for them on failure;
 * EnrollRequest carries a customer to enrol. Failure is the only method: it builds an error-only
 * response. The other classes are bare auto-properties with no checks, so any field may be null or
 * default unless the engine fills it.
 */
using System;
using System.Collections.Generic;

namespace PromoEngine
{
    /// <summary>
    /// A card's state as CardInfo reports it; Active is 0, so a CardInfo whose status is never set
    /// reads as Active.
    /// </summary>
    public enum CardStatus
    {
        Active,
        Inactive,
        Blocked
    }

    /// <summary>What a fidelity engine answers: Error is null on success.</summary>
    public class FidelityResponse
    {
        public FidelityError Error { get; set; }
        public string CardNumber { get; set; }
        public CardInfo CardInfo { get; set; }
        /// <summary>
        /// Named in lower case, unlike the other properties; callers must use contactInfo as
        /// spelled.
        /// </summary>
        public Contact contactInfo { get; set; }
        public MemberInfo MemberInfo { get; set; }
        /// <summary>The points a call booked or computed.</summary>
        public int Points { get; set; }

        /// <summary>
        /// Builds a failed response: the one message fills both SystemErrorMessage and
        /// UserFriendlyMessage, and every other property stays at its default (null, Points 0), so
        /// callers test Error before reading the rest. Example: Failure("E1", "timeout") gives
        /// Error.Code "E1" and "timeout" in both message fields.
        /// </summary>
        public static FidelityResponse Failure(string code, string message)
        {
            return new FidelityResponse { Error = new FidelityError { Code = code, SystemErrorMessage = message, UserFriendlyMessage = message } };
        }
    }

    /// <summary>
    /// Code identifies the failure; the two messages may differ, though Failure sets both to the
    /// same text.
    /// </summary>
    public class FidelityError
    {
        public string Code { get; set; }
        public string SystemErrorMessage { get; set; }
        public string UserFriendlyMessage { get; set; }
    }

    /// <summary>A card's state and balance; PointsAdjustment is a manual correction of the points a sale gains.</summary>
    public class CardInfo
    {
        public CardStatus CardStatus { get; set; }
        public int AvailablePointsAmount { get; set; }
        /// <summary>
        /// Stays 0 when the engine sends no correction.
        /// </summary>
        public int PointsAdjustment { get; set; }
        /// <summary>
        /// Has no initializer, so Warnings is null rather than empty when not set; readers check
        /// for null before enumerating.
        /// </summary>
        public List<string> Warnings { get; set; }
    }

    /// <summary>The customer's id at the loyalty service.</summary>
    public class MemberInfo
    {
        public string MembershipIdentifier { get; set; }
    }

    /// <summary>A customer to enrol, update or ask a virtual card for.</summary>
    public class EnrollRequest
    {
        /// <summary>
        /// Null when the customer has no contact yet. The other request fields are plain strings
        /// with no format checks, so birthDate travels as text while Contact.BirthDate is a
        /// DateTime?.
        /// </summary>
        public Guid? contactId { get; set; }
        public string barcode { get; set; }
        public int storeId { get; set; }
        public int? fidelityCardTypeId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string streetName { get; set; }
        public string streetNo { get; set; }
        public string postalCode { get; set; }
        public string city { get; set; }
        public string region { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public string birthDate { get; set; }
        /// <summary>
        /// An int here, whereas Contact.Gender is a string.
        /// </summary>
        public int gender { get; set; }
        public string fiscalCode { get; set; }
        public bool sensitiveData { get; set; }
        public bool marketingContent { get; set; }
        public bool profilingContent { get; set; }
        public string fidelityCustomerId { get; set; }
    }

    /// <summary>A contact as a fidelity engine keeps it, with the code of its card.</summary>
    public class Contact
    {
        public Guid? ContactId { get; set; }
        public string FidelityCardCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string FiscalCode { get; set; }
        public string VatCode { get; set; }
        public string StreetName { get; set; }
        public string StreetNumber { get; set; }
        public string ApartmentNumber { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string RegionCode { get; set; }
        public int? CountryId { get; set; }
        public bool IsLegalPerson { get; set; }
        public int NumericId { get; set; }
        public string ExternalCode { get; set; }
        public bool RestrictedTrafficZone { get; set; }
        public bool Lift { get; set; }
        public DateTime? BirthDate { get; set; }
        public string BirthCity { get; set; }
        public string Gender { get; set; }
        public string FacebookId { get; set; }
        public string Notes { get; set; }
        public int? CreateStoreId { get; set; }
        /// <summary>
        /// Not nullable: a contact with no purchase carries DateTime.MinValue, not null, and the
        /// same holds for the other plain DateTime fields below.
        /// </summary>
        public DateTime LastPurchaseDate { get; set; }
        public int DefaultDeliveryAlternativeAddressId { get; set; }
        public DateTime PublicAdministrativeActivationDate { get; set; }
        public string PublicAdministrativeCode { get; set; }
        public int CountryVatId { get; set; }
        /// <summary>
        /// Nullable consent flags: null means no answer is recorded, which is distinct from an
        /// explicit false.
        /// </summary>
        public bool? AuthMarketingNotifications { get; set; }
        public bool? AuthMarketingAnalysis { get; set; }
        public bool? AuthSensitiveData { get; set; }
        public bool? AuthThirdPartyAnalysis { get; set; }
        public DateTime? PrivacySignTime { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
