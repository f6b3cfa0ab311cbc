/*
 * Edits the store's and the till's settings in one dialog. The constructor uses Bind to pair each
 * editor with a setting key, a scope (till or store) and a default. It lays the controls out from
 * the Rows text with Arrange and fills the tree, whose nodes carry the page each one shows. Load
 * reads every bound setting into its control with ShowSetting; OK turns the controls back into
 * text with Value and writes them in one transaction with Save, along with any changed connection
 * string. Most test buttons try the values shown rather than the saved ones, and each runs through
 * Run, which logs a failure and tells the user the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BbcCore;
using BbcCore.Payments;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.PaymentTerminals;
using NorvoVik.Properties;

namespace NorvoVik
{
    /// <summary>
    /// The settings of this store and till, one panel for each part (picked in the tree), read on
    /// load and saved with OK; the test buttons try the device or service of their panel with the
    /// values shown. A dialog its caller shows: new SettingsForm().ShowDialog().
    /// </summary>
    public partial class SettingsForm
    {
        private DevExpress.XtraTreeList.TreeList treeListSettings;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSettings;
        /// <summary>
        /// Thirteen of these panels are the pages listed in panels; the others sit inside those
        /// pages and are placed by Rows.
        /// </summary>
        private PanelControl panelControlGeneral, panelControl3, panelControl2, panelControlShipment, panelControl1, panelControlDojo, panelControl6, panelControlPrinters, panelControlPaymentTerminals, panelControlRFID, panelControlApplication, panelControlExternalDisplay, panelControlGlobalBlue, panelControl4, pcFiscalServer, panelControlSatispay, panelInactive, panelActive, panelControlCashmatic, panelControlScalapay, panelControlScalapaySettings;
        private LabelControl lcFromFistory, lcCashRegisterHistory, lcStoreCodeHistory, lcCashRegister, lcStoreCode, labelControl49, labelControl23, labelControl45, labelControl22, labelControl48, lc, labelControl42, labelControl43, labelControl44, labelControl52, labelControl57, labelControl53, labelControl35, labelControl34, labelControl21, labelControl3, labelControl2, labelControl1, labelControl5, labelControl6, labelControl7, labelControl4, labelControl8, labelControl10, lcPT2Payment, lcTerminal2Type, lcUnicreditCOMPort, labelControl18, labelControl17, labelControl15, labelControl16, labelControl9, lcPT1Payment, lcTerminal1Type, lcComPort, labelControl11, labelControl12, labelControl13, labelControl14, labelControl20, labelControl25, labelControl19, labelControlRFIDCOMPort, labelControl24, CentralizedLicenselabelControl, lcStoreServerDatabase, lcEnterpriseServer, labelControl33, labelControl32, lcLocalDatabase, labelControl29, labelControl28, lcDeviceName, labelControl30, labelControl31, labelControl36, labelControl37, labelControl38, labelControl27, labelControl26, lbGlobalBlue, lcWebEndpoints, lcWebUrlGB, lcApiUrlGB, lcLoginCredentials, lcDeskID, lcShopID, lbPasswordGB, lbUsernameGB, lcFiscalServerEthernetPort, lcFiscalServerEthernetIP, lcFiscalServerSecretKey, lcFiscalServerPIN, lcFiscalServerUserId, lcFiscalServer, labelControl56, labelControl46, labelControl47, labelControl50, labelControl39, labelControl40, labelControl41, labelControlCashmaticTitle, labelControlCashmaticPaymentType, labelControlCashmaticAddress, labelControlCashmaticUsername, labelControlCashmaticPassword, labelControlScalapayTitle, labelControlScalapayApiKey, labelControlScalapayStoreToken;
        private DateEdit deFromHistory;
        private SimpleButton sbDownloadStoreHistory, sbInitializeStore, simpleButtonViewLog, sbActivateApiKey, sbTestDojoTranscation, sbDojoUpdateTerminals, simpleButtonOK, simpleButtonCancel, sbTestPrinterConnection, simpleButtonTestPOSTerminal2, simpleButtonTestPOSTerminal1, simpleButtonResetToDefault, sbEditCentralServerCS, simpleButtonEditRemoteCS, simpleButtonEditLocalCS, sbTestDisplayConnection, sbActivateGB, sbDeactivateGB, sbTestConnectionGB, sbFiscalServerTestConnection, sbActivateSatispay, sbTestConnectionSAT, simpleButton1, sbTestCashmaticConnection, sbScalapayUpdateTerminals, sbTestScalapayTransaction;
        private TextEdit teCashRegisterHistory, teStoreCodeHistory, teCashRegister, teStoreCode, teApiKey, teDojoApiKey, textEditPrinterEthernetIP, textEditPrinterModel, teConn2COMPort, textEditConn2TerminalId, textEditConn2EthernetIP, teConn1COMPort, textEditConn1TerminalId, textEditConn1EthernetIP, teDeviceName, teWebUrlGB, teApiUrlGB, teDeskIdGB, teShopIdGB, tePasswordGB, teUsernameGB, teFiscalServerEthernetIP, teFiscalServerSecretKey, teFiscalServerPIN, teFiscalServerUserId, teActivateCodeSAT, teCashmaticAddress, teCashmaticUsername, teCashmaticPassword, teScalapayApiKey, teScalapayStoreToken;
        private CheckEdit checkEditIsSaleEnabled, checkEditMergeOriginalDiscount, checkEditIsSyncEnabled, checkEditCheckPrinterConnection, cePrintPaymentReceiptOnFiscalPrinter, checkEditCardConn2, checkEditCardConn1, checkEditIsRFIDReaderEnabled, ceEnableDisplay, ceFiscalServerCheckConnection, ceCashmaticUseHttps;
        private ComboBoxEdit cbDojoTerminalId, comboBoxEditPrinterManufacturer, comboBoxEditPrinterPortType, comboBoxEditPrinterBaudRate, comboBoxEditPrinterParity, comboBoxEditPrinterStopBits, comboBoxEditPrinterBitsNumber, comboBoxEditConn2PortType, comboBoxEditConn1PortType, comboBoxEditRFIDBaudRate, cbeBaudRate, cbeParity, cbeStopBit, cbeBitsNumber;
        private GroupBox gbReceiptFooter, gbReceiptHeader, groupBoxPrinterEthernet, groupBoxPrinterCOM, gbSerialParameters, gbFiscalServerConnection, gbFiscalServerLoginCredentials;
        private MemoEdit meReceiptFooter, meReceiptHeader, meCentralServerCS, memoEditRemoteConnectionString, memoEditLocalConnectionString;
        private SpinEdit spinEditPrinterEthernetPort, spinEditCOMPort, spinEditConn2EthernetPort, spinEditConn1EthernetPort, spinEditRFIDComPort, sePortNumber, seFiscalServerEthernetPort;
        private GroupControl groupControlTerminal2, groupControlTerminal1, gcExternalDisplay, groupControlCashmaticConnection, groupControlCashmaticCredentials;
        private ImageComboBoxEdit icbePT2Payment, icbePT2Type, icbePT1Payment, icbePT1Type;
        private PictureEdit peEnterpriseDatabase, peStoreServerDatabase, peLocalDatabase;
        private ButtonEdit buttonEditLicenseKey;
        private CloseFiscalDayDataSet closeFiscalDayDataSet1;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;

        /// <summary>A setting a control shows: its key, whether it is the till's (else the store's) and its default.</summary>
        private sealed class Binding
        {
            public Control Control;
            /// <summary>
            /// Key names the setting as stored; Default is text in the same form ShowSetting parses
            /// and Value produces. It is passed to PosApp.GetStoreSetting on load and shown by
            /// simpleButtonResetToDefault_Click.
            /// </summary>
            public string Key, Default;
            /// <summary>
            /// True saves the setting with PosApp.CashRegister, so it belongs to this till; false
            /// saves it with no till, so it applies to the whole store.
            /// </summary>
            public bool Till;
        }

        /// <summary>
        /// Filled only by Bind in the constructor; its order is the order in which settings are
        /// loaded and saved.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();
        /// <summary>
        /// Parallel to the titles array in the constructor: index i is the page for tree node i,
        /// and the focused node's Tag decides which page is visible.
        /// </summary>
        private readonly Control[] panels;

        // Where the controls go: the rows of each container (inner ones first), top down; a row's
        // controls left to right, a leading label in the first column.
        private const string Rows =
            "panelControl2=lcStoreCode teStoreCode|lcCashRegister teCashRegister|sbInitializeStore;" +
            "panelControl3=lcStoreCodeHistory teStoreCodeHistory|lcCashRegisterHistory teCashRegisterHistory|lcFromFistory deFromHistory|sbDownloadStoreHistory;" +
            "panelControlGeneral=labelControl23|labelControl49 checkEditIsSaleEnabled|labelControl22 checkEditIsSyncEnabled|labelControl45 checkEditMergeOriginalDiscount|panelControl2 panelControl3|simpleButtonViewLog;" +
            "panelControl1=labelControl44|labelControl43|labelControl42 teApiKey|sbActivateApiKey;panelControlShipment=labelControl48|lc|panelControl1;" +
            "panelControl6=labelControl57 teDojoApiKey|labelControl53 cbDojoTerminalId|sbDojoUpdateTerminals sbTestDojoTranscation;panelControlDojo=labelControl52|panelControl6;" +
            "groupBoxPrinterEthernet=labelControl34 textEditPrinterEthernetIP|labelControl35 spinEditPrinterEthernetPort;" +
            "groupBoxPrinterCOM=labelControl7 spinEditCOMPort|labelControl5 comboBoxEditPrinterBaudRate|labelControl6 comboBoxEditPrinterParity|labelControl4 comboBoxEditPrinterStopBits|labelControl8 comboBoxEditPrinterBitsNumber;" +
            "gbReceiptHeader=meReceiptHeader;gbReceiptFooter=meReceiptFooter;" +
            "panelControlPrinters=labelControl10|checkEditCheckPrinterConnection|labelControl1|labelControl21 comboBoxEditPrinterManufacturer|labelControl2 textEditPrinterModel|labelControl3 comboBoxEditPrinterPortType|groupBoxPrinterCOM groupBoxPrinterEthernet|gbReceiptHeader gbReceiptFooter|sbTestPrinterConnection;" +
            "groupControlTerminal1=lcTerminal1Type icbePT1Type|lcPT1Payment icbePT1Payment|labelControl11 textEditConn1TerminalId|labelControl12 comboBoxEditConn1PortType|labelControl13 textEditConn1EthernetIP|labelControl14 spinEditConn1EthernetPort|lcComPort teConn1COMPort|simpleButtonTestPOSTerminal1;" +
            "groupControlTerminal2=lcTerminal2Type icbePT2Type|lcPT2Payment icbePT2Payment|labelControl18 textEditConn2TerminalId|labelControl15 comboBoxEditConn2PortType|labelControl16 textEditConn2EthernetIP|labelControl17 spinEditConn2EthernetPort|lcUnicreditCOMPort teConn2COMPort|simpleButtonTestPOSTerminal2;" +
            "panelControlPaymentTerminals=labelControl20|labelControl9 checkEditCardConn1 checkEditCardConn2|cePrintPaymentReceiptOnFiscalPrinter|groupControlTerminal1 groupControlTerminal2;" +
            "panelControlRFID=labelControl24|checkEditIsRFIDReaderEnabled|labelControl19|labelControlRFIDCOMPort spinEditRFIDComPort|labelControl25 comboBoxEditRFIDBaudRate;" +
            "panelControlApplication=labelControl28|labelControl29|lcLocalDatabase peLocalDatabase memoEditLocalConnectionString simpleButtonEditLocalCS|lcStoreServerDatabase peStoreServerDatabase memoEditRemoteConnectionString simpleButtonEditRemoteCS|" +
            "lcEnterpriseServer peEnterpriseDatabase meCentralServerCS sbEditCentralServerCS|labelControl33|labelControl32 buttonEditLicenseKey|CentralizedLicenselabelControl;" +
            "gcExternalDisplay=lcDeviceName teDeviceName|sbTestDisplayConnection;gbSerialParameters=labelControl36 sePortNumber|labelControl30 cbeBaudRate|labelControl31 cbeParity|labelControl37 cbeStopBit|labelControl38 cbeBitsNumber;" +
            "panelControlExternalDisplay=labelControl26|labelControl27|ceEnableDisplay|gcExternalDisplay gbSerialParameters;" +
            "panelControl4=lcWebEndpoints|lcApiUrlGB teApiUrlGB|lcWebUrlGB teWebUrlGB|lcLoginCredentials|lbUsernameGB teUsernameGB|lbPasswordGB tePasswordGB|lcShopID teShopIdGB|lcDeskID teDeskIdGB|sbActivateGB sbDeactivateGB sbTestConnectionGB;" +
            "panelControlGlobalBlue=lbGlobalBlue|panelControl4;" +
            "gbFiscalServerConnection=lcFiscalServerEthernetIP teFiscalServerEthernetIP|lcFiscalServerEthernetPort seFiscalServerEthernetPort;" +
            "gbFiscalServerLoginCredentials=lcFiscalServerUserId teFiscalServerUserId|lcFiscalServerPIN teFiscalServerPIN|lcFiscalServerSecretKey teFiscalServerSecretKey;" +
            "pcFiscalServer=lcFiscalServer|labelControl56|ceFiscalServerCheckConnection|gbFiscalServerConnection gbFiscalServerLoginCredentials|sbFiscalServerTestConnection;" +
            "panelInactive=labelControl40|labelControl39|labelControl50 teActivateCodeSAT|sbActivateSatispay;panelActive=labelControl41|sbTestConnectionSAT simpleButton1;" +
            "panelControlSatispay=labelControl46|labelControl47|panelInactive|panelActive;" +
            "groupControlCashmaticConnection=labelControlCashmaticAddress teCashmaticAddress|ceCashmaticUseHttps|sbTestCashmaticConnection;" +
            "groupControlCashmaticCredentials=labelControlCashmaticUsername teCashmaticUsername|labelControlCashmaticPassword teCashmaticPassword;" +
            "panelControlCashmatic=labelControlCashmaticTitle|labelControlCashmaticPaymentType|groupControlCashmaticConnection groupControlCashmaticCredentials";

        public SettingsForm()
        {
            // Must come first: it creates the controls that Bind and Arrange use, which would
            // otherwise still be null.
            InitializeComponent();
            // Till-scoped settings, taken three values at a time: control, key, default. A control
            // left out of these calls is never loaded, saved or reset.
            Bind(true, checkEditIsSaleEnabled, "IsSaleEnabled", "True", checkEditCheckPrinterConnection, "IsPrinterConnected", "False",
                comboBoxEditPrinterManufacturer, "PrinterManufacturer", "Epson", textEditPrinterModel, "PrinterModel", "", comboBoxEditPrinterPortType, "PrinterPortType", "Serial",
                textEditPrinterEthernetIP, "PrinterEthernetIP", "", spinEditPrinterEthernetPort, "PrinterEthernetPort", "9100", spinEditCOMPort, "PrinterCOMPort", "1",
                comboBoxEditPrinterBaudRate, "PrinterBaudRate", "9600", comboBoxEditPrinterParity, "PrinterParity", "None", comboBoxEditPrinterStopBits, "PrinterStopBits", "1",
                comboBoxEditPrinterBitsNumber, "PrinterDataBits", "8", cePrintPaymentReceiptOnFiscalPrinter, "PrintPOSTicketToFiscalPrinter", "False",
                checkEditCardConn1, "IsPOSTerminal1Enabled", "False", checkEditCardConn2, "IsPOSTerminal2Enabled", "False",
                checkEditIsRFIDReaderEnabled, "IsRFIDReaderEnabled", "False", spinEditRFIDComPort, "RFIDCOMPort", "1", comboBoxEditRFIDBaudRate, "RFIDBaudRate", "9600",
                ceEnableDisplay, "IsExternalDisplayEnabled", "False", teDeviceName, "ExternalDisplayDeviceName", "", sePortNumber, "ExternalDisplayCOMPort", "1",
                cbeBaudRate, "ExternalDisplayBaudRate", "9600", cbeParity, "ExternalDisplayParity", "None", cbeStopBit, "ExternalDisplayStopBits", "1", cbeBitsNumber, "ExternalDisplayDataBits", "8",
                ceFiscalServerCheckConnection, "IsFiscalServerConnected", "False", teFiscalServerEthernetIP, "FiscalServerEthernetIP", "", teDeskIdGB, "GlobalBlueDeskID", "",
                cbDojoTerminalId, "DojoTerminalId", "", teCashmaticAddress, "CashmaticAddress", "", ceCashmaticUseHttps, "CashmaticUseHttps", "False",
                teCashmaticUsername, "CashmaticUsername", "", teCashmaticPassword, "CashmaticPassword", "");
            // Store-scoped settings, shared by every till of the store, in the same triples. Keys
            // such as POSTerminal1.Type are single strings passed as they are.
            Bind(false, checkEditIsSyncEnabled, "IsSyncEnabled", "False", checkEditMergeOriginalDiscount, "MergeReturnedReceiptLines", "False",
                meReceiptHeader, "ReceiptHeaderLines", "", meReceiptFooter, "ReceiptFooterLines", "", teApiKey, "ShipmentApiKey", "",
                icbePT1Type, "POSTerminal1.Type", "P17", icbePT1Payment, "POSTerminal1.PaymentCode", "CARD", textEditConn1TerminalId, "POSTerminal1.TerminalId", "",
                comboBoxEditConn1PortType, "POSTerminal1.PortType", "ETHERNET", textEditConn1EthernetIP, "POSTerminal1.EthernetIP", "",
                spinEditConn1EthernetPort, "POSTerminal1.EthernetPort", "12346", teConn1COMPort, "POSTerminal1.COMPort", "4",
                icbePT2Type, "POSTerminal2.Type", "P17", icbePT2Payment, "POSTerminal2.PaymentCode", "CARD2", textEditConn2TerminalId, "POSTerminal2.TerminalId", "",
                comboBoxEditConn2PortType, "POSTerminal2.PortType", "ETHERNET", textEditConn2EthernetIP, "POSTerminal2.EthernetIP", "",
                spinEditConn2EthernetPort, "POSTerminal2.EthernetPort", "12346", teConn2COMPort, "POSTerminal2.COMPort", "4",
                teApiUrlGB, "GlobalBlueApiUrl", "", teWebUrlGB, "GlobalBlueWebUrl", "", teUsernameGB, "GlobalBlueUsername", "", tePasswordGB, "GlobalBluePassword", "",
                teShopIdGB, "GlobalBlueShopID", "", teFiscalServerUserId, "CTMUsername.CTMUserName", "DEFAULT_CTM_CREDENTIAL",
                teFiscalServerPIN, "CTMPassword.CTMPassword", "DEFAULT_CTM_CREDENTIAL", teFiscalServerSecretKey, "FiscalServerSecretKey", "",
                teDojoApiKey, "DojoApiKey", "", teScalapayApiKey, "ScalapayApiKey", "", teScalapayStoreToken, "ScalapayStoreToken", "");

            // Items the resources leave out are dropped.
            foreach (ComboBoxEdit combo in bindings.Select(b => b.Control).OfType<ComboBoxEdit>())
                while (combo.Properties.Items.Remove(null)) { }

            // Order matters twice: it is the tree's order, and indices 2 to 7 (printers, payment
            // terminals, fiscal server, external display, RFID, Cashmatic) go under the Devices
            // node.
            panels = new Control[] { panelControlGeneral, panelControlApplication, panelControlPrinters, panelControlPaymentTerminals, pcFiscalServer, panelControlExternalDisplay,
                panelControlRFID, panelControlCashmatic, panelControlDojo, panelControlSatispay, panelControlScalapay, panelControlGlobalBlue, panelControlShipment };
            // One title per panel, in the same order; its text becomes the node caption, so adding
            // a page means adding to both arrays at the same index.
            LabelControl[] titles = { labelControl23, labelControl28, labelControl10, labelControl20, lcFiscalServer, labelControl26, labelControl24, labelControlCashmaticTitle,
                labelControl52, labelControl46, labelControlScalapayTitle, lbGlobalBlue, labelControl48 };
            TreeListNode devices = null;
            for (int i = 0; i < panels.Length; i++)
            {
                // The Devices node is created just before the third page, so it sits after General
                // and Application. It has no Tag, so focusing it changes no page.
                if (i == 2)
                    devices = treeListSettings.AppendNode(new object[] { Resources.SettingsDevices }, null);
                // Tag carries the page for treeListSettings_FocusedNodeChanged. Example: i = 3
                // puts the payment terminals under Devices, and i = 8 puts Dojo back at the root.
                treeListSettings.AppendNode(new object[] { titles[i].Text }, i >= 2 && i < 8 ? devices : null).Tag = panels[i];
            }

            // Fixed layout: the tree sits on the left and every page covers the same rectangle to
            // its right, so visibility alone decides which page is seen.
            ClientSize = new Size(900, 560);
            treeListSettings.Bounds = new Rectangle(6, 6, 200, 510);
            foreach (Control panel in panels)
            {
                // Every page gets the same bounds; AutoScroll lets a page taller than 510 pixels
                // scroll instead of being clipped.
                panel.Bounds = new Rectangle(212, 6, 682, 510);
                ((ScrollableControl)panel).AutoScroll = true;
            }
            // The three buttons sit in a strip below the tree and the pages, at y 526.
            simpleButtonResetToDefault.Location = new Point(6, 526);
            simpleButtonOK.Location = new Point(732, 526);
            simpleButtonCancel.Location = new Point(816, 526);
            simpleButtonResetToDefault.AutoSize = true;
            // The loop sets devices whenever panels has more than two entries, as it does here.
            devices.Expanded = true;
            foreach (PictureEdit picture in new[] { peLocalDatabase, peStoreServerDatabase, peEnterpriseDatabase })
                picture.Size = new Size(24, 24);
            // Each Rows entry is a container name, '=', then its rows. Find searches all nested
            // controls and takes the first match, so a name missing from the form throws. Inner
            // containers come first in Rows, so their size is final before a parent row measures
            // them.
            foreach (string container in Rows.Split(';'))
                Arrange(Controls.Find(container.Split('=')[0], true)[0], container.Split('=')[1]);
            CentralizedLicenselabelControl.Text = Resources.SettingsCentralizedLicenseReadingInfo;
            // The tree starts on the General page.
            treeListSettings.FocusedNode = treeListSettings.Nodes[0];
        }

        /// <summary>Binds control, key, default, ... as settings of the till (till) or of the store.</summary>
        private void Bind(bool till, params object[] values)
        {
            // Reads the values as triples. A count that is not a multiple of three throws
            // IndexOutOfRangeException, and a value of the wrong type throws InvalidCastException.
            // Example: (checkEditIsSaleEnabled, "IsSaleEnabled", "True") with till true becomes
            // one till-scoped Binding.
            for (int i = 0; i < values.Length; i += 3)
                bindings.Add(new Binding { Control = (Control)values[i], Key = (string)values[i + 1], Default = (string)values[i + 2], Till = till });
        }

        private static void Arrange(Control container, string rows)
        {
            // Rows start at y 22 inside a GroupBox, leaving room for its caption, and at 8
            // elsewhere; width tracks the widest row for the final resize.
            int y = container is GroupBox ? 22 : 8, width = 0;
            foreach (string row in rows.Split('|'))
            {
                int x = 8, height = 0;
                // Names are split on single spaces, so a doubled space gives an empty name that
                // matches no control.
                string[] names = row.Split(' ');
                foreach (string name in names)
                {
                    // The indexer looks only among the container's direct children; a name found
                    // elsewhere, or nowhere, gives null and the layout throws.
                    Control control = container.Controls[name];
                    if (control is SimpleButton)
                        ((Button)control).AutoSize = true;
                    else if (control is BaseEdit)
                        control.Size = new Size(control is CheckEdit ? 270 : control.GetType() == typeof(ButtonEdit) ? 340 : control is MemoEdit ? 300 : 170, control is MemoEdit ? 44 : control.Height);
                    // Editors were sized just above: check boxes 270 wide, button edits 340, memos
                    // 300 by 44 and other editors 170; labels keep their own size.
                    control.Location = new Point(x, y);
                    // A label that starts a row of several controls pushes the next control to at
                    // least x 130, so editors line up in a column. Any other control is followed 6
                    // pixels after its right edge. Example: a label ending at 90 puts its editor
                    // at 130, and one ending at 160 puts it at 166.
                    x = control is LabelControl && names.Length > 1 && x == 8 ? Math.Max(130, control.Right + 6) : control.Right + 6;
                    height = Math.Max(height, control.Height);
                }
                // Each row is as tall as its tallest control, plus a 6-pixel gap.
                y += height + 6;
                width = Math.Max(width, x);
            }
            // A container is resized to its content plus 4 pixels only when its parent is a
            // PanelControl or GroupBox; any other container keeps the size it had.
            if (container.Parent is PanelControl || container.Parent is GroupBox)
                container.Size = new Size(width + 4, y + 4);
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Each binding's text comes from PosApp.GetStoreSetting with its key, scope and
            // default, and ShowSetting then converts the text for the control.
            foreach (Binding binding in bindings)
                ShowSetting(binding.Control, PosApp.GetStoreSetting(binding.Key, null, binding.Default, binding.Till));
            // Connection strings are not bindings: they are shown as PosApp holds them, and OK
            // compares each memo with these same values to decide which to save.
            memoEditLocalConnectionString.Text = PosApp.LocalConnectionString;
            memoEditRemoteConnectionString.Text = PosApp.RemoteConnectionString;
            meCentralServerCS.Text = PosApp.CentralServerConnectionString;
            // Initialisation and history download start from this till's own store code and
            // number; both pairs can be edited before running the job.
            teStoreCode.Text = teStoreCodeHistory.Text = PosApp.StoreCode;
            teCashRegister.Text = teCashRegisterHistory.Text = PosApp.CashRegister.ToString(CultureInfo.InvariantCulture);
            deFromHistory.EditValue = PosApp.DownloadHistoryFrom;
            // Satispay counts as activated when a key id is stored; sbDeactivate_Click stores an
            // empty one.
            ShowSatispayState(SatispaySetting("SatispayKeyId") != "");
            // Runs the CheckedChanged handlers so each group's enabled state matches the values
            // just loaded.
            checkEditCardSella_CheckedChanged(sender, e);
            checkEditCardUnicredit_CheckedChanged(sender, e);
            checkEditIsRFIDReaderEnabled_CheckedChanged(sender, e);
            ceEnableDisplay_CheckedChanged(sender, e);
        }

        /// <summary>Shows the setting's value in control.</summary>
        private void ShowSetting(Control control, string value)
        {
            decimal number;
            // The fiscal server address can be stored as address:port, and LastIndexOf finds the
            // colon before the port. value must not be null.
            int colon = value.LastIndexOf(':');
            // Applies only to the fiscal server address, and only when a number follows the last
            // colon: the port goes to seFiscalServerEthernetPort and the address keeps the part
            // before. Example: "host:8080" shows "host" and 8080; "host" alone leaves the port as
            // it was.
            if (control == teFiscalServerEthernetIP && colon > 0 && decimal.TryParse(value.Substring(colon + 1), out number))
            {
                seFiscalServerEthernetPort.Value = number;
                value = value.Substring(0, colon);
            }
            // "1" or "true" in any case, spaces trimmed, checks the box; anything else, "False"
            // included, clears it. Spin values parse with the invariant culture and show 0 when
            // not a number, and memos turn each '|' into a line break.
            if (control is CheckEdit)
                ((CheckEdit)control).Checked = value.Trim() == "1" || value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            else if (control is SpinEdit)
                ((SpinEdit)control).Value = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? number : 0;
            else if (control is MemoEdit)
                control.Text = value.Replace("|", Environment.NewLine);
            else
                ((BaseEdit)control).EditValue = value;
        }

        /// <summary>The value control shows, as its setting keeps it.</summary>
        private string Value(Control control)
        {
            // Inverse of ShowSetting: check boxes give "True" or "False", which ShowSetting reads
            // back.
            if (control is CheckEdit)
                return ((CheckEdit)control).Checked.ToString();
            // A whole number in the invariant culture. Example: 12346 becomes "12346".
            if (control is SpinEdit)
                return ((SpinEdit)control).Value.ToString("0", CultureInfo.InvariantCulture);
            // Lines are joined with '|', whether they end in the platform line break or a bare
            // line feed, so a multi-line header is stored as one value.
            if (control is MemoEdit)
                return string.Join("|", control.Text.Split(new[] { Environment.NewLine, "\n" }, StringSplitOptions.None));
            // A port above 0 is appended. Example: "host" with port 8080 saves "host:8080"; port 0
            // saves "host", which ShowSetting reads back without touching the port.
            if (control == teFiscalServerEthernetIP && seFiscalServerEthernetPort.Value > 0)
                return control.Text.Trim() + ":" + seFiscalServerEthernetPort.Value.ToString("0", CultureInfo.InvariantCulture);
            // Other editors give their EditValue as invariant text; a null EditValue gives "".
            return Convert.ToString(((BaseEdit)control).EditValue, CultureInfo.InvariantCulture) ?? "";
        }

        /// <summary>Saves the settings (key, whether the till's, value) in one transaction; the program reads them anew.</summary>
        private static void Save(IEnumerable<Tuple<string, bool, string>> settings)
        {
            using (SqlConnection connection = new SqlConnection(PosApp.LocalConnectionString))
            {
                connection.Open();
                // One transaction covers the whole batch. If any UpdateStoreSettings call throws,
                // Commit is never reached, disposing the transaction rolls everything back, and
                // the exception goes to the caller.
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    foreach (var setting in settings)
                        SettingsHelper.UpdateStoreSettings(connection, transaction, PosApp.StoreId, setting.Item2 ? PosApp.CashRegister : (int?)null, setting.Item1, null, setting.Item3);
                    transaction.Commit();
                }
            }
            PosApp.StoreId = PosApp.StoreId;
            PosApp.CloseFiscalPrinter();
            PosApp.PaymentTerminal = PosApp.PaymentTerminal2 = null;
        }

        /// <summary>Saves the settings of the controls given.</summary>
        private void Save(params Control[] controls)
        {
            // Keeps the bindings whose control is in controls, in binding order; controls with no
            // binding, such as labels and buttons, are ignored. Example: Save(teApiKey) writes
            // only ShipmentApiKey.
            Save(bindings.Where(b => controls.Contains(b.Control)).Select(b => Tuple.Create(b.Key, b.Till, Value(b.Control))));
        }

        /// <summary>Runs the test or job named name and tells the user whether it worked.</summary>
        internal static void Run(string name, Action job)
        {
            try
            {
                job();
            }
            catch (Exception ex)
            {
                // The failure is logged, then shown with the job's name and the innermost
                // exception's message.
                ErrorHandling.WriteExceptionToDisk(ex);
                Messages.ShowMessageError(string.Format(Resources.ResourceManager.GetString("SettingsFormFailed"), name, ex.GetBaseException().Message));
                // Returning here keeps the success message for jobs that end normally.
                return;
            }
            Messages.ShowMessageInfo(string.Format(Resources.ResourceManager.GetString("SettingsFormSucceeded"), name));
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // An empty licence key skips the check. A failed check keeps the dialog open, and
            // CheckLicenseKey has already warned the user.
            if (buttonEditLicenseKey.Text.Trim() != "" && !CheckLicenseKey())
                return;
            // A serial printer needs a COM port of at least 1. The check compares the combo text
            // with the PortType.Serial name, so it applies only to that port type.
            if (comboBoxEditPrinterPortType.Text == PosApp.PortType.Serial.ToString() && spinEditCOMPort.Value < 1)
            {
                Messages.ShowMessageWarning(Resources.SettingsComPortEmpty);
                return;
            }
            try
            {
                // Every binding is saved, including those in disabled groups and on pages never
                // opened.
                Save(bindings.Select(b => b.Control).ToArray());
                // Connection strings are compared with the values shown at load, and only changed
                // ones are written. They are saved after the settings commit, so a failure here
                // leaves the settings saved while the dialog stays open.
                foreach (var connection in new[] { Tuple.Create("Local", memoEditLocalConnectionString, PosApp.LocalConnectionString),
                    Tuple.Create("Remote", memoEditRemoteConnectionString, PosApp.RemoteConnectionString), Tuple.Create("Central", meCentralServerCS, PosApp.CentralServerConnectionString) })
                    if (connection.Item2.Text != connection.Item3)
                        DatabaseConnectionForm.SaveUserDefinedConnectionString(connection.Item1, connection.Item2.Text);
                // The dialog closes with OK only after every save has returned.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any failure is reported, and the dialog stays open for another try.
                ErrorHandling.HandleException(ex);
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>Shows each setting's default; OK saves them.</summary>
        private void simpleButtonResetToDefault_Click(object sender, EventArgs e)
        {
            // Only the display changes; nothing is written until OK. Connection strings, store
            // codes and Satispay keys are not bindings and keep their values.
            foreach (Binding binding in bindings)
                ShowSetting(binding.Control, binding.Default);
        }

        private void simpleButtonViewLog_Click(object sender, EventArgs e)
        {
            // Creating the folder first gives Process.Start something to open before any log
            // exists; it opens the current log file when there is one, otherwise the folder.
            Directory.CreateDirectory(LogHandling.LogFolder);
            Process.Start(File.Exists(LogHandling.CurrentLogFile) ? LogHandling.CurrentLogFile : LogHandling.LogFolder);
        }

        private void treeListSettings_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Nodes without a Tag, such as Devices, leave the current page showing; any other node
            // shows its page and hides the rest.
            if (e.Node?.Tag != null)
                foreach (Control panel in panels)
                    panel.Visible = panel == e.Node.Tag;
        }

        private void EditConnectionString(MemoEdit memo, LabelControl label)
        {
            // The memo changes only when the dialog ends with OK; nothing is stored until this
            // settings dialog's own OK.
            using (DatabaseConnectionForm form = new DatabaseConnectionForm(label.Text, memo.Text))
                if (form.ShowDialog(this) == DialogResult.OK)
                    memo.Text = form.ConnectionString;
        }

        private void simpleButtonEditLocalCS_Click(object sender, EventArgs e)
        {
            EditConnectionString(memoEditLocalConnectionString, lcLocalDatabase);
        }

        private void simpleButtonEditRemoteCS_Click(object sender, EventArgs e)
        {
            EditConnectionString(memoEditRemoteConnectionString, lcStoreServerDatabase);
        }

        /// <summary>
        /// Edits the central server string shown in meCentralServerCS.
        /// </summary>
        private void sbEditLocalServerCS_Click(object sender, EventArgs e)
        {
            EditConnectionString(meCentralServerCS, lcEnterpriseServer);
        }

        /// <summary>
        /// Has the head office check the licence key typed; false (after telling the user why) when
        /// it is not valid or cannot be checked.
        /// </summary>
        private bool CheckLicenseKey()
        {
            // This message is used when the central database cannot be reached; otherwise the
            // procedure's return value replaces it.
            string refusal = Resources.InsertLicenseFormMissingHQConnection;
            if (PosApp.TestCentralDatabaseConnection())
            {
                SqlCommand command = new SqlCommand("POSCheckLicenseKey", new SqlConnection(PosApp.CentralServerConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@LicenseKey", buttonEditLicenseKey.Text.Trim());
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                // The stored procedure's RETURN value comes back through this parameter after the
                // call.
                SqlParameter result = command.Parameters.Add("@ReturnValue", SqlDbType.Int);
                result.Direction = ParameterDirection.ReturnValue;
                DatabaseOperations.SqlExecuteNonQuery(command);
                // 0 means valid, 2 a key of another store, 3 expired, and anything else invalid.
                // Example: a return of 3 shows the expired-licence warning and returns false.
                switch (Convert.ToInt32(result.Value))
                {
                    case 0: return true;
                    case 2: refusal = Resources.LogInFormDifferentStoreIdLicenseMessage; break;
                    case 3: refusal = Resources.GeneralExpiredLicense; break;
                    default: refusal = Resources.InsertLicenseFormInvalidKey; break;
                }
            }
            Messages.ShowMessageWarning(refusal);
            return false;
        }

        private void buttonEditLicenseKey_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the box until the key passes or is cleared; OK checks it
            // once more.
            e.Cancel = buttonEditLicenseKey.Text.Trim() != "" && !CheckLicenseKey();
        }

        private void buttonEditLicenseKey_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The success message names the licence label's text.
            if (CheckLicenseKey())
                Messages.ShowMessageInfo(string.Format(Resources.ResourceManager.GetString("SettingsFormSucceeded"), labelControl32.Text));
        }

        private void comboBoxEditPrinterManufacturer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Upper-cased, so the combo's casing does not matter. The model applies to EPSON and
            // DITRON only, and GENERICOPOS and WINDOWS printers have no port type.
            string manufacturer = comboBoxEditPrinterManufacturer.Text.ToUpperInvariant();
            textEditPrinterModel.Visible = labelControl2.Visible = manufacturer == "EPSON" || manufacturer == "DITRON";
            comboBoxEditPrinterPortType.Visible = labelControl3.Visible = manufacturer != "GENERICOPOS" && manufacturer != "WINDOWS";
            // Re-runs the port rule because it depends on whether the port type is shown.
            comboBoxEditPrinterPortType_SelectedValueChanged(sender, e);
        }

        private void comboBoxEditPrinterPortType_SelectedValueChanged(object sender, EventArgs e)
        {
            groupBoxPrinterCOM.Visible = labelControl3.Visible && comboBoxEditPrinterPortType.Text == PosApp.PortType.Serial.ToString();
            groupBoxPrinterEthernet.Visible = labelControl3.Visible && comboBoxEditPrinterPortType.Text == PosApp.PortType.Ethernet.ToString();
        }

        private void comboBoxEditSellaPortType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Argument order matters to ShowTerminalPort: the COM label and box first, then the
            // address label, address, port label and port.
            ShowTerminalPort(comboBoxEditConn1PortType, lcComPort, teConn1COMPort, labelControl13, textEditConn1EthernetIP, labelControl14, spinEditConn1EthernetPort);
        }

        private void comboBoxEditUnicreditPortType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTerminalPort(comboBoxEditConn2PortType, lcUnicreditCOMPort, teConn2COMPort, labelControl16, textEditConn2EthernetIP, labelControl17, spinEditConn2EthernetPort);
        }

        /// <summary>Shows the COM port (the first two controls) or the network address (the others) as portType says.</summary>
        private static void ShowTerminalPort(ComboBoxEdit portType, params Control[] controls)
        {
            for (int i = 0; i < controls.Length; i++)
                controls[i].Visible = (portType.Text == "COM") == (i < 2);
        }

        private void checkEditCardSella_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group only stops editing; its values are still saved with OK.
            groupControlTerminal1.Enabled = checkEditCardConn1.Checked;
        }

        private void checkEditCardUnicredit_CheckedChanged(object sender, EventArgs e)
        {
            groupControlTerminal2.Enabled = checkEditCardConn2.Checked;
        }

        private void checkEditIsRFIDReaderEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The RFID port and speed can be edited only while the reader is enabled.
            spinEditRFIDComPort.Enabled = comboBoxEditRFIDBaudRate.Enabled = checkEditIsRFIDReaderEnabled.Checked;
        }

        private void ceEnableDisplay_CheckedChanged(object sender, EventArgs e)
        {
            gcExternalDisplay.Enabled = gbSerialParameters.Enabled = ceEnableDisplay.Checked;
        }

        private void sbInitializeStore_Click(object sender, EventArgs e)
        {
            // byte.Parse takes the till number as typed. Text that is not a number from 0 to 255
            // throws, and Run reports it as a failure before the procedure runs.
            Run(sbInitializeStore.Text, () => Execute("SyncInitializeStore", "@StoreCode", teStoreCode.Text.Trim(), "@CashRegister", byte.Parse(teCashRegister.Text)));
        }

        private void sbDownloadStoreHistory_Click(object sender, EventArgs e)
        {
            // An empty date passes null, which Execute sends as a database null.
            Run(sbDownloadStoreHistory.Text, () => Execute("SyncDownloadStoreHistory", "@StoreCode", teStoreCodeHistory.Text.Trim(), "@CashRegister", byte.Parse(teCashRegisterHistory.Text),
                "@FromDate", deFromHistory.EditValue));
        }

        /// <summary>Runs the sync procedure with its parameters (name, value, ...) on the sync database.</summary>
        private static void Execute(string procedure, params object[] parameters)
        {
            // Runs on PosApp.HQRSyncConnectionString, not the local database, with a connection
            // created for this call.
            SqlCommand command = new SqlCommand(procedure, new SqlConnection(PosApp.HQRSyncConnectionString)) { CommandType = CommandType.StoredProcedure };
            // Parameters come as name, value pairs. A null value is sent as DBNull.Value because a
            // parameter whose value is null is not sent at all.
            for (int i = 0; i < parameters.Length; i += 2)
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        private void sbTestPrinterConnection_Click(object sender, EventArgs e)
        {
            Run(labelControl10.Text, () =>
            {
                // A combo text that matches no member leaves the variable at its enum's zero
                // value.
                PosApp.PortType portType;
                Parity parity;
                Enum.TryParse(comboBoxEditPrinterPortType.Text, out portType);
                Enum.TryParse(comboBoxEditPrinterParity.Text, out parity);
                // The printer is built from the values shown, not the saved ones. A baud, data-bit
                // or stop-bit text that is not a number makes int.Parse throw, and Run reports it.
                BasicFiscalPrinter printer = PosApp.CreateFiscalPrinter(comboBoxEditPrinterManufacturer.Text, textEditPrinterModel.Text, portType,
                    new PortSerialParams((short)spinEditCOMPort.Value, int.Parse(comboBoxEditPrinterBaudRate.Text), parity, int.Parse(comboBoxEditPrinterBitsNumber.Text), int.Parse(comboBoxEditPrinterStopBits.Text)),
                    new PortEthernetParams(textEditPrinterEthernetIP.Text.Trim(), (int)spinEditPrinterEthernetPort.Value));
                try
                {
                    // A printer that fails Init or is not idle counts as a failed test.
                    if (!printer.Init() || !printer.IsPrinterStateIdle())
                        throw new InvalidOperationException(Resources.EFPConnectionFailedMessage);
                }
                finally
                {
                    // The printer is closed whether or not the test passed.
                    printer.Close();
                }
            });
        }

        private void sbTestDisplayConnection_Click(object sender, EventArgs e)
        {
            Run(labelControl26.Text, () =>
            {
                POS.Devices.OPOSLineDisplay display = new POS.Devices.OPOSLineDisplay();
                try
                {
                    // OPOS calls return 0 on success. Each step runs only after the previous one
                    // returned 0, and result keeps the first non-zero code.
                    int result = display.Open(teDeviceName.Text.Trim());
                    // The claim waits up to 1000 milliseconds.
                    if (result == 0 && (result = display.ClaimDevice(1000)) == 0)
                    {
                        display.DeviceEnabled = true;
                        // Shows the page title on the display as a visible test.
                        result = display.DisplayText(labelControl26.Text, 0);
                    }
                    // The failing code is shown after "OPOS" in the message.
                    if (result != 0)
                        throw new InvalidOperationException("OPOS " + result);
                }
                finally
                {
                    // The display is closed even when Open failed.
                    display.Close();
                }
            });
        }

        private void TestTerminal(GroupControl group, TextEdit terminalId, ComboBoxEdit portType, TextEdit address, SpinEdit port)
        {
            Run(group.Text, () =>
            {
                // The terminal is tried as a P17Terminal with the id shown, and it is disposed
                // after the call.
                using (P17Terminal terminal = new P17Terminal(terminalId.Text.Trim(), null))
                {
                    // Only the text "COM" selects a serial port; any other text means Ethernet.
                    terminal.PortType = portType.Text == "COM" ? PosApp.PortType.Serial : PosApp.PortType.Ethernet;
                    terminal.PortEthernetParams = new PortEthernetParams(address.Text.Trim(), (int)port.Value);
                    // The balance request is the call whose success counts as a passed test.
                    terminal.TerminalBalance();
                }
            });
        }

        private void simpleButtonTestPOSTerminal1_Click(object sender, EventArgs e)
        {
            TestTerminal(groupControlTerminal1, textEditConn1TerminalId, comboBoxEditConn1PortType, textEditConn1EthernetIP, spinEditConn1EthernetPort);
        }

        private void simpleButtonTestPOSTerminal2_Click(object sender, EventArgs e)
        {
            TestTerminal(groupControlTerminal2, textEditConn2TerminalId, comboBoxEditConn2PortType, textEditConn2EthernetIP, spinEditConn2EthernetPort);
        }

        private void sbFiscalServerTestConnection_Click(object sender, EventArgs e)
        {
            // Value gives the address with ":port" appended, the same text OK would save.
            Run(lcFiscalServer.Text, () => new CustomRTServer().testConnection(Value(teFiscalServerEthernetIP)));
        }

        private static string SatispaySetting(string key)
        {
            // Satispay keys are store settings read directly from the database, with an empty
            // default.
            return PosApp.GetSettingFromDataBase(key, null, "Satispay key of this store (" + key + ")", "");
        }

        private void ShowSatispayState(bool active)
        {
            // One of the two Satispay panels shows at a time: the activation code when inactive,
            // the test buttons when active.
            panelActive.Visible = active;
            panelInactive.Visible = !active;
        }

        private void sbActivateSatispay_ClickAsync(object sender, EventArgs e)
        {
            Run(labelControl46.Text, () =>
            {
                // A new RSA key pair is made here. Only the public half goes to Satispay with the
                // activation code, and the key id comes back.
                using (RSA rsa = RSA.Create())
                {
                    string keyId = new SatispayClient(null, null, null).Activate(teActivateCodeSAT.Text.Trim(), rsa.ToXmlString(false));
                    // Saved as store settings only after Activate returns, with the private key
                    // kept as RSA XML that includes its private parts. If Activate throws, nothing
                    // is saved and the inactive panel stays.
                    Save(new[] { Tuple.Create("SatispayKeyId", false, keyId), Tuple.Create("SatispayPrivateKey", false, rsa.ToXmlString(true)), Tuple.Create("SatispayPublicKey", false, rsa.ToXmlString(false)) });
                }
                // Reached only when activation and save both succeeded.
                ShowSatispayState(true);
            });
        }

        private void sbDeactivate_Click(object sender, EventArgs e)
        {
            // Clears the three keys, so SatispaySetting("SatispayKeyId") returns empty and the
            // next load shows the inactive panel.
            Save(new[] { "SatispayKeyId", "SatispayPrivateKey", "SatispayPublicKey" }.Select(key => Tuple.Create(key, false, "")));
            ShowSatispayState(false);
        }

        private void sbTestConnection_Click(object sender, EventArgs e)
        {
            // Uses the saved keys, not anything on screen; listing pending payments is the probe.
            Run(labelControl46.Text, () => new SatispayClient(SatispaySetting("SatispayKeyId"), SatispaySetting("SatispayPrivateKey"), SatispaySetting("SatispayPublicKey")).GetPendingPaymentsList());
        }

        /// <summary>Charges 0.01 to a code no customer has: the service answers (refusing it) when it is reached with a valid key.</summary>
        private void sbTestScalapayTransaction_Click(object sender, EventArgs e)
        {
            Run(labelControlScalapayTitle.Text, () => new ScalapayClient(teScalapayApiKey.Text.Trim(), null).CreateBarcodeOrder("TEST", 0.01m, "TEST", null).GetAwaiter().GetResult());
        }

        /// <summary>Puts the Scalapay keys shown in use at once.</summary>
        private void sbScalapayUpdateTerminals_Click(object sender, EventArgs e)
        {
            // Saves only the two Scalapay keys, in their own transaction, without waiting for OK.
            Run(labelControlScalapayTitle.Text, () => Save(teScalapayApiKey, teScalapayStoreToken));
        }

        private void sbActivateApiKey_ClickAsync(object sender, EventArgs e)
        {
            // Saves only the shipment API key, at once.
            Run(labelControl48.Text, () => Save(teApiKey));
        }

        /// <summary>Sends the request (with its headers: name, value, ...) and returns the JSON answer; an error answer throws.</summary>
        private static JToken Http(HttpMethod method, string url, object body, params string[] headers)
        {
            // Creates a new client for each call with a 15-second limit; a timeout throws and
            // reaches Run.
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) })
            {
                HttpRequestMessage request = new HttpRequestMessage(method, url);
                // Headers come as name, value pairs; TryAddWithoutValidation passes values such as
                // "Basic key" without format checks.
                for (int i = 0; i < headers.Length; i += 2)
                    request.Headers.TryAddWithoutValidation(headers[i], headers[i + 1]);
                // A body object is sent as UTF-8 JSON; a null body sends no content.
                if (body != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                // SendAsync starts on a pool thread and is waited on, so its continuations do not
                // need the UI thread that is blocked here.
                HttpResponseMessage response = Task.Run(() => client.SendAsync(request)).GetAwaiter().GetResult();
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                // A status outside 200-299 throws with the code and the body, for example "401 "
                // followed by the service's text.
                if (!response.IsSuccessStatusCode)
                    throw new InvalidOperationException((int)response.StatusCode + " " + text);
                // An empty body gives null; text that is not JSON makes Parse throw.
                return string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text);
            }
        }

        private void sbTestCashmaticConnection_Click(object sender, EventArgs e)
        {
            // The test logs in with the credentials shown. The checkbox picks https or http, and a
            // 2xx answer counts as success.
            Run(labelControlCashmaticTitle.Text, () => Http(HttpMethod.Post, (ceCashmaticUseHttps.Checked ? "https://" : "http://") + teCashmaticAddress.Text.Trim() + "/api/user/Login",
                new { username = teCashmaticUsername.Text, password = teCashmaticPassword.Text }));
        }

        /// <summary>Dojo's answer to path, asked with the API key shown.</summary>
        private JToken Dojo(string path)
        {
            // The service's base address is a setting with a built-in default. A trailing '/' is
            // trimmed so that joining it with '/' and the path gives a single slash.
            string url = PosApp.GetSettingFromDataBase("DojoApiUrl", null, "Address of the Dojo service", "https://api.dojo.tech").TrimEnd('/');
            // The API key shown goes as typed in a Basic Authorization header, along with a fixed
            // version header.
            return Http(HttpMethod.Get, url + "/" + path, null, "Authorization", "Basic " + teDojoApiKey.Text.Trim(), "version", "2024-02-05");
        }

        private void sbDojoUpdateTerminals_Click(object sender, EventArgs e)
        {
            Run(labelControl52.Text, () =>
            {
                // $..terminalId collects every terminalId at any depth of the answer. A null
                // answer (empty body) throws here, before the list is touched.
                string[] terminals = Dojo("terminals").SelectTokens("$..terminalId").Select(t => (string)t).ToArray();
                // The list is replaced only after the request has succeeded.
                cbDojoTerminalId.Properties.Items.Clear();
                cbDojoTerminalId.Properties.Items.AddRange(terminals);
            });
        }

        private void sbTestDojoTransaction_Click(object sender, EventArgs e)
        {
            // Asks for the chosen terminal, with its id escaped for the path; a 2xx answer counts
            // as success.
            Run(labelControl52.Text, () => Dojo("terminals/" + Uri.EscapeDataString(cbDojoTerminalId.Text.Trim())));
        }

        private void sbActivateGB_Click(object sender, EventArgs e)
        {
            // All six Global Blue fields must be filled, checked in this order; the first empty
            // one is named and nothing is saved.
            foreach (var field in new[] { Tuple.Create(teApiUrlGB, Resources.MissingGlobalBlueApiUrl), Tuple.Create(teWebUrlGB, Resources.MissingGlobalBlueWebUrl),
                Tuple.Create(teUsernameGB, Resources.MissingGlobalBlueUsername), Tuple.Create(tePasswordGB, Resources.MissingGlobalBluePassword),
                Tuple.Create(teShopIdGB, Resources.MissingGlobalBlueShopID), Tuple.Create(teDeskIdGB, Resources.MissingGlobalBlueDeskID) })
                if (field.Item1.Text.Trim() == "")
                {
                    Messages.ShowMessageWarning(field.Item2);
                    return;
                }
            // Saves the bindings among panelControl4's direct children: the desk id as a till
            // setting and the other five as store settings. Labels and buttons have no binding.
            Save(panelControl4.Controls.Cast<Control>().ToArray());
            // Tax free is switched on in a second, separate transaction.
            Save(new[] { Tuple.Create("IsTaxFreeEnabled", false, bool.TrueString) });
            Messages.ShowMessageInfo(Resources.GlobalBlueTaxFreeServiceActivated);
        }

        private void sbDeactivateGB_Click(object sender, EventArgs e)
        {
            // Only the switch is turned off; the credentials stay saved.
            Save(new[] { Tuple.Create("IsTaxFreeEnabled", false, bool.FalseString) });
            Messages.ShowMessageInfo(Resources.GlobalBlueTaxFreeServiceDeactivated);
        }

        /// <summary>Global Blue gives the user shown a session token.</summary>
        private void sbTestConnectionGB_Click(object sender, EventArgs e)
        {
            // The password is passed untrimmed and the other fields trimmed; getting a token
            // counts as success.
            Run(lbGlobalBlue.Text, () => new BbcCore.TaxFree.GlobalBlueClient(teApiUrlGB.Text.Trim(), teWebUrlGB.Text.Trim(), teUsernameGB.Text.Trim(),
                tePasswordGB.Text, teDeskIdGB.Text.Trim(), teShopIdGB.Text.Trim()).GetToken());
        }
    }
}
