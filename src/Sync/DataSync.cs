/*
 * Runs background synchronization between the point-of-sale database and head-office servers.
 * Initialize must be called first. It builds the BackgroundWorker, and when a sync interval is set
 * for DBLevel2 or multi-brand stores, it also builds a periodic timer and a one-shot delayed
 * timer. StartSync can be reached from either timer or from callers. It raises SyncStarted,
 * records the start time and hands a SyncOperation to the worker, which runs pending update
 * commands and then one sync step through stored procedures or the external SyncClient program. On
 * completion, ApplicationLog is checked for failures logged since the start time, and SyncFinished
 * reports the combined result.
 */
namespace NorvoVik.Sync
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlClient;
    using BbcCore;
    using System.Diagnostics;
    using NorvoVik.Properties;
    using System.Collections.Generic;

        public static class Sync
        {
            /// <summary>
            /// Signature for SyncFinished. isOk is false when the worker threw or when
            /// ApplicationLog gained a failed entry after LastSyncStartTime. Error carries the
            /// worker's exception, or null.
            /// </summary>
            public delegate void SyncFinishedEventHandler(bool isOk, Exception Error);

            public static event EventHandler SyncStarted;
            public static event EventHandler SyncProgressChanged;
            public static event SyncFinishedEventHandler SyncFinished;
            /// <summary>
            /// Set when SyncStarted is raised; the completion handler uses it as the lower bound
            /// for failure entries in ApplicationLog.
            /// </summary>
            public static DateTime LastSyncStartTime;
            public static DateTime LastSyncEndTime;
            private static bool operationPending;

            /// <summary>
            /// Periodic timer that requests a DB-level sync every PosSyncTimerIntervalMinutes. It
            /// only gets a Tick handler when Initialize finds a positive interval and a matching
            /// store setup.
            /// </summary>
            private static Timer timerStartSync;
            /// <summary>
            /// One-shot timer: its Tick starts a DB-level sync and then stops itself, so
            /// StartSyncDelayed can arm it again.
            /// </summary>
            private static Timer timerStartSyncDelayed;
            private static System.ComponentModel.BackgroundWorker bgwSync;
            private static DateTime FromDate;

            public static void Initialize()
            {
                bgwSync = new System.ComponentModel.BackgroundWorker();
                bgwSync.WorkerReportsProgress = true;
                // Runs on a pool thread. Any exception thrown by the sync procedures ends up in
                // args.Error of RunWorkerCompleted rather than escaping.
                bgwSync.DoWork += (o, args) =>
                {
                    SyncOperation operation = (SyncOperation)args.Argument;
                    ExecuteSyncProcedures(operation);
                    // The extra second keeps the worker busy, so StartSync calls arriving in that
                    // window are dropped by its IsBusy check.
                    System.Threading.Thread.Sleep(1000);
                };

                // Decides success from two sources, because sync steps may log failures to
                // ApplicationLog without throwing.
                bgwSync.RunWorkerCompleted += (o, args) =>
                {
                    bool isOk = true;

                    // Asks whether any ApplicationLog row with IsOk = 0 has a ServerTime later
                    // than this run's start; the batch returns 1 or 0.
                    SqlCommand cmd = new SqlCommand("IF EXISTS (SELECT TOP 1 * FROM ApplicationLog WHERE IsOk = 0 and ServerTime > @ServerTime) SELECT 1 ELSE SELECT 0");
                    cmd.Parameters.AddWithValue("@ServerTime", LastSyncStartTime);
                    object result = DatabaseOperations.SqlExecuteScalar(cmd);

                    // Any other result, such as null, leaves isOk true.
                    if (result is int && (int)result == 1)
                        isOk = false;

                    if (args.Error != null)
                    {
                        isOk = false;
                        ErrorHandling.WriteExceptionToDisk(args.Error);
                    }

                    RaiseSyncFinished(isOk, args.Error);
                };


                timerStartSync = new System.Windows.Forms.Timer();

                // Example: 15 minutes gives an interval of 15 * 60 * 1000 = 900000 ms. With a zero
                // or negative setting, or a store that is neither DBLevel2 nor multi-brand,
                // neither timer gets a Tick handler and timerStartSyncDelayed stays null.
                if (PosApp.PosSyncTimerIntervalMinutes > 0 && (Defaults.DatabaseLevel == Defaults.DBLevel.DBLevel2 || PosApp.IsStoreMultiBrand))
                {
                    timerStartSync.Interval = PosApp.PosSyncTimerIntervalMinutes * 60 * 1000;
                    timerStartSync.Enabled = true;
                    timerStartSync.Tick += timerStartSync_Tick;

                    timerStartSyncDelayed = new System.Windows.Forms.Timer();
                    // Enabled with the default WinForms interval, so it fires shortly after
                    // Initialize and starts one DB-level sync unless StartSyncDelayed changes its
                    // interval first.
                    timerStartSyncDelayed.Enabled = true;
                    timerStartSyncDelayed.Tick += timerStartSyncDelayed_Tick;
                }
                else
                    timerStartSync.Enabled = false;

            }

            /// <summary>
            /// Runs on the worker thread. Performs pending update commands first, then at most one
            /// sync action chosen from the operation flags; the order of precedence differs between
            /// the two store setups.
            /// </summary>
            public static void ExecuteSyncProcedures( SyncOperation operation)
            {
                if (!PosApp.IsSyncEnabled)
                    return;

                // Nothing happens unless the remote database answers; update commands additionally
                // require the central database to answer.
                if (PosApp.IsSyncEnabled && PosApp.TestRemoteDatabaseConnection())
                {
                    if (PosApp.TestCentralDatabaseConnection())
                        TryExecuteUpdateCommands();

                    LogHandling.LogMessageToDisk(string.Format("IsStoreMultiBrand: {0}", PosApp.IsStoreMultiBrand));
                    // Multi-brand DBLevel3 stores delegate to SyncClient.exe with precedence DB
                    // level, then in, then out. For example, an operation with both
                    // IsSyncInEnabled and IsSyncOutEnabled runs SyncInPos here.
                    if (PosApp.IsStoreMultiBrand && Defaults.DatabaseLevel == Defaults.DBLevel.DBLevel3)
                    {
                        if (operation.IsSyncDBLevelEnabled)
                        {
                            LogHandling.LogMessageToDisk("Starting MasterSync for multi-brand store.");
                            StartSyncClient("MasterSync");
                        }
                        else if (operation.IsSyncInEnabled)
                        {
                            LogHandling.LogMessageToDisk("Starting SyncInPos for multi-brand store.");
                            StartSyncClient("SyncInPos");
                        }
                        else if (operation.IsSyncOutEnabled)
                        {
                            LogHandling.LogMessageToDisk("Starting SyncOutPos for multi-brand store.");
                            StartSyncClient("SyncOutPos");
                        }
                        else
                        {
                            LogHandling.LogMessageToDisk("No Sync operation was defined: " + Newtonsoft.Json.JsonConvert.SerializeObject(operation));
                        }
                    }
                    else
                    {
                        // Other stores call stored procedures over the HQR sync connection with
                        // precedence out, in, DB level, then history. The same in-and-out
                        // operation runs only SyncOutPOS here, and an operation with none of these
                        // flags does nothing.
                        if (operation.IsSyncOutEnabled)
                        {
                            SqlCommand spSyncOut = new SqlCommand("SyncOutPOS");
                            spSyncOut.Connection = new SqlConnection();
                            spSyncOut.Connection.ConnectionString = PosApp.HQRSyncConnectionString;
                            spSyncOut.CommandTimeout = 3600000;
                            spSyncOut.CommandType = CommandType.StoredProcedure;
                            spSyncOut.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                            spSyncOut.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);

                            DatabaseOperations.SqlExecuteNonQuery(spSyncOut);
                        }
                        else if (operation.IsSyncInEnabled)
                        {
                            SqlCommand cmdSyncIn = new SqlCommand("SyncInPOS");
                            cmdSyncIn.Connection = new SqlConnection();
                            cmdSyncIn.Connection.ConnectionString = PosApp.HQRSyncConnectionString;
                            cmdSyncIn.CommandTimeout = 3600000;
                            cmdSyncIn.CommandType = CommandType.StoredProcedure;
                            cmdSyncIn.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                            cmdSyncIn.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                            // Only the in direction passes IsFirstSync to its procedure.
                            cmdSyncIn.Parameters.AddWithValue("@IsFirstSync", PosApp.IsFirstSync);

                            DatabaseOperations.SqlExecuteNonQuery(cmdSyncIn);
                        }
                        else if (operation.IsSyncDBLevelEnabled)
                        {
                            SqlCommand cmdSyncDBLevel = new SqlCommand("SyncDBLevel");
                            cmdSyncDBLevel.Connection = new SqlConnection();
                            cmdSyncDBLevel.Connection.ConnectionString = PosApp.HQRSyncConnectionString;
                            cmdSyncDBLevel.CommandTimeout = 3600000;
                            cmdSyncDBLevel.CommandType = CommandType.StoredProcedure;
                            cmdSyncDBLevel.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                            cmdSyncDBLevel.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);

                            DatabaseOperations.SqlExecuteNonQuery(cmdSyncDBLevel);
                        }
                        else if (operation.DownloadHistory)
                        {
                            DateTime fromDate = DateTime.Now.AddYears(-2);
                            SqlCommand downloadHistoryCmd = new SqlCommand("SyncDownloadStoreHistory");
                            downloadHistoryCmd.Connection = new SqlConnection();
                            downloadHistoryCmd.Connection.ConnectionString = PosApp.HQRSyncConnectionString;
                            downloadHistoryCmd.CommandTimeout = 3600000;
                            downloadHistoryCmd.CommandType = CommandType.StoredProcedure;
                            downloadHistoryCmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                            downloadHistoryCmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                            downloadHistoryCmd.Parameters.AddWithValue("@FromDate", PosApp.DownloadHistoryFrom);

                            DatabaseOperations.SqlExecuteNonQuery(downloadHistoryCmd);
                        }
                        
                    }
                }
            }

            /// <summary>
            /// Runs SyncClient.exe hidden, from its own folder, with the given mode as its command
            /// line, and blocks the worker until the process exits. A missing executable or a
            /// non-zero exit code is thrown as an exception, which RunWorkerCompleted turns into a
            /// failed result.
            /// </summary>
            static void StartSyncClient(string arguments)
            {
                var filePath = ResolveSyncClientPath();

                if (!System.IO.File.Exists(filePath))
                    throw new System.IO.FileNotFoundException("SyncClient.exe was not found.", filePath);

                var psi = new ProcessStartInfo
                {
                    FileName = filePath,
                    Arguments = arguments,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = System.IO.Path.GetDirectoryName(filePath)
                };

                var p = Process.Start(psi);
                p.WaitForExit();

                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException($"Error: SyncClient.exe exited with code {p.ExitCode}.");
                }
            }

            /// <summary>
            /// Prefers the copy shipped in a SyncClient folder under the application directory.
            /// Otherwise it reads the SyncClientPath setting from the database, passing the bundled
            /// path as the last argument of that lookup.
            /// </summary>
            static string ResolveSyncClientPath()
            {
                var bundledPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyncClient", "SyncClient.exe");
                if (System.IO.File.Exists(bundledPath))
                    return bundledPath;

                return PosApp.GetSettingFromDataBase(
                    "SyncClientPath",
                    null,
                    "Sync client path on local machine",
                    bundledPath
                );
            }


            /// <summary>
            /// Stop follows StartSync, so each arming yields one request; if the worker is busy at
            /// that moment, the request is dropped.
            /// </summary>
            private static void timerStartSyncDelayed_Tick(object sender, EventArgs e)
            {
                StartSync(new SyncOperation()
                {
                    IsSyncDBLevelEnabled = true
                });

                timerStartSyncDelayed.Stop();
            }

            /// <summary>
            /// Arms the one-shot timer; for example, 30 gives 30000 ms. Requires Initialize to have
            /// created timerStartSyncDelayed.
            /// </summary>
            public static void StartSyncDelayed(int delaySeconds)
            {
                timerStartSyncDelayed.Interval = delaySeconds * 1000;
                timerStartSyncDelayed.Start();
            }

            /// <summary>
            /// Entry point for every sync request. A request made while the worker is running is
            /// dropped, not queued. SyncStarted is raised and the start time recorded before the
            /// operation reaches the worker.
            /// </summary>
            public static void StartSync(SyncOperation operation)
            {
                if (bgwSync.IsBusy) return;

                RaiseSyncStarted();
                timerStartSync.Start();
                bgwSync.RunWorkerAsync(operation);
            }

            /// <summary>
            /// Periodic requests always ask for a DB-level sync.
            /// </summary>
            private static void timerStartSync_Tick(object sender, EventArgs e)
            {
                StartSync(new SyncOperation()
                {
                    IsSyncDBLevelEnabled = true
                });
            }
            /// <summary>
            /// Handlers run before LastSyncStartTime is updated, so they still see the previous
            /// run's start time.
            /// </summary>
            private static void RaiseSyncStarted()
            {
                if (SyncStarted != null)
                    SyncStarted(null, EventArgs.Empty);

                LastSyncStartTime = DateTime.Now;
            }

            /// <summary>
            /// As with the start event, handlers see the previous LastSyncEndTime.
            /// </summary>
            private static void RaiseSyncFinished(bool isOk, Exception error)
            {
                if (SyncFinished != null)
                    SyncFinished(isOk, error);

                LastSyncEndTime = DateTime.Now;
            }

            /// <summary>
            /// Builds a BRASALIXHQ linked server on the local SQL Server that points at the HQ
            /// server, using the data source and credentials parsed from the HQ connection string.
            /// Does nothing when both connection strings are equal ignoring case.
            /// </summary>
            private static void CreateLinkedServer()
            {
                if (Settings.Default.BrasaLixHqDbConnectionString.ToUpper() == Settings.Default.BrasaLixLocalDbConnectionString.ToUpper())
                    return;

                // Example: "Data Source=hq01;User ID=pos;Password=a=b" splits into three pairs,
                // and the two-part limit below keeps "a=b" whole as the password.
                string[] cnStr = Settings.Default.BrasaLixHqDbConnectionString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                string server = "";
                string uId = "";
                string pWd = "";

                foreach (string str in cnStr)
                {
                    string[] pair = str.Split(new char[] { '=' }, 2);

                    if (pair.Length != 2)
                    {
                        continue;
                    }

                    // Keys are matched case-insensitively but untrimmed, and only in these exact
                    // spellings; aliases such as Server or Uid leave the value empty.
                    if (pair[0].ToUpper() == "DATA SOURCE")
                        server = pair[1];
                    else if (pair[0].ToUpper() == "USER ID")
                        uId = pair[1];
                    else if (pair[0].ToUpper() == "PASSWORD")
                        pWd = pair[1];

                }

                // connect remote server using linked server 
                string str1 = " if exists (select * from sys.servers where name = 'BRASALIXHQ') " +
                        "      exec sp_dropserver @server =  'BRASALIXHQ' , @droplogins =  'droplogins' "
                       + " EXEC master.dbo.sp_addlinkedserver @server = N'BRASALIXHQ', @srvproduct=N'', @provider=N'SQLNCLI', @datasrc=@DataSource "
                       + " EXEC master.dbo.sp_addlinkedsrvlogin "
                       + "@rmtsrvname=N'BRASALIXHQ',"
                       + "@useself=N'False',"
                       + "@locallogin=NULL,"
                       + "@rmtuser=@RmtUser,"
                       + "@rmtpassword=@RmtPassword" +

                        " EXEC sp_serveroption @server=N'BRASALIXHQ', @optname='rpc', @optvalue='TRUE' "

                        + " EXEC sp_serveroption @server=N'BRASALIXHQ', @optname='rpc out', @optvalue='TRUE'";


                // Drops any existing BRASALIXHQ linked server with its logins, recreates it, and
                // turns on rpc and rpc out so remote procedures can be called through it.
                SqlCommand cmd = new SqlCommand(str1, new SqlConnection(Settings.Default.BrasaLixLocalDbConnectionString));
                // The parsed values travel as parameters, so quotes inside them need no escaping
                // in the batch.
                cmd.Parameters.AddWithValue("@DataSource", server);
                cmd.Parameters.AddWithValue("@RmtUser", uId);
                cmd.Parameters.AddWithValue("@RmtPassword", pWd);
                DatabaseOperations.SqlExecuteNonQuery(cmd);
            }

            /// <summary>
            /// Fetches this register's pending commands from the central server, runs each on the
            /// local database, and records every outcome back on the central server. Errors are
            /// logged rather than thrown, so the sync that follows still runs when this step fails.
            /// </summary>
            public static void TryExecuteUpdateCommands()
            {
                LogHandling.LogMessageToDisk("Trying to execute update commands.");

                SqlConnection centralConnection = null;
                SqlConnection localConnection = null;
                SqlDataReader dr = null;
                try
                {
                    centralConnection = new SqlConnection(PosApp.CentralServerConnectionString);
                    localConnection = new SqlConnection(PosApp.LocalConnectionString);


                    SqlCommand selCmd = new SqlCommand(
                        "SELECT " +
                        "    UC.UpdateCommandId, " +
                        "    UC.CommandText, " +
                        "    UC.DatabaseName " +
                        "FROM UpdateCommandStores UCS " +
                        "JOIN UpdateCommands UC " +
                        "    ON UCS.UpdateCommandId = UC.UpdateCommandId " +
                        "WHERE " +
                        "    UCS.StoreId = @StoreId " +
                        "    AND UCS.CashRegister = @CashRegister " +
                        "    AND UCS.ExecuteTime IS NULL", centralConnection);

                    selCmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                    selCmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);

                    centralConnection.Open();

                    // Rows with ExecuteTime NULL count as pending for this store and register.
                    dr = selCmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        List<UpdateCommand> episodes = new List<UpdateCommand>();
                        while (dr.Read())
                        {
                            UpdateCommand ep = new UpdateCommand();
                            ep.UpdateCommandId = Convert.ToInt32(dr["UpdateCommandId"]);
                            ep.CommandText = Convert.ToString(dr["CommandText"]);

                            object dbName = dr["DatabaseName"];
                            if (dbName != null && dbName != DBNull.Value)
                                ep.DatabaseName = Convert.ToString(dbName);

                            episodes.Add(ep);
                        }
                        // All rows are buffered and the reader is closed before anything runs,
                        // because centralConnection is reused for status updates and, without
                        // MARS, a connection cannot run commands while a reader is open on it.
                        dr.Close();

                        localConnection.Open();
                        // Each command gets its own try. A failure is recorded with its message
                        // and the loop moves on. Either way ExecuteTime is set, so the command is
                        // not fetched again, unless the status update itself fails; then the row
                        // stays pending for the next run.
                        foreach (var cmd in episodes)
                        {
                            try
                            {
                                LogHandling.LogMessageToDisk($"Executing update command: {cmd.UpdateCommandId}");
                                ExecuteCommand(localConnection, cmd);

                                LogHandling.LogMessageToDisk($"Update command: {cmd.UpdateCommandId} executed successfully.");


                                LogHandling.LogMessageToDisk($"Updateing command status.");
                                UpdateCommandStatus(centralConnection, cmd.UpdateCommandId, true, null);
                            }
                            catch (Exception ex)
                            {
                                ErrorHandling.WriteExceptionToDisk(ex);
                                UpdateCommandStatus(centralConnection, cmd.UpdateCommandId, false, ex.Message);
                            }
                        }
                    }
                    else
                        LogHandling.LogMessageToDisk($"No update command found.");


                    LogHandling.LogMessageToDisk("Finished executing update commands.");
                }
                catch (Exception ex)
                {
                    // Failures in the fetch or in opening either connection end the whole step
                    // here.
                    ErrorHandling.WriteExceptionToDisk(ex);
                }
                finally
                {
                    //Close the reader
                    if (dr != null && !dr.IsClosed)
                        dr.Close();

                    //Close the target (local) connection
                    if (localConnection != null && localConnection.State != System.Data.ConnectionState.Closed)
                        localConnection.Close();

                    //Close the source (central) connection
                    if (centralConnection != null && centralConnection.State != System.Data.ConnectionState.Closed)
                        centralConnection.Close();
                }
                 
            }

            /// <summary>
            /// Hands the command text to the local ExecuteUpdateCommand stored procedure rather
            /// than running it directly; con must already be open.
            /// </summary>
            private static void ExecuteCommand(SqlConnection con, UpdateCommand command)
            {
                SqlCommand cmd = new SqlCommand("ExecuteUpdateCommand", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                cmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                cmd.Parameters.AddWithValue("@UpdateCommandId", command.UpdateCommandId);
                cmd.Parameters.AddWithValue("@CommandText", command.CommandText);

                // DBNull is used because a parameter whose value is null is not sent at all.
                if (command.DatabaseName != null)
                    cmd.Parameters.AddWithValue("@DatabaseName", command.DatabaseName);
                else
                    cmd.Parameters.AddWithValue("@DatabaseName", DBNull.Value);

                cmd.ExecuteNonQuery();
            }

            /// <summary>
            /// Writes the outcome, the message and the central server's GETDATE() into this store
            /// and register's row. con must already be open. Errors are only logged, so a failure
            /// leaves the row pending.
            /// </summary>
            private static void UpdateCommandStatus(SqlConnection con, int commandId, bool isOk, string errorMessage)
            {
                try
                {
                    SqlCommand updCmd = new SqlCommand(
                        "UPDATE UpdateCommandStores SET " +
                        "    IsOk = @IsOk, " +
                        "    ExecuteTime = GETDATE(), " +
                        "    ErrorMessage = @ErrorMessage " +
                        "WHERE " +
                        "    UpdateCommandId = @UpdateCommandId " +
                        "    AND StoreId = @StoreId " +
                        "    AND CashRegister = @CashRegister", con);

                    updCmd.Parameters.AddWithValue("@UpdateCommandId", commandId);
                    updCmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                    updCmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                    updCmd.Parameters.AddWithValue("@IsOk", isOk);
                    if (errorMessage != null)
                        updCmd.Parameters.AddWithValue("@ErrorMessage", errorMessage);
                    else
                        updCmd.Parameters.AddWithValue("@ErrorMessage", DBNull.Value);

                    updCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorHandling.WriteExceptionToDisk(ex);
                }

            }

        }

    /// <summary>
    /// One pending row read from UpdateCommands; DatabaseName stays null when the column is NULL.
    /// </summary>
    class UpdateCommand
    {
        public int UpdateCommandId { get; set; }
        public string CommandText { get; set; }
        public string DatabaseName { get; set; }
    }

}
