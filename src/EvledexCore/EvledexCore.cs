using System.Data;
using System.Data.SqlClient;

// EvledexCore is the older name of the maker's core library; the invoice report
// (Reports/IposInvoiceReport.cs) still calls its log and database helpers, which behave as BbcCore's.
namespace EvledexCore
{
    /// <summary>Writes to the program's day log (see <see cref="BbcCore.LogHandling"/>).</summary>
    public static class LogHandling
    {
        public static void LogMessageToDisk(string message) => BbcCore.LogHandling.LogMessageToDisk(message);
    }

    /// <summary>
    /// Runs a command on its own connection and transaction, opening a closed connection only for
    /// the call (see <see cref="BbcCore.DatabaseOperations"/>).
    /// </summary>
    public static class DatabaseOperations
    {
        public static int SqlExecuteNonQuery(SqlCommand command) => BbcCore.DatabaseOperations.SqlExecuteNonQuery(command);

        /// <summary>The first column of the first row: null with no row, DBNull for a NULL value.</summary>
        public static object SqlExecuteScalar(SqlCommand command) => BbcCore.DatabaseOperations.SqlExecuteScalar(command);

        public static DataTable SqlFillDataTable(SqlCommand command) => BbcCore.DatabaseOperations.SqlFillDataTable(command);
    }
}
