/*
 * Signs a cashier in. The button click passes the typed user name and password to TryLogin, which
 * looks up the active user in the local database and compares the stored hash with HashPassword's
 * SHA-256 hex of the typed password. On a match it sets PosApp.User. Only after a successful
 * login, and only when the form was built with startPos true, is the main till window created and
 * stored in both StartForm and PosApp.MainPosForm. The dialog then closes with OK. A failed login
 * leaves the form open with the reason in labelProgresMessage.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik
{
    /// <summary>
    /// Asks for user and password, checks them in the till's database and sets the user of the
    /// session. Once the user is in, StartForm holds the window the program runs.
    /// </summary>
    public partial class LoginForm : XtraForm
    {
        /// <summary>
        /// Chosen by the caller at construction; when it is false, a successful login only closes
        /// the dialog and StartForm stays null.
        /// </summary>
        private readonly bool startPos;

        public XtraForm StartForm { get; private set; }

        public LoginForm(bool startPos)
        {
            this.startPos = startPos;
            InitializeComponent();
            // Captions come from resources after InitializeComponent, since the designer leaves
            // the labels' and the button's texts unset; the progress message starts empty.
            SetCaptions();
        }

        private void SetCaptions()
        {
            this.Text = Resources.LoginForm_this_Text;
            labelControl1.Text = Resources.LoginForm_labelControl1_Text;
            labelControl2.Text = Resources.LoginForm_labelControl2_Text;
            simpleButtonPOS.Text = Resources.LoginForm_simpleButtonPOS_Text;
            labelProgresMessage.Text = string.Empty;
        }

        private void simpleButtonPOS_Click(object sender, EventArgs e)
        {
            // A refused login returns here with the form still open, so the cashier can try again;
            // TryLogin has already written the reason.
            if (!TryLogin(textEditUser.Text, textEditPassword.Text))
                return;
            if (startPos)
                StartForm = PosApp.MainPosForm = new MainPosForm();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Checks the user against the Users table. On success PosApp.User is set; otherwise the
        /// reason is shown under the buttons and false is returned.
        /// </summary>
        internal bool TryLogin(string userName, string password)
        {
            // A whitespace-only user name is refused, but a password made of spaces is accepted
            // and hashed as typed; neither empty case reaches the database.
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password))
            {
                labelProgresMessage.Text = Resources.LoginFormNoCredentialsPos;
                return false;
            }
            labelProgresMessage.Text = Resources.LoginForm_labelProgresMessage_Text;
            // Refresh repaints the label at once, because the query below runs on the UI thread
            // and would otherwise delay the progress text until it finished.
            labelProgresMessage.Refresh();
            PosUser user = null;
            try
            {
                using (SqlConnection connection = new SqlConnection(PosApp.LocalConnectionString))
                using (SqlCommand command = new SqlCommand("SELECT UserId, UserCode, UserName, PasswordHash FROM Users WHERE UserName = @UserName AND IsActive = 1", connection))
                {
                    // The name is trimmed before the lookup, so spaces typed around it still
                    // match.
                    command.Parameters.AddWithValue("@UserName", userName.Trim());
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Only the first matching row is read. The comparison ignores case, so a
                        // stored upper-case hex hash still matches HashPassword's lower-case
                        // output. A wrong password and an unknown user both leave user null and
                        // get the same message.
                        if (reader.Read() && string.Equals((string)reader["PasswordHash"], HashPassword(password), StringComparison.OrdinalIgnoreCase))
                        {
                            user = new PosUser
                            {
                                UserId = (Guid)reader["UserId"],
                                UserCode = Convert.ToInt32(reader["UserCode"]),
                                UserName = (string)reader["UserName"]
                            };
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException)
            {
                // Only database and connection-state errors are caught and logged here; any other
                // exception propagates to the click handler.
                ErrorHandling.WriteExceptionToDisk(ex);
                labelProgresMessage.Text = Resources.LoginForm_ConnError;
                return false;
            }
            if (user == null)
            {
                // The name is logged as typed, before trimming.
                LogHandling.LogMessageToDisk("Login refused for user " + userName);
                labelProgresMessage.Text = Resources.LoginFormInvalidUserOrPass1;
                return false;
            }
            // PosApp.User changes only on success; a failed attempt leaves it as it was.
            PosApp.User = user;
            LogHandling.LogMessageToDisk("User " + user.UserName + " logged in");
            return true;
        }

        /// <summary>The SHA-256 of the password, in hexadecimal, as the Users table keeps it.</summary>
        internal static string HashPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // The password is hashed as UTF-8 bytes, and each of the 32 hash bytes becomes two
                // lower-case hex digits, giving 64 characters; for example, byte 0x0A becomes
                // "0a".
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                StringBuilder text = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    text.Append(b.ToString("x2"));
                return text.ToString();
            }
        }
    }
}
