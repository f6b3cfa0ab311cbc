/*
 * Tests PosApp settings, login permissions and the transaction signature chain directly against
 * the test database, on store 1 and till 1. The constructor sets the local and remote connection
 * strings, and Dispose restores them along with the user. Command, Query and Exec bind their
 * values as @p0, @p1 and so on, by position, and run them through DatabaseOperations. The
 * signature test uses a random store of its own, so its chain starts empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BbcCore;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The program's context against the SQL Server replacement (stubs/SqlServer/start.sh), with
    /// the store, till and admin user of src/Database.
    /// </summary>
    public class ContextTests : IDisposable
    {
        const string Cs = TestDatabase.ConnectionString;
        const int Store = 1;
        /// <summary>
        /// Captured at construction, before the constructor body changes them, so Dispose can put
        /// back what other tests had set.
        /// </summary>
        readonly string savedLocal = PosApp.LocalConnectionString, savedRemote = PosApp.RemoteConnectionString;
        readonly PosUser savedUser = PosApp.User;

        public ContextTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = Cs;
            PosApp.StoreId = Store;
            PosApp.CashRegister = 1;
        }

        public void Dispose()
        {
            PosApp.LocalConnectionString = savedLocal;
            PosApp.RemoteConnectionString = savedRemote;
            PosApp.User = savedUser;
        }

        /// <summary>
        /// The connection is created but not opened here; it is handed to DatabaseOperations
        /// together with the command.
        /// </summary>
        static SqlCommand Command(string sql, object[] values)
        {
            SqlCommand command = new SqlCommand(sql, new SqlConnection(Cs));
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }

        static DataTable Query(string sql, params object[] values) => DatabaseOperations.SqlFillDataTable(Command(sql, values));

        static void Exec(string sql, params object[] values) => DatabaseOperations.SqlExecuteNonQuery(Command(sql, values));

        [Fact]
        public void SettingsAreReadFromTheDatabaseAndCreatedWithTheirDefault()
        {
            string key = "ContextTest" + Guid.NewGuid().ToString("N");
            // The first read of an unknown key creates its row with the given default and
            // description, for the current store and with no till (CashRegister NULL), and returns
            // that default.
            Assert.Equal("first", PosApp.GetSettingFromDataBase(key, null, "A test setting", "first"));
            DataRow row = Query("SELECT StoreId, CashRegister, Value, Description FROM Settings WHERE KeyName = @p0", key).Rows.Cast<DataRow>().Single();
            Assert.Equal(Store, Convert.ToInt32(row["StoreId"]));
            Assert.Equal(DBNull.Value, row["CashRegister"]);
            Assert.Equal("A test setting", row["Description"]);

            Exec("UPDATE Settings SET Value = 'changed' WHERE KeyName = @p0", key);
            // Once the row exists, its stored value wins over any new default.
            Assert.Equal("changed", PosApp.GetSettingFromDataBase(key, null, "A test setting", "other"));
            // The same key for all stores is a setting of its own.
            Assert.Equal("global", SettingsHelper.GetSettingFromDataBase(keyName: key, storeId: null, description: "d", defaultValue: "global", isGlobal: true));
            // The global read writes a row with StoreId NULL, separate from the store's row, so
            // exactly one such row exists.
            Assert.Equal(1, Convert.ToInt32(Query("SELECT COUNT(*) FROM Settings WHERE KeyName = @p0 AND StoreId IS NULL", key).Rows[0][0]));

            // A typed setting of the program, as the store has it.
            Exec("DELETE FROM Settings WHERE KeyName = 'ManualMoneyMovementsPrintCount'");
            Exec("INSERT INTO Settings (KeyName, StoreId, Value, CreateTime) VALUES ('ManualMoneyMovementsPrintCount', @p0, '3', GETDATE())", Store);
            PosApp.StoreId = Store;
            Assert.Equal(3, PosApp.ManualMoneyMovementsPrintCount);
        }

        [Fact]
        public void TheLoggedInUserHasThePermissionsOfUserPermissions()
        {
            using (LoginForm form = new LoginForm(true))
                Assert.True(form.TryLogin("admin", "admin"));
            Assert.True(PosApp.User.CheckHasPermission("allowModifyQuantity"));
            // The permission is found under a different letter case, so names are matched
            // regardless of case.
            Assert.True(PosApp.User.CheckHasPermission("ALLOWADDNEWCONTACT"));
            Assert.False(PosApp.User.CheckHasPermission("NoSuchPermission"));
            // A user id with no permissions rows has none.
            Assert.False(new PosUser { UserId = Guid.NewGuid() }.CheckHasPermission("allowModifyQuantity"));
        }

        [Fact]
        public void TransactionSignaturesAreStoredAsAHashChain()
        {
            // A store id from 1000 up has no earlier signatures, so the first previous hash read
            // is null.
            int store = new Random().Next(1000, int.MaxValue);
            Guid first = Guid.NewGuid(), second = Guid.NewGuid(), dropped = Guid.NewGuid();
            Sign(store, first, true);
            // The signature made in the rolled-back transaction leaves no row, so the second
            // receipt chains to the first.
            Sign(store, dropped, false);
            Sign(store, second, true);

            DataRow[] rows = Query("SELECT TransactionId, PreviousSignatureHash, SignatureHash FROM TransactionsSignatures WHERE StoreId = @p0 ORDER BY CreateTime", store)
                .Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { first, second }, rows.Select(r => (Guid)r["TransactionId"]));
            Assert.Equal(DBNull.Value, rows[0]["PreviousSignatureHash"]);
            // With no previous hash, Hash covers only the receipt's fields.
            Assert.Equal(Hash(null, store, first), (byte[])rows[0]["SignatureHash"]);
            Assert.Equal((byte[])rows[0]["SignatureHash"], (byte[])rows[1]["PreviousSignatureHash"]);
            Assert.Equal(Hash((byte[])rows[0]["SignatureHash"], store, second), (byte[])rows[1]["SignatureHash"]);
        }

        /// <summary>Signs a receipt as the sale does: the newest receipt hash of the till, then the signature in the sale's transaction.</summary>
        static void Sign(int store, Guid receiptId, bool commit)
        {
            // This is the lookup the sale makes: the newest RECEIPT signature hash for the store
            // and till 1, matched on Type in any letter case.
            SqlCommand last = new SqlCommand("SELECT TOP 1 SignatureHash FROM TransactionsSignatures WHERE StoreId = @StoreId AND CashRegister = @CashRegister AND " +
                                             "UPPER(Type) = 'RECEIPT' ORDER BY CreateTime desc");
            last.Parameters.AddWithValue("@StoreId", store);
            last.Parameters.AddWithValue("@CashRegister", (byte)1);
            // The cast with as turns both no row (null) and a NULL hash (DBNull) into a null
            // previous hash.
            byte[] previous = DatabaseOperations.SqlExecuteScalar(last) as byte[];
            using (SqlConnection con = new SqlConnection(Cs))
            {
                con.Open();
                SqlTransaction tra = con.BeginTransaction();
                BbcCore.Signing.SignTransactionClass.SignTransaction(store, 1, receiptId, previous, "RECEIPT", con, tra);
                if (commit) tra.Commit(); else tra.Rollback();
            }
        }

        /// <summary>
        /// The SHA-256 of the previous hash's bytes followed by the UTF-8 bytes of the fields. For
        /// store 5000, the fields read "5000|1|RECEIPT|" followed by the Guid in its default
        /// hyphenated form. A null previous hash adds no bytes.
        /// </summary>
        static byte[] Hash(byte[] previous, int store, Guid receiptId)
        {
            byte[] fields = Encoding.UTF8.GetBytes(store + "|1|RECEIPT|" + receiptId);
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash((previous ?? new byte[0]).Concat(fields).ToArray());
        }
    }
}
