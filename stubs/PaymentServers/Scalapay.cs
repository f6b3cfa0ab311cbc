// Stand-in for Scalapay's in-store service. Requests carry "Authorization: Bearer <device key>", one of the keys
// appsettings.json lists. Amounts are {"amount": "12.50", "currency": "EUR"}.
//   POST /v1/instore/orders                      {"barcode", "totalAmount", "merchantReference", "items"}: charges the
//                                                customer whose code it is (declined above the code's limit, rejected
//                                                for an unknown or used code) -> {"token", "status", "lastEligibilityFeedback"}
//   POST /v2/instore/paybylink/orders            {"totalAmount", "merchantReference", "items", "contact"}: a pending order
//   GET  /v1/instore/orders/{token}              the order as it stands
//   POST /v2/instore/paybylink/orders/{token}/void  {"operatorId"}: withdraws a pending pay-by-link order
// Customer side (no key): POST /consumer/codes {"limit": "500.00"} gives the app's code {"barcode"};
// POST /consumer/orders/{token}/pay pays a pending pay-by-link order.
using System.Globalization;
using System.Net;
using System.Text.Json.Nodes;

namespace NorvoVik.PaymentServersStandIn;

sealed class Scalapay(Settings cfg)
{
    /// <summary>
    /// Orders and codes live only in this process's memory and are lost when it stops, unlike
    /// Scalapay's own service.
    /// </summary>
    readonly Dictionary<string, JsonObject> orders = new();
    readonly Dictionary<string, decimal?> codes = new();   // barcode -> limit, null once used
    readonly Random random = new();

    string NewToken() => new string(Enumerable.Range(0, 10).Select(_ => "ABCDEFGHJKLMNPQRSTUVWXYZ0123456789"[random.Next(34)]).ToArray());

    public JsonNode Handle(HttpListenerRequest request, string body)
    {
        string path = request.Url.AbsolutePath.TrimEnd('/'), method = request.HttpMethod;
        if (method == "POST" && path == "/consumer/codes")
        {
            string barcode = "SP" + random.NextInt64(1_000_000_000, 9_999_999_999);
            codes[barcode] = decimal.Parse((string)JsonNode.Parse(body)["limit"], CultureInfo.InvariantCulture);
            return new JsonObject { ["barcode"] = barcode };
        }
        if (method == "POST" && path.StartsWith("/consumer/orders/") && path.EndsWith("/pay"))
        {
            var order = Find(path.Split('/')[3]);
            if ((string)order["status"] != "pending") throw new HttpError(400, "Order is " + order["status"]);
            order["status"] = "charged";
            return Public(order);
        }
        string authorization = request.Headers["Authorization"] ?? "";
        if (!authorization.StartsWith("Bearer ") || !cfg.ScalapayApiKeys.Contains(authorization[7..]))
            throw new HttpError(401, "Invalid device key");
        if (method == "POST" && path == "/v1/instore/orders")
        {
            var sent = JsonNode.Parse(body);
            var order = NewOrder(sent, "barcode");
            string barcode = (string)sent["barcode"];
            if (barcode == null || !codes.TryGetValue(barcode, out var limit) || limit == null)
                Refuse(order, "rejected", "Codice Scalapay non valido o gia usato");
            else if ((decimal)order["amount"] > limit)
                Refuse(order, "declined", "Importo oltre il limite di spesa del cliente");
            else
            {
                order["status"] = "charged";
                codes[barcode] = null;
            }
            return Public(order);
        }
        if (method == "POST" && path == "/v2/instore/paybylink/orders")
        {
            var sent = JsonNode.Parse(body);
            var contact = sent["contact"];
            if (string.IsNullOrWhiteSpace((string)contact?["emailAddress"]) && string.IsNullOrWhiteSpace((string)contact?["phoneNumber"]))
                throw new HttpError(400, "A pay-by-link order needs the customer's e-mail or phone");
            var order = NewOrder(sent, "paybylink");
            order["status"] = "pending";
            order["contact"] = contact.DeepClone();
            return Public(order);
        }
        if (method == "GET" && path.StartsWith("/v1/instore/orders/"))
            return Public(Find(path.Split('/')[4]));
        if (method == "POST" && path.StartsWith("/v2/instore/paybylink/orders/") && path.EndsWith("/void"))
        {
            var order = Find(path.Split('/')[5]);
            if ((string)order["status"] != "pending") throw new HttpError(400, "Order is " + order["status"]);
            order["status"] = "voided";
            order["voidedBy"] = (string)JsonNode.Parse(body)?["operatorId"];
            return Public(order);
        }
        throw new HttpError(404, "Not found");
    }

    JsonObject NewOrder(JsonNode sent, string flow)
    {
        decimal amount = decimal.Parse((string)sent["totalAmount"]["amount"], CultureInfo.InvariantCulture);
        if (amount <= 0) throw new HttpError(400, "Invalid amount");
        var order = new JsonObject
        {
            ["token"] = NewToken(), ["flow"] = flow, ["amount"] = amount, ["merchantReference"] = (string)sent["merchantReference"],
            ["items"] = sent["items"]?.DeepClone(), ["status"] = "created"
        };
        orders[(string)order["token"]] = order;
        return order;
    }

    static void Refuse(JsonObject order, string status, string feedback)
    {
        order["status"] = status;
        order["lastEligibilityFeedback"] = feedback;
    }

    JsonObject Find(string token) => orders.TryGetValue(token, out var o) ? o : throw new HttpError(404, "Order not found");

    static JsonNode Public(JsonObject order) => new JsonObject
    {
        ["token"] = (string)order["token"], ["status"] = (string)order["status"], ["lastEligibilityFeedback"] = (string)order["lastEligibilityFeedback"],
        ["amount"] = (decimal)order["amount"], ["merchantReference"] = (string)order["merchantReference"]
    };
}
