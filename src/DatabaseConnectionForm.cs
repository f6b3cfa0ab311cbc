using System;
using System.IO;
using System.Xml.Linq;
using DevExpress.XtraEditors;

namespace NorvoVik
{
    /// <summary>
    /// The connection strings that the user set on this machine. They are kept in
    /// connectionStrings.config in the user's application data folder, in the same form as the
    /// program's own settings, and take the place of those settings.
    /// </summary>
    public partial class DatabaseConnectionForm : XtraForm
    {
        public static string UserConnectionStringsFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "NorvoVik", "connectionStrings.config");
            }
        }

        public static void ApplyUserDefinedConnectionStrings()
        {
            if (!File.Exists(UserConnectionStringsFile))
                return;
            foreach (XElement add in XDocument.Load(UserConnectionStringsFile).Descendants("add"))
            {
                string value = (string)add.Attribute("connectionString");
                if (string.IsNullOrWhiteSpace(value))
                    continue;
                switch ((string)add.Attribute("name"))
                {
                    case "Local": PosApp.LocalConnectionString = value; break;
                    case "Remote": PosApp.RemoteConnectionString = value; break;
                    case "Central": PosApp.CentralServerConnectionString = value; break;
                    case "HQRSync": PosApp.HQRSyncConnectionString = value; break;
                }
            }
        }
    }
}
