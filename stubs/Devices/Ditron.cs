// Stand-in for the Ditron fiscal printer ActiveX control (EcrCmd: one text command a call), which
// is not served here. It answers as a ready printer, runs the ECR commands the drivers send
// (keyword, then KEY=value pairs, text in quotes) and journals what it prints (see Journal.cs):
//   VEND/RESO REP=,PREZZO=,QTY=,DES=   sale / returned line     SCONTO|MAGG VAL=|PERC=[,SUBTOT],DES=
//   SUBTOT   TESTO DES=   BARCODE COD=   CHIUS T=,IMP=  (payment; the receipt closes once paid)
//   ALLEG ON|RIGA=|FINE (non-fiscal)   LETGIO (X)   AZZGIO (Z)   APRICASS   DISPLAY RIGA=
//   RESPRN (reset)   NOTACRED ..., INP ... (credit note reference)   RTEJ ...
//   LEGGI NF=100,FILE=  writes the totals lines "1000+dept", "1040+dept" (credit notes) and
//   "1250+dept" (sales): key, previous and current amount in cents, 10 digits each
//   INFO CODICE=10,FILE=  writes Z number and last receipt number, 4 digits each
// While a device fault is set every printing command answers 1 with "CARTA ESAURITA" or
// "COPERCHIO APERTO" as its error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Devices;

namespace Ditron
{
    public class EcrCom
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly FiscalDevice device = new FiscalDevice("Ditron", "96DTR001234");

        /// <summary>The serial port, or the printer's address for a LAN connection.</summary>
        public string Port { get; set; }
        public bool IsOpen { get; private set; }

        public int Open() { IsOpen = !string.IsNullOrEmpty(Port); return IsOpen ? 0 : 1; }
        public int Close() { IsOpen = false; return 0; }

        /// <summary>Runs one command; 0 when done, else an error number with its text in error.</summary>
        public int EcrCmd(string command, ref string error)
        {
            error = "";
            if (!IsOpen)
            {
                error = "PORTA CHIUSA";
                return 2;
            }
            string keyword = command.Trim().Split(' ')[0].ToUpperInvariant();
            Dictionary<string, string> p = Regex.Matches(command.Substring(keyword.Length), @"(\w+)\s*=\s*('(?:[^']|'')*'|[^,]*)")
                .Cast<Match>().GroupBy(m => m.Groups[1].Value.ToUpperInvariant())
                .ToDictionary(g => g.Key, g => g.First().Groups[2].Value.Trim().Trim('\'').Replace("''", "'"));
            string Text(string key) => p.TryGetValue(key, out string value) ? value : "";
            decimal Number(string key, decimal fallback = 0) => p.ContainsKey(key) ? decimal.Parse(Text(key), Inv) : fallback;
            bool prints = !new[] { "LEGGI", "INFO", "DISPLAY", "RESPRN", "INP", "NOTACRED", "RTEJ" }.Contains(keyword);
            if (prints && DeviceStatus.Fault != null)
            {
                error = DeviceStatus.IsPaperOut ? "CARTA ESAURITA" : "COPERCHIO APERTO";
                return 1;
            }
            switch (keyword)
            {
                case "VEND":
                    device.Item(Text("DES"), Number("QTY", 1), Number("PREZZO"), (int)Number("REP", 1));
                    break;
                case "RESO":
                    device.Refund(Text("DES"), Number("QTY", 1) * Number("PREZZO"), (int)Number("REP", 1));
                    break;
                case "SCONTO":
                case "MAGG":
                    decimal amount = p.ContainsKey("PERC") ? Math.Round(device.Total * Number("PERC") / 100, 2) : Number("VAL");
                    device.Discount(Text("DES") == "" ? keyword : Text("DES"), keyword == "MAGG" ? -amount : amount);
                    break;
                case "SUBTOT":
                    device.Subtotal();
                    break;
                case "TESTO":
                    device.Log(JournalKinds.Text, Text("DES"));
                    break;
                case "BARCODE":
                    device.Log(JournalKinds.Barcode, Text("COD"));
                    break;
                case "CHIUS":
                    device.Payment("T=" + Text("T"), Number("IMP"));
                    if (device.Paid >= device.Total)
                        device.EndFiscal();
                    break;
                case "ALLEG":
                    string rest = command.Trim().Substring(keyword.Length).Trim().ToUpperInvariant();
                    if (rest == "ON")
                        device.BeginNonFiscal();
                    else if (rest == "FINE")
                        device.EndNonFiscal();
                    else
                        device.Log(JournalKinds.NonFiscal, Text("RIGA"));
                    break;
                case "LETGIO":
                    device.XReport();
                    break;
                case "AZZGIO":
                    device.ZReport();
                    break;
                case "APRICASS":
                    device.Log(JournalKinds.Drawer, "opened");
                    break;
                case "DISPLAY":
                    device.Log(JournalKinds.Display, Text("RIGA"));
                    break;
                case "RESPRN":
                    device.Cancel();
                    break;
                case "NOTACRED":
                case "INP":
                case "RTEJ":
                    device.Log(JournalKinds.Setting, command.Trim());
                    break;
                case "LEGGI":
                    File.WriteAllLines(Text("FILE"), Enumerable.Range(1, 6).SelectMany(d => new[] {
                        TotalsLine(1000 + d, device.DepartmentSales.TryGetValue(d, out decimal sold) ? sold : 0), TotalsLine(1040 + d, 0), TotalsLine(1250 + d, sold) }));
                    break;
                case "INFO":
                    File.WriteAllText(Text("FILE"), device.ZReportCount.ToString("0000", Inv) + device.ReceiptNumber.ToString("0000", Inv) + "\r\n");
                    break;
                default:
                    error = "COMANDO SCONOSCIUTO " + keyword;
                    return 3;
            }
            return 0;
        }

        private static string TotalsLine(int key, decimal amount) => string.Format(Inv, "{0} {1:0000000000} {2:0000000000}", key, 0, Math.Round(amount * 100));
    }
}
