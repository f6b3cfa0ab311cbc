namespace BackOffice
{
    /// <summary>The back office's context as the till sees it: its remote database is the till's store server.</summary>
    public static class BOApp
    {
        public static string RemoteConnectionString
        {
            get { return NorvoVik.PosApp.RemoteConnectionString; }
        }
    }
}
