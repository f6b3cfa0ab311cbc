using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorvoVik.Properties;

namespace BbcCore.TaxFree
{
    /// <summary>
    /// Global Blue's tax free service as one desk of a shop uses it: its API (ApiUrl) gives session
    /// tokens and the countries it knows; its issuing web app (WebUrl, shown by GlobalBlueForm)
    /// issues the form and sends back, in the page's EvtPdfPrint event, what it issued.
    /// </summary>
    public class GlobalBlueClient
    {
        private readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private List<GlobalBlueCountry> countries;

        /// <summary>Every value is needed: a missing one is refused with its message.</summary>
        public GlobalBlueClient(string apiUrl, string webUrl, string username, string password, string deskID, string shopID)
        {
            foreach (var (value, message) in new[] { (apiUrl, Resources.MissingGlobalBlueApiUrl), (webUrl, Resources.MissingGlobalBlueWebUrl),
                (username, Resources.MissingGlobalBlueUsername), (password, Resources.MissingGlobalBluePassword),
                (deskID, Resources.MissingGlobalBlueDeskID), (shopID, Resources.MissingGlobalBlueShopID) })
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException(message);
            ApiUrl = apiUrl.TrimEnd('/');
            WebUrl = webUrl;
            Username = username;
            Password = password;
            DeskID = deskID;
            ShopID = shopID;
        }

        public string ApiUrl { get; }
        public string WebUrl { get; }
        public string Username { get; }
        public string Password { get; }
        public string DeskID { get; }
        public string ShopID { get; }

        /// <summary>The countries Global Blue knows, with their ISO 3166 numeric and alpha-2 codes (read once).</summary>
        public List<GlobalBlueCountry> Countries
        {
            get { return countries ?? (countries = Send(HttpMethod.Get, "countries", null, GetToken()).ToObject<List<GlobalBlueCountry>>()); }
        }

        /// <summary>A new session token of the desk's user.</summary>
        public string GetToken()
        {
            return (string)Send(HttpMethod.Post, "token", new { username = Username, password = Password }, null)["token"];
        }

        /// <summary>
        /// What the EvtPdfPrint event of an issued form says: the shop invoice number, gross and
        /// refund amounts, the traveller's country of residence (ISO alpha-2), the form's document
        /// id, the travel document's type and expiry, first name, e-mail, mobile, last name, birth
        /// date, nationality and the travel document's number. The receipt the form was issued for
        /// (by its barcode) is marked with the document id in the database of connectionString.
        /// </summary>
        public (string ShopInvoiceNumber, decimal GrossAmount, decimal RefundAmount, string CountryCodeISO2, string DocumentId, string DocumentType,
            string DocumentExpiryDate, string FirstName, string Email, string MobileNumber, string LastName, string DateOfBirth, string Nationality,
            string DocumentNumber) ParseIssueResponseContent(string responseContent, string connectionString)
        {
            JToken data = JObject.Parse(responseContent)["Data"], traveller = data["traveller"], document = traveller["travelDocument"];
            int? country = (int?)traveller["countryOfResidence"]?["numericCode"];
            string documentId = (string)data["documentIdentifier"];

            SqlCommand command = new SqlCommand("UPDATE Receipts SET TaxFreeCode = @DocumentId WHERE ReceiptBarcode = @Barcode", new SqlConnection(connectionString));
            command.Parameters.AddWithValue("@DocumentId", documentId);
            command.Parameters.AddWithValue("@Barcode", (string)data["receiptBarcode"] ?? "");
            DatabaseOperations.SqlExecuteNonQuery(command);

            return ((string)data["shopInvoiceNumber"], (decimal)data["grossAmount"], (decimal)data["refundAmount"],
                Countries.FirstOrDefault(c => c.CountryCode == country)?.AlpCode2, documentId, (string)document["documentType"],
                (string)document["documentExpiryDate"], (string)traveller["firstName"], (string)traveller["email"], (string)traveller["mobileNumber"],
                (string)traveller["lastName"], (string)traveller["dateOfBirth"], (string)traveller["nationality"]?["icaoCode"], (string)document["documentNumber"]);
        }

        /// <summary>Sends the request to the API and reads its JSON answer; an error answer throws with Global Blue's message.</summary>
        private JToken Send(HttpMethod method, string path, object body, string token)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, ApiUrl + "/" + path);
            if (token != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            HttpResponseMessage response = http.SendAsync(request).GetAwaiter().GetResult();
            JToken answer = JToken.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            if (!response.IsSuccessStatusCode)
                throw new Exception(Resources.GlobalBlueGenericServerErrorMessage + Environment.NewLine + answer["message"]);
            return answer;
        }
    }

    /// <summary>A country as Global Blue knows it: CountryCode is its ISO 3166 numeric code.</summary>
    public class GlobalBlueCountry
    {
        public int CountryCode { get; set; }
        public string AlpCode2 { get; set; }
        public string Name { get; set; }
    }
}
