// Stand-in: a small SQL Server replacement that hands the work to MariaDB. SQL Server is not on these machines;
// this TDS listener (127.0.0.1, port from appsettings.json, 1433 by default) lets the program keep using
// System.Data.SqlClient unchanged, and runs every batch and procedure call on MariaDB (start.sh starts both).
//
// Conventions for the MariaDB side (src/Database/*.sql):
// - Database: the login's Initial Catalog names the MariaDB database (NorvoVik); `[Db].[dbo].Name` selects another.
//   MariaDB runs with lower_case_table_names=1 and utf8mb4_general_ci, so names and comparisons ignore case.
// - Types sent back: INT/SMALLINT/BIGINT → int/smallint/bigint, TINYINT → tinyint (byte), TINYINT(1)/BOOL/BIT(1) → bit,
//   DECIMAL → decimal (also for money), DATETIME/TIMESTAMP → datetime, DATE → date, TIME → time, FLOAT/DOUBLE →
//   real/float, text types → nvarchar, BLOB/VARBINARY → varbinary. uniqueidentifier ⇔ MariaDB `UUID` (CHAR(36) reads
//   the same way); Guid parameters are sent as the textual 'xxxxxxxx-xxxx-…' form. A computed BIGINT (COUNT(*), …)
//   whose values fit comes back as int, as SQL Server's would.
// - Procedures: TDS names the parameters, MariaDB takes them by position: `@StoreId` binds the MariaDB parameter named
//   `StoreId` or `p_StoreId` (case-insensitive); a parameter the call leaves out gets NULL. OUT/INOUT parameters come
//   back as output parameters. Return value: a procedure that returns a value does `SET @RETURN_VALUE = n;` — the
//   stand-in sets @RETURN_VALUE to NULL before the CALL and sends it back as the return status (0 when NULL).
// - T-SQL accepted in batches and sp_executesql (see TSql.cs): TOP n, GETDATE(), LEN, ISNULL, [names], dbo./db.dbo.
//   names, N'…', IF [NOT] EXISTS (…) … ELSE …, EXEC name @p = … (sp_… without a database is master's), BEGIN TRAN /
//   COMMIT / ROLLBACK, SET NOCOUNT and other session options (ignored), USE. Anything else goes to MariaDB as written
//   (so MariaDB SQL works too); a batch that starts with CREATE PROCEDURE / FUNCTION / TRIGGER is passed through whole,
//   in MariaDB dialect.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using MySqlConnector;

namespace NorvoVik.SqlServerStandIn;

sealed class Settings
{
    public int ListenPort { get; set; } = 1433;
    public string MariaDbSocket { get; set; } = "";
    public string MariaDbHost { get; set; } = "127.0.0.1";
    public int MariaDbPort { get; set; } = 3307;
    public string MariaDbUser { get; set; } = "norvovik";
    public string MariaDbPassword { get; set; } = "norvovik";
    public string DefaultDatabase { get; set; } = "NorvoVik";
    public string Login { get; set; } = "sa"; // the one SQL login accepted (name ignores case)
    public string Password { get; set; } = "norvovik";

    public string MariaDbConnectionString() => new MySqlConnectionStringBuilder
    {
        Server = MariaDbSocket != "" ? MariaDbSocket : MariaDbHost,
        Port = (uint)MariaDbPort,
        ConnectionProtocol = MariaDbSocket != "" ? MySqlConnectionProtocol.UnixSocket : MySqlConnectionProtocol.Tcp,
        UserID = MariaDbUser,
        Password = MariaDbPassword,
        CharacterSet = "utf8mb4",
        AllowUserVariables = true,
        GuidFormat = MySqlGuidFormat.Char36,
        TreatTinyAsBoolean = true,
        ConvertZeroDateTime = true,
        Pooling = false,
        DefaultCommandTimeout = 0,
    }.ConnectionString;
}

static class Program
{
    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "appsettings.json");
        var cfg = File.Exists(path) ? JsonSerializer.Deserialize<Settings>(File.ReadAllText(path), new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip }) : new Settings();
        var listener = new TcpListener(IPAddress.Loopback, cfg.ListenPort);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{cfg.ListenPort}, MariaDB at {(cfg.MariaDbSocket != "" ? cfg.MariaDbSocket : cfg.MariaDbHost + ":" + cfg.MariaDbPort)}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(client, cfg).Run()) { IsBackground = true }.Start();
        }
    }
}
