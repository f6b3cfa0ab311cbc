// Stand-in for Satispay's business service (/g_business/v1). Every request must carry a valid HTTP signature
// (Authorization: Signature keyId=..., headers="(request-target) host date digest", rsa-sha256) made with the private
// key whose public key appsettings.json lists under that key id, and a Digest matching its body.
//   GET  /g_business/v1/payments?status=PENDING   the payments customers sent to the store, waiting: {"data": [...]}
//   GET  /g_business/v1/payments/{id}             one payment
//   PUT  /g_business/v1/payments/{id}             {"action": "ACCEPT" | "CANCEL"} a pending payment
//   POST /g_business/v1/payments                  {"flow": "REFUND", "amount_unit", "currency", "parent_payment_uid"}
//   POST /g_business/v1/authentication_keys       activation: always refused
// Customer side (no signature): POST /consumer/payments {"amount_unit", "name"} sends the store a payment.
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace NorvoVik.PaymentServersStandIn;

sealed class Satispay(Settings cfg)
{
    readonly Dictionary<string, JsonObject> payments = new();

    public JsonNode Handle(HttpListenerRequest request, string body)
    {
        string path = request.Url.AbsolutePath.TrimEnd('/'), method = request.HttpMethod;
        if (method == "POST" && path == "/consumer/payments")
        {
            var sent = JsonNode.Parse(body);
            return Add("TO_BUSINESS", (long)sent["amount_unit"], "PENDING", (string)sent["name"] ?? "Cliente", null);
        }
        if (!path.StartsWith("/g_business/v1/")) throw new HttpError(404, "Not found");
        // Activation is always refused here, with a 403. Satispay's own service answers this call
        // with a key id for the store's public key. As a result, a store can only use key ids
        // already listed in appsettings.json.
        if (path == "/g_business/v1/authentication_keys")
            throw new HttpError(403, "Activation refused: this service does not activate stores");
        CheckSignature(request, body);
        if (method == "GET" && path == "/g_business/v1/payments")
        {
            string status = request.QueryString["status"];
            var list = payments.Values.Where(p => (string)p["type"] == "TO_BUSINESS" && (status == null || (string)p["status"] == status));
            // has_more is always false here, because every matching payment is returned in one
            // list. Satispay's own service splits long lists into pages and sets has_more when
            // more follow.
            return new JsonObject { ["has_more"] = false, ["data"] = new JsonArray(list.Select(p => p.DeepClone()).ToArray()) };
        }
        if (method == "POST" && path == "/g_business/v1/payments")
        {
            var refund = JsonNode.Parse(body);
            if ((string)refund["flow"] != "REFUND") throw new HttpError(400, "Only refunds can be created here");
            var parent = Find((string)refund["parent_payment_uid"]);
            long amount = (long)refund["amount_unit"];
            long refunded = payments.Values.Where(p => (string)p["parent_payment_uid"] == (string)parent["id"]).Sum(p => (long)p["amount_unit"]);
            if ((string)parent["status"] != "ACCEPTED" || amount <= 0 || refunded + amount > (long)parent["amount_unit"])
                throw new HttpError(400, "Refund not allowed");
            return Add("REFUND_TO_CONSUMER", amount, "ACCEPTED", (string)parent["sender"]["name"], (string)parent["id"]);
        }
        var payment = Find(path["/g_business/v1/payments/".Length..]);
        if (method == "GET") return payment.DeepClone();
        if (method != "PUT") throw new HttpError(405, "Method not allowed");
        if ((string)payment["status"] != "PENDING") throw new HttpError(400, "Payment is " + payment["status"]);
        payment["status"] = (string)JsonNode.Parse(body)["action"] switch
        {
            "ACCEPT" => "ACCEPTED",
            "CANCEL" => "CANCELED",
            _ => throw new HttpError(400, "Unknown action")
        };
        return payment.DeepClone();
    }

    JsonObject Find(string id) => id != null && payments.TryGetValue(id, out var p) ? p : throw new HttpError(404, "Payment not found");

    JsonObject Add(string type, long amount, string status, string name, string parent)
    {
        if (amount <= 0) throw new HttpError(400, "Invalid amount");
        var payment = new JsonObject
        {
            ["id"] = Guid.NewGuid().ToString(), ["type"] = type, ["amount_unit"] = amount, ["currency"] = "EUR", ["status"] = status,
            ["sender"] = new JsonObject { ["name"] = name }, ["parent_payment_uid"] = parent, ["insert_date"] = DateTime.UtcNow.ToString("o")
        };
        payments[(string)payment["id"]] = payment;
        return (JsonObject)payment.DeepClone();
    }

    void CheckSignature(HttpListenerRequest request, string body)
    {
        string authorization = request.Headers["Authorization"] ?? "";
        if (!authorization.StartsWith("Signature ")) throw new HttpError(401, "Missing signature");
        var parts = authorization[10..].Split(',').Select(p => p.Trim().Split('=', 2)).Where(p => p.Length == 2)
            .ToDictionary(p => p[0], p => p[1].Trim('"'));
        if (!parts.TryGetValue("keyId", out var keyId) || !cfg.SatispayKeys.TryGetValue(keyId, out var publicKey))
            throw new HttpError(401, "Unknown key id");
        if (parts.GetValueOrDefault("headers") != "(request-target) host date digest") throw new HttpError(401, "The signature must cover (request-target) host date digest");
        string digest = "SHA-256=" + Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(body)));
        if (request.Headers["Digest"] != digest) throw new HttpError(401, "Digest does not match the body");
        string signed = string.Join("\n", parts["headers"].Split(' ').Select(h => h == "(request-target)"
            ? "(request-target): " + request.HttpMethod.ToLowerInvariant() + " " + request.Url.PathAndQuery
            : h + ": " + request.Headers[h]));
        using var rsa = RSA.Create();
        rsa.FromXmlString(publicKey);
        if (!parts.ContainsKey("signature") || !rsa.VerifyData(Encoding.UTF8.GetBytes(signed), Convert.FromBase64String(parts["signature"]),
                HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
            throw new HttpError(401, "Invalid signature");
    }
}
