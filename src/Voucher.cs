/*
 * Builds vouchers from single rows of the remote database. CreateVoucher and GetVoucherByCode each
 * read one row joining a generator with its style's barcode, and FromGenerator copies the
 * generator's settings into a new Voucher before the caller adds what belongs to a new or an
 * issued voucher. GetVoucherByCode works out the state once, when the voucher is read. Redeem then
 * refuses any state but ACTIVE and any amount above Amount, spends the amount within the caller's
 * transaction, and updates the in-memory amounts and state only after the database row has
 * changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.Properties;
using PromoEngine.Vouchers;

namespace NorvoVik
{
    /// <summary>
    /// A voucher: a new one made from its generator (VoucherAction Creation), or an issued one read
    /// by its code (Redemption), with its state: ACTIVE, DISABLED, EXPIRED, NOT_ACTIVE (before its
    /// validity starts) or USED. Amount is what is left of InitialAmount after UsedAmount.
    /// </summary>
    public class Voucher
    {
        /// <summary>
        /// Both queries select these columns, so FromGenerator finds the same names whether the row
        /// comes from a voucher joined to its generator or from a generator alone; Barcode is
        /// DBNull when the generator has no matching style.
        /// </summary>
        private const string GeneratorColumns = "G.VoucherGeneratorId, G.Code, G.CodeAssignmentMode, G.RedemptionType, G.IsolationLevel, G.CanIssueOnLocal, " +
            "G.MinValue, G.MaxValue, G.ValidityDays, G.VoucherMessage, S.Barcode";

        public string VoucherCode { get; set; }
        public int VoucherGeneratorId { get; set; }
        public string VoucherGeneratorCode { get; set; }
        /// <summary>The barcode of the product that sells vouchers of this generator.</summary>
        public string Barcode { get; set; }
        /// <summary>OP when the operator types the code of a new voucher.</summary>
        public string CodeAssignmentMode { get; set; }
        /// <summary>FIN for a financial voucher, which pays like money.</summary>
        public string RedemptionType { get; set; }
        public string IsolationLevel { get; set; }
        public bool CanIssueOnLocal { get; set; }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal InitialAmount { get; set; }
        public decimal UsedAmount { get; set; }
        public decimal Amount { get; set; }
        public DateTime? ValidityStartDate { get; set; }
        public DateTime? ActivationTime { get; set; }
        public DateTime ExpireDate { get; set; }
        public string VoucherState { get; set; }
        public string VoucherMessage { get; set; }
        public VoucherStates VoucherAction { get; set; }
        public FidelityCard FidelityCard { get; set; }
        public Guid? SalesmanUserId { get; set; }
        public string COD_AENACLI { get; set; }
        public string COD_CLIE_PAX { get; set; }

        public static Voucher CreateVoucherByGeneratorCode(string voucherGeneratorCode)
        {
            return CreateVoucher("G.Code", voucherGeneratorCode);
        }

        public static Voucher CreateVoucherByGeneratorId(int voucherGeneratorId)
        {
            return CreateVoucher("G.VoucherGeneratorId", voucherGeneratorId);
        }

        /// <summary>The issued voucher of this code, or null when there is none.</summary>
        public static Voucher GetVoucherByCode(string voucherCode)
        {
            // The LEFT JOIN keeps a voucher whose generator row is missing; its generator columns
            // then come back as DBNull, and FromGenerator turns them into 0, null or false.
            DataRow row = PosApp.FirstRow("SELECT V.VoucherCode, V.DiscountValue, V.UsedAmount, V.IsUsed, V.IsEnabled, V.ValidityStartDate, V.ActivationTime, V.ExpireDate, " +
                GeneratorColumns + " FROM Vouchers V LEFT JOIN VoucherGenerators G ON G.VoucherGeneratorId = V.VoucherGeneratorId " +
                "LEFT JOIN Styles S ON S.StyleId = G.StyleId WHERE V.VoucherCode = @Id", voucherCode, PosApp.RemoteConnectionString);
            if (row == null)
                return null;

            Voucher voucher = FromGenerator(row);
            voucher.VoucherAction = VoucherStates.Redemption;
            voucher.VoucherCode = (string)row["VoucherCode"];
            voucher.InitialAmount = (decimal)row["DiscountValue"];
            voucher.UsedAmount = (decimal)row["UsedAmount"];
            // What is left to spend, e.g. DiscountValue 50 and UsedAmount 20 give Amount 30.
            voucher.Amount = voucher.InitialAmount - voucher.UsedAmount;
            voucher.ValidityStartDate = row["ValidityStartDate"] as DateTime?;
            voucher.ActivationTime = row["ActivationTime"] as DateTime?;
            // A voucher with no expire date never expires, because MaxValue is never before today.
            voucher.ExpireDate = row["ExpireDate"] as DateTime? ?? DateTime.MaxValue;
            // The first check that matches wins, so a disabled voucher that has also expired reads
            // DISABLED. Expiry is compared with today's date, so the voucher still works on its
            // expire date. A null start date never makes it NOT_ACTIVE, and a value spent to zero
            // reads USED even when IsUsed is not set.
            voucher.VoucherState = !Convert.ToBoolean(row["IsEnabled"]) ? "DISABLED"
                : voucher.ExpireDate < DateTime.Today ? "EXPIRED"
                : voucher.ValidityStartDate > DateTime.Now ? "NOT_ACTIVE"
                : Convert.ToBoolean(row["IsUsed"]) || voucher.Amount <= 0 ? "USED" : "ACTIVE";
            return voucher;
        }

        /// <summary>
        /// Spends amount of the voucher in the caller's transaction. A voucher that is not active,
        /// or has less left than amount, is refused with a VoucherException.
        /// </summary>
        public void Redeem(decimal amount, SqlConnection connection, SqlTransaction transaction)
        {
            // This is the state worked out at read time, not the database's. A voucher from
            // CreateVoucher has a null VoucherState and falls to the used message.
            if (VoucherState != "ACTIVE")
                throw new VoucherException(StateMessage());
            // For example, with Amount 30, a request for 35 is refused and the message shows
            // 30.00.
            if (amount > Amount)
                throw new VoucherException(string.Format("{0}: {1:N2}", Resources.GeneralVoucherResidualValue, Amount));

            // The WHERE clause repeats the checks in the database, so only an unused voucher with
            // enough left is changed. IsUsed becomes 1 when this spend reaches the full value:
            // DiscountValue 50, UsedAmount 20 and Amount 30 give 50 >= 50.
            SqlCommand command = new SqlCommand("UPDATE Vouchers SET IsUsed = CASE WHEN UsedAmount + @Amount >= DiscountValue THEN 1 ELSE 0 END, " +
                "UsedAmount = UsedAmount + @Amount WHERE VoucherCode = @VoucherCode AND IsUsed = 0 AND DiscountValue - UsedAmount >= @Amount", connection, transaction);
            command.Parameters.AddWithValue("@Amount", amount);
            command.Parameters.AddWithValue("@VoucherCode", VoucherCode);
            // Another till may have spent it since it was read.
            if (command.ExecuteNonQuery() == 0)
                throw new VoucherException(Resources.GeneralVoucherUsed);

            // Reached only after the row changed, so a refused update leaves UsedAmount and Amount
            // as they were read.
            UsedAmount += amount;
            Amount -= amount;
            if (Amount <= 0)
                VoucherState = "USED";
        }

        private string StateMessage()
        {
            switch (VoucherState)
            {
                case "EXPIRED": return Resources.GeneralVoucherExpired;
                case "NOT_ACTIVE": return Resources.GeneralVoucherNotActive;
                case "DISABLED": return Resources.GeneralVoucherStateDisabled;
                // Covers USED and any other state text.
                default: return Resources.GeneralVoucherUsed;
            }
        }

        /// <summary>A new voucher of the generator; a fixed-value generator (MinValue = MaxValue) gives its value.</summary>
        private static Voucher CreateVoucher(string column, object value)
        {
            // column is one of the two fixed names passed by the factory methods; value goes in as
            // the @Id parameter.
            DataRow row = PosApp.FirstRow("SELECT " + GeneratorColumns + " FROM VoucherGenerators G LEFT JOIN Styles S ON S.StyleId = G.StyleId WHERE " + column + " = @Id", value, PosApp.RemoteConnectionString);
            if (row == null)
                throw new Exception(string.Format("Cannot Find VoucherGenerator using where condition {0} = {1}", column, value));

            Voucher voucher = FromGenerator(row);
            voucher.VoucherAction = VoucherStates.Creation;
            // Counts ValidityDays from today's date, e.g. 30 days after the day of creation.
            voucher.ExpireDate = DateTime.Today.AddDays(Convert.ToInt32(row["ValidityDays"]));
            // A generator with a range of values leaves InitialAmount and Amount at 0 here.
            if (voucher.MinValue == voucher.MaxValue)
                voucher.InitialAmount = voucher.Amount = voucher.MaxValue;
            return voucher;
        }

        private static Voucher FromGenerator(DataRow row)
        {
            // Each column is read with as plus a default, so the DBNull values of a missing
            // generator become 0, null or false rather than throwing.
            return new Voucher
            {
                VoucherGeneratorId = row["VoucherGeneratorId"] as int? ?? 0,
                VoucherGeneratorCode = row["Code"] as string,
                Barcode = row["Barcode"] as string,
                CodeAssignmentMode = row["CodeAssignmentMode"] as string,
                RedemptionType = row["RedemptionType"] as string,
                IsolationLevel = row["IsolationLevel"] as string,
                CanIssueOnLocal = row["CanIssueOnLocal"] != DBNull.Value && Convert.ToBoolean(row["CanIssueOnLocal"]),
                MinValue = row["MinValue"] as decimal? ?? 0,
                MaxValue = row["MaxValue"] as decimal? ?? 0,
                VoucherMessage = row["VoucherMessage"] as string
            };
        }
    }
}
