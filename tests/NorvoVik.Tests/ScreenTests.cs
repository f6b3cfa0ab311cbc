using System;
using System.Windows.Forms;

namespace NorvoVik.Tests
{
    /// <summary>
    /// A screen tested as the main window uses it: shown on a form of its own, in the context of
    /// store 1, till 1 and the admin user on the database of the start command.
    /// </summary>
    public abstract class ScreenTests : IDisposable
    {
        protected readonly Form host = new Form();

        protected ScreenTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
            PosApp.User = new PosUser { UserId = (Guid)TestDatabase.Scalar("SELECT UserId FROM Users WHERE UserCode = 1"), UserCode = 1, UserName = "admin" };
        }

        public virtual void Dispose()
        {
            host.Dispose();
        }

        protected T Show<T>(T control) where T : Control
        {
            host.Controls.Add(control);
            host.Show();
            return control;
        }

        protected static T Find<T>(Control control, string name) where T : Control => (T)control.Controls.Find(name, true)[0];
    }
}
