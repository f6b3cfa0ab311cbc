using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BbcCore;

namespace PromoEngine.Vouchers
{
    /// <summary>A voucher that cannot be used as asked; IPOSErrorMessage says why, for the operator.</summary>
    public class VoucherException : Exception
    {
        public VoucherException(string message) : base(message)
        {
            IPOSErrorMessage = message;
        }

        public string IPOSErrorMessage { get; }
    }

    /// <summary>An outside engine that keeps vouchers of fidelity cards.</summary>
    public interface IVoucherEngine
    {
        List<EngineVoucher> FindAllByFidelityCard(string cardCode, string externalCode, Guid? contactId = null);
    }

    /// <summary>A voucher an outside engine keeps: always an amount.</summary>
    public class EngineVoucher
    {
        public string VoucherCode { get; set; }
        public decimal Amount { get; set; }
        public string PromotionCode { get; set; }
        public string PromotionDescription { get; set; }
        public DateTime? ValidityEndDate { get; set; }
    }

    /// <summary>Tells voucher codes from other barcodes.</summary>
    public class VoucherInfoHelper
    {
        private readonly string localConnectionString;

        public VoucherInfoHelper(string localConnectionString, string centralConnectionString, int storeId, int cashRegister)
        {
            this.localConnectionString = localConnectionString;
        }

        /// <summary>True for the code of an issued voucher.</summary>
        public bool IsVoucher(string code)
        {
            SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM Vouchers WHERE VoucherCode = @VoucherCode", new SqlConnection(localConnectionString));
            command.Parameters.AddWithValue("@VoucherCode", code);
            return Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command)) > 0;
        }
    }
}
