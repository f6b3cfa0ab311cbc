// Stand-in for the Datecs DUDE COM server (dude.CFD_DUDE, CLSID A5A6DCE0-449A-43FC-B31C-3CE5442B1CCF),
// which is not served here (and COM does not exist under Mono). Commands are run by name with
// named input parameters, as the real server does; each returns 0 or a negative error code kept in
// lastError_Code. It answers as a ready printer and journals what it prints (see Journal.cs).
// While a device fault is set, print commands fail with -100402 (paper) or -100401 (cover) and the
// matching status bit (eSBit_EndOfPaper, iSBit_Cover_IsOpen) is set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Devices;

namespace dude
{
    [Guid("A5A6DCE0-449A-43FC-B31C-3CE5442B1CCF")]
    public class CFD_DUDE
    {
        private static readonly CultureInfo En = CultureInfo.InvariantCulture;
        private readonly FiscalDevice device = new FiscalDevice("Datecs", "DT517985");
        private readonly Dictionary<string, Dictionary<string, string>> inputs = new Dictionary<string, Dictionary<string, string>>();
        private readonly Dictionary<string, Dictionary<string, string>> outputs = new Dictionary<string, Dictionary<string, string>>();

        public int lastError_Code { get; private set; }
        public string lastError_Message { get; private set; } = "";
        public bool connected_ToDevice { get; private set; }

        /// <summary>
        /// These status bits are fixed at false here, while the real server reads them from the
        /// printer's status; only the paper, cover and open-receipt bits change in this stub.
        /// </summary>
        public bool eSBit_GeneralError_Sharp => false;
        public bool eSBit_PrintingMechanism => false;
        public bool eSBit_ClockIsNotSynchronized => false;
        public bool eSBit_CommandCodeIsInvalid => false;
        public bool eSBit_SyntaxError => false;
        public bool eSBit_CommandNotPermitted => false;
        public bool eSBit_Overflow => false;
        public bool eSBit_EJIsFull => false;
        public bool eSBit_EndOfPaper => DeviceStatus.IsPaperOut;
        public bool eSBit_FM_NotFound => false;
        public bool eSBit_FM_NotAccess => false;
        public bool eSBit_FM_Full => false;
        public bool eSBit_GeneralError_Star => false;
        public bool iSBit_Cover_IsOpen => DeviceStatus.IsCoverOpen;
        public bool iSBit_Receipt_Nonfiscal => device.OpenDocument == "nonfiscal";
        public bool iSBit_EJ_NearlyFull => false;
        public bool iSBit_Receipt_Fiscal => device.OpenDocument == "fiscal";
        public bool iSBit_Near_PaperEnd => false;

        private int Done(int code = 0, string message = "")
        {
            lastError_Code = code;
            lastError_Message = message;
            return code;
        }

        public int set_TransportType(Enum protocol) => Done();
        public int set_RS232(int port, int baudRate) => Done();
        public int set_TCPIP(string address, ushort port) => string.IsNullOrEmpty(address) ? Done(-100001, "No address") : Done();
        /// <summary>
        /// Connecting always succeeds and no device is reached, and the transport setters above
        /// ignore their port and speed; the real server fails to connect when no printer answers.
        /// </summary>
        public int open_Connection() { connected_ToDevice = true; return Done(); }
        public int close_Connection() { connected_ToDevice = false; return Done(); }
        public void DestroyInstance() => connected_ToDevice = false;

        public int set_InputParam_ByName(string command, string name, string value)
        {
            if (!inputs.TryGetValue(command, out Dictionary<string, string> values))
                inputs[command] = values = new Dictionary<string, string>();
            values[name] = value;
            return Done();
        }

        public int get_OutputParam_ByName(string command, string name, ref string value)
        {
            if (outputs.TryGetValue(command, out Dictionary<string, string> values) && values.TryGetValue(name, out string found))
            {
                value = found;
                return Done();
            }
            return Done(-100002, "No output " + name);
        }

        /// <summary>Scripts are lines of "command;param=value;..." run in turn.</summary>
        public int execute_Script_V1(Enum scriptType, string script)
        {
            foreach (string line in (script ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Trim().Split(';');
                for (int i = 1; i < parts.Length; i++)
                {
                    string[] pair = parts[i].Split(new[] { '=' }, 2);
                    set_InputParam_ByName(parts[0], pair[0], pair.Length > 1 ? pair[1] : "");
                }
                if (execute_Command_ByName(parts[0]) != 0)
                    return lastError_Code;
            }
            return Done();
        }

        public int execute_Command_ByName(string command)
        {
            if (!connected_ToDevice)
                return Done(-100100, "Not connected");
            Dictionary<string, string> input = inputs.TryGetValue(command, out Dictionary<string, string> values) ? values : new Dictionary<string, string>();
            inputs.Remove(command);
            string Input(string name) => input.TryGetValue(name, out string value) ? value : "";
            decimal Amount(string name) => decimal.Parse(Input(name), En);
            Dictionary<string, string> output = outputs[command] = new Dictionary<string, string>();

            bool prints = !command.Contains("_info_") && !command.Contains("_display_");
            if (prints && DeviceStatus.Fault != null)
                return DeviceStatus.IsPaperOut ? Done(-100402, "End of paper") : Done(-100401, "Cover is open");
            switch (command.Substring(4))
            {
                case "receipt_Fiscal_Open":
                    device.BeginFiscal("operator " + Input("OpCode") + " till " + Input("TillNumber"));
                    break;
                case "receipt_Fiscal_Sale":
                    device.Item(Input("PluName"), Amount("Quantity"), Amount("Price"), int.Parse(Input("TaxCd"), En));
                    if (Input("Discount_Type") == "4" && Amount("Discount_Value") != 0)
                        device.Discount(Input("PluName"), Amount("Discount_Value"));
                    break;
                case "receipt_Fiscal_Subtotal":
                    device.Subtotal();
                    if (Input("DiscountType") == "4")
                        device.Discount("SUBTOTAL DISCOUNT", Amount("DiscountValue"));
                    break;
                case "receipt_Fiscal_Total":
                    device.Payment("paid mode " + Input("PaidMode"), Amount("input_Amount"));
                    break;
                case "receipt_Print_Fiscal_Text":
                    device.Log(JournalKinds.Text, Input("TextData"));
                    break;
                case "receipt_Fiscal_Close":
                    device.EndFiscal();
                    break;
                case "receipt_Fiscal_Cancel":
                    device.Cancel();
                    break;
                case "receipt_NonFiscal_Open":
                    device.BeginNonFiscal();
                    break;
                case "receipt_Print_NonFiscal_Text":
                    device.Log(JournalKinds.NonFiscal, Input("TextData"));
                    break;
                case "receipt_NonFiscal_Close":
                    device.EndNonFiscal();
                    break;
                case "receipt_Print_Barcode":
                    device.Log(JournalKinds.Barcode, Input("Data"));
                    break;
                case "receipt_Drawer_KickOut":
                    device.Log(JournalKinds.Drawer, "opened " + Input("mSec") + " ms");
                    break;
                case "report_Daily_Closure":
                    if (Input("ReportType") == "Z")
                        device.ZReport();
                    else
                        device.XReport();
                    output["nRep"] = device.ZReportCount.ToString(En);
                    break;
                case "display_Clear":
                    break;
                case "display_UpperLine":
                case "display_LowerLine":
                    device.Log(JournalKinds.Display, Input("Text"));
                    break;
                case "info_Get_DateTime":
                    output["DateTime"] = DateTime.Now.ToString("dd-MM-yy HH:mm:ss", En);
                    break;
                case "info_Get_DailyTaxation":
                    for (int department = 1; department <= 6; department++)
                        output["Sum" + (char)('A' + department - 1)] = DeviceJournal.Money(device.DepartmentSales.TryGetValue(department, out decimal sold) ? sold : 0);
                    break;
                case "info_Get_nFBon":
                    output["output_Value"] = device.ReceiptNumber.ToString(En);
                    break;
                default:
                    return Done(-112001, "Unknown command " + command);
            }
            return Done();
        }
    }
}
