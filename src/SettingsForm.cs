/*
 * Builds the settings window: a tree list, stacked section panels and button handlers, mostly laid
 * out from resources.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoVik.DataSources;

namespace NorvoVik
{
    public partial class SettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Unlike the rest, the Scalapay controls set position, size and text in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvoVik.SettingsForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.treeListSettings = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControlGeneral = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lcFromFistory = new DevExpress.XtraEditors.LabelControl();
            this.deFromHistory = new DevExpress.XtraEditors.DateEdit();
            this.sbDownloadStoreHistory = new DevExpress.XtraEditors.SimpleButton();
            this.teCashRegisterHistory = new DevExpress.XtraEditors.TextEdit();
            this.teStoreCodeHistory = new DevExpress.XtraEditors.TextEdit();
            this.lcCashRegisterHistory = new DevExpress.XtraEditors.LabelControl();
            this.lcStoreCodeHistory = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.teCashRegister = new DevExpress.XtraEditors.TextEdit();
            this.sbInitializeStore = new DevExpress.XtraEditors.SimpleButton();
            this.teStoreCode = new DevExpress.XtraEditors.TextEdit();
            this.lcCashRegister = new DevExpress.XtraEditors.LabelControl();
            this.lcStoreCode = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonViewLog = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditIsSaleEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditMergeOriginalDiscount = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditIsSyncEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlShipment = new DevExpress.XtraEditors.PanelControl();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.lc = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teApiKey = new DevExpress.XtraEditors.TextEdit();
            this.sbActivateApiKey = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlDojo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.sbTestDojoTranscation = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl57 = new DevExpress.XtraEditors.LabelControl();
            this.teDojoApiKey = new DevExpress.XtraEditors.TextEdit();
            this.sbDojoUpdateTerminals = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.cbDojoTerminalId = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlPrinters = new DevExpress.XtraEditors.PanelControl();
            this.sbTestPrinterConnection = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditCheckPrinterConnection = new DevExpress.XtraEditors.CheckEdit();
            this.gbReceiptFooter = new System.Windows.Forms.GroupBox();
            this.meReceiptFooter = new DevExpress.XtraEditors.MemoEdit();
            this.gbReceiptHeader = new System.Windows.Forms.GroupBox();
            this.meReceiptHeader = new DevExpress.XtraEditors.MemoEdit();
            this.groupBoxPrinterEthernet = new System.Windows.Forms.GroupBox();
            this.spinEditPrinterEthernetPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.textEditPrinterEthernetIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPrinterManufacturer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPrinterPortType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditPrinterModel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxPrinterCOM = new System.Windows.Forms.GroupBox();
            this.comboBoxEditPrinterBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPrinterParity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditPrinterStopBits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditCOMPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPrinterBitsNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlPaymentTerminals = new DevExpress.XtraEditors.PanelControl();
            this.cePrintPaymentReceiptOnFiscalPrinter = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlTerminal2 = new DevExpress.XtraEditors.GroupControl();
            this.lcPT2Payment = new DevExpress.XtraEditors.LabelControl();
            this.icbePT2Payment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbePT2Type = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lcTerminal2Type = new DevExpress.XtraEditors.LabelControl();
            this.teConn2COMPort = new DevExpress.XtraEditors.TextEdit();
            this.lcUnicreditCOMPort = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonTestPOSTerminal2 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditConn2TerminalId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditConn2EthernetPort = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditConn2PortType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.textEditConn2EthernetIP = new DevExpress.XtraEditors.TextEdit();
            this.checkEditCardConn2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCardConn1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.groupControlTerminal1 = new DevExpress.XtraEditors.GroupControl();
            this.lcPT1Payment = new DevExpress.XtraEditors.LabelControl();
            this.icbePT1Payment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lcTerminal1Type = new DevExpress.XtraEditors.LabelControl();
            this.icbePT1Type = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.teConn1COMPort = new DevExpress.XtraEditors.TextEdit();
            this.lcComPort = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonTestPOSTerminal1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditConn1TerminalId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditConn1PortType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEditConn1EthernetIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditConn1EthernetPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlRFID = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEditRFIDBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRFIDComPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRFIDCOMPort = new DevExpress.XtraEditors.LabelControl();
            this.checkEditIsRFIDReaderEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonResetToDefault = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlApplication = new DevExpress.XtraEditors.PanelControl();
            this.CentralizedLicenselabelControl = new DevExpress.XtraEditors.LabelControl();
            this.peEnterpriseDatabase = new DevExpress.XtraEditors.PictureEdit();
            this.peStoreServerDatabase = new DevExpress.XtraEditors.PictureEdit();
            this.peLocalDatabase = new DevExpress.XtraEditors.PictureEdit();
            this.lcStoreServerDatabase = new DevExpress.XtraEditors.LabelControl();
            this.sbEditCentralServerCS = new DevExpress.XtraEditors.SimpleButton();
            this.meCentralServerCS = new DevExpress.XtraEditors.MemoEdit();
            this.lcEnterpriseServer = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditLicenseKey = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonEditRemoteCS = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditRemoteConnectionString = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButtonEditLocalCS = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditLocalConnectionString = new DevExpress.XtraEditors.MemoEdit();
            this.lcLocalDatabase = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlExternalDisplay = new DevExpress.XtraEditors.PanelControl();
            this.gcExternalDisplay = new DevExpress.XtraEditors.GroupControl();
            this.teDeviceName = new DevExpress.XtraEditors.TextEdit();
            this.sbTestDisplayConnection = new DevExpress.XtraEditors.SimpleButton();
            this.lcDeviceName = new DevExpress.XtraEditors.LabelControl();
            this.gbSerialParameters = new System.Windows.Forms.GroupBox();
            this.cbeBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.cbeParity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeStopBit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sePortNumber = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.cbeBitsNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.ceEnableDisplay = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.closeFiscalDayDataSet1 = new NorvoVik.DataSources.CloseFiscalDayDataSet();
            this.panelControlGlobalBlue = new DevExpress.XtraEditors.PanelControl();
            this.lbGlobalBlue = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lcWebEndpoints = new DevExpress.XtraEditors.LabelControl();
            this.teWebUrlGB = new DevExpress.XtraEditors.TextEdit();
            this.sbActivateGB = new DevExpress.XtraEditors.SimpleButton();
            this.teApiUrlGB = new DevExpress.XtraEditors.TextEdit();
            this.lcWebUrlGB = new DevExpress.XtraEditors.LabelControl();
            this.lcApiUrlGB = new DevExpress.XtraEditors.LabelControl();
            this.teDeskIdGB = new DevExpress.XtraEditors.TextEdit();
            this.lcLoginCredentials = new DevExpress.XtraEditors.LabelControl();
            this.teShopIdGB = new DevExpress.XtraEditors.TextEdit();
            this.tePasswordGB = new DevExpress.XtraEditors.TextEdit();
            this.lcDeskID = new DevExpress.XtraEditors.LabelControl();
            this.lcShopID = new DevExpress.XtraEditors.LabelControl();
            this.teUsernameGB = new DevExpress.XtraEditors.TextEdit();
            this.lbPasswordGB = new DevExpress.XtraEditors.LabelControl();
            this.lbUsernameGB = new DevExpress.XtraEditors.LabelControl();
            this.sbDeactivateGB = new DevExpress.XtraEditors.SimpleButton();
            this.sbTestConnectionGB = new DevExpress.XtraEditors.SimpleButton();
            this.pcFiscalServer = new DevExpress.XtraEditors.PanelControl();
            this.sbFiscalServerTestConnection = new DevExpress.XtraEditors.SimpleButton();
            this.gbFiscalServerConnection = new System.Windows.Forms.GroupBox();
            this.seFiscalServerEthernetPort = new DevExpress.XtraEditors.SpinEdit();
            this.lcFiscalServerEthernetPort = new DevExpress.XtraEditors.LabelControl();
            this.teFiscalServerEthernetIP = new DevExpress.XtraEditors.TextEdit();
            this.lcFiscalServerEthernetIP = new DevExpress.XtraEditors.LabelControl();
            this.gbFiscalServerLoginCredentials = new System.Windows.Forms.GroupBox();
            this.lcFiscalServerSecretKey = new DevExpress.XtraEditors.LabelControl();
            this.lcFiscalServerPIN = new DevExpress.XtraEditors.LabelControl();
            this.lcFiscalServerUserId = new DevExpress.XtraEditors.LabelControl();
            this.teFiscalServerSecretKey = new DevExpress.XtraEditors.TextEdit();
            this.teFiscalServerPIN = new DevExpress.XtraEditors.TextEdit();
            this.teFiscalServerUserId = new DevExpress.XtraEditors.TextEdit();
            this.ceFiscalServerCheckConnection = new DevExpress.XtraEditors.CheckEdit();
            this.lcFiscalServer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl56 = new DevExpress.XtraEditors.LabelControl();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(BackOffice.WaitForm1), true, true);
            this.panelControlSatispay = new DevExpress.XtraEditors.PanelControl();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.panelInactive = new DevExpress.XtraEditors.PanelControl();
            this.teActivateCodeSAT = new DevExpress.XtraEditors.TextEdit();
            this.sbActivateSatispay = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.panelActive = new DevExpress.XtraEditors.PanelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.sbTestConnectionSAT = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlCashmatic = new DevExpress.XtraEditors.PanelControl();
            this.labelControlCashmaticTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCashmaticPaymentType = new DevExpress.XtraEditors.LabelControl();
            this.groupControlCashmaticConnection = new DevExpress.XtraEditors.GroupControl();
            this.labelControlCashmaticAddress = new DevExpress.XtraEditors.LabelControl();
            this.teCashmaticAddress = new DevExpress.XtraEditors.TextEdit();
            this.ceCashmaticUseHttps = new DevExpress.XtraEditors.CheckEdit();
            this.sbTestCashmaticConnection = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlCashmaticCredentials = new DevExpress.XtraEditors.GroupControl();
            this.labelControlCashmaticUsername = new DevExpress.XtraEditors.LabelControl();
            this.teCashmaticUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCashmaticPassword = new DevExpress.XtraEditors.LabelControl();
            this.teCashmaticPassword = new DevExpress.XtraEditors.TextEdit();
            this.panelControlScalapay = new DevExpress.XtraEditors.PanelControl();
            this.labelControlScalapayTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelControlScalapaySettings = new DevExpress.XtraEditors.PanelControl();
            this.labelControlScalapayApiKey = new DevExpress.XtraEditors.LabelControl();
            this.teScalapayApiKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControlScalapayStoreToken = new DevExpress.XtraEditors.LabelControl();
            this.teScalapayStoreToken = new DevExpress.XtraEditors.TextEdit();
            this.sbScalapayUpdateTerminals = new DevExpress.XtraEditors.SimpleButton();
            this.sbTestScalapayTransaction = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGeneral)).BeginInit();
            this.panelControlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFromHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromHistory.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCashRegisterHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStoreCodeHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCashRegister.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStoreCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsSaleEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMergeOriginalDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsSyncEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlShipment)).BeginInit();
            this.panelControlShipment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teApiKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDojo)).BeginInit();
            this.panelControlDojo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDojoApiKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDojoTerminalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPrinters)).BeginInit();
            this.panelControlPrinters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckPrinterConnection.Properties)).BeginInit();
            this.gbReceiptFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meReceiptFooter.Properties)).BeginInit();
            this.gbReceiptHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meReceiptHeader.Properties)).BeginInit();
            this.groupBoxPrinterEthernet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPrinterEthernetPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrinterEthernetIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterManufacturer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterPortType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrinterModel.Properties)).BeginInit();
            this.groupBoxPrinterCOM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterParity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterStopBits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCOMPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterBitsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPaymentTerminals)).BeginInit();
            this.panelControlPaymentTerminals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cePrintPaymentReceiptOnFiscalPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTerminal2)).BeginInit();
            this.groupControlTerminal2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT2Payment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT2Type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConn2COMPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn2TerminalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConn2EthernetPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditConn2PortType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn2EthernetIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCardConn2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCardConn1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTerminal1)).BeginInit();
            this.groupControlTerminal1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT1Payment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT1Type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConn1COMPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn1TerminalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditConn1PortType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn1EthernetIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConn1EthernetPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRFID)).BeginInit();
            this.panelControlRFID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRFIDBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRFIDComPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsRFIDReaderEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlApplication)).BeginInit();
            this.panelControlApplication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peEnterpriseDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peStoreServerDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peLocalDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meCentralServerCS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLicenseKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditRemoteConnectionString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLocalConnectionString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlExternalDisplay)).BeginInit();
            this.panelControlExternalDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcExternalDisplay)).BeginInit();
            this.gcExternalDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceName.Properties)).BeginInit();
            this.gbSerialParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeParity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStopBit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePortNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBitsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalDayDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGlobalBlue)).BeginInit();
            this.panelControlGlobalBlue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teWebUrlGB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teApiUrlGB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeskIdGB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teShopIdGB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePasswordGB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsernameGB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFiscalServer)).BeginInit();
            this.pcFiscalServer.SuspendLayout();
            this.gbFiscalServerConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seFiscalServerEthernetPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerEthernetIP.Properties)).BeginInit();
            this.gbFiscalServerLoginCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerSecretKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerPIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerUserId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFiscalServerCheckConnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSatispay)).BeginInit();
            this.panelControlSatispay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInactive)).BeginInit();
            this.panelInactive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teActivateCodeSAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelActive)).BeginInit();
            this.panelActive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCashmatic)).BeginInit();
            this.panelControlCashmatic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCashmaticConnection)).BeginInit();
            this.groupControlCashmaticConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCashmaticAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCashmaticUseHttps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCashmaticCredentials)).BeginInit();
            this.groupControlCashmaticCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCashmaticUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCashmaticPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlScalapay)).BeginInit();
            this.panelControlScalapay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlScalapaySettings)).BeginInit();
            this.panelControlScalapaySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teScalapayApiKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teScalapayStoreToken.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListSettings
            // 
            resources.ApplyResources(this.treeListSettings, "treeListSettings");
            this.treeListSettings.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.treeListSettings.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListSettings.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnSettings});
            this.treeListSettings.Name = "treeListSettings";
            this.treeListSettings.OptionsBehavior.Editable = false;
            this.treeListSettings.OptionsView.ShowColumns = false;
            this.treeListSettings.OptionsView.ShowIndicator = false;
            this.treeListSettings.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListSettings_FocusedNodeChanged);
            // 
            // treeListColumnSettings
            // 
            resources.ApplyResources(this.treeListColumnSettings, "treeListColumnSettings");
            this.treeListColumnSettings.FieldName = "treeListColumnOptions";
            this.treeListColumnSettings.Name = "treeListColumnSettings";
            // 
            // panelControlGeneral
            // 
            resources.ApplyResources(this.panelControlGeneral, "panelControlGeneral");
            this.panelControlGeneral.Controls.Add(this.panelControl3);
            this.panelControlGeneral.Controls.Add(this.panelControl2);
            this.panelControlGeneral.Controls.Add(this.simpleButtonViewLog);
            this.panelControlGeneral.Controls.Add(this.checkEditIsSaleEnabled);
            this.panelControlGeneral.Controls.Add(this.labelControl49);
            this.panelControlGeneral.Controls.Add(this.labelControl23);
            this.panelControlGeneral.Controls.Add(this.checkEditMergeOriginalDiscount);
            this.panelControlGeneral.Controls.Add(this.labelControl45);
            this.panelControlGeneral.Controls.Add(this.checkEditIsSyncEnabled);
            this.panelControlGeneral.Controls.Add(this.labelControl22);
            this.panelControlGeneral.Name = "panelControlGeneral";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lcFromFistory);
            this.panelControl3.Controls.Add(this.deFromHistory);
            this.panelControl3.Controls.Add(this.sbDownloadStoreHistory);
            this.panelControl3.Controls.Add(this.teCashRegisterHistory);
            this.panelControl3.Controls.Add(this.teStoreCodeHistory);
            this.panelControl3.Controls.Add(this.lcCashRegisterHistory);
            this.panelControl3.Controls.Add(this.lcStoreCodeHistory);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // lcFromFistory
            // 
            resources.ApplyResources(this.lcFromFistory, "lcFromFistory");
            this.lcFromFistory.Name = "lcFromFistory";
            // 
            // deFromHistory
            // 
            resources.ApplyResources(this.deFromHistory, "deFromHistory");
            this.deFromHistory.Name = "deFromHistory";
            // 
            // sbDownloadStoreHistory
            // 
            resources.ApplyResources(this.sbDownloadStoreHistory, "sbDownloadStoreHistory");
            this.sbDownloadStoreHistory.Name = "sbDownloadStoreHistory";
            this.sbDownloadStoreHistory.Click += new System.EventHandler(this.sbDownloadStoreHistory_Click);
            // 
            // teCashRegisterHistory
            // 
            resources.ApplyResources(this.teCashRegisterHistory, "teCashRegisterHistory");
            this.teCashRegisterHistory.Name = "teCashRegisterHistory";
            // 
            // teStoreCodeHistory
            // 
            resources.ApplyResources(this.teStoreCodeHistory, "teStoreCodeHistory");
            this.teStoreCodeHistory.Name = "teStoreCodeHistory";
            // 
            // lcCashRegisterHistory
            // 
            resources.ApplyResources(this.lcCashRegisterHistory, "lcCashRegisterHistory");
            this.lcCashRegisterHistory.Name = "lcCashRegisterHistory";
            // 
            // lcStoreCodeHistory
            // 
            resources.ApplyResources(this.lcStoreCodeHistory, "lcStoreCodeHistory");
            this.lcStoreCodeHistory.Name = "lcStoreCodeHistory";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.teCashRegister);
            this.panelControl2.Controls.Add(this.sbInitializeStore);
            this.panelControl2.Controls.Add(this.teStoreCode);
            this.panelControl2.Controls.Add(this.lcCashRegister);
            this.panelControl2.Controls.Add(this.lcStoreCode);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // teCashRegister
            // 
            resources.ApplyResources(this.teCashRegister, "teCashRegister");
            this.teCashRegister.Name = "teCashRegister";
            // 
            // sbInitializeStore
            // 
            resources.ApplyResources(this.sbInitializeStore, "sbInitializeStore");
            this.sbInitializeStore.Name = "sbInitializeStore";
            this.sbInitializeStore.Click += new System.EventHandler(this.sbInitializeStore_Click);
            // 
            // teStoreCode
            // 
            resources.ApplyResources(this.teStoreCode, "teStoreCode");
            this.teStoreCode.Name = "teStoreCode";
            // 
            // lcCashRegister
            // 
            resources.ApplyResources(this.lcCashRegister, "lcCashRegister");
            this.lcCashRegister.Name = "lcCashRegister";
            // 
            // lcStoreCode
            // 
            resources.ApplyResources(this.lcStoreCode, "lcStoreCode");
            this.lcStoreCode.Name = "lcStoreCode";
            // 
            // simpleButtonViewLog
            // 
            resources.ApplyResources(this.simpleButtonViewLog, "simpleButtonViewLog");
            this.simpleButtonViewLog.Name = "simpleButtonViewLog";
            this.simpleButtonViewLog.Click += new System.EventHandler(this.simpleButtonViewLog_Click);
            // 
            // checkEditIsSaleEnabled
            // 
            resources.ApplyResources(this.checkEditIsSaleEnabled, "checkEditIsSaleEnabled");
            this.checkEditIsSaleEnabled.Name = "checkEditIsSaleEnabled";
            this.checkEditIsSaleEnabled.Properties.Caption = resources.GetString("checkEditIsSaleEnabled.Properties.Caption");
            // 
            // labelControl49
            // 
            resources.ApplyResources(this.labelControl49, "labelControl49");
            this.labelControl49.Name = "labelControl49";
            // 
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // checkEditMergeOriginalDiscount
            // 
            resources.ApplyResources(this.checkEditMergeOriginalDiscount, "checkEditMergeOriginalDiscount");
            this.checkEditMergeOriginalDiscount.Name = "checkEditMergeOriginalDiscount";
            this.checkEditMergeOriginalDiscount.Properties.Caption = resources.GetString("checkEditMergeOriginalDiscount.Properties.Caption");
            // 
            // labelControl45
            // 
            resources.ApplyResources(this.labelControl45, "labelControl45");
            this.labelControl45.Name = "labelControl45";
            // 
            // checkEditIsSyncEnabled
            // 
            resources.ApplyResources(this.checkEditIsSyncEnabled, "checkEditIsSyncEnabled");
            this.checkEditIsSyncEnabled.Name = "checkEditIsSyncEnabled";
            this.checkEditIsSyncEnabled.Properties.Caption = resources.GetString("checkEditIsSyncEnabled.Properties.Caption");
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // panelControlShipment
            // 
            resources.ApplyResources(this.panelControlShipment, "panelControlShipment");
            this.panelControlShipment.Controls.Add(this.labelControl48);
            this.panelControlShipment.Controls.Add(this.lc);
            this.panelControlShipment.Controls.Add(this.panelControl1);
            this.panelControlShipment.Name = "panelControlShipment";
            // 
            // labelControl48
            // 
            resources.ApplyResources(this.labelControl48, "labelControl48");
            this.labelControl48.Name = "labelControl48";
            // 
            // lc
            // 
            resources.ApplyResources(this.lc, "lc");
            this.lc.Name = "lc";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.teApiKey);
            this.panelControl1.Controls.Add(this.sbActivateApiKey);
            this.panelControl1.Controls.Add(this.labelControl42);
            this.panelControl1.Controls.Add(this.labelControl43);
            this.panelControl1.Controls.Add(this.labelControl44);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // teApiKey
            // 
            resources.ApplyResources(this.teApiKey, "teApiKey");
            this.teApiKey.Name = "teApiKey";
            // 
            // sbActivateApiKey
            // 
            this.sbActivateApiKey.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbActivateApiKey.Appearance.Font")));
            this.sbActivateApiKey.Appearance.Options.UseFont = true;
            this.sbActivateApiKey.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbActivateApiKey.ImageOptions.Image")));
            this.sbActivateApiKey.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.sbActivateApiKey, "sbActivateApiKey");
            this.sbActivateApiKey.Name = "sbActivateApiKey";
            this.sbActivateApiKey.Click += new System.EventHandler(this.sbActivateApiKey_ClickAsync);
            // 
            // labelControl42
            // 
            this.labelControl42.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl42.Appearance.Font")));
            this.labelControl42.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl42, "labelControl42");
            this.labelControl42.Name = "labelControl42";
            // 
            // labelControl43
            // 
            resources.ApplyResources(this.labelControl43, "labelControl43");
            this.labelControl43.Name = "labelControl43";
            // 
            // labelControl44
            // 
            this.labelControl44.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl44.Appearance.Font")));
            this.labelControl44.Appearance.Options.UseFont = true;
            this.labelControl44.Appearance.Options.UseTextOptions = true;
            this.labelControl44.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl44.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl44.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("labelControl44.ImageOptions.Image")));
            resources.ApplyResources(this.labelControl44, "labelControl44");
            this.labelControl44.Name = "labelControl44";
            // 
            // panelControlDojo
            // 
            this.panelControlDojo.Controls.Add(this.labelControl52);
            this.panelControlDojo.Controls.Add(this.panelControl6);
            resources.ApplyResources(this.panelControlDojo, "panelControlDojo");
            this.panelControlDojo.Name = "panelControlDojo";
            // 
            // labelControl52
            // 
            resources.ApplyResources(this.labelControl52, "labelControl52");
            this.labelControl52.Name = "labelControl52";
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.sbTestDojoTranscation);
            this.panelControl6.Controls.Add(this.labelControl57);
            this.panelControl6.Controls.Add(this.teDojoApiKey);
            this.panelControl6.Controls.Add(this.sbDojoUpdateTerminals);
            this.panelControl6.Controls.Add(this.labelControl53);
            this.panelControl6.Controls.Add(this.cbDojoTerminalId);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // sbTestDojoTranscation
            // 
            this.sbTestDojoTranscation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbTestDojoTranscation.Appearance.Font")));
            this.sbTestDojoTranscation.Appearance.Options.UseFont = true;
            this.sbTestDojoTranscation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbTestDojoTranscation.ImageOptions.Image")));
            this.sbTestDojoTranscation.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.sbTestDojoTranscation, "sbTestDojoTranscation");
            this.sbTestDojoTranscation.Name = "sbTestDojoTranscation";
            this.sbTestDojoTranscation.Click += new System.EventHandler(this.sbTestDojoTransaction_Click);
            // 
            // labelControl57
            // 
            this.labelControl57.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl57.Appearance.Font")));
            this.labelControl57.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl57, "labelControl57");
            this.labelControl57.Name = "labelControl57";
            // 
            // teDojoApiKey
            // 
            resources.ApplyResources(this.teDojoApiKey, "teDojoApiKey");
            this.teDojoApiKey.Name = "teDojoApiKey";
            this.teDojoApiKey.Properties.UseSystemPasswordChar = true;
            // 
            // sbDojoUpdateTerminals
            // 
            this.sbDojoUpdateTerminals.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbDojoUpdateTerminals.Appearance.Font")));
            this.sbDojoUpdateTerminals.Appearance.Options.UseFont = true;
            this.sbDojoUpdateTerminals.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbDojoUpdateTerminals.ImageOptions.Image")));
            this.sbDojoUpdateTerminals.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.sbDojoUpdateTerminals, "sbDojoUpdateTerminals");
            this.sbDojoUpdateTerminals.Name = "sbDojoUpdateTerminals";
            this.sbDojoUpdateTerminals.Click += new System.EventHandler(this.sbDojoUpdateTerminals_Click);
            // 
            // labelControl53
            // 
            this.labelControl53.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl53.Appearance.Font")));
            this.labelControl53.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl53, "labelControl53");
            this.labelControl53.Name = "labelControl53";
            // 
            // cbDojoTerminalId
            // 
            resources.ApplyResources(this.cbDojoTerminalId, "cbDojoTerminalId");
            this.cbDojoTerminalId.Name = "cbDojoTerminalId";
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // panelControlPrinters
            // 
            resources.ApplyResources(this.panelControlPrinters, "panelControlPrinters");
            this.panelControlPrinters.Controls.Add(this.sbTestPrinterConnection);
            this.panelControlPrinters.Controls.Add(this.checkEditCheckPrinterConnection);
            this.panelControlPrinters.Controls.Add(this.gbReceiptFooter);
            this.panelControlPrinters.Controls.Add(this.gbReceiptHeader);
            this.panelControlPrinters.Controls.Add(this.groupBoxPrinterEthernet);
            this.panelControlPrinters.Controls.Add(this.comboBoxEditPrinterManufacturer);
            this.panelControlPrinters.Controls.Add(this.labelControl21);
            this.panelControlPrinters.Controls.Add(this.comboBoxEditPrinterPortType);
            this.panelControlPrinters.Controls.Add(this.labelControl3);
            this.panelControlPrinters.Controls.Add(this.textEditPrinterModel);
            this.panelControlPrinters.Controls.Add(this.labelControl2);
            this.panelControlPrinters.Controls.Add(this.labelControl1);
            this.panelControlPrinters.Controls.Add(this.groupBoxPrinterCOM);
            this.panelControlPrinters.Controls.Add(this.labelControl10);
            this.panelControlPrinters.Name = "panelControlPrinters";
            // 
            // sbTestPrinterConnection
            // 
            resources.ApplyResources(this.sbTestPrinterConnection, "sbTestPrinterConnection");
            this.sbTestPrinterConnection.Name = "sbTestPrinterConnection";
            this.sbTestPrinterConnection.Click += new System.EventHandler(this.sbTestPrinterConnection_Click);
            // 
            // checkEditCheckPrinterConnection
            // 
            resources.ApplyResources(this.checkEditCheckPrinterConnection, "checkEditCheckPrinterConnection");
            this.checkEditCheckPrinterConnection.Name = "checkEditCheckPrinterConnection";
            this.checkEditCheckPrinterConnection.Properties.Caption = resources.GetString("checkEditCheckPrinterConnection.Properties.Caption");
            // 
            // gbReceiptFooter
            // 
            this.gbReceiptFooter.Controls.Add(this.meReceiptFooter);
            resources.ApplyResources(this.gbReceiptFooter, "gbReceiptFooter");
            this.gbReceiptFooter.Name = "gbReceiptFooter";
            this.gbReceiptFooter.TabStop = false;
            // 
            // meReceiptFooter
            // 
            resources.ApplyResources(this.meReceiptFooter, "meReceiptFooter");
            this.meReceiptFooter.Name = "meReceiptFooter";
            // 
            // gbReceiptHeader
            // 
            this.gbReceiptHeader.Controls.Add(this.meReceiptHeader);
            resources.ApplyResources(this.gbReceiptHeader, "gbReceiptHeader");
            this.gbReceiptHeader.Name = "gbReceiptHeader";
            this.gbReceiptHeader.TabStop = false;
            // 
            // meReceiptHeader
            // 
            resources.ApplyResources(this.meReceiptHeader, "meReceiptHeader");
            this.meReceiptHeader.Name = "meReceiptHeader";
            // 
            // groupBoxPrinterEthernet
            // 
            this.groupBoxPrinterEthernet.Controls.Add(this.spinEditPrinterEthernetPort);
            this.groupBoxPrinterEthernet.Controls.Add(this.labelControl35);
            this.groupBoxPrinterEthernet.Controls.Add(this.textEditPrinterEthernetIP);
            this.groupBoxPrinterEthernet.Controls.Add(this.labelControl34);
            resources.ApplyResources(this.groupBoxPrinterEthernet, "groupBoxPrinterEthernet");
            this.groupBoxPrinterEthernet.Name = "groupBoxPrinterEthernet";
            this.groupBoxPrinterEthernet.TabStop = false;
            // 
            // spinEditPrinterEthernetPort
            // 
            resources.ApplyResources(this.spinEditPrinterEthernetPort, "spinEditPrinterEthernetPort");
            this.spinEditPrinterEthernetPort.Name = "spinEditPrinterEthernetPort";
            this.spinEditPrinterEthernetPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl35
            // 
            resources.ApplyResources(this.labelControl35, "labelControl35");
            this.labelControl35.Name = "labelControl35";
            // 
            // textEditPrinterEthernetIP
            // 
            resources.ApplyResources(this.textEditPrinterEthernetIP, "textEditPrinterEthernetIP");
            this.textEditPrinterEthernetIP.Name = "textEditPrinterEthernetIP";
            // 
            // labelControl34
            // 
            resources.ApplyResources(this.labelControl34, "labelControl34");
            this.labelControl34.Name = "labelControl34";
            // 
            // comboBoxEditPrinterManufacturer
            // 
            resources.ApplyResources(this.comboBoxEditPrinterManufacturer, "comboBoxEditPrinterManufacturer");
            this.comboBoxEditPrinterManufacturer.Name = "comboBoxEditPrinterManufacturer";
            this.comboBoxEditPrinterManufacturer.Properties.DropDownRows = 10;
            this.comboBoxEditPrinterManufacturer.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items1"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items2"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items3"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items4"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items5"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items6"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items7"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items8"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items9"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items10"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items11"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items12"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items13"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items14"),
            resources.GetString("comboBoxEditPrinterManufacturer.Properties.Items15")});
            this.comboBoxEditPrinterManufacturer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPrinterManufacturer.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPrinterManufacturer_SelectedIndexChanged);
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // comboBoxEditPrinterPortType
            // 
            resources.ApplyResources(this.comboBoxEditPrinterPortType, "comboBoxEditPrinterPortType");
            this.comboBoxEditPrinterPortType.Name = "comboBoxEditPrinterPortType";
            this.comboBoxEditPrinterPortType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditPrinterPortType.Properties.Items"),
            resources.GetString("comboBoxEditPrinterPortType.Properties.Items1"),
            resources.GetString("comboBoxEditPrinterPortType.Properties.Items2")});
            this.comboBoxEditPrinterPortType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPrinterPortType.SelectedValueChanged += new System.EventHandler(this.comboBoxEditPrinterPortType_SelectedValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEditPrinterModel
            // 
            resources.ApplyResources(this.textEditPrinterModel, "textEditPrinterModel");
            this.textEditPrinterModel.Name = "textEditPrinterModel";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupBoxPrinterCOM
            // 
            this.groupBoxPrinterCOM.Controls.Add(this.comboBoxEditPrinterBaudRate);
            this.groupBoxPrinterCOM.Controls.Add(this.labelControl5);
            this.groupBoxPrinterCOM.Controls.Add(this.labelControl6);
            this.groupBoxPrinterCOM.Controls.Add(this.comboBoxEditPrinterParity);
            this.groupBoxPrinterCOM.Controls.Add(this.comboBoxEditPrinterStopBits);
            this.groupBoxPrinterCOM.Controls.Add(this.spinEditCOMPort);
            this.groupBoxPrinterCOM.Controls.Add(this.labelControl7);
            this.groupBoxPrinterCOM.Controls.Add(this.labelControl4);
            this.groupBoxPrinterCOM.Controls.Add(this.comboBoxEditPrinterBitsNumber);
            this.groupBoxPrinterCOM.Controls.Add(this.labelControl8);
            resources.ApplyResources(this.groupBoxPrinterCOM, "groupBoxPrinterCOM");
            this.groupBoxPrinterCOM.Name = "groupBoxPrinterCOM";
            this.groupBoxPrinterCOM.TabStop = false;
            // 
            // comboBoxEditPrinterBaudRate
            // 
            resources.ApplyResources(this.comboBoxEditPrinterBaudRate, "comboBoxEditPrinterBaudRate");
            this.comboBoxEditPrinterBaudRate.Name = "comboBoxEditPrinterBaudRate";
            this.comboBoxEditPrinterBaudRate.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditPrinterBaudRate.Properties.Items"),
            resources.GetString("comboBoxEditPrinterBaudRate.Properties.Items1"),
            resources.GetString("comboBoxEditPrinterBaudRate.Properties.Items2"),
            resources.GetString("comboBoxEditPrinterBaudRate.Properties.Items3"),
            resources.GetString("comboBoxEditPrinterBaudRate.Properties.Items4")});
            this.comboBoxEditPrinterBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // comboBoxEditPrinterParity
            // 
            resources.ApplyResources(this.comboBoxEditPrinterParity, "comboBoxEditPrinterParity");
            this.comboBoxEditPrinterParity.Name = "comboBoxEditPrinterParity";
            this.comboBoxEditPrinterParity.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditPrinterParity.Properties.Items"),
            resources.GetString("comboBoxEditPrinterParity.Properties.Items1"),
            resources.GetString("comboBoxEditPrinterParity.Properties.Items2")});
            this.comboBoxEditPrinterParity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboBoxEditPrinterStopBits
            // 
            resources.ApplyResources(this.comboBoxEditPrinterStopBits, "comboBoxEditPrinterStopBits");
            this.comboBoxEditPrinterStopBits.Name = "comboBoxEditPrinterStopBits";
            this.comboBoxEditPrinterStopBits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditPrinterStopBits.Properties.Items"),
            resources.GetString("comboBoxEditPrinterStopBits.Properties.Items1"),
            resources.GetString("comboBoxEditPrinterStopBits.Properties.Items2")});
            this.comboBoxEditPrinterStopBits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // spinEditCOMPort
            // 
            resources.ApplyResources(this.spinEditCOMPort, "spinEditCOMPort");
            this.spinEditCOMPort.Name = "spinEditCOMPort";
            this.spinEditCOMPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // comboBoxEditPrinterBitsNumber
            // 
            resources.ApplyResources(this.comboBoxEditPrinterBitsNumber, "comboBoxEditPrinterBitsNumber");
            this.comboBoxEditPrinterBitsNumber.Name = "comboBoxEditPrinterBitsNumber";
            this.comboBoxEditPrinterBitsNumber.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditPrinterBitsNumber.Properties.Items"),
            resources.GetString("comboBoxEditPrinterBitsNumber.Properties.Items1")});
            this.comboBoxEditPrinterBitsNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // panelControlPaymentTerminals
            // 
            resources.ApplyResources(this.panelControlPaymentTerminals, "panelControlPaymentTerminals");
            this.panelControlPaymentTerminals.Controls.Add(this.cePrintPaymentReceiptOnFiscalPrinter);
            this.panelControlPaymentTerminals.Controls.Add(this.groupControlTerminal2);
            this.panelControlPaymentTerminals.Controls.Add(this.checkEditCardConn2);
            this.panelControlPaymentTerminals.Controls.Add(this.checkEditCardConn1);
            this.panelControlPaymentTerminals.Controls.Add(this.labelControl9);
            this.panelControlPaymentTerminals.Controls.Add(this.groupControlTerminal1);
            this.panelControlPaymentTerminals.Controls.Add(this.labelControl20);
            this.panelControlPaymentTerminals.Name = "panelControlPaymentTerminals";
            // 
            // cePrintPaymentReceiptOnFiscalPrinter
            // 
            resources.ApplyResources(this.cePrintPaymentReceiptOnFiscalPrinter, "cePrintPaymentReceiptOnFiscalPrinter");
            this.cePrintPaymentReceiptOnFiscalPrinter.Name = "cePrintPaymentReceiptOnFiscalPrinter";
            this.cePrintPaymentReceiptOnFiscalPrinter.Properties.Caption = resources.GetString("cePrintPaymentReceiptOnFiscalPrinter.Properties.Caption");
            // 
            // groupControlTerminal2
            // 
            this.groupControlTerminal2.Controls.Add(this.lcPT2Payment);
            this.groupControlTerminal2.Controls.Add(this.icbePT2Payment);
            this.groupControlTerminal2.Controls.Add(this.icbePT2Type);
            this.groupControlTerminal2.Controls.Add(this.lcTerminal2Type);
            this.groupControlTerminal2.Controls.Add(this.teConn2COMPort);
            this.groupControlTerminal2.Controls.Add(this.lcUnicreditCOMPort);
            this.groupControlTerminal2.Controls.Add(this.simpleButtonTestPOSTerminal2);
            this.groupControlTerminal2.Controls.Add(this.textEditConn2TerminalId);
            this.groupControlTerminal2.Controls.Add(this.labelControl18);
            this.groupControlTerminal2.Controls.Add(this.labelControl17);
            this.groupControlTerminal2.Controls.Add(this.spinEditConn2EthernetPort);
            this.groupControlTerminal2.Controls.Add(this.comboBoxEditConn2PortType);
            this.groupControlTerminal2.Controls.Add(this.labelControl15);
            this.groupControlTerminal2.Controls.Add(this.labelControl16);
            this.groupControlTerminal2.Controls.Add(this.textEditConn2EthernetIP);
            resources.ApplyResources(this.groupControlTerminal2, "groupControlTerminal2");
            this.groupControlTerminal2.Name = "groupControlTerminal2";
            // 
            // lcPT2Payment
            // 
            resources.ApplyResources(this.lcPT2Payment, "lcPT2Payment");
            this.lcPT2Payment.Name = "lcPT2Payment";
            // 
            // icbePT2Payment
            // 
            resources.ApplyResources(this.icbePT2Payment, "icbePT2Payment");
            this.icbePT2Payment.Name = "icbePT2Payment";
            this.icbePT2Payment.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT2Payment.Properties.Items"), resources.GetString("icbePT2Payment.Properties.Items1"), ((int)(resources.GetObject("icbePT2Payment.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT2Payment.Properties.Items3"), resources.GetString("icbePT2Payment.Properties.Items4"), ((int)(resources.GetObject("icbePT2Payment.Properties.Items5"))))});
            // 
            // icbePT2Type
            // 
            resources.ApplyResources(this.icbePT2Type, "icbePT2Type");
            this.icbePT2Type.Name = "icbePT2Type";
            this.icbePT2Type.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT2Type.Properties.Items"), resources.GetString("icbePT2Type.Properties.Items1"), ((int)(resources.GetObject("icbePT2Type.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT2Type.Properties.Items3"), resources.GetString("icbePT2Type.Properties.Items4"), ((int)(resources.GetObject("icbePT2Type.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT2Type.Properties.Items6"), resources.GetString("icbePT2Type.Properties.Items7"), ((int)(resources.GetObject("icbePT2Type.Properties.Items8"))))});
            // 
            // lcTerminal2Type
            // 
            resources.ApplyResources(this.lcTerminal2Type, "lcTerminal2Type");
            this.lcTerminal2Type.Name = "lcTerminal2Type";
            // 
            // teConn2COMPort
            // 
            resources.ApplyResources(this.teConn2COMPort, "teConn2COMPort");
            this.teConn2COMPort.Name = "teConn2COMPort";
            this.teConn2COMPort.Properties.Mask.EditMask = resources.GetString("teConn2COMPort.Properties.Mask.EditMask");
            this.teConn2COMPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teConn2COMPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teConn2COMPort.Properties.MaxLength = 15;
            // 
            // lcUnicreditCOMPort
            // 
            resources.ApplyResources(this.lcUnicreditCOMPort, "lcUnicreditCOMPort");
            this.lcUnicreditCOMPort.Name = "lcUnicreditCOMPort";
            // 
            // simpleButtonTestPOSTerminal2
            // 
            resources.ApplyResources(this.simpleButtonTestPOSTerminal2, "simpleButtonTestPOSTerminal2");
            this.simpleButtonTestPOSTerminal2.Name = "simpleButtonTestPOSTerminal2";
            this.simpleButtonTestPOSTerminal2.Click += new System.EventHandler(this.simpleButtonTestPOSTerminal2_Click);
            // 
            // textEditConn2TerminalId
            // 
            resources.ApplyResources(this.textEditConn2TerminalId, "textEditConn2TerminalId");
            this.textEditConn2TerminalId.Name = "textEditConn2TerminalId";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // spinEditConn2EthernetPort
            // 
            resources.ApplyResources(this.spinEditConn2EthernetPort, "spinEditConn2EthernetPort");
            this.spinEditConn2EthernetPort.Name = "spinEditConn2EthernetPort";
            this.spinEditConn2EthernetPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditConn2EthernetPort.Properties.MaxValue = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            // 
            // comboBoxEditConn2PortType
            // 
            resources.ApplyResources(this.comboBoxEditConn2PortType, "comboBoxEditConn2PortType");
            this.comboBoxEditConn2PortType.Name = "comboBoxEditConn2PortType";
            this.comboBoxEditConn2PortType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditConn2PortType.Properties.Items"),
            resources.GetString("comboBoxEditConn2PortType.Properties.Items1")});
            this.comboBoxEditConn2PortType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditConn2PortType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditUnicreditPortType_SelectedIndexChanged);
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // textEditConn2EthernetIP
            // 
            resources.ApplyResources(this.textEditConn2EthernetIP, "textEditConn2EthernetIP");
            this.textEditConn2EthernetIP.Name = "textEditConn2EthernetIP";
            this.textEditConn2EthernetIP.Properties.MaxLength = 15;
            // 
            // checkEditCardConn2
            // 
            resources.ApplyResources(this.checkEditCardConn2, "checkEditCardConn2");
            this.checkEditCardConn2.Name = "checkEditCardConn2";
            this.checkEditCardConn2.Properties.Caption = resources.GetString("checkEditCardConn2.Properties.Caption");
            this.checkEditCardConn2.CheckedChanged += new System.EventHandler(this.checkEditCardUnicredit_CheckedChanged);
            // 
            // checkEditCardConn1
            // 
            resources.ApplyResources(this.checkEditCardConn1, "checkEditCardConn1");
            this.checkEditCardConn1.Name = "checkEditCardConn1";
            this.checkEditCardConn1.Properties.Caption = resources.GetString("checkEditCardConn1.Properties.Caption");
            this.checkEditCardConn1.CheckedChanged += new System.EventHandler(this.checkEditCardSella_CheckedChanged);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // groupControlTerminal1
            // 
            this.groupControlTerminal1.Controls.Add(this.lcPT1Payment);
            this.groupControlTerminal1.Controls.Add(this.icbePT1Payment);
            this.groupControlTerminal1.Controls.Add(this.lcTerminal1Type);
            this.groupControlTerminal1.Controls.Add(this.icbePT1Type);
            this.groupControlTerminal1.Controls.Add(this.teConn1COMPort);
            this.groupControlTerminal1.Controls.Add(this.lcComPort);
            this.groupControlTerminal1.Controls.Add(this.simpleButtonTestPOSTerminal1);
            this.groupControlTerminal1.Controls.Add(this.textEditConn1TerminalId);
            this.groupControlTerminal1.Controls.Add(this.labelControl11);
            this.groupControlTerminal1.Controls.Add(this.labelControl12);
            this.groupControlTerminal1.Controls.Add(this.comboBoxEditConn1PortType);
            this.groupControlTerminal1.Controls.Add(this.labelControl13);
            this.groupControlTerminal1.Controls.Add(this.textEditConn1EthernetIP);
            this.groupControlTerminal1.Controls.Add(this.labelControl14);
            this.groupControlTerminal1.Controls.Add(this.spinEditConn1EthernetPort);
            resources.ApplyResources(this.groupControlTerminal1, "groupControlTerminal1");
            this.groupControlTerminal1.Name = "groupControlTerminal1";
            // 
            // lcPT1Payment
            // 
            resources.ApplyResources(this.lcPT1Payment, "lcPT1Payment");
            this.lcPT1Payment.Name = "lcPT1Payment";
            // 
            // icbePT1Payment
            // 
            resources.ApplyResources(this.icbePT1Payment, "icbePT1Payment");
            this.icbePT1Payment.Name = "icbePT1Payment";
            this.icbePT1Payment.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT1Payment.Properties.Items"), resources.GetString("icbePT1Payment.Properties.Items1"), ((int)(resources.GetObject("icbePT1Payment.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT1Payment.Properties.Items3"), resources.GetString("icbePT1Payment.Properties.Items4"), ((int)(resources.GetObject("icbePT1Payment.Properties.Items5"))))});
            // 
            // lcTerminal1Type
            // 
            resources.ApplyResources(this.lcTerminal1Type, "lcTerminal1Type");
            this.lcTerminal1Type.Name = "lcTerminal1Type";
            // 
            // icbePT1Type
            // 
            resources.ApplyResources(this.icbePT1Type, "icbePT1Type");
            this.icbePT1Type.Name = "icbePT1Type";
            this.icbePT1Type.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT1Type.Properties.Items"), resources.GetString("icbePT1Type.Properties.Items1"), ((int)(resources.GetObject("icbePT1Type.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT1Type.Properties.Items3"), resources.GetString("icbePT1Type.Properties.Items4"), ((int)(resources.GetObject("icbePT1Type.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT1Type.Properties.Items6"), resources.GetString("icbePT1Type.Properties.Items7"), ((int)(resources.GetObject("icbePT1Type.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePT1Type.Properties.Items9"), resources.GetString("icbePT1Type.Properties.Items10"), ((int)(resources.GetObject("icbePT1Type.Properties.Items11"))))});
            // 
            // teConn1COMPort
            // 
            resources.ApplyResources(this.teConn1COMPort, "teConn1COMPort");
            this.teConn1COMPort.Name = "teConn1COMPort";
            this.teConn1COMPort.Properties.Mask.EditMask = resources.GetString("teConn1COMPort.Properties.Mask.EditMask");
            this.teConn1COMPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teConn1COMPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teConn1COMPort.Properties.MaxLength = 15;
            // 
            // lcComPort
            // 
            resources.ApplyResources(this.lcComPort, "lcComPort");
            this.lcComPort.Name = "lcComPort";
            // 
            // simpleButtonTestPOSTerminal1
            // 
            resources.ApplyResources(this.simpleButtonTestPOSTerminal1, "simpleButtonTestPOSTerminal1");
            this.simpleButtonTestPOSTerminal1.Name = "simpleButtonTestPOSTerminal1";
            this.simpleButtonTestPOSTerminal1.Click += new System.EventHandler(this.simpleButtonTestPOSTerminal1_Click);
            // 
            // textEditConn1TerminalId
            // 
            resources.ApplyResources(this.textEditConn1TerminalId, "textEditConn1TerminalId");
            this.textEditConn1TerminalId.Name = "textEditConn1TerminalId";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // comboBoxEditConn1PortType
            // 
            resources.ApplyResources(this.comboBoxEditConn1PortType, "comboBoxEditConn1PortType");
            this.comboBoxEditConn1PortType.Name = "comboBoxEditConn1PortType";
            this.comboBoxEditConn1PortType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditConn1PortType.Properties.Items"),
            resources.GetString("comboBoxEditConn1PortType.Properties.Items1")});
            this.comboBoxEditConn1PortType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditConn1PortType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSellaPortType_SelectedIndexChanged);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // textEditConn1EthernetIP
            // 
            resources.ApplyResources(this.textEditConn1EthernetIP, "textEditConn1EthernetIP");
            this.textEditConn1EthernetIP.Name = "textEditConn1EthernetIP";
            this.textEditConn1EthernetIP.Properties.MaxLength = 15;
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // spinEditConn1EthernetPort
            // 
            resources.ApplyResources(this.spinEditConn1EthernetPort, "spinEditConn1EthernetPort");
            this.spinEditConn1EthernetPort.Name = "spinEditConn1EthernetPort";
            this.spinEditConn1EthernetPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditConn1EthernetPort.Properties.MaxValue = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // panelControlRFID
            // 
            resources.ApplyResources(this.panelControlRFID, "panelControlRFID");
            this.panelControlRFID.Controls.Add(this.comboBoxEditRFIDBaudRate);
            this.panelControlRFID.Controls.Add(this.labelControl25);
            this.panelControlRFID.Controls.Add(this.labelControl19);
            this.panelControlRFID.Controls.Add(this.spinEditRFIDComPort);
            this.panelControlRFID.Controls.Add(this.labelControlRFIDCOMPort);
            this.panelControlRFID.Controls.Add(this.checkEditIsRFIDReaderEnabled);
            this.panelControlRFID.Controls.Add(this.labelControl24);
            this.panelControlRFID.Name = "panelControlRFID";
            // 
            // comboBoxEditRFIDBaudRate
            // 
            resources.ApplyResources(this.comboBoxEditRFIDBaudRate, "comboBoxEditRFIDBaudRate");
            this.comboBoxEditRFIDBaudRate.Name = "comboBoxEditRFIDBaudRate";
            this.comboBoxEditRFIDBaudRate.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditRFIDBaudRate.Properties.Items"),
            resources.GetString("comboBoxEditRFIDBaudRate.Properties.Items1"),
            resources.GetString("comboBoxEditRFIDBaudRate.Properties.Items2"),
            resources.GetString("comboBoxEditRFIDBaudRate.Properties.Items3")});
            this.comboBoxEditRFIDBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl25
            // 
            resources.ApplyResources(this.labelControl25, "labelControl25");
            this.labelControl25.Name = "labelControl25";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // spinEditRFIDComPort
            // 
            resources.ApplyResources(this.spinEditRFIDComPort, "spinEditRFIDComPort");
            this.spinEditRFIDComPort.Name = "spinEditRFIDComPort";
            this.spinEditRFIDComPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControlRFIDCOMPort
            // 
            resources.ApplyResources(this.labelControlRFIDCOMPort, "labelControlRFIDCOMPort");
            this.labelControlRFIDCOMPort.Name = "labelControlRFIDCOMPort";
            // 
            // checkEditIsRFIDReaderEnabled
            // 
            resources.ApplyResources(this.checkEditIsRFIDReaderEnabled, "checkEditIsRFIDReaderEnabled");
            this.checkEditIsRFIDReaderEnabled.Name = "checkEditIsRFIDReaderEnabled";
            this.checkEditIsRFIDReaderEnabled.Properties.Caption = resources.GetString("checkEditIsRFIDReaderEnabled.Properties.Caption");
            this.checkEditIsRFIDReaderEnabled.CheckedChanged += new System.EventHandler(this.checkEditIsRFIDReaderEnabled_CheckedChanged);
            // 
            // labelControl24
            // 
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // simpleButtonResetToDefault
            // 
            resources.ApplyResources(this.simpleButtonResetToDefault, "simpleButtonResetToDefault");
            this.simpleButtonResetToDefault.Name = "simpleButtonResetToDefault";
            this.simpleButtonResetToDefault.Click += new System.EventHandler(this.simpleButtonResetToDefault_Click);
            // 
            // panelControlApplication
            // 
            resources.ApplyResources(this.panelControlApplication, "panelControlApplication");
            this.panelControlApplication.Controls.Add(this.CentralizedLicenselabelControl);
            this.panelControlApplication.Controls.Add(this.peEnterpriseDatabase);
            this.panelControlApplication.Controls.Add(this.peStoreServerDatabase);
            this.panelControlApplication.Controls.Add(this.peLocalDatabase);
            this.panelControlApplication.Controls.Add(this.lcStoreServerDatabase);
            this.panelControlApplication.Controls.Add(this.sbEditCentralServerCS);
            this.panelControlApplication.Controls.Add(this.meCentralServerCS);
            this.panelControlApplication.Controls.Add(this.lcEnterpriseServer);
            this.panelControlApplication.Controls.Add(this.buttonEditLicenseKey);
            this.panelControlApplication.Controls.Add(this.labelControl33);
            this.panelControlApplication.Controls.Add(this.labelControl32);
            this.panelControlApplication.Controls.Add(this.simpleButtonEditRemoteCS);
            this.panelControlApplication.Controls.Add(this.memoEditRemoteConnectionString);
            this.panelControlApplication.Controls.Add(this.simpleButtonEditLocalCS);
            this.panelControlApplication.Controls.Add(this.memoEditLocalConnectionString);
            this.panelControlApplication.Controls.Add(this.lcLocalDatabase);
            this.panelControlApplication.Controls.Add(this.labelControl29);
            this.panelControlApplication.Controls.Add(this.labelControl28);
            this.panelControlApplication.Name = "panelControlApplication";
            // 
            // CentralizedLicenselabelControl
            // 
            resources.ApplyResources(this.CentralizedLicenselabelControl, "CentralizedLicenselabelControl");
            this.CentralizedLicenselabelControl.Name = "CentralizedLicenselabelControl";
            // 
            // peEnterpriseDatabase
            // 
            resources.ApplyResources(this.peEnterpriseDatabase, "peEnterpriseDatabase");
            this.peEnterpriseDatabase.Name = "peEnterpriseDatabase";
            this.peEnterpriseDatabase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peEnterpriseDatabase.Properties.Appearance.Options.UseBackColor = true;
            this.peEnterpriseDatabase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peEnterpriseDatabase.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // peStoreServerDatabase
            // 
            resources.ApplyResources(this.peStoreServerDatabase, "peStoreServerDatabase");
            this.peStoreServerDatabase.Name = "peStoreServerDatabase";
            this.peStoreServerDatabase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peStoreServerDatabase.Properties.Appearance.Options.UseBackColor = true;
            this.peStoreServerDatabase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peStoreServerDatabase.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // peLocalDatabase
            // 
            resources.ApplyResources(this.peLocalDatabase, "peLocalDatabase");
            this.peLocalDatabase.Name = "peLocalDatabase";
            this.peLocalDatabase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLocalDatabase.Properties.Appearance.Options.UseBackColor = true;
            this.peLocalDatabase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLocalDatabase.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // lcStoreServerDatabase
            // 
            resources.ApplyResources(this.lcStoreServerDatabase, "lcStoreServerDatabase");
            this.lcStoreServerDatabase.Name = "lcStoreServerDatabase";
            // 
            // sbEditCentralServerCS
            // 
            resources.ApplyResources(this.sbEditCentralServerCS, "sbEditCentralServerCS");
            this.sbEditCentralServerCS.Name = "sbEditCentralServerCS";
            this.sbEditCentralServerCS.Click += new System.EventHandler(this.sbEditLocalServerCS_Click);
            // 
            // meCentralServerCS
            // 
            resources.ApplyResources(this.meCentralServerCS, "meCentralServerCS");
            this.meCentralServerCS.Name = "meCentralServerCS";
            this.meCentralServerCS.Properties.ReadOnly = true;
            // 
            // lcEnterpriseServer
            // 
            resources.ApplyResources(this.lcEnterpriseServer, "lcEnterpriseServer");
            this.lcEnterpriseServer.Name = "lcEnterpriseServer";
            // 
            // buttonEditLicenseKey
            // 
            resources.ApplyResources(this.buttonEditLicenseKey, "buttonEditLicenseKey");
            this.buttonEditLicenseKey.Name = "buttonEditLicenseKey";
            this.buttonEditLicenseKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditLicenseKey.Properties.Buttons"))), resources.GetString("buttonEditLicenseKey.Properties.Buttons1"), ((int)(resources.GetObject("buttonEditLicenseKey.Properties.Buttons2"))), ((bool)(resources.GetObject("buttonEditLicenseKey.Properties.Buttons3"))), ((bool)(resources.GetObject("buttonEditLicenseKey.Properties.Buttons4"))), ((bool)(resources.GetObject("buttonEditLicenseKey.Properties.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("buttonEditLicenseKey.Properties.Buttons6"), resources.GetObject("buttonEditLicenseKey.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("buttonEditLicenseKey.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("buttonEditLicenseKey.Properties.Buttons9"))))});
            this.buttonEditLicenseKey.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditLicenseKey_Properties_ButtonClick);
            this.buttonEditLicenseKey.Validating += new System.ComponentModel.CancelEventHandler(this.buttonEditLicenseKey_Validating);
            // 
            // labelControl33
            // 
            this.labelControl33.LineVisible = true;
            resources.ApplyResources(this.labelControl33, "labelControl33");
            this.labelControl33.Name = "labelControl33";
            // 
            // labelControl32
            // 
            resources.ApplyResources(this.labelControl32, "labelControl32");
            this.labelControl32.Name = "labelControl32";
            // 
            // simpleButtonEditRemoteCS
            // 
            resources.ApplyResources(this.simpleButtonEditRemoteCS, "simpleButtonEditRemoteCS");
            this.simpleButtonEditRemoteCS.Name = "simpleButtonEditRemoteCS";
            this.simpleButtonEditRemoteCS.Click += new System.EventHandler(this.simpleButtonEditRemoteCS_Click);
            // 
            // memoEditRemoteConnectionString
            // 
            resources.ApplyResources(this.memoEditRemoteConnectionString, "memoEditRemoteConnectionString");
            this.memoEditRemoteConnectionString.Name = "memoEditRemoteConnectionString";
            this.memoEditRemoteConnectionString.Properties.ReadOnly = true;
            // 
            // simpleButtonEditLocalCS
            // 
            resources.ApplyResources(this.simpleButtonEditLocalCS, "simpleButtonEditLocalCS");
            this.simpleButtonEditLocalCS.Name = "simpleButtonEditLocalCS";
            this.simpleButtonEditLocalCS.Click += new System.EventHandler(this.simpleButtonEditLocalCS_Click);
            // 
            // memoEditLocalConnectionString
            // 
            resources.ApplyResources(this.memoEditLocalConnectionString, "memoEditLocalConnectionString");
            this.memoEditLocalConnectionString.Name = "memoEditLocalConnectionString";
            this.memoEditLocalConnectionString.Properties.ReadOnly = true;
            // 
            // lcLocalDatabase
            // 
            resources.ApplyResources(this.lcLocalDatabase, "lcLocalDatabase");
            this.lcLocalDatabase.Name = "lcLocalDatabase";
            // 
            // labelControl29
            // 
            resources.ApplyResources(this.labelControl29, "labelControl29");
            this.labelControl29.Name = "labelControl29";
            // 
            // labelControl28
            // 
            this.labelControl28.LineVisible = true;
            resources.ApplyResources(this.labelControl28, "labelControl28");
            this.labelControl28.Name = "labelControl28";
            // 
            // panelControlExternalDisplay
            // 
            resources.ApplyResources(this.panelControlExternalDisplay, "panelControlExternalDisplay");
            this.panelControlExternalDisplay.Controls.Add(this.gcExternalDisplay);
            this.panelControlExternalDisplay.Controls.Add(this.gbSerialParameters);
            this.panelControlExternalDisplay.Controls.Add(this.ceEnableDisplay);
            this.panelControlExternalDisplay.Controls.Add(this.labelControl27);
            this.panelControlExternalDisplay.Controls.Add(this.labelControl26);
            this.panelControlExternalDisplay.Name = "panelControlExternalDisplay";
            // 
            // gcExternalDisplay
            // 
            this.gcExternalDisplay.Controls.Add(this.teDeviceName);
            this.gcExternalDisplay.Controls.Add(this.sbTestDisplayConnection);
            this.gcExternalDisplay.Controls.Add(this.lcDeviceName);
            resources.ApplyResources(this.gcExternalDisplay, "gcExternalDisplay");
            this.gcExternalDisplay.Name = "gcExternalDisplay";
            // 
            // teDeviceName
            // 
            resources.ApplyResources(this.teDeviceName, "teDeviceName");
            this.teDeviceName.Name = "teDeviceName";
            // 
            // sbTestDisplayConnection
            // 
            resources.ApplyResources(this.sbTestDisplayConnection, "sbTestDisplayConnection");
            this.sbTestDisplayConnection.Name = "sbTestDisplayConnection";
            this.sbTestDisplayConnection.Click += new System.EventHandler(this.sbTestDisplayConnection_Click);
            // 
            // lcDeviceName
            // 
            resources.ApplyResources(this.lcDeviceName, "lcDeviceName");
            this.lcDeviceName.Name = "lcDeviceName";
            // 
            // gbSerialParameters
            // 
            this.gbSerialParameters.Controls.Add(this.cbeBaudRate);
            this.gbSerialParameters.Controls.Add(this.labelControl30);
            this.gbSerialParameters.Controls.Add(this.labelControl31);
            this.gbSerialParameters.Controls.Add(this.cbeParity);
            this.gbSerialParameters.Controls.Add(this.cbeStopBit);
            this.gbSerialParameters.Controls.Add(this.sePortNumber);
            this.gbSerialParameters.Controls.Add(this.labelControl36);
            this.gbSerialParameters.Controls.Add(this.labelControl37);
            this.gbSerialParameters.Controls.Add(this.cbeBitsNumber);
            this.gbSerialParameters.Controls.Add(this.labelControl38);
            resources.ApplyResources(this.gbSerialParameters, "gbSerialParameters");
            this.gbSerialParameters.Name = "gbSerialParameters";
            this.gbSerialParameters.TabStop = false;
            // 
            // cbeBaudRate
            // 
            resources.ApplyResources(this.cbeBaudRate, "cbeBaudRate");
            this.cbeBaudRate.Name = "cbeBaudRate";
            this.cbeBaudRate.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeBaudRate.Properties.Items"),
            resources.GetString("cbeBaudRate.Properties.Items1"),
            resources.GetString("cbeBaudRate.Properties.Items2"),
            resources.GetString("cbeBaudRate.Properties.Items3")});
            this.cbeBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl30
            // 
            resources.ApplyResources(this.labelControl30, "labelControl30");
            this.labelControl30.Name = "labelControl30";
            // 
            // labelControl31
            // 
            resources.ApplyResources(this.labelControl31, "labelControl31");
            this.labelControl31.Name = "labelControl31";
            // 
            // cbeParity
            // 
            resources.ApplyResources(this.cbeParity, "cbeParity");
            this.cbeParity.Name = "cbeParity";
            this.cbeParity.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeParity.Properties.Items"),
            resources.GetString("cbeParity.Properties.Items1"),
            resources.GetString("cbeParity.Properties.Items2")});
            this.cbeParity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbeStopBit
            // 
            resources.ApplyResources(this.cbeStopBit, "cbeStopBit");
            this.cbeStopBit.Name = "cbeStopBit";
            this.cbeStopBit.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeStopBit.Properties.Items"),
            resources.GetString("cbeStopBit.Properties.Items1"),
            resources.GetString("cbeStopBit.Properties.Items2")});
            this.cbeStopBit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // sePortNumber
            // 
            resources.ApplyResources(this.sePortNumber, "sePortNumber");
            this.sePortNumber.Name = "sePortNumber";
            this.sePortNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl36
            // 
            resources.ApplyResources(this.labelControl36, "labelControl36");
            this.labelControl36.Name = "labelControl36";
            // 
            // labelControl37
            // 
            resources.ApplyResources(this.labelControl37, "labelControl37");
            this.labelControl37.Name = "labelControl37";
            // 
            // cbeBitsNumber
            // 
            resources.ApplyResources(this.cbeBitsNumber, "cbeBitsNumber");
            this.cbeBitsNumber.Name = "cbeBitsNumber";
            this.cbeBitsNumber.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeBitsNumber.Properties.Items"),
            resources.GetString("cbeBitsNumber.Properties.Items1")});
            this.cbeBitsNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl38
            // 
            resources.ApplyResources(this.labelControl38, "labelControl38");
            this.labelControl38.Name = "labelControl38";
            // 
            // ceEnableDisplay
            // 
            resources.ApplyResources(this.ceEnableDisplay, "ceEnableDisplay");
            this.ceEnableDisplay.Name = "ceEnableDisplay";
            this.ceEnableDisplay.Properties.Caption = resources.GetString("ceEnableDisplay.Properties.Caption");
            this.ceEnableDisplay.CheckedChanged += new System.EventHandler(this.ceEnableDisplay_CheckedChanged);
            // 
            // labelControl27
            // 
            resources.ApplyResources(this.labelControl27, "labelControl27");
            this.labelControl27.Name = "labelControl27";
            // 
            // labelControl26
            // 
            resources.ApplyResources(this.labelControl26, "labelControl26");
            this.labelControl26.Name = "labelControl26";
            // 
            // closeFiscalDayDataSet1
            // 
            this.closeFiscalDayDataSet1.DataSetName = "CloseFiscalDayDataSet";
            this.closeFiscalDayDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelControlGlobalBlue
            // 
            resources.ApplyResources(this.panelControlGlobalBlue, "panelControlGlobalBlue");
            this.panelControlGlobalBlue.Controls.Add(this.lbGlobalBlue);
            this.panelControlGlobalBlue.Controls.Add(this.panelControl4);
            this.panelControlGlobalBlue.Name = "panelControlGlobalBlue";
            // 
            // lbGlobalBlue
            // 
            this.lbGlobalBlue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbGlobalBlue.Appearance.Font")));
            this.lbGlobalBlue.Appearance.Options.UseFont = true;
            this.lbGlobalBlue.LineStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            resources.ApplyResources(this.lbGlobalBlue, "lbGlobalBlue");
            this.lbGlobalBlue.Name = "lbGlobalBlue";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.lcWebEndpoints);
            this.panelControl4.Controls.Add(this.teWebUrlGB);
            this.panelControl4.Controls.Add(this.sbActivateGB);
            this.panelControl4.Controls.Add(this.teApiUrlGB);
            this.panelControl4.Controls.Add(this.lcWebUrlGB);
            this.panelControl4.Controls.Add(this.lcApiUrlGB);
            this.panelControl4.Controls.Add(this.teDeskIdGB);
            this.panelControl4.Controls.Add(this.lcLoginCredentials);
            this.panelControl4.Controls.Add(this.teShopIdGB);
            this.panelControl4.Controls.Add(this.tePasswordGB);
            this.panelControl4.Controls.Add(this.lcDeskID);
            this.panelControl4.Controls.Add(this.lcShopID);
            this.panelControl4.Controls.Add(this.teUsernameGB);
            this.panelControl4.Controls.Add(this.lbPasswordGB);
            this.panelControl4.Controls.Add(this.lbUsernameGB);
            this.panelControl4.Controls.Add(this.sbDeactivateGB);
            this.panelControl4.Controls.Add(this.sbTestConnectionGB);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // lcWebEndpoints
            // 
            this.lcWebEndpoints.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcWebEndpoints.Appearance.Font")));
            this.lcWebEndpoints.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcWebEndpoints, "lcWebEndpoints");
            this.lcWebEndpoints.Name = "lcWebEndpoints";
            // 
            // teWebUrlGB
            // 
            resources.ApplyResources(this.teWebUrlGB, "teWebUrlGB");
            this.teWebUrlGB.Name = "teWebUrlGB";
            this.teWebUrlGB.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teWebUrlGB.Properties.Appearance.Font")));
            this.teWebUrlGB.Properties.Appearance.Options.UseFont = true;
            // 
            // sbActivateGB
            // 
            this.sbActivateGB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbActivateGB.Appearance.Font")));
            this.sbActivateGB.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.sbActivateGB, "sbActivateGB");
            this.sbActivateGB.Name = "sbActivateGB";
            this.sbActivateGB.Click += new System.EventHandler(this.sbActivateGB_Click);
            // 
            // teApiUrlGB
            // 
            resources.ApplyResources(this.teApiUrlGB, "teApiUrlGB");
            this.teApiUrlGB.Name = "teApiUrlGB";
            this.teApiUrlGB.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teApiUrlGB.Properties.Appearance.Font")));
            this.teApiUrlGB.Properties.Appearance.Options.UseFont = true;
            // 
            // lcWebUrlGB
            // 
            this.lcWebUrlGB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcWebUrlGB.Appearance.Font")));
            this.lcWebUrlGB.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcWebUrlGB, "lcWebUrlGB");
            this.lcWebUrlGB.Name = "lcWebUrlGB";
            // 
            // lcApiUrlGB
            // 
            this.lcApiUrlGB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcApiUrlGB.Appearance.Font")));
            this.lcApiUrlGB.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcApiUrlGB, "lcApiUrlGB");
            this.lcApiUrlGB.Name = "lcApiUrlGB";
            // 
            // teDeskIdGB
            // 
            resources.ApplyResources(this.teDeskIdGB, "teDeskIdGB");
            this.teDeskIdGB.Name = "teDeskIdGB";
            this.teDeskIdGB.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teDeskIdGB.Properties.Appearance.Font")));
            this.teDeskIdGB.Properties.Appearance.Options.UseFont = true;
            // 
            // lcLoginCredentials
            // 
            this.lcLoginCredentials.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcLoginCredentials.Appearance.Font")));
            this.lcLoginCredentials.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcLoginCredentials, "lcLoginCredentials");
            this.lcLoginCredentials.Name = "lcLoginCredentials";
            // 
            // teShopIdGB
            // 
            resources.ApplyResources(this.teShopIdGB, "teShopIdGB");
            this.teShopIdGB.Name = "teShopIdGB";
            this.teShopIdGB.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teShopIdGB.Properties.Appearance.Font")));
            this.teShopIdGB.Properties.Appearance.Options.UseFont = true;
            // 
            // tePasswordGB
            // 
            resources.ApplyResources(this.tePasswordGB, "tePasswordGB");
            this.tePasswordGB.Name = "tePasswordGB";
            this.tePasswordGB.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tePasswordGB.Properties.Appearance.Font")));
            this.tePasswordGB.Properties.Appearance.Options.UseFont = true;
            this.tePasswordGB.Properties.PasswordChar = '*';
            // 
            // lcDeskID
            // 
            this.lcDeskID.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcDeskID.Appearance.Font")));
            this.lcDeskID.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcDeskID, "lcDeskID");
            this.lcDeskID.Name = "lcDeskID";
            // 
            // lcShopID
            // 
            this.lcShopID.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcShopID.Appearance.Font")));
            this.lcShopID.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcShopID, "lcShopID");
            this.lcShopID.Name = "lcShopID";
            // 
            // teUsernameGB
            // 
            resources.ApplyResources(this.teUsernameGB, "teUsernameGB");
            this.teUsernameGB.Name = "teUsernameGB";
            this.teUsernameGB.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teUsernameGB.Properties.Appearance.Font")));
            this.teUsernameGB.Properties.Appearance.Options.UseFont = true;
            // 
            // lbPasswordGB
            // 
            this.lbPasswordGB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPasswordGB.Appearance.Font")));
            this.lbPasswordGB.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbPasswordGB, "lbPasswordGB");
            this.lbPasswordGB.Name = "lbPasswordGB";
            // 
            // lbUsernameGB
            // 
            this.lbUsernameGB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbUsernameGB.Appearance.Font")));
            this.lbUsernameGB.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbUsernameGB, "lbUsernameGB");
            this.lbUsernameGB.Name = "lbUsernameGB";
            // 
            // sbDeactivateGB
            // 
            this.sbDeactivateGB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbDeactivateGB.Appearance.Font")));
            this.sbDeactivateGB.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.sbDeactivateGB, "sbDeactivateGB");
            this.sbDeactivateGB.Name = "sbDeactivateGB";
            this.sbDeactivateGB.Click += new System.EventHandler(this.sbDeactivateGB_Click);
            // 
            // sbTestConnectionGB
            // 
            this.sbTestConnectionGB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbTestConnectionGB.Appearance.Font")));
            this.sbTestConnectionGB.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.sbTestConnectionGB, "sbTestConnectionGB");
            this.sbTestConnectionGB.Name = "sbTestConnectionGB";
            this.sbTestConnectionGB.Click += new System.EventHandler(this.sbTestConnectionGB_Click);
            // 
            // pcFiscalServer
            // 
            resources.ApplyResources(this.pcFiscalServer, "pcFiscalServer");
            this.pcFiscalServer.Controls.Add(this.sbFiscalServerTestConnection);
            this.pcFiscalServer.Controls.Add(this.gbFiscalServerConnection);
            this.pcFiscalServer.Controls.Add(this.gbFiscalServerLoginCredentials);
            this.pcFiscalServer.Controls.Add(this.ceFiscalServerCheckConnection);
            this.pcFiscalServer.Controls.Add(this.lcFiscalServer);
            this.pcFiscalServer.Controls.Add(this.labelControl56);
            this.pcFiscalServer.Name = "pcFiscalServer";
            // 
            // sbFiscalServerTestConnection
            // 
            resources.ApplyResources(this.sbFiscalServerTestConnection, "sbFiscalServerTestConnection");
            this.sbFiscalServerTestConnection.Name = "sbFiscalServerTestConnection";
            this.sbFiscalServerTestConnection.Click += new System.EventHandler(this.sbFiscalServerTestConnection_Click);
            // 
            // gbFiscalServerConnection
            // 
            this.gbFiscalServerConnection.Controls.Add(this.seFiscalServerEthernetPort);
            this.gbFiscalServerConnection.Controls.Add(this.lcFiscalServerEthernetPort);
            this.gbFiscalServerConnection.Controls.Add(this.teFiscalServerEthernetIP);
            this.gbFiscalServerConnection.Controls.Add(this.lcFiscalServerEthernetIP);
            resources.ApplyResources(this.gbFiscalServerConnection, "gbFiscalServerConnection");
            this.gbFiscalServerConnection.Name = "gbFiscalServerConnection";
            this.gbFiscalServerConnection.TabStop = false;
            // 
            // seFiscalServerEthernetPort
            // 
            resources.ApplyResources(this.seFiscalServerEthernetPort, "seFiscalServerEthernetPort");
            this.seFiscalServerEthernetPort.Name = "seFiscalServerEthernetPort";
            this.seFiscalServerEthernetPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // lcFiscalServerEthernetPort
            // 
            resources.ApplyResources(this.lcFiscalServerEthernetPort, "lcFiscalServerEthernetPort");
            this.lcFiscalServerEthernetPort.Name = "lcFiscalServerEthernetPort";
            // 
            // teFiscalServerEthernetIP
            // 
            resources.ApplyResources(this.teFiscalServerEthernetIP, "teFiscalServerEthernetIP");
            this.teFiscalServerEthernetIP.Name = "teFiscalServerEthernetIP";
            // 
            // lcFiscalServerEthernetIP
            // 
            resources.ApplyResources(this.lcFiscalServerEthernetIP, "lcFiscalServerEthernetIP");
            this.lcFiscalServerEthernetIP.Name = "lcFiscalServerEthernetIP";
            // 
            // gbFiscalServerLoginCredentials
            // 
            this.gbFiscalServerLoginCredentials.Controls.Add(this.lcFiscalServerSecretKey);
            this.gbFiscalServerLoginCredentials.Controls.Add(this.lcFiscalServerPIN);
            this.gbFiscalServerLoginCredentials.Controls.Add(this.lcFiscalServerUserId);
            this.gbFiscalServerLoginCredentials.Controls.Add(this.teFiscalServerSecretKey);
            this.gbFiscalServerLoginCredentials.Controls.Add(this.teFiscalServerPIN);
            this.gbFiscalServerLoginCredentials.Controls.Add(this.teFiscalServerUserId);
            resources.ApplyResources(this.gbFiscalServerLoginCredentials, "gbFiscalServerLoginCredentials");
            this.gbFiscalServerLoginCredentials.Name = "gbFiscalServerLoginCredentials";
            this.gbFiscalServerLoginCredentials.TabStop = false;
            // 
            // lcFiscalServerSecretKey
            // 
            resources.ApplyResources(this.lcFiscalServerSecretKey, "lcFiscalServerSecretKey");
            this.lcFiscalServerSecretKey.Name = "lcFiscalServerSecretKey";
            // 
            // lcFiscalServerPIN
            // 
            resources.ApplyResources(this.lcFiscalServerPIN, "lcFiscalServerPIN");
            this.lcFiscalServerPIN.Name = "lcFiscalServerPIN";
            // 
            // lcFiscalServerUserId
            // 
            resources.ApplyResources(this.lcFiscalServerUserId, "lcFiscalServerUserId");
            this.lcFiscalServerUserId.Name = "lcFiscalServerUserId";
            // 
            // teFiscalServerSecretKey
            // 
            resources.ApplyResources(this.teFiscalServerSecretKey, "teFiscalServerSecretKey");
            this.teFiscalServerSecretKey.Name = "teFiscalServerSecretKey";
            // 
            // teFiscalServerPIN
            // 
            resources.ApplyResources(this.teFiscalServerPIN, "teFiscalServerPIN");
            this.teFiscalServerPIN.Name = "teFiscalServerPIN";
            this.teFiscalServerPIN.Properties.PasswordChar = '*';
            // 
            // teFiscalServerUserId
            // 
            resources.ApplyResources(this.teFiscalServerUserId, "teFiscalServerUserId");
            this.teFiscalServerUserId.Name = "teFiscalServerUserId";
            // 
            // ceFiscalServerCheckConnection
            // 
            resources.ApplyResources(this.ceFiscalServerCheckConnection, "ceFiscalServerCheckConnection");
            this.ceFiscalServerCheckConnection.Name = "ceFiscalServerCheckConnection";
            this.ceFiscalServerCheckConnection.Properties.Caption = resources.GetString("ceFiscalServerCheckConnection.Properties.Caption");
            // 
            // lcFiscalServer
            // 
            resources.ApplyResources(this.lcFiscalServer, "lcFiscalServer");
            this.lcFiscalServer.Name = "lcFiscalServer";
            // 
            // labelControl56
            // 
            resources.ApplyResources(this.labelControl56, "labelControl56");
            this.labelControl56.Name = "labelControl56";
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // panelControlSatispay
            // 
            resources.ApplyResources(this.panelControlSatispay, "panelControlSatispay");
            this.panelControlSatispay.Controls.Add(this.labelControl46);
            this.panelControlSatispay.Controls.Add(this.labelControl47);
            this.panelControlSatispay.Controls.Add(this.panelInactive);
            this.panelControlSatispay.Controls.Add(this.panelActive);
            this.panelControlSatispay.Name = "panelControlSatispay";
            // 
            // labelControl46
            // 
            resources.ApplyResources(this.labelControl46, "labelControl46");
            this.labelControl46.Name = "labelControl46";
            // 
            // labelControl47
            // 
            this.labelControl47.LineStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            resources.ApplyResources(this.labelControl47, "labelControl47");
            this.labelControl47.Name = "labelControl47";
            // 
            // panelInactive
            // 
            this.panelInactive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelInactive.Controls.Add(this.teActivateCodeSAT);
            this.panelInactive.Controls.Add(this.sbActivateSatispay);
            this.panelInactive.Controls.Add(this.labelControl50);
            this.panelInactive.Controls.Add(this.labelControl39);
            this.panelInactive.Controls.Add(this.labelControl40);
            resources.ApplyResources(this.panelInactive, "panelInactive");
            this.panelInactive.Name = "panelInactive";
            // 
            // teActivateCodeSAT
            // 
            resources.ApplyResources(this.teActivateCodeSAT, "teActivateCodeSAT");
            this.teActivateCodeSAT.Name = "teActivateCodeSAT";
            // 
            // sbActivateSatispay
            // 
            this.sbActivateSatispay.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbActivateSatispay.Appearance.Font")));
            this.sbActivateSatispay.Appearance.Options.UseFont = true;
            this.sbActivateSatispay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbActivateSatispay.ImageOptions.Image")));
            this.sbActivateSatispay.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.sbActivateSatispay, "sbActivateSatispay");
            this.sbActivateSatispay.Name = "sbActivateSatispay";
            this.sbActivateSatispay.Click += new System.EventHandler(this.sbActivateSatispay_ClickAsync);
            // 
            // labelControl50
            // 
            this.labelControl50.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl50.Appearance.Font")));
            this.labelControl50.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl50, "labelControl50");
            this.labelControl50.Name = "labelControl50";
            // 
            // labelControl39
            // 
            resources.ApplyResources(this.labelControl39, "labelControl39");
            this.labelControl39.Name = "labelControl39";
            // 
            // labelControl40
            // 
            this.labelControl40.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl40.Appearance.Font")));
            this.labelControl40.Appearance.Options.UseFont = true;
            this.labelControl40.Appearance.Options.UseTextOptions = true;
            this.labelControl40.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl40.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl40.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("labelControl40.ImageOptions.Image")));
            resources.ApplyResources(this.labelControl40, "labelControl40");
            this.labelControl40.Name = "labelControl40";
            // 
            // panelActive
            // 
            this.panelActive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelActive.Controls.Add(this.labelControl41);
            this.panelActive.Controls.Add(this.sbTestConnectionSAT);
            this.panelActive.Controls.Add(this.simpleButton1);
            resources.ApplyResources(this.panelActive, "panelActive");
            this.panelActive.Name = "panelActive";
            // 
            // labelControl41
            // 
            this.labelControl41.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl41.Appearance.Font")));
            this.labelControl41.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            this.labelControl41.Appearance.Options.UseFont = true;
            this.labelControl41.Appearance.Options.UseForeColor = true;
            this.labelControl41.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl41.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("labelControl41.ImageOptions.Image")));
            resources.ApplyResources(this.labelControl41, "labelControl41");
            this.labelControl41.Name = "labelControl41";
            // 
            // sbTestConnectionSAT
            // 
            resources.ApplyResources(this.sbTestConnectionSAT, "sbTestConnectionSAT");
            this.sbTestConnectionSAT.Name = "sbTestConnectionSAT";
            this.sbTestConnectionSAT.Click += new System.EventHandler(this.sbTestConnection_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font")));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.sbDeactivate_Click);
            // 
            // panelControlCashmatic
            // 
            resources.ApplyResources(this.panelControlCashmatic, "panelControlCashmatic");
            this.panelControlCashmatic.Controls.Add(this.labelControlCashmaticTitle);
            this.panelControlCashmatic.Controls.Add(this.labelControlCashmaticPaymentType);
            this.panelControlCashmatic.Controls.Add(this.groupControlCashmaticConnection);
            this.panelControlCashmatic.Controls.Add(this.groupControlCashmaticCredentials);
            this.panelControlCashmatic.Name = "panelControlCashmatic";
            // 
            // labelControlCashmaticTitle
            // 
            this.labelControlCashmaticTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlCashmaticTitle.Appearance.Font")));
            this.labelControlCashmaticTitle.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControlCashmaticTitle, "labelControlCashmaticTitle");
            this.labelControlCashmaticTitle.Name = "labelControlCashmaticTitle";
            // 
            // labelControlCashmaticPaymentType
            // 
            resources.ApplyResources(this.labelControlCashmaticPaymentType, "labelControlCashmaticPaymentType");
            this.labelControlCashmaticPaymentType.Name = "labelControlCashmaticPaymentType";
            // 
            // groupControlCashmaticConnection
            // 
            this.groupControlCashmaticConnection.Controls.Add(this.labelControlCashmaticAddress);
            this.groupControlCashmaticConnection.Controls.Add(this.teCashmaticAddress);
            this.groupControlCashmaticConnection.Controls.Add(this.ceCashmaticUseHttps);
            this.groupControlCashmaticConnection.Controls.Add(this.sbTestCashmaticConnection);
            resources.ApplyResources(this.groupControlCashmaticConnection, "groupControlCashmaticConnection");
            this.groupControlCashmaticConnection.Name = "groupControlCashmaticConnection";
            // 
            // labelControlCashmaticAddress
            // 
            resources.ApplyResources(this.labelControlCashmaticAddress, "labelControlCashmaticAddress");
            this.labelControlCashmaticAddress.Name = "labelControlCashmaticAddress";
            // 
            // teCashmaticAddress
            // 
            resources.ApplyResources(this.teCashmaticAddress, "teCashmaticAddress");
            this.teCashmaticAddress.Name = "teCashmaticAddress";
            // 
            // ceCashmaticUseHttps
            // 
            resources.ApplyResources(this.ceCashmaticUseHttps, "ceCashmaticUseHttps");
            this.ceCashmaticUseHttps.Name = "ceCashmaticUseHttps";
            this.ceCashmaticUseHttps.Properties.Caption = resources.GetString("ceCashmaticUseHttps.Properties.Caption");
            // 
            // sbTestCashmaticConnection
            // 
            resources.ApplyResources(this.sbTestCashmaticConnection, "sbTestCashmaticConnection");
            this.sbTestCashmaticConnection.Name = "sbTestCashmaticConnection";
            this.sbTestCashmaticConnection.Click += new System.EventHandler(this.sbTestCashmaticConnection_Click);
            // 
            // groupControlCashmaticCredentials
            // 
            this.groupControlCashmaticCredentials.Controls.Add(this.labelControlCashmaticUsername);
            this.groupControlCashmaticCredentials.Controls.Add(this.teCashmaticUsername);
            this.groupControlCashmaticCredentials.Controls.Add(this.labelControlCashmaticPassword);
            this.groupControlCashmaticCredentials.Controls.Add(this.teCashmaticPassword);
            resources.ApplyResources(this.groupControlCashmaticCredentials, "groupControlCashmaticCredentials");
            this.groupControlCashmaticCredentials.Name = "groupControlCashmaticCredentials";
            // 
            // labelControlCashmaticUsername
            // 
            resources.ApplyResources(this.labelControlCashmaticUsername, "labelControlCashmaticUsername");
            this.labelControlCashmaticUsername.Name = "labelControlCashmaticUsername";
            // 
            // teCashmaticUsername
            // 
            resources.ApplyResources(this.teCashmaticUsername, "teCashmaticUsername");
            this.teCashmaticUsername.Name = "teCashmaticUsername";
            // 
            // labelControlCashmaticPassword
            // 
            resources.ApplyResources(this.labelControlCashmaticPassword, "labelControlCashmaticPassword");
            this.labelControlCashmaticPassword.Name = "labelControlCashmaticPassword";
            // 
            // teCashmaticPassword
            // 
            resources.ApplyResources(this.teCashmaticPassword, "teCashmaticPassword");
            this.teCashmaticPassword.Name = "teCashmaticPassword";
            this.teCashmaticPassword.Properties.PasswordChar = '*';
            // 
            // panelControlScalapay
            // 
            this.panelControlScalapay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlScalapay.Controls.Add(this.labelControlScalapayTitle);
            this.panelControlScalapay.Controls.Add(this.panelControlScalapaySettings);
            this.panelControlScalapay.Location = new System.Drawing.Point(220, 4);
            this.panelControlScalapay.Name = "panelControlScalapay";
            this.panelControlScalapay.Size = new System.Drawing.Size(505, 340);
            this.panelControlScalapay.TabIndex = 57;
            // 
            // labelControlScalapayTitle
            // 
            this.labelControlScalapayTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControlScalapayTitle.Appearance.Options.UseFont = true;
            this.labelControlScalapayTitle.Location = new System.Drawing.Point(14, 30);
            this.labelControlScalapayTitle.Name = "labelControlScalapayTitle";
            this.labelControlScalapayTitle.Size = new System.Drawing.Size(116, 16);
            this.labelControlScalapayTitle.TabIndex = 0;
            this.labelControlScalapayTitle.Text = "Scalapay Terminal";
            // 
            // panelControlScalapaySettings
            // 
            this.panelControlScalapaySettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlScalapaySettings.Controls.Add(this.sbScalapayUpdateTerminals);
            this.panelControlScalapaySettings.Controls.Add(this.sbTestScalapayTransaction);
            this.panelControlScalapaySettings.Controls.Add(this.labelControlScalapayApiKey);
            this.panelControlScalapaySettings.Controls.Add(this.teScalapayApiKey);
            this.panelControlScalapaySettings.Controls.Add(this.labelControlScalapayStoreToken);
            this.panelControlScalapaySettings.Controls.Add(this.teScalapayStoreToken);
            this.panelControlScalapaySettings.Location = new System.Drawing.Point(14, 58);
            this.panelControlScalapaySettings.Name = "panelControlScalapaySettings";
            this.panelControlScalapaySettings.Size = new System.Drawing.Size(487, 135);
            this.panelControlScalapaySettings.TabIndex = 1;
            // 
            // labelControlScalapayApiKey
            // 
            this.labelControlScalapayApiKey.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlScalapayApiKey.Appearance.Options.UseFont = true;
            this.labelControlScalapayApiKey.Location = new System.Drawing.Point(25, 28);
            this.labelControlScalapayApiKey.Name = "labelControlScalapayApiKey";
            this.labelControlScalapayApiKey.Size = new System.Drawing.Size(45, 13);
            this.labelControlScalapayApiKey.TabIndex = 0;
            this.labelControlScalapayApiKey.Text = "API KEY";
            // 
            // teScalapayApiKey
            // 
            this.teScalapayApiKey.Location = new System.Drawing.Point(119, 25);
            this.teScalapayApiKey.Name = "teScalapayApiKey";
            this.teScalapayApiKey.Properties.UseSystemPasswordChar = true;
            this.teScalapayApiKey.Size = new System.Drawing.Size(263, 20);
            this.teScalapayApiKey.TabIndex = 1;
            // 
            // labelControlScalapayStoreToken
            // 
            this.labelControlScalapayStoreToken.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlScalapayStoreToken.Appearance.Options.UseFont = true;
            this.labelControlScalapayStoreToken.Location = new System.Drawing.Point(25, 56);
            this.labelControlScalapayStoreToken.Name = "labelControlScalapayStoreToken";
            this.labelControlScalapayStoreToken.Size = new System.Drawing.Size(77, 13);
            this.labelControlScalapayStoreToken.TabIndex = 2;
            this.labelControlScalapayStoreToken.Text = "STORE TOKEN";
            // 
            // teScalapayStoreToken
            // 
            this.teScalapayStoreToken.Location = new System.Drawing.Point(119, 53);
            this.teScalapayStoreToken.Name = "teScalapayStoreToken";
            this.teScalapayStoreToken.Size = new System.Drawing.Size(263, 20);
            this.teScalapayStoreToken.TabIndex = 3;
            // 
            // sbScalapayUpdateTerminals
            // 
            this.sbScalapayUpdateTerminals.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbDojoUpdateTerminals.Appearance.Font")));
            this.sbScalapayUpdateTerminals.Appearance.Options.UseFont = true;
            this.sbScalapayUpdateTerminals.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbDojoUpdateTerminals.ImageOptions.Image")));
            this.sbScalapayUpdateTerminals.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.sbScalapayUpdateTerminals.Location = new System.Drawing.Point(119, 76);
            this.sbScalapayUpdateTerminals.Name = "sbScalapayUpdateTerminals";
            this.sbScalapayUpdateTerminals.Size = new System.Drawing.Size(111, 21);
            this.sbScalapayUpdateTerminals.TabIndex = 4;
            this.sbScalapayUpdateTerminals.Text = "Update Terminals";
            this.sbScalapayUpdateTerminals.Click += new System.EventHandler(this.sbScalapayUpdateTerminals_Click);
            // 
            // sbTestScalapayTransaction
            // 
            this.sbTestScalapayTransaction.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbTestDojoTranscation.Appearance.Font")));
            this.sbTestScalapayTransaction.Appearance.Options.UseFont = true;
            this.sbTestScalapayTransaction.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbTestDojoTranscation.ImageOptions.Image")));
            this.sbTestScalapayTransaction.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.sbTestScalapayTransaction.Location = new System.Drawing.Point(272, 76);
            this.sbTestScalapayTransaction.Name = "sbTestScalapayTransaction";
            this.sbTestScalapayTransaction.Size = new System.Drawing.Size(111, 21);
            this.sbTestScalapayTransaction.TabIndex = 5;
            this.sbTestScalapayTransaction.Text = "Test Connection";
            this.sbTestScalapayTransaction.Click += new System.EventHandler(this.sbTestScalapayTransaction_Click);
            // 
            // SettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonResetToDefault);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.treeListSettings);
            this.Controls.Add(this.panelControlExternalDisplay);
            this.Controls.Add(this.panelControlGlobalBlue);
            this.Controls.Add(this.panelControlPrinters);
            this.Controls.Add(this.panelControlSatispay);
            this.Controls.Add(this.panelControlCashmatic);
            this.Controls.Add(this.panelControlScalapay);
            this.Controls.Add(this.panelControlDojo);
            this.Controls.Add(this.panelControlApplication);
            this.Controls.Add(this.panelControlShipment);
            this.Controls.Add(this.pcFiscalServer);
            this.Controls.Add(this.panelControlGeneral);
            this.Controls.Add(this.panelControlRFID);
            this.Controls.Add(this.panelControlPaymentTerminals);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SettingsForm.IconOptions.Icon")));
            this.Name = "SettingsForm";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGeneral)).EndInit();
            this.panelControlGeneral.ResumeLayout(false);
            this.panelControlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFromHistory.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCashRegisterHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStoreCodeHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCashRegister.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStoreCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsSaleEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMergeOriginalDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsSyncEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlShipment)).EndInit();
            this.panelControlShipment.ResumeLayout(false);
            this.panelControlShipment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teApiKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDojo)).EndInit();
            this.panelControlDojo.ResumeLayout(false);
            this.panelControlDojo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDojoApiKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDojoTerminalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPrinters)).EndInit();
            this.panelControlPrinters.ResumeLayout(false);
            this.panelControlPrinters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckPrinterConnection.Properties)).EndInit();
            this.gbReceiptFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meReceiptFooter.Properties)).EndInit();
            this.gbReceiptHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meReceiptHeader.Properties)).EndInit();
            this.groupBoxPrinterEthernet.ResumeLayout(false);
            this.groupBoxPrinterEthernet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPrinterEthernetPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrinterEthernetIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterManufacturer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterPortType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrinterModel.Properties)).EndInit();
            this.groupBoxPrinterCOM.ResumeLayout(false);
            this.groupBoxPrinterCOM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterParity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterStopBits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCOMPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinterBitsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPaymentTerminals)).EndInit();
            this.panelControlPaymentTerminals.ResumeLayout(false);
            this.panelControlPaymentTerminals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cePrintPaymentReceiptOnFiscalPrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTerminal2)).EndInit();
            this.groupControlTerminal2.ResumeLayout(false);
            this.groupControlTerminal2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT2Payment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT2Type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConn2COMPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn2TerminalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConn2EthernetPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditConn2PortType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn2EthernetIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCardConn2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCardConn1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTerminal1)).EndInit();
            this.groupControlTerminal1.ResumeLayout(false);
            this.groupControlTerminal1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT1Payment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbePT1Type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConn1COMPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn1TerminalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditConn1PortType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConn1EthernetIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConn1EthernetPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRFID)).EndInit();
            this.panelControlRFID.ResumeLayout(false);
            this.panelControlRFID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRFIDBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRFIDComPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsRFIDReaderEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlApplication)).EndInit();
            this.panelControlApplication.ResumeLayout(false);
            this.panelControlApplication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peEnterpriseDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peStoreServerDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peLocalDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meCentralServerCS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLicenseKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditRemoteConnectionString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLocalConnectionString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlExternalDisplay)).EndInit();
            this.panelControlExternalDisplay.ResumeLayout(false);
            this.panelControlExternalDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcExternalDisplay)).EndInit();
            this.gcExternalDisplay.ResumeLayout(false);
            this.gcExternalDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceName.Properties)).EndInit();
            this.gbSerialParameters.ResumeLayout(false);
            this.gbSerialParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeParity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStopBit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePortNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBitsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalDayDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGlobalBlue)).EndInit();
            this.panelControlGlobalBlue.ResumeLayout(false);
            this.panelControlGlobalBlue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teWebUrlGB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teApiUrlGB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeskIdGB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teShopIdGB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePasswordGB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsernameGB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFiscalServer)).EndInit();
            this.pcFiscalServer.ResumeLayout(false);
            this.pcFiscalServer.PerformLayout();
            this.gbFiscalServerConnection.ResumeLayout(false);
            this.gbFiscalServerConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seFiscalServerEthernetPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerEthernetIP.Properties)).EndInit();
            this.gbFiscalServerLoginCredentials.ResumeLayout(false);
            this.gbFiscalServerLoginCredentials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerSecretKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerPIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalServerUserId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFiscalServerCheckConnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSatispay)).EndInit();
            this.panelControlSatispay.ResumeLayout(false);
            this.panelControlSatispay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInactive)).EndInit();
            this.panelInactive.ResumeLayout(false);
            this.panelInactive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teActivateCodeSAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelActive)).EndInit();
            this.panelActive.ResumeLayout(false);
            this.panelActive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCashmatic)).EndInit();
            this.panelControlCashmatic.ResumeLayout(false);
            this.panelControlCashmatic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCashmaticConnection)).EndInit();
            this.groupControlCashmaticConnection.ResumeLayout(false);
            this.groupControlCashmaticConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCashmaticAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCashmaticUseHttps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCashmaticCredentials)).EndInit();
            this.groupControlCashmaticCredentials.ResumeLayout(false);
            this.groupControlCashmaticCredentials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCashmaticUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCashmaticPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlScalapay)).EndInit();
            this.panelControlScalapay.ResumeLayout(false);
            this.panelControlScalapay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlScalapaySettings)).EndInit();
            this.panelControlScalapaySettings.ResumeLayout(false);
            this.panelControlScalapaySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teScalapayApiKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teScalapayStoreToken.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
