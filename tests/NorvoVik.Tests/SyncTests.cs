/*
 * Syncs till 9 of store 1 with the head-office database NorvoVikHQ, calling Sync directly or
 * through the sync-in monitor form. The constructor points the connections at the test databases,
 * reads two settings so their rows exist, and initializes Sync before any start. Run subscribes to
 * the static SyncFinished event, starts the operation and pumps messages until a result arrives or
 * 60 seconds pass, then unsubscribes. Each test writes data on one side, runs one operation and
 * queries the other side. Dispose sets the changed settings back and returns to till 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using NorvoVik.Sync;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// Sync of till 9 of store 1 with head office (database NorvoVikHQ beside the till's NorvoVik),
    /// through Sync and the sync monitor as the main window starts them.
    /// </summary>
    public class SyncTests : IDisposable
    {
        public SyncTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            PosApp.HQRSyncConnectionString = TestDatabase.HeadOfficeConnectionString;
            PosApp.StoreId = 1;
            // Till 9, so the receipts and log rows the tests create are told apart from till 1's.
            PosApp.CashRegister = 9;
            // Read once, so that the settings exist to be changed.
            _ = PosApp.IsStoreMultiBrand;
            _ = Defaults.DatabaseLevel;
            // Initialize must run before StartSync or any command run.
            Sync.Sync.Initialize();
        }

        public void Dispose()
        {
            PosApp.HQRSyncConnectionString = TestDatabase.HeadOfficeConnectionString;
            // Sets back what the multi-brand test changes, after every test, since xUnit disposes
            // each test's instance.
            Set("IsStoreMultiBrand", "False");
            Set("DBLevel", "DBLevel2");
            PosApp.CashRegister = 1;
        }

        static void Set(string key, string value)
        {
            // Updates every row with the key, whatever its store or till.
            TestDatabase.Scalar("UPDATE Settings SET Value = @v WHERE KeyName = @k", ("@v", value), ("@k", key));
            PosApp.StoreId = 1; // forgets the settings read
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        static Guid NewReceipt()
        {
            Guid receiptId = Guid.NewGuid();
            // Written without TransferredTime, so it is pending for a sync out.
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, CreateTime) VALUES (@p0, 1, 9, 1, NOW())", receiptId);
            return receiptId;
        }

        /// <summary>Starts a sync and waits for the result SyncFinished reports.</summary>
        static (bool? IsOk, Exception Error) Run(Action start)
        {
            (bool? IsOk, Exception Error) result = (null, null);
            // IsOk stays null until the event fires, and null is what the wait loop checks.
            Sync.Sync.SyncFinishedEventHandler finished = (isOk, error) => result = (isOk, error);
            Sync.Sync.SyncFinished += finished;
            start();
            // DoEvents lets completion work posted to the UI thread run. After 60 seconds the loop
            // ends and returns (null, null), which makes the caller's assertion fail.
            for (DateTime end = DateTime.Now.AddSeconds(60); result.IsOk == null && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            // Unsubscribes so handlers from earlier tests do not pile up on the static event.
            Sync.Sync.SyncFinished -= finished;
            return result;
        }

        static (bool? IsOk, Exception Error) Run(SyncOperation operation) => Run(() => Sync.Sync.StartSync(operation));

        [Fact]
        public void ASaleAtTheTillIsAtHeadOfficeAfterASyncOutAndMarkedSent()
        {
            Guid receiptId = NewReceipt();

            Assert.True(Run(new SyncOperation { IsSyncOutEnabled = true }).IsOk);

            Assert.Equal(1, TestDatabase.ScalarAt("SELECT COUNT(*) FROM NorvoVikHQ.dbo.Receipts WHERE ReceiptId = @p0", receiptId));
            // Sending stamps TransferredTime. IsType fails on DBNull, so an unsent receipt fails
            // here.
            Assert.IsType<DateTime>(TestDatabase.ScalarAt("SELECT TransferredTime FROM Receipts WHERE ReceiptId = @p0", receiptId));
        }

        [Fact]
        public void APriceChangedAtHeadOfficeShowsAtTheTillAndInTheSyncMonitorAfterItsSyncIn()
        {
            // Ticks % 100000 is 0 to 99999, and dividing by 100m gives 0.00 to 999.99; ticks
            // ending in 12345 give 10 + 123.45 = 133.45. A new price each run makes the sync in
            // carry a change.
            decimal price = 10 + DateTime.Now.Ticks % 100000 / 100m;
            // INSERT IGNORE keeps the style row if an earlier run created it.
            TestDatabase.ScalarAt("INSERT IGNORE INTO NorvoVikHQ.dbo.Styles (StyleId, ProductId, ProductCode, ProductName) VALUES (770001, 'SY77', 'SY77', 'Tote bag')");
            // The upsert also sets ModifyTime to now.
            TestDatabase.ScalarAt("INSERT INTO NorvoVikHQ.dbo.StylePrices (StoreId, StyleId, Price) VALUES (1, 770001, @p0) ON DUPLICATE KEY UPDATE Price = @p0, ModifyTime = NOW()", price);

            // As in the main window, the monitor lives on: closing it only hides it.
            POSSyncInXtraForm form = new POSSyncInXtraForm();
            form.Show();
            // The button starts the sync in; Run waits for its finish event.
            Assert.True(Run(() => Find<SimpleButton>(form, "simpleButtonSyncIn").PerformClick()).IsOk);
            form.Close();
            // Shown again, it reads the log again: each row stays once.
            form.Show();
            // The form is closed but not disposed, so its grid can still be read below.
            form.Close();

            Assert.Equal(price, TestDatabase.Scalar("SELECT Price FROM StylePrices WHERE StoreId = 1 AND StyleId = 770001"));
            var log = ((BindingSource)Find<GridControl>(form, "gridControlLog").DataSource).Cast<DataRowView>().Select(r => (string)r["Text"]);
            // The price is written with two decimals in the invariant culture, for example "770001
            // = 133.45".
            Assert.Contains(log, text => text.StartsWith("StylePrices read") && text.Contains("770001 = " + price.ToString("0.00", CultureInfo.InvariantCulture)));
            // The grid's row count must equal head office's log rows for the till, which proves
            // that showing the form twice added no duplicate rows.
            Assert.Equal(Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM NorvoVikHQ.dbo.ApplicationLog WHERE StoreId = 1 AND CashRegister = 9")), log.Count());
        }

        [Fact]
        public void ACommandQueuedAtHeadOfficeForTheTillRunsOnceAndIsMarkedDone()
        {
            string mark = Guid.NewGuid().ToString();
            // The command writes a log row carrying a unique mark; LAST_INSERT_ID returns the new
            // command's id.
            object commandId = TestDatabase.ScalarAt("INSERT INTO NorvoVikHQ.dbo.UpdateCommands (CommandText) VALUES (@p0); SELECT LAST_INSERT_ID()",
                "INSERT INTO ApplicationLog (StoreId, CashRegister, Text, `LocalTime`) VALUES (1, 9, '" + mark + "', NOW())");
            // Targets the command at store 1, till 9.
            TestDatabase.ScalarAt("INSERT INTO NorvoVikHQ.dbo.UpdateCommandStores (UpdateCommandId, StoreId, CashRegister) VALUES (@p0, 1, 9)", commandId);

            Sync.Sync.TryExecuteUpdateCommands();
            // Run twice. Finding the mark exactly once proves that the second run skips a command
            // already executed.
            Sync.Sync.TryExecuteUpdateCommands();

            Assert.Equal(1, TestDatabase.ScalarAt("SELECT COUNT(*) FROM ApplicationLog WHERE Text = @p0", mark));
            // The till's row must have an ExecuteTime and IsOk true.
            Assert.Equal(true, TestDatabase.ScalarAt("SELECT IsOk FROM NorvoVikHQ.dbo.UpdateCommandStores WHERE UpdateCommandId = @p0 AND ExecuteTime IS NOT NULL", commandId));
        }

        [Fact]
        public void ASyncOutWithHeadOfficeUnreachableFailsAndLeavesTheSaleUnsent()
        {
            Guid receiptId = NewReceipt();
            // Nothing listens on port 1; Connect Timeout=3 bounds the wait.
            PosApp.HQRSyncConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=NorvoVikHQ;User ID=sa;Password=norvovik;Encrypt=false;Connect Timeout=3";

            var result = Run(new SyncOperation { IsSyncOutEnabled = true });

            Assert.False(result.IsOk);
            // The SqlException comes back as the error argument of SyncFinished, not as a thrown
            // exception.
            Assert.IsType<SqlException>(result.Error);
            // The failure must leave TransferredTime null, so the receipt is sent next time.
            Assert.Equal(DBNull.Value, TestDatabase.ScalarAt("SELECT TransferredTime FROM Receipts WHERE ReceiptId = @p0", receiptId));
        }

        [Fact]
        public void DownloadingTheStoreHistoryBringsAReceiptOfAnotherTillFromHeadOffice()
        {
            Guid receiptId = Guid.NewGuid();
            // A till 8 receipt already sent to head office, so only the history download can bring
            // it to this till.
            TestDatabase.ScalarAt("INSERT INTO NorvoVikHQ.dbo.Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, CreateTime, TransferredTime) VALUES (@p0, 1, 8, 1, NOW(), NOW())", receiptId);

            Assert.True(Run(new SyncOperation { DownloadHistory = true }).IsOk);

            Assert.Equal(1, TestDatabase.ScalarAt("SELECT COUNT(*) FROM Receipts WHERE ReceiptId = @p0", receiptId));
        }

        [Fact]
        public void AMultiBrandStoreSyncsOutThroughTheSyncClient()
        {
            Set("IsStoreMultiBrand", "True");
            // Together with the multi-brand flag, this level sends the sync out through the
            // external sync client.
            Set("DBLevel", "DBLevel3");
            // The program's folder, where the stand-in is copied; the test runner's base folder is elsewhere.
            string client = Path.Combine(Path.GetDirectoryName(typeof(PosApp).Assembly.Location), "SyncClient", "SyncClient.exe");
            // Reading the setting with the client's path as its default makes the row exist, so
            // the Set below has a row to update.
            PosApp.GetSettingFromDataBase("SyncClientPath", null, null, client);
            Set("SyncClientPath", client);
            Guid receiptId = Guid.NewGuid();
            // The sync client runs as the till of its own configuration, till 1.
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, CreateTime) VALUES (@p0, 1, 1, 1, NOW())", receiptId);

            // The receipt belongs to till 1, the till of the client's own configuration, not to
            // till 9.
            Assert.True(Run(new SyncOperation { IsSyncOutEnabled = true }).IsOk);

            Assert.Equal(1, TestDatabase.ScalarAt("SELECT COUNT(*) FROM NorvoVikHQ.dbo.Receipts WHERE ReceiptId = @p0", receiptId));
        }
    }
}
