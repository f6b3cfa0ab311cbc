using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorvoVik;

namespace BbcCore.Payments
{
    /// <summary>
    /// The store's side of Satispay's business service: the payments customers send to the store,
    /// accepted or cancelled by the cashier, and refunds of accepted ones. Every request is signed
    /// with the store's RSA key (HTTP signature over request target, host, date and body digest)
    /// under the key id Satispay gave it. The service's address is the setting SatispayApiUrl.
    /// </summary>
    public class SatispayClient
    {
        private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string apiUrl;

        public string KeyId { get; }
        public string PrivateKey { get; }
        public string PublicKey { get; }

        public SatispayClient(string keyId, string privateKey, string publicKey)
        {
            KeyId = keyId;
            PrivateKey = privateKey;
            PublicKey = publicKey;
            apiUrl = PosApp.GetSettingFromDataBase("SatispayApiUrl", null, "Address of the Satispay business service", "https://authservices.satispay.com").TrimEnd('/');
        }

        /// <summary>False when a key of client is null or empty.</summary>
        public bool CheckEmptyKeysErrors(SatispayClient client)
        {
            return !string.IsNullOrEmpty(client.KeyId) && !string.IsNullOrEmpty(client.PrivateKey) && !string.IsNullOrEmpty(client.PublicKey);
        }

        /// <summary>
        /// Activates the store with the code Satispay's dashboard shows: sends the store's new public
        /// key (from a client made without keys) and returns the key id Satispay gives it.
        /// </summary>
        public string Activate(string activationCode, string publicKey)
        {
            return (string)Send(HttpMethod.Post, "/g_business/v1/authentication_keys", new { public_key = publicKey, token = activationCode })["key_id"];
        }

        /// <summary>The payments customers sent to the store that wait for the cashier (amounts in cents).</summary>
        public List<SatispayPayment> GetPendingPaymentsList()
        {
            JObject page = Send(HttpMethod.Get, "/g_business/v1/payments?status=PENDING", null);
            return page["data"].ToObject<List<SatispayPayment>>();
        }

        /// <summary>Accepts the pending payment paymentId: the customer is charged.</summary>
        public void AcceptPayment(string paymentId)
        {
            UpdatePayment(paymentId, "ACCEPT", "ACCEPTED");
        }

        /// <summary>Refuses the pending payment paymentId.</summary>
        public void CancelPayment(string paymentId)
        {
            UpdatePayment(paymentId, "CANCEL", "CANCELED");
        }

        /// <summary>Gives the customer of the accepted payment paymentId back amount.</summary>
        public void VoidPayment(string paymentId, decimal amount)
        {
            JObject refund = Send(HttpMethod.Post, "/g_business/v1/payments", new
            {
                flow = "REFUND",
                amount_unit = (long)Math.Round(amount * 100m, MidpointRounding.AwayFromZero),
                currency = "EUR",
                parent_payment_uid = paymentId
            });
            if ((string)refund["status"] != "ACCEPTED")
                throw new Exception("Satispay refused the refund of payment " + paymentId + ": " + refund["status"]);
        }

        private void UpdatePayment(string paymentId, string action, string expectedStatus)
        {
            JObject payment = Send(HttpMethod.Put, "/g_business/v1/payments/" + Uri.EscapeDataString(paymentId), new { action });
            if ((string)payment["status"] != expectedStatus)
                throw new Exception("Satispay payment " + paymentId + " is " + payment["status"] + ".");
        }

        /// <summary>Sends the signed request and returns the answer; an error answer throws with Satispay's message.</summary>
        private JObject Send(HttpMethod method, string pathAndQuery, object body)
        {
            string json = body == null ? "" : JsonConvert.SerializeObject(body);
            Uri uri = new Uri(apiUrl + pathAndQuery);
            string date = DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture);
            string digest;
            using (SHA256 sha = SHA256.Create())
                digest = "SHA-256=" + Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(json)));
            string signed = "(request-target): " + method.Method.ToLowerInvariant() + " " + uri.PathAndQuery + "\n" +
                "host: " + uri.Authority + "\ndate: " + date + "\ndigest: " + digest;
            HttpRequestMessage request = new HttpRequestMessage(method, uri);
            request.Headers.TryAddWithoutValidation("Date", date);
            request.Headers.TryAddWithoutValidation("Digest", digest);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            // A client without a key (one that activates the store) cannot sign.
            if (KeyId != null)
                using (RSA rsa = RSA.Create())
                {
                    rsa.FromXmlString(PrivateKey);
                    string signature = Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(signed), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
                    request.Headers.TryAddWithoutValidation("Authorization", "Signature keyId=\"" + KeyId + "\", algorithm=\"rsa-sha256\", " +
                        "headers=\"(request-target) host date digest\", signature=\"" + signature + "\"");
                }
            if (body != null)
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");

            // Run off the caller's context, so the window's thread can wait for the answer.
            HttpResponseMessage response = Task.Run(() => http.SendAsync(request)).GetAwaiter().GetResult();
            string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            JObject answer = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
            if (!response.IsSuccessStatusCode)
                throw new Exception("Satispay answered " + (int)response.StatusCode + ": " + (answer["message"] ?? text));
            return answer;
        }
    }

    /// <summary>A payment a customer sent to the store, as Satispay lists it.</summary>
    public class SatispayPayment
    {
        [JsonProperty("id")] public string Id { get; set; }

        /// <summary>The amount in cents as Satispay sends it; the payment window turns it into currency units.</summary>
        [JsonProperty("amount_unit")] public decimal AmountToPay { get; set; }

        [JsonProperty("currency")] public string Currency { get; set; }
        [JsonProperty("status")] public string Status { get; set; }
        [JsonProperty("sender")] private JObject sender = null;

        public string CustomerName { get { return (string)sender?["name"]; } }
    }

    /// <summary>The Satispay keys of the store are not set.</summary>
    public class SatispayParametersException : Exception
    {
        public SatispayParametersException(string message) : base(message) { }
    }
}
