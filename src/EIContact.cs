using System;
using Newtonsoft.Json;

namespace NorvoVik
{
    /// <summary>
    /// The QR code of the Italian revenue agency that a VAT-registered client shows to be invoiced
    /// electronically: its registry data ("anag"), its tax address ("domFisc") and where e-invoices
    /// go (the SdI destination code "cod", or the certified mail "pec").
    /// </summary>
    public class EIContact
    {
        [JsonProperty("anag")]
        public EIPersonalInfo PersonalInfo { get; set; } = new EIPersonalInfo();

        [JsonProperty("domFisc")]
        public EIAddress Address { get; set; } = new EIAddress();

        [JsonProperty("cod")]
        public string DestinationCode { get; set; }

        [JsonProperty("pec")]
        public string Pec { get; set; }

        /// <summary>A new legal-person contact with the data of the code.</summary>
        public Contact GetContact()
        {
            Contact contact = new Contact { ContactId = Guid.NewGuid(), CreateTime = DateTime.Now, CreateStoreId = PosApp.StoreId, IsLegalPerson = true };
            contact.FirstName = !string.IsNullOrEmpty(PersonalInfo.Name) ? PersonalInfo.Name : (PersonalInfo.FirstName + " " + PersonalInfo.LastName).Trim();
            contact.VatCode = PersonalInfo.VatCode;
            contact.FiscalCode = PersonalInfo.FiscalCode;
            return UpdateContactAddress(contact);
        }

        /// <summary>The contact with the tax address and the e-invoice destination of the code.</summary>
        public Contact UpdateContactAddress(Contact contact)
        {
            contact.StreetName = Address.Street;
            contact.StreetNumber = null;
            contact.PostalCode = Address.PostalCode;
            contact.City = Address.City;
            contact.RegionCode = Address.Province;
            contact.EIDestinationCode = !string.IsNullOrEmpty(DestinationCode) && DestinationCode != "0000000" ? DestinationCode : Pec ?? DestinationCode;
            return contact;
        }

        public class EIPersonalInfo
        {
            [JsonProperty("piva")]
            public string VatCode { get; set; }

            [JsonProperty("cf")]
            public string FiscalCode { get; set; }

            [JsonProperty("denom")]
            public string Name { get; set; }

            [JsonProperty("nome")]
            public string FirstName { get; set; }

            [JsonProperty("cognome")]
            public string LastName { get; set; }
        }

        public class EIAddress
        {
            [JsonProperty("ind")]
            public string Street { get; set; }

            [JsonProperty("cap")]
            public string PostalCode { get; set; }

            [JsonProperty("com")]
            public string City { get; set; }

            [JsonProperty("prov")]
            public string Province { get; set; }

            [JsonProperty("naz")]
            public string Country { get; set; }
        }
    }
}
