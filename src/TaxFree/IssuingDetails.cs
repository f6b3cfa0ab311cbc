/*
 * Process-wide static store for the Global Blue login values, written by GlobalBlueForm before it
 * builds the auto-login POST from them.
 */
namespace NorvoVik.TaxFree
{
    public static class IssuingDetails
    {
        public static string ApiURL { get; set; }
        public static string IntegraWebUrl { get; set; }
        public static string IssueModel { get; set; }
        public static string Language { get; set; }
        public static string Password { get; set; }
        public static string SessionToken { get; set; }
        public static string Username { get; set; }
    }
}
