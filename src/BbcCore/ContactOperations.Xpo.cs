using System;
using DevExpress.Xpo;
using NorvoVik;

namespace BbcCore
{
    public static partial class ContactOperations
    {
        /// <summary>Issues the contact the welcome voucher (generator WelcomeVoucherGeneratorId) on the head office.</summary>
        public static IPosXPO.Vouchers GenerateWelcomeVoucherForContact(Guid contactId)
        {
            if (PosApp.WelcomeVoucherGeneratorId == null)
                throw new InvalidOperationException("No welcome voucher generator is set (WelcomeVoucherGeneratorId).");
            Guid voucherId = GenerateVoucherForContact(contactId, PosApp.WelcomeVoucherGeneratorId.Value, PosApp.CentralServerConnectionString);
            return Defaults.CreateUnitOfWork(PosApp.CentralServerConnectionString).GetObjectByKey<IPosXPO.Vouchers>(voucherId);
        }

        /// <summary>
        /// Queues the voucher's code for the contact by e-mail and by SMS (see PosApp.QueueMessage);
        /// each flag tells whether that message could be queued.
        /// </summary>
        public static void SendWelcomeVoucher(IPosXPO.Contacts contact, IPosXPO.Vouchers voucher, out bool emailSent, out bool smsSent)
        {
            string text = "Welcome " + contact.FirstName + "! Your welcome voucher: " + voucher.VoucherCode;
            emailSent = !string.IsNullOrWhiteSpace(contact.Email) && PosApp.QueueMessage("EMAIL", contact.Email, "Your welcome voucher", text);
            smsSent = !string.IsNullOrWhiteSpace(contact.Mobile) && PosApp.QueueMessage("SMS", contact.Mobile, null, text);
        }
    }
}
