using BbcCore.TaxFree;

namespace NorvoVik
{
    public static partial class PosApp
    {
        private static GlobalBlueClient globalBlue;

        /// <summary>
        /// The Global Blue tax free service of this store and till, made from their settings on first
        /// use; a setting left empty is refused with its message.
        /// </summary>
        public static GlobalBlueClient globalBlueClient
        {
            get
            {
                return globalBlue ?? (globalBlue = new GlobalBlueClient(
                    Setting("GlobalBlueApiUrl", "Address of Global Blue's tax free API", ""),
                    Setting("GlobalBlueWebUrl", "Address of Global Blue's issuing web app", ""),
                    Setting("GlobalBlueUsername", "User of this store at Global Blue", ""),
                    Setting("GlobalBluePassword", "Password of this store's user at Global Blue", ""),
                    Setting("GlobalBlueDeskID", "Global Blue desk of this till", "", Scope.Till),
                    Setting("GlobalBlueShopID", "Global Blue shop id of this store", "")));
            }
            set { globalBlue = value; }
        }
    }
}
