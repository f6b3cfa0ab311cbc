using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorvoVik.UserControls;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The main window as the start creates it after the login, at a till of store 1 and as the
    /// admin user, with its message boxes answered by boxes.
    /// </summary>
    public abstract class MainWindowFixture : IDisposable
    {
        protected readonly MessageBoxes boxes = new MessageBoxes();
        protected MainPosForm form;
        protected byte Till;

        /// <summary>Opens the window at the till (its Epson printer stand-in connected when asked), past the opening float when asked.</summary>
        protected void Open(byte till, bool printer, bool pastOpeningFloat)
        {
            Till = till;
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            PosApp.HQRSyncConnectionString = TestDatabase.HeadOfficeConnectionString;
            TestDatabase.ScalarAt("INSERT IGNORE INTO CashRegisters (StoreId, CashRegister, Name) VALUES (1, @p0, 'Test till')", Till);
            if (printer)
                TestDatabase.ScalarAt("INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, CreateTime) SELECT 'IsPrinterConnected', 1, @p0, 'True', NOW() " +
                    "FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Settings WHERE KeyName = 'IsPrinterConnected' AND StoreId = 1 AND CashRegister = @p0)", Till);
            PosApp.StoreId = 1;
            PosApp.CashRegister = Till;
            PosApp.CloseFiscalPrinter();
            PosApp.User = new PosUser { UserId = (Guid)TestDatabase.Scalar("SELECT UserId FROM Users WHERE UserCode = 1"), UserCode = 1, UserName = "admin" };
            form = PosApp.MainPosForm = new MainPosForm();
            form.Show();
            OpenDayCashUserControl openDayCash = Dialogs.All(form).OfType<OpenDayCashUserControl>().FirstOrDefault(c => c.Visible);
            if (pastOpeningFloat && openDayCash != null)
                Click(openDayCash, Properties.Resources.GeneralOk);
        }

        public virtual void Dispose()
        {
            form.Dispose();
            boxes.Dispose();
            PosApp.CloseFiscalPrinter();
            PosApp.CashRegister = 1;
        }

        protected static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

        protected static void Click(Control parent, string text) =>
            Dialogs.All(parent).OfType<Button>().First(b => b.Visible && b.Text.Replace("&", "") == text).PerformClick();

        /// <summary>Taps the row of the grid whose column holds value, scrolled into view as the cashier would.</summary>
        protected static void Tap(DevExpress.XtraGrid.GridControl grid, string column, object value)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            int row = Enumerable.Range(0, view.RowCount).Single(i => Equals(view.GetDataRow(i)[column], value));
            Dialogs.Tap(grid.Controls.OfType<DataGridView>().Single(), 0, row);
        }

        /// <summary>Sets the till's setting as the settings window saves it.</summary>
        protected void UseTillSetting(string key, string value)
        {
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(TestDatabase.ConnectionString))
                BbcCore.SettingsHelper.UpdateStoreSettings(connection, null, 1, Till, key, null, value);
            PosApp.CashRegister = Till;
        }

        /// <summary>Starts the window again, as a new login at the till does.</summary>
        protected void Restart(bool pastOpeningFloat)
        {
            form.Dispose();
            Open(Till, true, pastOpeningFloat);
        }

        /// <summary>The screen of that type the window shows.</summary>
        protected T Screen<T>() where T : Control => Dialogs.All(Find<Control>(form, "panelUserControls")).OfType<T>().Single(c => c.Visible);

        protected static string Journal() => File.ReadAllText(global::Devices.DeviceJournal.FilePath);
    }
}
