/*
 * Maps a payment type name to the name of a PaymentTypesEnum member using a table of
 * case-insensitive predicates that the static constructor fills once. GetGBPaymentType returns the
 * value for the first predicate that accepts the input.
 */
using System;
using System.Collections.Generic;

namespace NorvoVik.TaxFree
{
    public static class GlobalBluePaymentTypeMatcher
    {

        public static Dictionary<Func<string, bool>, string> paymentTypeMatcher = new Dictionary<Func<string, bool>, string>();

        static GlobalBluePaymentTypeMatcher()
        {
            // Each lambda is a separate delegate, so the keys never collide; CHECK and TICKET both
            // map to Cheque, and BANK maps to Other.
            AddPaymentType(paymentType => paymentType.ToUpper() == "BANK", NorvoVik.PaymentTypesEnum.Other.ToString());
            AddPaymentType(paymentType => paymentType.ToUpper() == "CASH", NorvoVik.PaymentTypesEnum.Cash.ToString());
            AddPaymentType(paymentType => paymentType.ToUpper() == "CHECK", NorvoVik.PaymentTypesEnum.Cheque.ToString());
            AddPaymentType(paymentType => paymentType.ToUpper() == "TICKET", NorvoVik.PaymentTypesEnum.Cheque.ToString());
            AddPaymentType(paymentType => paymentType.ToUpper() == "EFT", NorvoVik.PaymentTypesEnum.PaymentCard.ToString());
        }

        private static void AddPaymentType(Func<string, bool> paymentTypeQualifier, string gbPaymentType)
        {
            paymentTypeMatcher.Add(paymentTypeQualifier, gbPaymentType);
        }

        /// <summary>
        /// Example: "eft" upper-cases to EFT and returns "PaymentCard". An unmatched name returns
        /// null, and a null input throws from ToUpper inside the first predicate.
        /// </summary>
        public static string GetGBPaymentType(string paymentType)
        {
            foreach (KeyValuePair<Func<string, bool>, string> keyValuePair in paymentTypeMatcher)
            {
                if (keyValuePair.Key(paymentType))
                {
                    return keyValuePair.Value;
                }
            }
            return null;
        }
    }

}
