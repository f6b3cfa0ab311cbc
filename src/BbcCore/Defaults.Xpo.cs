using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace BbcCore
{
    public static partial class Defaults
    {
        /// <summary>A unit of work on the database named by connectionString, whose tables exist already.</summary>
        public static UnitOfWork CreateUnitOfWork(string connectionString)
        {
            return new UnitOfWork(XpoDefault.GetDataLayer(connectionString, AutoCreateOption.SchemaAlreadyExists));
        }

        /// <summary>A unit of work on the store server's database.</summary>
        public static UnitOfWork CreateStoreServerUnitOfWork()
        {
            return CreateUnitOfWork(NorvoVik.PosApp.RemoteConnectionString);
        }
    }
}
