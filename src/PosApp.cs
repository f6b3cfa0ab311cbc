using System;
using System.Configuration;

namespace NorvoVik
{
    /// <summary>
    /// The program's context: the databases it works on and the user logged in.
    /// </summary>
    public static partial class PosApp
    {
        /// <summary>The till's own database.</summary>
        public static string LocalConnectionString { get; set; } = ConnectionStringSetting("Local");

        /// <summary>The store server's database.</summary>
        public static string RemoteConnectionString { get; set; } = ConnectionStringSetting("Remote");

        /// <summary>The head office's database.</summary>
        public static string CentralServerConnectionString { get; set; } = ConnectionStringSetting("Central");

        /// <summary>The database that runs the sync procedures.</summary>
        public static string HQRSyncConnectionString { get; set; } = ConnectionStringSetting("HQRSync");

        /// <summary>The user who logged in.</summary>
        public static PosUser User { get; set; }

        private static string ConnectionStringSetting(string name)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[name];
            return setting == null ? null : setting.ConnectionString;
        }
    }

    public partial class PosUser
    {
        public Guid UserId { get; set; }
        public int UserCode { get; set; }
        public string UserName { get; set; }
    }
}
