using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik
{
    /// <summary>
    /// The program's context: the databases it works on, the store and till it runs as, the user
    /// logged in, and the store's data and settings read from the database.
    /// </summary>
    public static partial class PosApp
    {
        public enum AccountTypes { DRAWER, SAFE }
        public enum MoneyMovementTypes { OPENDAYCASH }
        public enum Modules { POS }
        public enum OperationId { LogIn = 1, LogOut = 2 }
        /// <summary>How the fiscal day is closed: once per till (the default), by a second till, or per operator.</summary>
        public enum ClosureModes { CashRegister, CashRegister2, Operator }
        public enum PortType { Serial, USB, Ethernet }
        public enum BarcodeType { EAN13, EAN8, UPCA, UPCE, CODE39, CODE93, CODE128, ITF, QR }
        public enum BankCardType { DebitCard, CreditCard, Other }
        /// <summary>The receipt header lines of the fiscal printer: the logo first, the text lines after it.</summary>
        public enum ReceiptHeaderLocation { Logo = 1 }

        private static int storeId = AppSetting("StoreId", int.Parse);
        private static byte cashRegister = AppSetting("CashRegister", byte.Parse);
        private static DataRow store;

        /// <summary>The till's own database.</summary>
        public static string LocalConnectionString { get; set; } = ConnectionStringSetting("Local");

        /// <summary>The store server's database.</summary>
        public static string RemoteConnectionString { get; set; } = ConnectionStringSetting("Remote");

        /// <summary>The head office's database.</summary>
        public static string CentralServerConnectionString { get; set; } = ConnectionStringSetting("Central");

        /// <summary>The database that runs the sync procedures.</summary>
        public static string HQRSyncConnectionString { get; set; } = ConnectionStringSetting("HQRSync");

        /// <summary>The user who logged in.</summary>
        public static PosUser User { get; set; }

        /// <summary>The store the program runs as (appSettings StoreId).</summary>
        public static int StoreId
        {
            get { return storeId; }
            set { storeId = value; ForgetStore(); }
        }

        /// <summary>The till the program runs as (appSettings CashRegister).</summary>
        public static byte CashRegister
        {
            get { return cashRegister; }
            set { cashRegister = value; ForgetStore(); }
        }

        /// <summary>The session CreateSession opened at log in.</summary>
        public static Guid SessionId { get; set; }

        /// <summary>Set while an operation is being saved, so a second click is ignored.</summary>
        public static bool OperationPending { get; set; }

        /// <summary>The folder the program runs from, without a trailing separator.</summary>
        public static string IPOSAppRoot
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, '\\'); }
        }

        public static string StoreCode { get { return (string)Store["Code"]; } }
        public static string StoreName { get { return (string)Store["Name"]; } }
        public static int CompanyId { get { return Convert.ToInt32(Store["CompanyNumber"]); } }
        public static string CompanyName { get { return (string)Store["CompanyName"]; } }
        /// <summary>The store's logo (the company's), or null.</summary>
        public static byte[] StoreLogo { get { return Store["Logo"] as byte[]; } }
        public static int CountryId { get { return Convert.ToInt32(Store["CountryId"]); } }
        /// <summary>The store's country as ISO 3166 alpha-3, such as "ITA".</summary>
        public static string CountryCode { get { return Store["CountryCode"] as string; } }
        /// <summary>The store's currency (ISO 4217), shown beside amounts.</summary>
        public static string CurrencyId { get { return (string)Store["CurrencyId"]; } }

        /// <summary>The store's row: its own columns with its company's and country's.</summary>
        private static DataRow Store
        {
            get
            {
                if (store != null)
                    return store;
                SqlCommand command = new SqlCommand("SELECT S.Code, S.Name, S.CountryId, S.CurrencyId, C.CompanyNumber, C.Name AS CompanyName, C.Logo, CO.Code AS CountryCode " +
                    "FROM Stores S JOIN Companies C ON C.CompanyId = S.CompanyId LEFT JOIN Countries CO ON CO.CountryId = S.CountryId WHERE S.StoreId = @StoreId",
                    new SqlConnection(LocalConnectionString));
                command.Parameters.AddWithValue("@StoreId", StoreId);
                DataTable table = DatabaseOperations.SqlFillDataTable(command);
                if (table.Rows.Count == 0)
                    throw new InvalidOperationException("Store " + StoreId + " is not in the database.");
                return store = table.Rows[0];
            }
        }

        private static void ForgetStore()
        {
            store = null;
            lock (settings)
                settings.Clear();
        }

        /// <summary>Records a log in or log out of the user at this till, and returns the new session's id.</summary>
        public static Guid CreateSession(SqlConnection connection, OperationId operationId, Modules module, char? operatorDayState, char? cashRegisterDayState)
        {
            Guid sessionId = Guid.NewGuid();
            SqlCommand command = new SqlCommand("POSCreateSession", connection) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@SessionId", sessionId);
            command.Parameters.AddWithValue("@StoreId", StoreId);
            command.Parameters.AddWithValue("@CashRegister", CashRegister);
            command.Parameters.AddWithValue("@UserId", User == null ? (object)DBNull.Value : User.UserId);
            command.Parameters.AddWithValue("@OperationId", (byte)operationId);
            command.Parameters.AddWithValue("@ModuleCode", module.ToString());
            command.Parameters.Add("@OperatorDayState", SqlDbType.Char, 1).Value = (object)operatorDayState?.ToString() ?? DBNull.Value;
            command.Parameters.Add("@CashRegisterDayState", SqlDbType.Char, 1).Value = (object)cashRegisterDayState?.ToString() ?? DBNull.Value;
            DatabaseOperations.SqlExecuteNonQuery(command);
            return sessionId;
        }

        /// <summary>True when today's opening float of this till has been entered on the store server.</summary>
        public static bool ExistsOpenDayCash()
        {
            SqlCommand command = new SqlCommand("POSExistsOpenDayCash", new SqlConnection(RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", StoreId);
            command.Parameters.AddWithValue("@CashRegister", CashRegister);
            return Convert.ToBoolean(DatabaseOperations.SqlExecuteScalar(command));
        }

        /// <summary>
        /// The next number of the store server's counter name (per till, and per year unless year
        /// is 0), counted up at once so no two callers get the same number.
        /// </summary>
        public static int GetNextProgressiveAndIncrement(string name, int year, int cashRegister)
        {
            SqlCommand command = new SqlCommand("POSGetNextProgressiveAndIncrement", new SqlConnection(RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", StoreId);
            command.Parameters.AddWithValue("@CashRegister", cashRegister);
            command.Parameters.AddWithValue("@Name", name);
            command.Parameters.AddWithValue("@Year", year);
            return Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command));
        }

        /// <summary>The next numeric id of the store's contacts.</summary>
        public static int GetContactsNextProgressiveAndIncrement()
        {
            return GetNextProgressiveAndIncrement("Contacts", 0, 0);
        }

        /// <summary>An invoice's number as printed: DocumentNumberFormat with {0} the number, {1} the date, {2} the store code.</summary>
        public static string GetFormattedDocumentNumber(int number, DateTime date)
        {
            return string.Format(CultureInfo.InvariantCulture, Setting("DocumentNumberFormat", "How invoice numbers are printed: {0} number, {1} date, {2} store code", "{0}/{1:yyyy}"), number, date, StoreCode);
        }

        /// <summary>
        /// The closing lines of a non-fiscal ticket: client (ClientName, or the company), store and
        /// till, the time, and the ticket's number when there is one.
        /// </summary>
        public static List<string> GetTicketFooter(int ticketNumber)
        {
            string client = string.IsNullOrEmpty(ClientName) ? CompanyName : ClientName;
            List<string> lines = new List<string> { string.Format("{0} {1} / {2} / {3}", Resources.PosAppClientStoreCashRegister, client, StoreCode, CashRegister), DateTime.Now.ToString("g") };
            if (ticketNumber > 0)
                lines.Add(Resources.PosAppCode + " " + ticketNumber);
            return lines;
        }

        /// <summary>Amounts are kept in cents: 2.345 becomes 2.35 and -2.345 becomes -2.35.</summary>
        public static decimal Round(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>The rounding of totals the fiscal printer applies: F floor, D half down, U half up, N none.</summary>
        public static string GetRoundingModeFromDB()
        {
            return GetSettingFromDataBase("RoundingMode", null, "Rounding of totals on the fiscal printer: F floor, D half down, U half up, N none", "N");
        }

        /// <summary>The store server's receipt row (with its ReceiptBarcode), or null.</summary>
        public static DataRow GetReceipt(string receiptId)
        {
            return FirstRow("SELECT * FROM Receipts WHERE ReceiptId = @Id", receiptId, RemoteConnectionString);
        }

        /// <summary>The store server's contact row, or null.</summary>
        public static DataRow GetContactById(string contactId)
        {
            return FirstRow("SELECT * FROM Contacts WHERE ContactId = @Id", contactId, RemoteConnectionString);
        }

        /// <summary>How the country treats a VAT rate (its EIVatExemptionCode, among others), or null.</summary>
        public static DataRow GetCountryVats(int countryId, string vatId)
        {
            SqlCommand command = new SqlCommand("SELECT * FROM CountryVats WHERE CountryId = @CountryId AND VatId = @VatId", new SqlConnection(LocalConnectionString));
            command.Parameters.AddWithValue("@CountryId", countryId);
            command.Parameters.AddWithValue("@VatId", vatId);
            DataTable table = DatabaseOperations.SqlFillDataTable(command);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        /// <summary>A country's ISO 3166 alpha-2 code, such as "FR", or null.</summary>
        public static string GetCountryISOCode2(string countryId)
        {
            DataRow country = FirstRow("SELECT ISOCode2 FROM Countries WHERE CountryId = @Id", countryId, LocalConnectionString);
            return country == null ? null : country["ISOCode2"] as string;
        }

        /// <summary>Whether the payment type may pay refunds; null when the type is unknown or does not say.</summary>
        public static bool? IsRefundEnabled(string paymentTypeCode)
        {
            DataRow paymentType = FirstRow("SELECT IsRefundEnabled FROM PosPaymentTypes WHERE Code = @Id", paymentTypeCode, LocalConnectionString);
            return paymentType == null || paymentType[0] == DBNull.Value ? (bool?)null : Convert.ToBoolean(paymentType[0]);
        }

        /// <summary>True when some product subfamily has no goods classification, which tax-free forms need.</summary>
        public static bool CheckProductSubfamiliesHaveGoodsClassification()
        {
            SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM ProductSubfamilies WHERE GoodsClassification IS NULL OR GoodsClassification = ''", new SqlConnection(LocalConnectionString));
            return Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command)) > 0;
        }

        /// <summary>The main window, once it is open.</summary>
        public static MainPosForm MainPosForm { get; set; }

        /// <summary>The main window's numeric keyboard, which the screens share.</summary>
        public static UserControls.NumericKeyboardUserControl NumericKeyboard { get; set; }

        private static QwertyKeyboardXtraForm keyboard;

        /// <summary>Opens the on-screen keyboard (one window, hidden again when closed).</summary>
        public static void ShowKeyboard()
        {
            if (keyboard == null)
                keyboard = new QwertyKeyboardXtraForm();
            keyboard.Show();
            keyboard.BringToFront();
        }

        /// <summary>Whether the contact may be changed here, by ContactEditingMode; a new contact always may.</summary>
        public static bool CanEditContact(Contact contact)
        {
            if (contact == null)
                return true;
            switch (ContactEditingMode)
            {
                case "Never":
                    return false;
                case "WhenExternalCodeIsNull":
                    return string.IsNullOrEmpty(contact.ExternalCode);
                default:
                    return true;
            }
        }

        /// <summary>The voucher engine of the card repository named by DefaultVoucherEngine, or null when there is none.</summary>
        public static PromoEngine.Vouchers.IVoucherEngine GetDefaultVoucherEngine()
        {
            return DefaultVoucherEngine == "" ? null : PromoEngine.FidelityEngine.CreateFidelityEngineByRepository(DefaultVoucherEngine) as PromoEngine.Vouchers.IVoucherEngine;
        }

        public static bool IsECRMFidelityCard(string cardCode)
        {
            return FidelityRepositoryType(cardCode) == "ECRM";
        }

        public static bool IsPayBackFidelityCard(string cardCode)
        {
            return FidelityRepositoryType(cardCode) == "PBK";
        }

        /// <summary>
        /// True for cards kept by an outside loyalty service (Payback, ECRM, HWS, Engage), whose
        /// points updates can fail and be sent again later.
        /// </summary>
        public static bool CanRetryFidelityOperations(string cardCode)
        {
            return Array.IndexOf(new[] { "PBK", "ECRM", "HWS", "ENG" }, FidelityRepositoryType(cardCode)) >= 0;
        }

        /// <summary>The repository of the card type whose prefix starts cardCode, or null.</summary>
        internal static string FidelityRepositoryType(string cardCode)
        {
            DataRow cardType = FirstRow("SELECT RepositoryType FROM FidelityCardTypes WHERE LEFT(@Id, LEN(Prefix)) = Prefix", cardCode, RemoteConnectionString);
            return cardType == null ? null : (cardType[0] as string)?.Trim().ToUpperInvariant();
        }

        /// <summary>Sends a push notification to a mobile device (registrationId), through the message queue.</summary>
        public static void SendNotification(string registrationId, string body)
        {
            if (!QueueMessage("PUSH", registrationId, null, body))
                throw new InvalidOperationException("The notification could not be queued.");
        }

        /// <summary>
        /// Puts an e-mail, SMS or push message in the store database's OutgoingMessages queue,
        /// which the back office sends; false when it could not be queued (the reason is logged).
        /// </summary>
        internal static bool QueueMessage(string channel, string recipient, string subject, string body)
        {
            try
            {
                SqlCommand command = new SqlCommand("INSERT INTO OutgoingMessages (StoreId, Channel, Recipient, Subject, Body, CreateTime) VALUES (@StoreId, @Channel, @Recipient, @Subject, @Body, GETDATE())",
                    new SqlConnection(RemoteConnectionString));
                command.Parameters.AddWithValue("@StoreId", StoreId);
                command.Parameters.AddWithValue("@Channel", channel);
                command.Parameters.AddWithValue("@Recipient", recipient);
                command.Parameters.AddWithValue("@Subject", (object)subject ?? DBNull.Value);
                command.Parameters.AddWithValue("@Body", body);
                DatabaseOperations.SqlExecuteNonQuery(command);
                return true;
            }
            catch (SqlException ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
                return false;
            }
        }

        /// <summary>
        /// Whether the database answers. When it does not, the user is told and asked whether to
        /// try again; false once the user gives up.
        /// </summary>
        public static bool ValidateRemoteConnection(string connectionString)
        {
            while (!CanConnect(connectionString))
            {
                if (Messages.ShowMessageQuestion(Resources.MainPosConnectionWithStoreServerMessage1 + Environment.NewLine + Resources.MainPosConnectionWithStoreServerMessage2,
                        System.Windows.Forms.MessageBoxButtons.RetryCancel) != System.Windows.Forms.DialogResult.Retry)
                    return false;
            }
            return true;
        }

        /// <summary>Whether the database answers within the given number of attempts, without asking the user.</summary>
        public static bool ValidateRemoteConnectionWithoutRetryMessage(string connectionString, int attempts)
        {
            for (int attempt = 0; attempt < attempts; attempt++)
            {
                if (CanConnect(connectionString))
                    return true;
            }
            return false;
        }

        public static bool TestRemoteDatabaseConnection()
        {
            return CanConnect(RemoteConnectionString);
        }

        public static bool TestCentralDatabaseConnection()
        {
            return CanConnect(CentralServerConnectionString);
        }

        /// <summary>Opens a connection with a short timeout; the failure is logged.</summary>
        private static bool CanConnect(string connectionString)
        {
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString) { ConnectTimeout = 5 };
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                    connection.Open();
                return true;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is InvalidOperationException)
            {
                LogHandling.LogMessageToDisk("Database connection failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>The first row the query gives for @Id, or null.</summary>
        internal static DataRow FirstRow(string query, object id, string connectionString)
        {
            SqlCommand command = new SqlCommand(query, new SqlConnection(connectionString));
            command.Parameters.AddWithValue("@Id", (object)id ?? DBNull.Value);
            DataTable table = DatabaseOperations.SqlFillDataTable(command);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        private static string ConnectionStringSetting(string name)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[name];
            return setting == null ? null : setting.ConnectionString;
        }

        private static T AppSetting<T>(string name, Func<string, T> parse)
        {
            string value = ConfigurationManager.AppSettings[name];
            return string.IsNullOrEmpty(value) ? default(T) : parse(value);
        }
    }

    public partial class PosUser
    {
        public Guid UserId { get; set; }
        public int UserCode { get; set; }
        public string UserName { get; set; }

        /// <summary>Whether the user holds the permission (a row of UserPermissions); names ignore case.</summary>
        public bool CheckHasPermission(string permission)
        {
            SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM UserPermissions WHERE UserId = @UserId AND Permission = @Permission", new SqlConnection(PosApp.LocalConnectionString));
            command.Parameters.AddWithValue("@UserId", UserId);
            command.Parameters.AddWithValue("@Permission", permission);
            return Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(command)) > 0;
        }
    }
}
