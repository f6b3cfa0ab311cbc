/*
 * Carries a customer's identity, contact and financing details for a transaction as plain public
 * fields, with no validation or logic.
 */
using System;
using System.Xml.Serialization;

namespace NorvoVik.UserControls
{
    public class TransactionDetails
    {
        public String FirstName;
        public String LastName;
        public String IdentityCard;
        public String EmissionMunicipality;
        public String AcceptanceNo;
        public String CheckNo;
        public String LoanNo;
        public String Address;
        public String City;
        public String Region;
        public String PostalCode;
        public String Phone;
        public String Mobile;
        public String Email;
        public String FiscalCode;
        public String FinancingContractType;
        /// <summary>
        /// Decimal keeps exact currency amounts; left unset, it is zero rather than null.
        /// </summary>
        public Decimal FfinancingContractTotalValue;
        public String FidelityCardBarcode;
        public String Notes;

        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs to create instances.
        /// </summary>
        public TransactionDetails()
        {
        }
    }
}
