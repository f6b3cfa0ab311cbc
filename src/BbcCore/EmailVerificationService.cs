using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BbcCore
{
    /// <summary>
    /// The outside e-mail verification service (setting EmailVerificationServiceUrl): creating one
    /// asks the service to send the address the verification message of the template given, in the
    /// language given (null for the service's own). Nothing is sent while the setting
    /// EmailVerificationService is not "Enabled" or there is no address; a refusal of the service
    /// throws a WebException.
    /// </summary>
    public class EmailVerificationService
    {
        public EmailVerificationService(string email, string templateCode, string languageCode)
        {
            string enabled = SettingsHelper.GetSettingFromDataBase("EmailVerificationService", null, "Specifies if the Email Verification Service is enabled", "Disabled", true);
            if (enabled != "Enabled" || string.IsNullOrWhiteSpace(email))
                return;
            string url = SettingsHelper.GetSettingFromDataBase("EmailVerificationServiceUrl", null, "Address of the outside e-mail verification service", "", true);
            JObject request = new JObject { ["Email"] = email.Trim(), ["Template"] = templateCode, ["Language"] = languageCode };
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString(url.TrimEnd('/') + "/verifications", request.ToString());
            }
        }
    }
}
