using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;

namespace BbcCore.Signing
{
    /// <summary>
    /// Signs the program's transactions (receipts, day, month and year closes) as a hash chain per
    /// store, till and type, kept in TransactionsSignatures.
    /// </summary>
    public static class SignTransactionClass
    {
        /// <summary>
        /// Stores the signature of transactionId: SHA-256 over previousSignatureHash (null for the
        /// first of its chain) followed by the transaction's store, till, type and id, so changing or
        /// removing any earlier signature breaks every later one. Runs inside the caller's
        /// transaction.
        /// </summary>
        public static void SignTransaction(int storeId, byte cashRegister, Guid transactionId, byte[] previousSignatureHash, string type,
            SqlConnection connection, SqlTransaction transaction)
        {
            byte[] hash = ComputeHash(storeId, cashRegister, transactionId, previousSignatureHash, type);
            SqlCommand command = new SqlCommand("POSSaveTransactionSignature", connection, transaction) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", storeId);
            command.Parameters.AddWithValue("@CashRegister", cashRegister);
            command.Parameters.AddWithValue("@Type", type);
            command.Parameters.AddWithValue("@TransactionId", transactionId);
            command.Parameters.Add("@PreviousSignatureHash", SqlDbType.VarBinary, -1).Value = (object)previousSignatureHash ?? DBNull.Value;
            command.Parameters.Add("@SignatureHash", SqlDbType.VarBinary, -1).Value = hash;
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        /// <summary>The chained hash, as SignTransaction stores it; a checker recomputes it to verify a chain.</summary>
        internal static byte[] ComputeHash(int storeId, byte cashRegister, Guid transactionId, byte[] previousSignatureHash, string type)
        {
            byte[] fields = Encoding.UTF8.GetBytes(string.Join("|", storeId.ToString("D"), cashRegister, type.ToUpperInvariant(), transactionId.ToString("D")));
            byte[] previous = previousSignatureHash ?? new byte[0];
            byte[] data = new byte[previous.Length + fields.Length];
            Buffer.BlockCopy(previous, 0, data, 0, previous.Length);
            Buffer.BlockCopy(fields, 0, data, previous.Length, fields.Length);
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash(data);
        }
    }
}
