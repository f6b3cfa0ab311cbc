/*
 * Checks the start-up path: logging in against an unreachable and a reachable database, a user
 * file of connection strings overriding the settings, and writing to the day's log file. The first
 * and third tests put the static connection strings or the file back in a finally block. The
 * second leaves the local connection string pointing at the test database. The log test depends on
 * the marker being unique to the run, not on the log's earlier contents.
 */
using System;
using System.IO;
using BbcCore;
using NorvoVik.Properties;
using Xunit;

namespace NorvoVik.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoginShowsTheConnectionErrorWhenTheDatabaseCannotBeReached()
        {
            string saved = PosApp.LocalConnectionString;
            // Nothing listens on loopback port 1, and Connect Timeout=3 keeps the failed login to
            // a few seconds.
            PosApp.LocalConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=NorvoVik;User ID=sa;Password=x;Connect Timeout=3";
            try
            {
                using (LoginForm form = new LoginForm(true))
                {
                    // A failed connection returns false, shows the connection error rather than
                    // the password error, and creates no start form.
                    Assert.False(form.TryLogin("admin", "admin"));
                    Assert.Equal(Resources.LoginForm_ConnError, form.labelProgresMessage.Text);
                    Assert.Null(form.StartForm);
                }
            }
            finally
            {
                PosApp.LocalConnectionString = saved;
            }
        }

        [Fact]
        public void LoginAcceptsTheRightPasswordAndRefusesAWrongOne()
        {
            // Not restored afterwards.
            PosApp.LocalConnectionString = TestDatabase.ConnectionString;
            using (LoginForm form = new LoginForm(true))
            {
                // The wrong password comes first on the same form, so the later true also shows
                // that a failed attempt does not block a retry.
                Assert.False(form.TryLogin("admin", "wrong"));
                Assert.Equal(Resources.LoginFormInvalidUserOrPass1, form.labelProgresMessage.Text);
                Assert.True(form.TryLogin("admin", "admin"));
                Assert.Equal("admin", PosApp.User.UserName);
                Assert.Equal(1, PosApp.User.UserCode);
            }
        }

        [Fact]
        public void UserDefinedConnectionStringsReplaceTheSettings()
        {
            string file = DatabaseConnectionForm.UserConnectionStringsFile;
            // Null means there was no file, so the finally block deletes the one the test writes
            // instead of restoring a copy.
            string backup = File.Exists(file) ? File.ReadAllText(file) : null;
            string savedRemote = PosApp.RemoteConnectionString, savedLocal = PosApp.LocalConnectionString;
            try
            {
                // Creates the folder only if it is missing.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // The Local entry has an empty connection string, so the test also checks that an
                // empty entry leaves the current setting alone.
                File.WriteAllText(file, "<connectionStrings><add name=\"Remote\" connectionString=\"Data Source=store;Initial Catalog=S\" /><add name=\"Local\" connectionString=\"\" /></connectionStrings>");
                DatabaseConnectionForm.ApplyUserDefinedConnectionStrings();
                Assert.Equal("Data Source=store;Initial Catalog=S", PosApp.RemoteConnectionString);
                // The empty Local entry leaves the local connection string as it was.
                Assert.Equal(savedLocal, PosApp.LocalConnectionString);
            }
            finally
            {
                PosApp.RemoteConnectionString = savedRemote;
                // Restores the remote string and the file as they were before the test.
                if (backup == null) File.Delete(file); else File.WriteAllText(file, backup);
            }
        }

        [Fact]
        public void LogMessagesAreAppendedToTheDayLog()
        {
            // A fresh GUID, so finding it proves this run's entry was written, whatever the log
            // held before.
            string marker = Guid.NewGuid().ToString();
            LogHandling.LogMessageToDisk(marker);
            // The exception log must contain the type name and the message, joined as "Type:
            // message".
            ErrorHandling.WriteExceptionToDisk(new InvalidOperationException("boom " + marker));
            // Both calls must append to the same current-day file.
            string log = File.ReadAllText(LogHandling.CurrentLogFile);
            Assert.Contains(marker, log);
            Assert.Contains("InvalidOperationException: boom " + marker, log);
        }
    }
}
