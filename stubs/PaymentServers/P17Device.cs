// Stand-in for an Ingenico card terminal on the network, speaking "Protocollo 17" as the program's P17Terminal does.
// Frames are STX + payload + ETX + LRC (XOR of all bytes, then ^ 0x7F); each frame is answered with ACK ETX LRC
// (06 03 7A), or NAK when its LRC is wrong. A payload starts with the 8-character terminal id and the message type:
//   0E r        receipt to the till: r = 1 yes, 2 no (no answer but the ACK)
//   0P ...      payment: cash register(8) GT flag(1) 0000 amount in cents(8) ...  -> progress frame, then the result
//   0A ...      refund:  cash register(8) 00000 amount in cents(8) ...
//   0S ...      reversal (void): cash register(8) STAN(6) 00
//   0T ...      totals of the day;   0C ...  closure of the day (answers the totals, then starts a new day)
// A result is TID + type + code (00 done, 01 refused) + fields at the offsets P17Terminal reads; the till ACKs it. With
// receipts on, the receipt follows in frames TID + "0R" + text (24-character lines), the last one ending with ESC.
// Payments whose amount ends in ,99 are declined. Each terminal id keeps its own day and STAN counter.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace NorvoVik.PaymentServersStandIn;

sealed class P17Device(Settings cfg)
{
    const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15, ESC = 0x1B;

    sealed class Transaction
    {
        public string Stan;
        public long Cents;
        public bool Reversed;
    }

    /// <summary>One terminal id's day: its balance and approved payments, and its STAN counter.</summary>
    sealed class Day
    {
        public long Balance, Count;
        public int NextStan = 1;
        public List<Transaction> Payments = new();
    }

    readonly Dictionary<string, Day> days = new();

    public void Start()
    {
        var listener = new TcpListener(IPAddress.Loopback, cfg.P17Port);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    static byte Lrc(IEnumerable<byte> bytes) => (byte)(bytes.Aggregate(0, (x, b) => x ^ b) ^ 0x7F);

    static byte[] Frame(string payload)
    {
        var bytes = new List<byte> { STX };
        bytes.AddRange(Encoding.ASCII.GetBytes(payload));
        bytes.Add(ETX);
        bytes.Add(Lrc(bytes));
        return bytes.ToArray();
    }

    void Session(TcpClient client)
    {
        using var _ = client;
        var stream = client.GetStream();
        bool receipts = false;
        try
        {
            while (true)
            {
                // A frame: STX ... ETX LRC. Anything before STX (stray ACKs) is skipped.
                int b;
                while ((b = stream.ReadByte()) != STX) if (b < 0) return;
                var frame = new List<byte> { STX };
                while ((b = stream.ReadByte()) != ETX) { if (b < 0) return; frame.Add((byte)b); }
                frame.Add(ETX);
                int lrc = stream.ReadByte();
                if (lrc < 0) return;
                if (Lrc(frame) != lrc) { stream.Write([NAK, ETX, Lrc([NAK, ETX])]); continue; }
                stream.Write([ACK, ETX, Lrc([ACK, ETX])]);

                string payload = Encoding.ASCII.GetString(frame.ToArray(), 1, frame.Count - 2);
                if (payload.Length < 10) continue;
                string tid = payload[..8], type = payload.Substring(8, 2);
                Console.WriteLine($"P17 {tid} {type} {string.Join(' ', payload[10..].Split(' ', StringSplitOptions.RemoveEmptyEntries))}");
                if (type == "0E") { receipts = payload.Length > 10 && payload[10] == '1'; continue; }
                if (type == "0P")
                {
                    // The customer's card step: a progress frame (0x01 + 20 characters + 0x04), not acknowledged.
                    stream.Write([0x01, .. Encoding.ASCII.GetBytes("INSERIRE CARTA".PadRight(20)), 0x04]);
                    Thread.Sleep(300);
                }
                string[] receipt;
                string answer;
                lock (days) answer = Answer(tid, type, payload, out receipt);
                if (!Send(stream, Frame(tid + type + answer))) return;
                if (receipts && receipt != null)
                {
                    // Receipt frames of up to 8 lines; ESC ends the last.
                    for (int i = 0; i < receipt.Length; i += 8)
                    {
                        string text = string.Concat(receipt.Skip(i).Take(8).Select(l => l.PadRight(24)[..24] + "\n"));
                        if (!Send(stream, Frame(tid + "0R" + text + (i + 8 >= receipt.Length ? "\x1B" : "")))) return;
                    }
                }
            }
        }
        catch (IOException) { }
    }

    /// <summary>Sends frame until the till ACKs it (three tries); false when the till has gone.</summary>
    static bool Send(NetworkStream stream, byte[] frame)
    {
        for (int attempt = 0; attempt < 3; attempt++)
        {
            stream.Write(frame);
            var ack = new byte[3];
            for (int read = 0; read < 3;)
            {
                int n = stream.Read(ack, read, 3 - read);
                if (n <= 0) return false;
                read += n;
            }
            if (ack[0] == ACK) return true;
        }
        return false;
    }

    static string Field(string value, int width) => (value ?? "").PadRight(width)[..width];
    static string Amount16(long cents) => cents < 0 ? "-" + (-cents).ToString("D15", CultureInfo.InvariantCulture) : cents.ToString("D16", CultureInfo.InvariantCulture);
    static string Euro(long cents) => (cents / 100m).ToString("N2", CultureInfo.InvariantCulture).Replace(",", "_").Replace(".", ",").Replace("_", ".");

    /// <summary>The result fields (from the code on) of the request, and the receipt lines that go with it.</summary>
    string Answer(string tid, string type, string payload, out string[] receipt)
    {
        if (!days.TryGetValue(tid, out var day)) days[tid] = day = new Day();
        var now = DateTime.Now;
        string time = now.ToString("HHmmss") + " ";
        receipt = null;
        switch (type)
        {
            case "0P":
            {
                long cents = long.Parse(payload.Substring(23, 8), CultureInfo.InvariantCulture);
                string stan = (day.NextStan++).ToString("D6");
                if (cents % 100 == 99)
                {
                    receipt = ["PAGAMENTO", "TID " + tid, "IMPORTO EUR " + Euro(cents), "TRANSAZIONE NEGATA"];
                    return "01" + Field("TRANSAZIONE NEGATA", 24) + Field("", 11) + "2" + Field(cfg.AcquirerId, 11) + stan;
                }
                day.Payments.Add(new Transaction { Stan = stan, Cents = cents });
                day.Balance += cents;
                day.Count++;
                receipt = ["PAGAMENTO", "TID " + tid + " STAN " + stan, "CARTA " + cfg.CardNumber, "IMPORTO EUR " + Euro(cents), "TRANSAZIONE ESEGUITA"];
                return "00" + Field(cfg.CardNumber, 19) + Field(now.ToString("ddMMyy"), 9) + time + "2" + Field(cfg.AcquirerId, 11) + stan
                    + Field("A" + stan[1..], 6) + cents.ToString("D8");
            }
            case "0A":
            {
                long cents = long.Parse(payload.Substring(23, 8), CultureInfo.InvariantCulture);
                if (cents % 100 == 99)
                    return "01" + Field("STORNO NEGATO", 24) + Field(cfg.CardNumber, 19) + " " + time;
                day.Balance -= cents;
                day.Count++;
                receipt = ["STORNO", "TID " + tid, "CARTA " + cfg.CardNumber, "IMPORTO EUR -" + Euro(cents), "OPERAZIONE ESEGUITA"];
                return "00" + Field("OPERAZIONE ESEGUITA", 24) + Field(cfg.CardNumber, 19) + " " + time;
            }
            case "0S":
            {
                string stan = payload.Length >= 24 ? payload.Substring(18, 6) : "";
                var payment = day.Payments.FirstOrDefault(p => p.Stan == stan && !p.Reversed);
                if (payment == null)
                    return "01" + Field("TRANSAZIONE NON TROVATA", 24) + Field("", 11) + "2" + Field(cfg.AcquirerId, 11) + Field(stan, 6);
                payment.Reversed = true;
                day.Balance -= payment.Cents;
                receipt = ["ANNULLAMENTO", "TID " + tid + " STAN " + stan, "IMPORTO EUR -" + Euro(payment.Cents), "OPERAZIONE ESEGUITA"];
                return "00" + Field(cfg.CardNumber, 19) + Field(now.ToString("ddMMyy"), 9) + time + "2" + Field(cfg.AcquirerId, 11) + stan;
            }
            case "0T":
                receipt = Totals(tid, day);
                return "00" + Amount16(day.Balance);
            case "0C":
                receipt = Totals(tid, day);
                days[tid] = new Day { NextStan = day.NextStan };
                return "00" + Amount16(day.Balance) + Amount16(day.Balance);
            default:
                return "02" + Field("MESSAGGIO SCONOSCIUTO", 24);
        }
    }

    /// <summary>The totals receipt: the acquirer's block between blank lines, then the general total.</summary>
    string[] Totals(string tid, Day day) =>
    [
        "TOTALI TERMINALE", "TID " + tid, "", cfg.AcquirerName, "OPERAZIONI " + day.Count,
        "TOTALE EUR    " + Euro(day.Balance).PadLeft(10), "", "TOTALE GENERALE", "EUR       " + Euro(day.Balance).PadLeft(14)
    ];
}
