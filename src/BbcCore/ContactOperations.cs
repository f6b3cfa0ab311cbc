using System;
using System.Data;
using System.Data.SqlClient;
using NorvoVik;

namespace BbcCore
{
    /// <summary>Contact work that reaches the head office: downloading contacts and their vouchers.</summary>
    public static partial class ContactOperations
    {
        /// <summary>
        /// Copies the head office's contact with this fiscal code into the database of connection.
        /// True when it was found, false when not, null when the head office could not be asked.
        /// </summary>
        public static bool? DownloadContactByFiscalCode(int storeId, string fiscalCode, SqlConnection connection)
        {
            SqlCommand command = new SqlCommand("SyncInDownloadContactByFiscalCode", connection) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", storeId);
            command.Parameters.AddWithValue("@FiscalCode", fiscalCode);
            SqlParameter found = command.Parameters.Add("@ReturnValue", SqlDbType.Int);
            found.Direction = ParameterDirection.ReturnValue;
            try
            {
                DatabaseOperations.SqlExecuteNonQuery(command);
                return Convert.ToInt32(found.Value) > 0;
            }
            catch (SqlException ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
                return null;
            }
        }

        public static bool IsVoucherAlreadyGeneratedForContact(Guid contactId, int voucherGeneratorId, string connectionString)
        {
            SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM Vouchers WHERE ContactId = @ContactId AND VoucherGeneratorId = @VoucherGeneratorId", new SqlConnection(connectionString));
            command.Parameters.AddWithValue("@ContactId", contactId);
            command.Parameters.AddWithValue("@VoucherGeneratorId", voucherGeneratorId);
            return Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command)) > 0;
        }

        /// <summary>
        /// True when the head office's contact has what a welcome voucher needs: a name and an
        /// e-mail address or mobile number to send it to.
        /// </summary>
        public static bool ShouldCreateWelcomeVoucherForContact(Guid contactId, int voucherGeneratorId)
        {
            SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM Contacts WHERE ContactId = @ContactId AND FirstName > '' AND LastName > '' AND (Email > '' OR Mobile > '')",
                new SqlConnection(PosApp.CentralServerConnectionString));
            command.Parameters.AddWithValue("@ContactId", contactId);
            return Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command)) > 0;
        }

        /// <summary>Issues the contact a voucher of the generator, as the current user and till, and returns its id.</summary>
        public static Guid GenerateVoucherForContact(Guid contactId, int voucherGeneratorId, string connectionString)
        {
            SqlCommand command = new SqlCommand("POSGenerateVoucherForContact", new SqlConnection(connectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            command.Parameters.AddWithValue("@ContactId", contactId);
            command.Parameters.AddWithValue("@VoucherGeneratorId", voucherGeneratorId);
            command.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
            return (Guid)DatabaseOperations.SqlExecuteScalar(command);
        }
    }
}
