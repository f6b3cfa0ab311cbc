using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using BbcCore;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.FiscalPrinters.FiscalPrinterStatus;
using NorvoVik.FiscalServers;

namespace NorvoVik
{
    public static partial class PosApp
    {
        private static BasicFiscalPrinter fiscalPrinter;
        private static CustomRTServer fiscalServer;

        // The fiscal printer of this till (the printer panel of the settings window)
        public static string PrinterManufacturer => Setting("PrinterManufacturer", "Maker of the fiscal printer: Epson, Datecs, Ditron, Olivetti, GenericOPOS (OPOS) or Windows (plain receipt printer)", "Epson", Scope.Till);
        public static PortType PrinterPortType => Enum.TryParse(Setting("PrinterPortType", "How the fiscal printer is attached: Serial, USB or Ethernet", "Serial", Scope.Till), true, out PortType type) ? type : PortType.Serial;
        public static string PrinterEthernetIP => Setting("PrinterEthernetIP", "Address of the fiscal printer on the network", "", Scope.Till);
        public static int PrinterEthernetPort => Number("PrinterEthernetPort", "TCP port of the fiscal printer", 9100, Scope.Till);
        public static int PrinterCOMPort => Number("PrinterCOMPort", "Serial port number (COMn) of the fiscal printer", 1, Scope.Till);
        public static int PrinterBaudRate => Number("PrinterBaudRate", "Baud rate of the fiscal printer's serial port", 9600, Scope.Till);
        public static Parity PrinterParity => Enum.TryParse(Setting("PrinterParity", "Parity of the fiscal printer's serial port: None, Odd, Even, Mark or Space", "None", Scope.Till), true, out Parity parity) ? parity : Parity.None;
        public static int PrinterDataBits => Number("PrinterDataBits", "Data bits of the fiscal printer's serial port", 8, Scope.Till);
        public static int PrinterStopBits => Number("PrinterStopBits", "Stop bits of the fiscal printer's serial port", 1, Scope.Till);

        /// <summary>The folder of the Olivetti driver program (ElaExecute), with a trailing separator; a relative setting is taken from the folder of the program's files.</summary>
        public static string OlivettiDriverFolder
        {
            get
            {
                string folder = Path.Combine(Path.GetDirectoryName(typeof(PosApp).Assembly.Location), Setting("OlivettiDriverFolder", "Folder of the Olivetti printer's driver program ElaExecute (absolute, or relative to the program's folder)", @"C:\SwInstallato\Olivetti\ElaExecute\", Scope.Till));
                return folder.EndsWith("\\") || folder.EndsWith("/") ? folder : folder + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// The fiscal printer of this till, or null: created from the settings (PrinterManufacturer,
        /// PrinterModel, the port settings) and initialised on first use when IsPrinterConnected;
        /// a printer whose Init fails (the driver tells the user why) is not kept, so the next use
        /// tries again.
        /// </summary>
        public static BasicFiscalPrinter basicFiscalPrinter
        {
            get
            {
                if (fiscalPrinter == null && IsPrinterConnected)
                {
                    try
                    {
                        BasicFiscalPrinter printer = CreateFiscalPrinter();
                        if (printer.Init())
                            fiscalPrinter = printer;
                    }
                    catch (NotSupportedException ex)
                    {
                        ErrorHandling.HandleException(ex);
                    }
                }
                return fiscalPrinter;
            }
        }

        /// <summary>
        /// A new driver for the printer the settings name, with its port filled in and not yet
        /// initialised. Epson models: Generic (EpsonFiscalPrinter), V2 or RT (EpsonFiscalPrinterV2),
        /// Intelligent; Ditron: RT or RTU (DitronFiscalPrinterV3), otherwise DitronFiscalPrinterV2.
        /// </summary>
        public static BasicFiscalPrinter CreateFiscalPrinter()
        {
            return CreateFiscalPrinter(PrinterManufacturer, PrinterModel, PrinterPortType, new PortSerialParams((short)PrinterCOMPort, PrinterBaudRate, PrinterParity, PrinterDataBits, PrinterStopBits),
                new PortEthernetParams(PrinterEthernetIP, PrinterEthernetPort));
        }

        /// <summary>A new driver for the printer given (the settings window tries the one it shows).</summary>
        public static BasicFiscalPrinter CreateFiscalPrinter(string manufacturer, string model, PortType portType, PortSerialParams serial, PortEthernetParams ethernet)
        {
            model = model.Trim().ToUpperInvariant();
            BasicFiscalPrinter printer;
            switch (manufacturer.Trim().ToUpperInvariant())
            {
                case "EPSON":
                    printer = model == "V2" || model == "RT" ? new EpsonFiscalPrinterV2() : model == "INTELLIGENT" ? new EpsonFiscalPrinterIntelligent() : new EpsonFiscalPrinter();
                    break;
                case "DATECS": printer = model == "P4DN" ? new P4DNPosPrinter() : new DatecsFiscalPrinter(); break;
                case "DITRON": printer = model == "RT" || model == "RTU" ? new DitronFiscalPrinterV3() : new DitronFiscalPrinterV2(); break;
                case "OLIVETTI": printer = new OlivettiFiscalPrinter(); break;
                case "GENERICOPOS": printer = new OPOSFiscalPrinter(); break;
                case "WINDOWS": printer = new WinReceiptPrinter(); break;
                default: throw new NotSupportedException("Unknown fiscal printer manufacturer: " + manufacturer);
            }
            printer.PortType = portType;
            printer.PortSerialParams = serial;
            printer.PortEthernetParams = ethernet;
            return printer;
        }

        /// <summary>Closes the printer; the next use of basicFiscalPrinter creates it again from the settings.</summary>
        public static void CloseFiscalPrinter()
        {
            BasicFiscalPrinter printer = fiscalPrinter;
            fiscalPrinter = null;
            printer?.Close();
        }

        /// <summary>Whether fiscal documents can be printed now.</summary>
        public static FiscalPrinterState FiscalPrinterState
            => basicFiscalPrinter == null ? FiscalPrinterState.NotConnected : basicFiscalPrinter.IsPrinterStateIdle() ? FiscalPrinterState.Ready : FiscalPrinterState.NotReady;

        /// <summary>Opens the cash drawer on the fiscal printer, when it drives one; false when there is none.</summary>
        public static bool OpenCashDrawer()
        {
            IHasDrawer drawer = basicFiscalPrinter as IHasDrawer;
            drawer?.OpenCashDrawer();
            return drawer != null;
        }

        /// <summary>Shows the text, and the amount when given, on the customer display of the fiscal printer.</summary>
        public static void ShowMessageOnDisplay(string text, decimal? amount = null)
        {
            IHasDisplay display = IsPrinterConnected ? basicFiscalPrinter as IHasDisplay : null;
            if (display != null)
                display.DisplayText(amount == null ? text : text + " " + amount.Value.ToString("N2"));
        }

        /// <summary>The Custom RT server (at FiscalServerEthernetIP) when IsFiscalServerConnected, or null.</summary>
        internal static CustomRTServer FiscalServer => IsFiscalServerConnected ? fiscalServer ?? (fiscalServer = new CustomRTServer()) : null;

        /// <summary>
        /// Registers a printed receipt (its ReceiptsInfo row and what was printed) on the fiscal
        /// server; the result is saved with the receipt. Null when no fiscal server is connected.
        /// </summary>
        public static FiscalServerTransactionResult RegisterOnFiscalServer(MainPosDataSet.ReceiptsInfoRow receipt, ReceiptPrintRequest request)
        {
            CustomRTServer server = FiscalServer;
            if (server == null)
                return null;
            FiscalServerTransactionResult result = new FiscalServerTransactionResult { StartTime = DateTime.Now, SerialNumber = UniqueIdentifierCROnServer };
            result.TransactionNumber = server.insertFiscalDocument(receipt, request);
            result.EndTime = DateTime.Now;
            result.ProcessData = string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3:0.00}", receipt.ReceiptType, receipt.ZReportNumber, receipt.ReceiptNumber, receipt.TotalAmount);
            return result;
        }
    }
}
