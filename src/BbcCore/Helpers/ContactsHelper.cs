/*
 * Copies a fidelity engine contact onto a new Contact field by field and saves it. The unit of
 * work is only read. It supplies the stored record, and if that record exists, the contact keeps
 * its creation time and no new contact number is drawn. PosApp supplies the store id and the next
 * contact number.
 */
using System;
using DevExpress.Xpo;
using NorvoVik;

namespace BbcCore.Helpers
{
    public static class ContactsHelper
    {
        /// <summary>
        /// Stores a fidelity engine's contact, with its card, on the store server: updated when the
        /// unit of work on that server holds it already, else created for this store with the
        /// store's next contact number. The card's type follows from its prefix.
        /// </summary>
        public static void CreateUpdate(PromoEngine.Contact engineContact, UnitOfWork storeServerUnitOfWork)
        {
            // A missing ContactId skips the lookup, and an id the unit of work does not hold also
            // gives null; both count as a new contact. Example: ContactId null and NumericId 0
            // give a new Guid, CreateTime now and the next progressive. A stored contact with
            // NumericId 0 keeps 0 and uses up no number.
            IPosXPO.Contacts stored = engineContact.ContactId == null ? null : storeServerUnitOfWork.GetObjectByKey<IPosXPO.Contacts>(engineContact.ContactId.Value);
            // Every field besides the id, creation time, store and number is copied as the engine
            // sends it. An empty or null card code gives no card; otherwise the card gets an empty
            // FidelityCardType.
            Contact contact = new Contact
            {
                ContactId = engineContact.ContactId ?? Guid.NewGuid(),
                CreateTime = stored?.CreateTime ?? DateTime.Now,
                CreateStoreId = engineContact.CreateStoreId ?? PosApp.StoreId,
                NumericId = engineContact.NumericId != 0 || stored != null ? engineContact.NumericId : PosApp.GetContactsNextProgressiveAndIncrement(),
                FirstName = engineContact.FirstName,
                LastName = engineContact.LastName,
                Email = engineContact.Email,
                Mobile = engineContact.Mobile,
                Tel = engineContact.Tel,
                Fax = engineContact.Fax,
                FiscalCode = engineContact.FiscalCode,
                VatCode = engineContact.VatCode,
                StreetName = engineContact.StreetName,
                StreetNumber = engineContact.StreetNumber,
                ApartmentNumber = engineContact.ApartmentNumber,
                City = engineContact.City,
                PostalCode = engineContact.PostalCode,
                RegionCode = engineContact.RegionCode,
                CountryId = engineContact.CountryId,
                IsLegalPerson = engineContact.IsLegalPerson,
                BirthDate = engineContact.BirthDate,
                BirthCity = engineContact.BirthCity,
                Gender = engineContact.Gender,
                Notes = engineContact.Notes,
                AuthMarketingNotifications = engineContact.AuthMarketingNotifications,
                AuthMarketingAnalysis = engineContact.AuthMarketingAnalysis,
                AuthSensitiveData = engineContact.AuthSensitiveData,
                AuthThirdPartyAnalysis = engineContact.AuthThirdPartyAnalysis,
                FidelityCard = string.IsNullOrEmpty(engineContact.FidelityCardCode) ? null
                    : new FidelityCard { FidelityCardCode = engineContact.FidelityCardCode, FidelityCardType = new FidelityCardType() }
            };
            // Saving goes through Contact itself; nothing is committed on storeServerUnitOfWork
            // here.
            contact.SaveContact();
        }
    }
}
