using Xunit;

// The tests share the program's static context (PosApp), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorvoVik.Tests
{
    /// <summary>The database that scripts/test.sh starts: MariaDB behind the SQL Server replacement.</summary>
    public static class TestDatabase
    {
        public const string ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=NorvoVik;User ID=sa;Password=norvovik;Encrypt=false";
    }
}
