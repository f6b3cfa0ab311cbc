namespace BbcCore
{
    /// <summary>The captions of the privacy authorizations, shared by the contact editors and the privacy form.</summary>
    public static class CustomResources
    {
        public const string AuthMarketingAnalysis = "Marketing analysis";
        public const string AuthMarketingNotifications = "Marketing notifications";
        public const string AuthSensitiveData = "Sensitive data";
        public const string Auth3dPartiesAnalysis = "Analysis by third parties";
    }
}
