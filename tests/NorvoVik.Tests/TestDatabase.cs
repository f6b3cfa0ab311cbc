using System;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

// The tests share the program's static context (PosApp), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorvoVik.Tests
{
    /// <summary>The database that scripts/test.sh starts: MariaDB behind the SQL Server replacement.</summary>
    public static class TestDatabase
    {
        public const string ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=NorvoVik;User ID=sa;Password=norvovik;Encrypt=false";
        /// <summary>Head office's database (NorvoVikHQ), as the program's HQRSync connection names it.</summary>
        public const string HeadOfficeConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=NorvoVikHQ;User ID=sa;Password=norvovik;Encrypt=false";

        /// <summary>Runs one statement and returns its first value; each value is bound to the parameter named with it.</summary>
        public static object Scalar(string sql, params (string Name, object Value)[] values)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                foreach (var value in values)
                    command.Parameters.AddWithValue(value.Name, value.Value ?? DBNull.Value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Like Scalar, with the values bound to @p0, @p1, ... in order.</summary>
        public static object ScalarAt(string sql, params object[] values)
        {
            return Scalar(sql, values.Select((value, i) => ("@p" + i, value)).ToArray());
        }
    }
}
