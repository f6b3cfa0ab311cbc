// Stand-in for ElaExecute.exe, the Olivetti fiscal printer's driver program, which is not served
// here. Like it, it watches the folder EE_IN beside it for command files, runs their lines
// ("code ; field ; field ...", amounts with a decimal comma), journals what it prints (see
// Journal.cs), writes the reply under the same name in EE_OUT ("ESITO : OK." or "ESITO : KO.",
// "Numero Scontrino : n" after a fiscal receipt, and "L..." data lines) and then deletes the
// command file, which is how the program knows the reply is there. While a device fault is set,
// a file prints nothing and answers KO with the reason as its data line.
// One instance runs per folder (ElaExecute.pid); it ends when the program that started it ends.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Devices;

static class ElaExecute
{
    static readonly CultureInfo It = new CultureInfo("it-IT");
    static readonly FiscalDevice device = new FiscalDevice("Olivetti", "72OLV004321");

    static void Main()
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        string input = Directory.CreateDirectory(Path.Combine(folder, "EE_IN")).FullName;
        string output = Directory.CreateDirectory(Path.Combine(folder, "EE_OUT")).FullName;
        string pidFile = Path.Combine(folder, "ElaExecute.pid");
        if (File.Exists(pidFile) && IsRunning(File.ReadAllText(pidFile).Trim()))
            return;
        File.WriteAllText(pidFile, Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture));
        string parent = ParentId();
        while (ParentId() == parent)
        {
            foreach (string file in Directory.GetFiles(input, "*.txt"))
            {
                string[] reply;
                try { reply = Run(File.ReadAllLines(file)); }
                catch (Exception ex) { reply = new[] { "ESITO : KO.", "L " + ex.Message }; }
                File.WriteAllLines(Path.Combine(output, Path.GetFileName(file)), reply);
                File.Delete(file);
            }
            Thread.Sleep(200);
        }
    }

    /// <summary>Runs the lines of one command file and returns the reply lines.</summary>
    static string[] Run(string[] lines)
    {
        if (DeviceStatus.Fault != null)
            return new[] { "ESITO : KO.", DeviceStatus.IsPaperOut ? "L CARTA ESAURITA" : "L COPERCHIO APERTO", "STATO : 3" };
        List<string> reply = new List<string> { "ESITO : OK." };
        foreach (string line in lines.Where(l => l.Trim() != ""))
        {
            string[] f = line.Split(';').Select(x => x.Trim()).ToArray();
            string Field(int i) => i < f.Length ? f[i] : "";
            decimal Amount(int i) => Field(i) == "" ? 0 : decimal.Parse(Field(i), It);
            switch (f[0])
            {
                case "1020": device.BeginFiscal(Field(1) == "2" ? "credit note for receipt " + Field(2) + " of " + Field(3) : null); break;
                case "1021": device.Item(Field(6), Field(8) == "" ? 1 : Amount(8), Amount(7), int.Parse(Field(3))); break;
                case "1023": device.Refund(Field(6), Amount(7), int.Parse(Field(3))); break;
                case "1025": device.Discount(Field(3), Field(1) == "1" ? Math.Round(device.Total * Amount(4) / 100, 2) : Field(1) == "3" ? -Math.Round(device.Total * Amount(4) / 100, 2) : Field(1) == "4" ? -Amount(4) : Amount(4)); break;
                case "1028": device.Subtotal(); break;
                case "1029": device.Log(JournalKinds.Drawer, "opened"); break;
                case "1030":
                    device.Payment(Field(3) == "" ? "payment " + Field(1) : Field(3), Amount(4));
                    if (device.Paid >= device.Total)
                    {
                        device.EndFiscal();
                        reply.Add("Numero Scontrino : " + device.ReceiptNumber);
                    }
                    break;
                case "112": device.Log(device.OpenDocument == "nonfiscal" ? JournalKinds.NonFiscal : JournalKinds.Text, Field(1)); break;
                case "1320": device.BeginNonFiscal(); break;
                case "1321": device.EndNonFiscal(); break;
                case "1070": device.XReport(); break;
                case "1080": device.ZReport(); break;
                case "1081": device.XReport(); device.ZReport(); break;
                case "3213":
                    int department = int.Parse(Field(3));
                    decimal sold = device.DepartmentSales.TryGetValue(department, out decimal amount) ? amount : 0;
                    string[] tokens = Enumerable.Repeat("0", 24).ToArray();
                    tokens[0] = "L3213"; tokens[4] = department.ToString(CultureInfo.InvariantCulture); tokens[7] = sold.ToString("0.00", It); tokens[23] = "0,00";
                    reply.Add(string.Join(" ; ", tokens));
                    break;
                default: return new[] { "ESITO : KO.", "L CODICE SCONOSCIUTO " + f[0] };
            }
        }
        return reply.ToArray();
    }

    static bool IsRunning(string pid) => File.Exists("/proc/" + pid + "/cmdline") && File.ReadAllText("/proc/" + pid + "/cmdline").Contains("ElaExecute");

    /// <summary>The process that started this one (Linux); when it ends, the id changes.</summary>
    static string ParentId()
    {
        if (!File.Exists("/proc/self/stat"))
            return "";
        string stat = File.ReadAllText("/proc/self/stat");
        return stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1];
    }
}
