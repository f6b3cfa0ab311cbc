/*
 * Edits one connection string in a fixed-size dialog and keeps per-user overrides as add elements,
 * keyed by name, in an XML file. The constructor builds the controls in code. Test runs the
 * connection check through SettingsForm.Run. OK closes the dialog only when the trimmed text is
 * not empty. SaveUserDefinedConnectionString writes or replaces one entry and then calls
 * ApplyUserDefinedConnectionStrings, which copies each non-blank entry into the matching PosApp
 * property, so a saved value reaches PosApp at once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik
{
    /// <summary>
    /// The connection strings that the user set on this machine. They are kept in
    /// connectionStrings.config in the user's application data folder, in the same form as the
    /// program's own settings, and take the place of those settings. The window edits one of them
    /// for the settings window: an empty one is refused, Test tries it.
    /// </summary>
    public partial class DatabaseConnectionForm : XtraForm
    {
        private readonly MemoEdit memoEditConnectionString = new MemoEdit { Name = "memoEditConnectionString", Location = new Point(12, 12), Size = new Size(460, 60) };

        public DatabaseConnectionForm(string caption, string connectionString)
        {
            Text = caption;
            ClientSize = new Size(484, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            memoEditConnectionString.Text = connectionString;
            SimpleButton test = new SimpleButton { Text = Resources.GeneralTest, Location = new Point(12, 80) };
            SimpleButton ok = new SimpleButton { Text = Resources.GeneralOk, Location = new Point(316, 80) };
            SimpleButton cancel = new SimpleButton { Text = Resources.GeneralCancel, Location = new Point(397, 80), DialogResult = DialogResult.Cancel };
            // The check reads ConnectionString at click time, and a failed check is turned into an
            // exception thrown inside the callback given to SettingsForm.Run.
            test.Click += (s, e) => SettingsForm.Run(Text, () =>
            {
                if (!PosApp.ValidateRemoteConnectionWithoutRetryMessage(ConnectionString, 1))
                    throw new InvalidOperationException(Resources.LoginFormCannotOpenConnection);
            });
            ok.Click += (s, e) =>
            {
                // The comparison with "" is enough because ConnectionString is trimmed, so
                // whitespace-only text also counts as empty; OK has no DialogResult of its own, so
                // the dialog stays open after the warning.
                if (ConnectionString == "")
                    Messages.ShowMessageWarning(Resources.ResourceManager.GetString("DatabaseConnectionFormEmptyConnectionString"));
                else
                    DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { memoEditConnectionString, test, ok, cancel });
            // Esc and the Cancel button close with DialogResult.Cancel without any check.
            CancelButton = cancel;
        }

        public string ConnectionString { get { return memoEditConnectionString.Text.Trim(); } }

        public static string UserConnectionStringsFile
        {
            get
            {
                // LocalApplicationData is the per-user, non-roaming folder, so the overrides stay
                // on this machine.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "NorvoVik", "connectionStrings.config");
            }
        }

        /// <summary>Keeps connectionString under name (Local, Remote, Central, HQRSync) in the user's file and puts it in use.</summary>
        public static void SaveUserDefinedConnectionString(string name, string connectionString)
        {
            // When the file does not exist yet, the entry is added to a new connectionStrings
            // root.
            XDocument file = File.Exists(UserConnectionStringsFile) ? XDocument.Load(UserConnectionStringsFile) : new XDocument(new XElement("connectionStrings"));
            // Only direct add children of the root are searched, and the first match is updated;
            // with duplicate names, ApplyUserDefinedConnectionStrings applies them in order, so a
            // later non-blank duplicate wins.
            XElement add = file.Root.Elements("add").FirstOrDefault(a => (string)a.Attribute("name") == name);
            if (add == null)
                file.Root.Add(add = new XElement("add", new XAttribute("name", name)));
            add.SetAttributeValue("connectionString", connectionString);
            // Save would fail on first use if the NorvoVik folder did not exist; CreateDirectory
            // does nothing when it is already there.
            Directory.CreateDirectory(Path.GetDirectoryName(UserConnectionStringsFile));
            file.Save(UserConnectionStringsFile);
            ApplyUserDefinedConnectionStrings();
        }

        public static void ApplyUserDefinedConnectionStrings()
        {
            if (!File.Exists(UserConnectionStringsFile))
                return;
            foreach (XElement add in XDocument.Load(UserConnectionStringsFile).Descendants("add"))
            {
                string value = (string)add.Attribute("connectionString");
                // Blank entries are skipped, so the program's own setting stays; names outside the
                // four cases are ignored.
                if (string.IsNullOrWhiteSpace(value))
                    continue;
                switch ((string)add.Attribute("name"))
                {
                    case "Local": PosApp.LocalConnectionString = value; break;
                    case "Remote": PosApp.RemoteConnectionString = value; break;
                    case "Central": PosApp.CentralServerConnectionString = value; break;
                    case "HQRSync": PosApp.HQRSyncConnectionString = value; break;
                }
            }
        }
    }
}
