using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorvoVik;

namespace BbcCore.Payments
{
    /// <summary>
    /// Scalapay's in-store service, reached with the store device's key: orders paid with the code
    /// the customer shows in the Scalapay app, and pay-by-link orders the customer pays on the link
    /// sent to them. The service's address is apiUrl, or the setting ScalapayApiUrl when null.
    /// </summary>
    public class ScalapayClient
    {
        private readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public ScalapayClient(string apiKey, string apiUrl)
        {
            apiUrl = apiUrl ?? PosApp.GetSettingFromDataBase("ScalapayApiUrl", null, "Address of the Scalapay in-store service", "https://api.scalapay.com");
            http.BaseAddress = new Uri(apiUrl.TrimEnd('/') + "/");
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", apiKey);
            http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>Charges amount to the customer whose app shows barcode; the answer's Status says whether it was charged.</summary>
        public Task<ScalapayOrderResponse> CreateBarcodeOrder(string barcode, decimal amount, string documentNumber, List<ScalapayItem> items)
        {
            return Send<ScalapayOrderResponse>(HttpMethod.Post, "v1/instore/orders", Order(amount, documentNumber, items, barcode, null), CancellationToken.None);
        }

        /// <summary>Sends the customer a link to pay amount; the order waits (its Token) until they pay.</summary>
        public Task<ScalapayOrderResponse> CreatePayByLinkOrder(decimal amount, string documentNumber, List<ScalapayItem> items, ScalapayPaymentRequestContact contact)
        {
            return Send<ScalapayOrderResponse>(HttpMethod.Post, "v2/instore/paybylink/orders", Order(amount, documentNumber, items, null, contact), CancellationToken.None);
        }

        /// <summary>The order token as it stands now.</summary>
        public Task<ScalapayOrderResponse> GetInstoreOrder(string token, CancellationToken cancellationToken)
        {
            return Send<ScalapayOrderResponse>(HttpMethod.Get, "v1/instore/orders/" + Uri.EscapeDataString(token), null, cancellationToken);
        }

        /// <summary>Withdraws the pay-by-link order token, so its link can no longer be paid.</summary>
        public Task VoidPayByLinkOrder(string token, string operatorId, CancellationToken cancellationToken)
        {
            return Send<JObject>(HttpMethod.Post, "v2/instore/paybylink/orders/" + Uri.EscapeDataString(token) + "/void", new { operatorId }, cancellationToken);
        }

        private static object Order(decimal amount, string documentNumber, List<ScalapayItem> items, string barcode, ScalapayPaymentRequestContact contact)
        {
            return new
            {
                barcode,
                totalAmount = Money(amount),
                merchantReference = documentNumber,
                items = (items ?? new List<ScalapayItem>()).Select(i => new { name = i.Name, quantity = i.Quantity, price = Money(i.Price), cashier = i.Cashier }),
                contact
            };
        }

        private static object Money(decimal amount)
        {
            return new { amount = amount.ToString("0.00", CultureInfo.InvariantCulture), currency = "EUR" };
        }

        /// <summary>Sends the request and reads the answer; an error answer throws with Scalapay's message.</summary>
        private async Task<T> Send<T>(HttpMethod method, string path, object body, CancellationToken cancellationToken)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, path);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await http.SendAsync(request, cancellationToken).ConfigureAwait(false);
            string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                string message = text;
                try { message = (string)JObject.Parse(text)["message"] ?? text; } catch (JsonException) { }
                throw new Exception("Scalapay answered " + (int)response.StatusCode + ": " + message);
            }
            return JsonConvert.DeserializeObject<T>(string.IsNullOrWhiteSpace(text) ? "{}" : text);
        }
    }

    /// <summary>A sold product of a Scalapay order.</summary>
    public class ScalapayItem
    {
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }

        /// <summary>The cashier who sold it; the first one named voids a pay-by-link order.</summary>
        public string Cashier { get; set; }
    }

    /// <summary>A Scalapay in-store order: its token, its status (charged, pending, declined, voided...) and why it was refused.</summary>
    public class ScalapayOrderResponse
    {
        public string Token { get; set; }
        public string Status { get; set; }
        public string LastEligibilityFeedback { get; set; }
    }

    /// <summary>Where a pay-by-link order sends its link.</summary>
    public class ScalapayPaymentRequestContact
    {
        [JsonProperty("emailAddress")] public string EmailAddress { get; set; }
        [JsonProperty("phoneCountryCode")] public string PhoneCountryCode { get; set; }
        [JsonProperty("phoneNumber")] public string PhoneNumber { get; set; }
        [JsonProperty("preferredLanguage")] public string PreferredLanguage { get; set; }
    }
}
