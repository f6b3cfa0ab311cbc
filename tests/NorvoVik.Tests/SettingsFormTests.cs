/*
 * Drives the settings window through its own controls, as a user would, against the test databases
 * for store 1 and till 1. The field initializers capture PosApp's four connection strings and the
 * constructor captures the printer model. Dispose writes all of them back, so the static PosApp
 * state each test changes is restored. Helpers find controls by name anywhere in the form, click
 * buttons, and pick a settings panel by focusing the tree node with the matching caption. Tests
 * that expect message boxes open a MessageBoxes alongside the form and compare the texts it
 * collects, in order.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using NorvoVik.Properties;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The settings window shown as a caller shows it, on the database of the start command (store
    /// 1, till 1), its test buttons trying the stand-ins the test script starts.
    /// </summary>
    public class SettingsFormTests : IDisposable
    {
        /// <summary>
        /// A const, so the static Use helper can reach it without an instance.
        /// </summary>
        const string Cs = TestDatabase.ConnectionString;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold PosApp's values from
        /// before the constructor overwrites them, and Dispose can put them back.
        /// </summary>
        readonly string savedLocal = PosApp.LocalConnectionString, savedRemote = PosApp.RemoteConnectionString,
            savedCentral = PosApp.CentralServerConnectionString, savedSync = PosApp.HQRSyncConnectionString;
        /// <summary>
        /// Read in the constructor after StoreId is set to 1, so it holds store 1's model and
        /// Dispose can write it back through Use.
        /// </summary>
        readonly string savedModel;

        public SettingsFormTests()
        {
            // The local, remote and central connections all point at one test database; only the
            // head-office sync connection points elsewhere.
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = Cs;
            PosApp.HQRSyncConnectionString = TestDatabase.HeadOfficeConnectionString;
            // Assigning StoreId also drops PosApp's cached settings (the sync tests rely on this),
            // so later reads come fresh from the test database.
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
            savedModel = PosApp.PrinterModel;
        }

        public void Dispose()
        {
            // Writes the model back to the database first; Use then reassigns StoreId, so PosApp
            // rereads it.
            Use("PrinterModel", savedModel);
            PosApp.LocalConnectionString = savedLocal;
            PosApp.RemoteConnectionString = savedRemote;
            PosApp.CentralServerConnectionString = savedCentral;
            PosApp.HQRSyncConnectionString = savedSync;
        }

        /// <summary>
        /// Writes one setting for store 1, till 1, through the program's own SettingsHelper. It
        /// then reassigns StoreId so PosApp rereads settings instead of returning a cached value.
        /// </summary>
        static void Use(string key, string value)
        {
            using (SqlConnection connection = new SqlConnection(Cs))
                SettingsHelper.UpdateStoreSettings(connection, null, 1, 1, key, null, value);
            PosApp.StoreId = 1;
        }

        /// <summary>
        /// Searches nested containers as well and takes the first match. A name that no control has
        /// throws IndexOutOfRangeException instead of returning null.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// PerformClick raises the button's Click handler synchronously, so anything the handler
        /// saves or shows has happened when this returns.
        /// </summary>
        static void Click(Control form, string name) => Find<SimpleButton>(form, name).PerformClick();

        /// <summary>The window shown, with the panel of the tree node captioned panel.</summary>
        static SettingsForm Open(string panel = null)
        {
            // Show rather than ShowDialog, so the call returns and the test can keep driving the
            // form. Showing it also runs its load logic.
            SettingsForm form = new SettingsForm();
            form.Show();
            // Without a caption, the form stays on whichever panel it opens with.
            if (panel != null)
                Pick(form, panel);
            return form;
        }

        static void Pick(SettingsForm form, string panel)
        {
            // Only root nodes and their direct children are searched, matched on the caption in
            // column 0. First throws if no node has that caption.
            TreeList tree = Find<TreeList>(form, "treeListSettings");
            // Moving the focus is what switches the visible panel, as the tree test checks.
            tree.FocusedNode = tree.Nodes.SelectMany(n => new[] { n }.Concat(n.Nodes)).First(n => (string)n.GetValue(0) == panel);
        }

        [Fact]
        public void ASettingSavedWithOKIsReadBackByThePosAndByTheWindow()
        {
            // The value is written before the form opens, so the form must load it from the
            // database.
            Use("PrinterModel", "RT");
            using (SettingsForm form = Open())
            {
                Assert.Equal("RT", Find<TextEdit>(form, "textEditPrinterModel").Text);
                Find<TextEdit>(form, "textEditPrinterModel").Text = "V2";
                // OK both saves the typed model and sets DialogResult, which the next line checks.
                Click(form, "simpleButtonOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // PosApp returns the new value right after the form closes, with no further refresh by
            // the test.
            Assert.Equal("V2", PosApp.PrinterModel);
            using (SettingsForm form = Open())
                Assert.Equal("V2", Find<TextEdit>(form, "textEditPrinterModel").Text);
        }

        [Fact]
        public void TheTreePicksThePanelAndThePrinterCombosShowTheFieldsThatFit()
        {
            // Opening on this caption must show the printer panel and hide the general one.
            using (SettingsForm form = Open("Fiscal printer"))
            {
                Assert.True(Find<PanelControl>(form, "panelControlPrinters").Visible);
                Assert.False(Find<PanelControl>(form, "panelControlGeneral").Visible);
                // Setting EditValue runs the combo's change handling, which shows or hides the
                // port groups. No extra event has to be raised.
                Find<ComboBoxEdit>(form, "comboBoxEditPrinterManufacturer").EditValue = "Epson";
                Find<ComboBoxEdit>(form, "comboBoxEditPrinterPortType").EditValue = "Ethernet";
                Assert.True(Find<GroupBox>(form, "groupBoxPrinterEthernet").Visible);
                Assert.False(Find<GroupBox>(form, "groupBoxPrinterCOM").Visible);
                // With this manufacturer value the port-type combo and the network group are
                // hidden altogether, not just emptied.
                Find<ComboBoxEdit>(form, "comboBoxEditPrinterManufacturer").EditValue = "Windows";
                Assert.False(Find<ComboBoxEdit>(form, "comboBoxEditPrinterPortType").Visible);
                Assert.False(Find<GroupBox>(form, "groupBoxPrinterEthernet").Visible);
            }
        }

        [Fact]
        public void ThePrinterTestReportsAReachablePrinterAndFailsOnAnUnreachableAddress()
        {
            using (SettingsForm form = Open("Fiscal printer"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Find<ComboBoxEdit>(form, "comboBoxEditPrinterManufacturer").EditValue = "Epson";
                Find<TextEdit>(form, "textEditPrinterModel").Text = "Intelligent";
                Find<ComboBoxEdit>(form, "comboBoxEditPrinterPortType").EditValue = "Ethernet";
                Find<TextEdit>(form, "textEditPrinterEthernetIP").Text = "127.0.0.1";
                // The address and port of a local service the test environment provides. The first
                // test click is expected to reach it.
                Find<SpinEdit>(form, "spinEditPrinterEthernetPort").Value = 18080;
                Click(form, "sbTestPrinterConnection");
                Assert.Equal(new[] { "Fiscal printer: OK." }, boxes.Shown);
                // Nothing listens on loopback port 1, so the connection fails. The message is
                // checked with StartsWith because it goes on with error details.
                Find<SpinEdit>(form, "spinEditPrinterEthernetPort").Value = 1;
                Click(form, "sbTestPrinterConnection");
                Assert.StartsWith("Fiscal printer: failed.", boxes.Shown.Last());
            }
        }

        [Fact]
        public void TheTestButtonsReachTheTerminalTheFiscalServerTheDisplayTheWalletsAndTheServices()
        {
            using (SettingsForm form = Open("Payment terminals"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The first terminal connection must be enabled before its port fields and test
                // button take effect.
                Find<CheckEdit>(form, "checkEditCardConn1").Checked = true;
                Find<ComboBoxEdit>(form, "comboBoxEditConn1PortType").EditValue = "ETHERNET";
                Find<TextEdit>(form, "textEditConn1EthernetIP").Text = "127.0.0.1";
                Find<SpinEdit>(form, "spinEditConn1EthernetPort").Value = 12346;
                Click(form, "simpleButtonTestPOSTerminal1");
                // Each pair is a tree caption and the test button on that panel. The order
                // matters, because boxes.Shown is compared in sequence at the end.
                foreach (var (panel, button) in new[] { ("Fiscal server", "sbFiscalServerTestConnection"), ("External display", "sbTestDisplayConnection"),
                    ("Satispay", "sbTestConnectionSAT"), ("Scalapay Terminal", "sbTestScalapayTransaction"), ("Global Blue", "sbTestConnectionGB"),
                    ("Cashmatic", "sbTestCashmaticConnection"), ("Dojo", "sbDojoUpdateTerminals") })
                {
                    Pick(form, panel);
                    // Find searches the whole form, so this check box is reached whichever panel
                    // is showing. It is set again on every pass.
                    Find<CheckEdit>(form, "ceEnableDisplay").Checked = true;
                    Click(form, button);
                }
                // The last button of the loop fills this combo. Items[0] throws if it left the
                // list empty.
                ComboBoxEdit terminal = Find<ComboBoxEdit>(form, "cbDojoTerminalId");
                terminal.EditValue = terminal.Properties.Items[0];
                Click(form, "sbTestDojoTranscation");
                // Nine texts: the terminal first, then one per loop pass (seven), then the
                // transaction test, which is why the last caption appears twice.
                Assert.Equal(new[] { "Main terminal: OK.", "Fiscal server: OK.", "External display: OK.", "Satispay: OK.", "Scalapay Terminal: OK.",
                    "Global Blue: OK.", "Cashmatic: OK.", "Dojo: OK.", "Dojo: OK." }, boxes.Shown);
            }
        }

        [Fact]
        public void SatispayActivationIsRefused()
        {
            using (SettingsForm form = Open("Satispay"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // Forced visible, since the activation code box and button sit in this panel.
                Find<PanelControl>(form, "panelInactive").Visible = true;
                Find<TextEdit>(form, "teActivateCodeSAT").Text = "ABC123";
                Click(form, "sbActivateSatispay");
                // Single also proves that exactly one box was shown.
                Assert.StartsWith("Satispay: failed.", boxes.Shown.Single());
            }
        }

        [Fact]
        public void InitializeStoreAndDownloadHistoryRunTheirProcedures()
        {
            using (SettingsForm form = Open())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // Till 9, so the initialize step must create a CashRegisters row for store 1 and
                // till 9. The count below checks for it.
                Find<TextEdit>(form, "teCashRegister").Text = "9";
                Click(form, "sbInitializeStore");
                Assert.Equal(1L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM CashRegisters WHERE StoreId = 1 AND CashRegister = 9")));
                // Counted beforehand, so the assertion checks for exactly one new log row whatever
                // earlier runs left behind.
                long logged = Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM NorvoVikHQ.dbo.ApplicationLog WHERE Text LIKE 'Receipts downloaded:%'"));
                Click(form, "sbDownloadStoreHistory");
                Assert.Equal(logged + 1, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM NorvoVikHQ.dbo.ApplicationLog WHERE Text LIKE 'Receipts downloaded:%'")));
                // An unknown store code makes the second initialize fail. That failure is the
                // third message.
                Find<TextEdit>(form, "teStoreCode").Text = "NO-SUCH";
                Click(form, "sbInitializeStore");
                // The first two boxes are the successes; the last one is the failure.
                Assert.Equal(new[] { "Initialize store: OK.", "Download store history: OK." }, boxes.Shown.Take(2));
                Assert.StartsWith("Initialize store: failed.", boxes.Shown.Last());
            }
        }

        [Fact]
        public void AnEmptyConnectionStringIsRefused()
        {
            using (SettingsForm form = Open("Application"))
            {
                string refusal = null;
                // Starts as OK, so finding None afterwards proves the callback replaced it after
                // the dialog's OK was clicked.
                DialogResult afterOk = DialogResult.OK;
                // The outer callback answers the connection-string dialog that the edit button
                // opens. Inside it, a second Answer handles the refusal box that the dialog's OK
                // raises.
                Dialogs.Answer(dialog =>
                {
                    // A single space must count as empty.
                    Find<MemoEdit>(dialog, "memoEditConnectionString").Text = " ";
                    Dialogs.Answer(box => { refusal = Dialogs.MessageText(box); box.DialogResult = DialogResult.OK; });
                    Dialogs.Click(dialog, Resources.GeneralOk);
                    // Still None after OK means the dialog refused to close.
                    afterOk = dialog.DialogResult;
                    // Cancel closes the dialog, so the outer Click can return.
                    dialog.DialogResult = DialogResult.Cancel;
                });
                Click(form, "simpleButtonEditLocalCS");
                Assert.Equal(Resources.ResourceManager.GetString("DatabaseConnectionFormEmptyConnectionString"), refusal);
                Assert.Equal(DialogResult.None, afterOk);
                // The form's own field keeps the old connection string after the refused edit.
                Assert.Equal(Cs, Find<MemoEdit>(form, "memoEditLocalConnectionString").Text);
            }
        }

        [Fact]
        public void ATypedLicenceKeyIsRefusedAndNothingIsSaved()
        {
            using (SettingsForm form = Open("Application"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // A typed key must be refused on OK with the invalid-key text, somewhere among the
                // shown boxes.
                Find<ButtonEdit>(form, "buttonEditLicenseKey").Text = "NVK-7Q2X-91KD-0001";
                Click(form, "simpleButtonOK");
                Assert.Contains(Resources.InsertLicenseFormInvalidKey, boxes.Shown);
                // With an unreachable central server, the next OK reports the missing head-office
                // connection instead. Dispose restores this connection string.
                PosApp.CentralServerConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=NorvoVik;User ID=sa;Password=x";
                Click(form, "simpleButtonOK");
                Assert.Equal(Resources.InsertLicenseFormMissingHQConnection, boxes.Shown.Last());
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void ASerialPrinterWithoutComPortIsRefused()
        {
            using (SettingsForm form = Open("Fiscal printer"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Find<ComboBoxEdit>(form, "comboBoxEditPrinterPortType").EditValue = "Serial";
                // Port 0 counts as no COM port chosen. It must be the only message, and the form
                // must not close with OK.
                Find<SpinEdit>(form, "spinEditCOMPort").Value = 0;
                Click(form, "simpleButtonOK");
                Assert.Equal(new[] { Resources.SettingsComPortEmpty }, boxes.Shown);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
