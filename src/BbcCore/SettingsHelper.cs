using System;
using System.Data;
using System.Data.SqlClient;

namespace BbcCore
{
    /// <summary>
    /// Settings kept in the Settings table, one row per key and scope (store, till, user, machine).
    /// A setting read for the first time is written there with its default and description, so
    /// every setting the program knows can be found and changed in the database.
    /// </summary>
    public static class SettingsHelper
    {
        /// <summary>
        /// The value of keyName (after prefix). storeId names the store whose value is read; null,
        /// or isGlobal, reads the value shared by all stores. A storeId that is no Guid (callers
        /// pass a sub-key there, such as a terminal's "TerminalId") extends the key:
        /// "keyName.storeId". identityUser and machineName narrow the setting to that user or
        /// computer.
        /// </summary>
        public static string GetSettingFromDataBase(string keyName, string storeId, string description, string defaultValue = null, bool isGlobal = false,
            string identityUser = null, string prefix = null, string machineName = null)
        {
            return GetSetting(Defaults.ConnectionString, null, keyName, storeId, description, defaultValue, isGlobal, identityUser, prefix, machineName);
        }

        /// <summary>Like GetSettingFromDataBase; a storeId that is no number gives ownStore's value.</summary>
        internal static string GetSetting(string connectionString, int? ownStore, string keyName, string storeId, string description, string defaultValue,
            bool isGlobal, string identityUser, string prefix, string machineName, int? cashRegister = null)
        {
            int store;
            bool isStoreId = int.TryParse(storeId, out store);
            string key = prefix + keyName + (storeId != null && !isStoreId ? "." + storeId : "");
            SqlCommand command = new SqlCommand("SettingsGetValue", new SqlConnection(connectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@KeyName", key);
            command.Parameters.AddWithValue("@StoreId", isGlobal ? DBNull.Value : isStoreId ? store : (object)ownStore ?? DBNull.Value);
            command.Parameters.AddWithValue("@CashRegister", (object)cashRegister ?? DBNull.Value);
            command.Parameters.AddWithValue("@IdentityUser", (object)identityUser ?? DBNull.Value);
            command.Parameters.AddWithValue("@MachineName", (object)machineName ?? DBNull.Value);
            command.Parameters.AddWithValue("@Description", (object)description ?? DBNull.Value);
            command.Parameters.AddWithValue("@DefaultValue", (object)defaultValue ?? DBNull.Value);
            return DatabaseOperations.SqlExecuteScalar(command) as string;
        }

        /// <summary>
        /// Sets keyName for one store and till (a null till: the store's own value) to value, inside
        /// the caller's transaction. A new row takes description; an existing row keeps its own when
        /// description is null.
        /// </summary>
        public static void UpdateStoreSettings(SqlConnection connection, SqlTransaction transaction, int storeId, int? cashRegister, string keyName, string description, string value)
        {
            SqlCommand command = new SqlCommand("SettingsSetValue", connection, transaction) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@KeyName", keyName);
            command.Parameters.AddWithValue("@StoreId", storeId);
            command.Parameters.AddWithValue("@CashRegister", (object)cashRegister ?? DBNull.Value);
            command.Parameters.AddWithValue("@Description", (object)description ?? DBNull.Value);
            command.Parameters.AddWithValue("@Value", (object)value ?? DBNull.Value);
            DatabaseOperations.SqlExecuteNonQuery(command);
        }
    }
}
