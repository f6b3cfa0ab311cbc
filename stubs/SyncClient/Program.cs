// Stand-in for the maker's SyncClient.exe, the separate sync program of multi-brand stores, which
// Sync.StartSyncClient (src/Sync/DataSync.cs) starts and waits for. It runs the head office
// procedure its argument names (MasterSync: SyncDBLevel, SyncInPos: SyncInPOS, SyncOutPos:
// SyncOutPOS) for the store and till of its SyncClient.exe.config, and exits 0, or 1 on failure.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

static class Program
{
    static int Main(string[] args)
    {
        string procedure = args.Length == 0 ? null
            : args[0] == "MasterSync" ? "SyncDBLevel" : args[0] == "SyncInPos" ? "SyncInPOS" : args[0] == "SyncOutPos" ? "SyncOutPOS" : null;
        if (procedure == null)
        {
            Console.Error.WriteLine("Usage: SyncClient MasterSync|SyncInPos|SyncOutPos");
            return 1;
        }
        try
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["HQRSync"].ConnectionString))
            {
                SqlCommand command = new SqlCommand(procedure, connection) { CommandType = CommandType.StoredProcedure, CommandTimeout = 0 };
                command.Parameters.AddWithValue("@StoreId", int.Parse(ConfigurationManager.AppSettings["StoreId"]));
                command.Parameters.AddWithValue("@CashRegister", byte.Parse(ConfigurationManager.AppSettings["CashRegister"]));
                connection.Open();
                command.ExecuteNonQuery();
            }
            Console.WriteLine(args[0] + " done.");
            return 0;
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(args[0] + " failed: " + ex.Message);
            return 1;
        }
    }
}
