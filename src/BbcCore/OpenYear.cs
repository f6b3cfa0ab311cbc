using System;
using System.Data;
using System.Data.SqlClient;

namespace BbcCore
{
    /// <summary>
    /// Opens a store's fiscal year: records it in StoreOpenYears and starts the store's yearly
    /// progressives (those it numbered by year the year before) again from zero.
    /// </summary>
    public static class OpenYear
    {
        /// <summary>True while the current year is not yet open for the store.</summary>
        public static bool ShouldExecuteOpenYear(string connectionString, int storeId)
        {
            SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM StoreOpenYears WHERE StoreId = @StoreId AND Year = @Year", new SqlConnection(connectionString));
            command.Parameters.AddWithValue("@StoreId", storeId);
            command.Parameters.AddWithValue("@Year", DateTime.Today.Year);
            return Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command)) == 0;
        }

        /// <summary>Opens the current year; an open year is opened again only with force.</summary>
        public static void ExecuteOpenYear(string connectionString, int storeId, bool force)
        {
            SqlCommand command = new SqlCommand("POSOpenYear", new SqlConnection(connectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", storeId);
            command.Parameters.AddWithValue("@Year", DateTime.Today.Year);
            command.Parameters.AddWithValue("@Reopen", force);
            DatabaseOperations.SqlExecuteNonQuery(command);
            LogHandling.LogMessageToDisk("Year " + DateTime.Today.Year + " opened for store " + storeId);
        }
    }
}
