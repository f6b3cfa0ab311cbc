using System;
using System.Data.SqlClient;

namespace BbcCore
{
    /// <summary>
    /// The defaults of the data layer: the connection commands use when they bring none, and the
    /// level of the database the program runs on.
    /// </summary>
    public static partial class Defaults
    {
        /// <summary>Where a database sits in the chain head office, store server, till.</summary>
        public enum DBLevel
        {
            Sede,
            Loja,
            DBLevel2,
            DBLevel3,
            Lvl2 = DBLevel2
        }

        /// <summary>The till's own database.</summary>
        public static string ConnectionString
        {
            get { return NorvoVik.PosApp.LocalConnectionString; }
        }

        /// <summary>The level kept in the database's global setting DBLevel.</summary>
        public static DBLevel DatabaseLevel
        {
            get
            {
                string value = SettingsHelper.GetSettingFromDataBase("DBLevel", null, "Level of this database: Sede, Loja, DBLevel2 or DBLevel3", DBLevel.DBLevel2.ToString(), true);
                DBLevel level;
                return Enum.TryParse(value, true, out level) ? level : DBLevel.DBLevel2;
            }
        }

        /// <summary>
        /// True while the order still has the ModifyTime it was read with. Otherwise someone changed
        /// or removed it meanwhile: the user is told and false is returned.
        /// </summary>
        public static bool ValidateTimeStamp(Guid orderId, DateTime modifyTime, string connectionString)
        {
            SqlCommand command = new SqlCommand("SELECT ModifyTime FROM Orders WHERE OrderId = @OrderId", new SqlConnection(connectionString));
            command.Parameters.AddWithValue("@OrderId", orderId);
            object stored = DatabaseOperations.SqlExecuteScalar(command);
            if (stored is DateTime && (DateTime)stored == modifyTime)
                return true;
            Messages.ShowMessageExclamation("The order has been changed meanwhile. Load it again before going on.");
            return false;
        }
    }
}
