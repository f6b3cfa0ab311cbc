// Stand-in: the far ends of the program's payment terminals, which these machines lack. One program, three listeners
// on 127.0.0.1 (ports in appsettings.json); start.sh builds and starts it, stop.sh stops it.
// - P17Device.cs: an Ingenico card terminal speaking "Protocollo 17" over TCP as P17Terminal does (STX payload ETX LRC
//   frames, ACKs); it approves payments unless the amount ends in ,99, keeps each terminal id's day (totals, STANs) for
//   voids, the totals read and the closure.
// - Satispay.cs: Satispay's business service (signed requests), keeping the payments customers send to the store.
// - Scalapay.cs: Scalapay's in-store service (barcode and pay-by-link orders), keeping the orders.
// Each has a "customer" side (/consumer/...) for the person at the counter. Activation/licence requests are refused.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace NorvoVik.PaymentServersStandIn;

sealed class Settings
{
    public int P17Port { get; set; } = 12346;
    public int SatispayPort { get; set; } = 18610;
    public int ScalapayPort { get; set; } = 18620;
    public string AcquirerId { get; set; } = "00000012345";
    public string AcquirerName { get; set; } = "CARTE DI CREDITO";
    public string CardNumber { get; set; } = "************4242";
    public Dictionary<string, string> SatispayKeys { get; set; } = new();
    public List<string> ScalapayApiKeys { get; set; } = new();
}

/// <summary>An HTTP error answer: status and message, sent as {"code", "message"}.</summary>
sealed class HttpError(int status, string message) : Exception(message)
{
    public int Status { get; } = status;
}

static class Program
{
    static void Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "appsettings.json");
        var cfg = JsonSerializer.Deserialize<Settings>(File.ReadAllText(path), new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip });
        new P17Device(cfg).Start();
        Serve(cfg.SatispayPort, new Satispay(cfg).Handle);
        Serve(cfg.ScalapayPort, new Scalapay(cfg).Handle);
        Console.WriteLine($"Payment stand-ins on 127.0.0.1: P17 terminal {cfg.P17Port}, Satispay {cfg.SatispayPort}, Scalapay {cfg.ScalapayPort}");
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Answers each request on port with handler's JSON (200), or an HttpError's status and message.</summary>
    static void Serve(int port, Func<HttpListenerRequest, string, JsonNode> handler)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    int status = 200;
                    JsonNode answer;
                    try
                    {
                        string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        lock (handler) answer = handler(context.Request, body);
                    }
                    catch (HttpError e) { status = e.Status; answer = new JsonObject { ["code"] = e.Status, ["message"] = e.Message }; }
                    catch (Exception e) when (e is JsonException or FormatException or InvalidOperationException or NullReferenceException)
                    { status = 400; answer = new JsonObject { ["code"] = 400, ["message"] = "Bad request: " + e.Message }; }
                    Console.WriteLine($"{port} {context.Request.HttpMethod} {context.Request.Url.PathAndQuery} -> {status}");
                    byte[] bytes = Encoding.UTF8.GetBytes(answer?.ToJsonString() ?? "{}");
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(bytes);
                    context.Response.Close();
                });
            }
        }) { IsBackground = true }.Start();
    }
}
