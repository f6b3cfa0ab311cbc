using System;
using System.Data;
using System.Data.SqlClient;

namespace BbcCore
{
    /// <summary>
    /// Runs commands on their own connection, or on Defaults.ConnectionString when they have none.
    /// A connection that was closed is opened for the call and closed after it; one already open
    /// (with its transaction) is left as it is.
    /// </summary>
    public static class DatabaseOperations
    {
        public static int SqlExecuteNonQuery(SqlCommand command)
        {
            return Run(command, c => c.ExecuteNonQuery());
        }

        /// <summary>The first column of the first row: null with no row, DBNull for a NULL value.</summary>
        public static object SqlExecuteScalar(SqlCommand command)
        {
            return Run(command, c => c.ExecuteScalar());
        }

        public static DataTable SqlFillDataTable(SqlCommand command)
        {
            return Run(command, c =>
            {
                DataTable table = new DataTable();
                using (SqlDataAdapter adapter = new SqlDataAdapter(c))
                    adapter.Fill(table);
                return table;
            });
        }

        public static DataTable SqlFillDataTable(string commandText)
        {
            return SqlFillDataTable(new SqlCommand(commandText));
        }

        private static T Run<T>(SqlCommand command, Func<SqlCommand, T> run)
        {
            if (command.Connection == null)
                command.Connection = new SqlConnection(Defaults.ConnectionString);
            bool opened = command.Connection.State != ConnectionState.Open;
            if (opened)
                command.Connection.Open();
            try
            {
                return run(command);
            }
            finally
            {
                if (opened)
                    command.Connection.Close();
            }
        }
    }
}
