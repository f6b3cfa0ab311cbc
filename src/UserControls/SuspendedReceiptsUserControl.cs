/*
 * SetParameters stores the main window's ticket table and lists the suspended receipts, using
 * stored procedures on the local database. Suspend writes the whole table as XML together with its
 * quantity and net-value totals, refreshes the list and raises SuspendReceipt. Resume reads the
 * XML the procedure returns into the same table, refreshes and raises ResumeReceipt. Because the
 * table is held by reference, both buttons change what the main window holds. SetParameters must
 * run before either button is pressed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using BbcCore;
using NorvoVik.DataSources;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The till's suspended receipts. Suspend keeps the rows of the current ticket in the database;
    /// Resume brings the rows of the receipt picked back into the empty ticket and drops it from the list.
    /// </summary>
    public partial class SuspendedReceiptsUserControl : BaseUserControl
    {
        /// <summary>The ticket is kept: the main window starts a new sale.</summary>
        public event EventHandler SuspendReceipt;

        /// <summary>The ticket's rows are back: the main window computes its totals.</summary>
        public event EventHandler ResumeReceipt;

        /// <summary>
        /// The main window's own table instance: rows read or written here are its rows.
        /// </summary>
        private MainPosDataSet.TicketRowsDataTable ticketRows;

        public SuspendedReceiptsUserControl()
        {
            InitializeComponent();
            Caption = Resources.SuspendedReceiptsUserControl_Caption;
            sbSuspend.Text = Resources.MainMenuUserControlSuspend;
            sbResume.Text = Resources.MainMenuUserControlResume;
            colCreateTime.Caption = Resources.GeneralTime;
            colUserName.Caption = Resources.GeneralUser;
            colQuantity.Caption = Resources.GeneralQuantity;
            colTotalValue.Caption = Resources.GeneralTotal;
        }

        /// <summary>Takes the main window's ticket and lists the suspended receipts.</summary>
        public void SetParameters(MainPosDataSet.TicketRowsDataTable ticketRows)
        {
            this.ticketRows = ticketRows;
            LoadSuspendedReceipts();
        }

        private SqlCommand CreateCommand(string procedure)
        {
            // Each command gets its own new connection to the local database and runs the named
            // stored procedure.
            return new SqlCommand(procedure, new SqlConnection(PosApp.LocalConnectionString)) { CommandType = CommandType.StoredProcedure };
        }

        private void LoadSuspendedReceipts()
        {
            try
            {
                SqlCommand command = CreateCommand("POSGetSuspendedReceipts");
                // The list is requested for this store and cash register. If the query fails, the
                // grid keeps whatever it showed before.
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                gridControlSuspendedReceipts.DataSource = DatabaseOperations.SqlFillDataTable(command);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void sbSuspend_Click(object sender, EventArgs e)
        {
            // An empty ticket has nothing to keep, so nothing is sent to the database.
            if (ticketRows.Count == 0)
            {
                Messages.ShowMessageExclamation(Resources.MainPosMessAddProducts);
                return;
            }
            try
            {
                StringWriter xml = new StringWriter();
                ticketRows.WriteXml(xml);
                SqlCommand command = CreateCommand("POSSuspendReceipt");
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                command.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
                // The list's totals are computed here from the rows. For example, quantities 1 and
                // 2 with net values 10 and 15 give Quantity 3 and TotalValue 25.
                command.Parameters.AddWithValue("@Quantity", ticketRows.Sum(row => row.Quantity));
                command.Parameters.AddWithValue("@TotalValue", ticketRows.Sum(row => row.NetRowValue));
                // A size of -1 makes the parameter nvarchar(max), so the XML of a long ticket is
                // passed whole.
                command.Parameters.Add("@TicketRows", SqlDbType.NVarChar, -1).Value = xml.ToString();
                DatabaseOperations.SqlExecuteNonQuery(command);
                LoadSuspendedReceipts();
                // Raised only after the save and the refresh succeed. If either throws, the main
                // window keeps the ticket as it was.
                SuspendReceipt?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void sbResume_Click(object sender, EventArgs e)
        {
            // With no focused row, for example when the list is empty, the press does nothing.
            DataRow suspendedReceipt = gridViewSuspendedReceipts.GetFocusedDataRow();
            if (suspendedReceipt == null)
                return;
            // The rows of two tickets are never mixed.
            if (ticketRows.Count > 0)
            {
                Messages.ShowMessageExclamation(Resources.ReceiptLinesNotEmpty);
                return;
            }
            try
            {
                SqlCommand command = CreateCommand("POSResumeSuspendedReceipt");
                command.Parameters.AddWithValue("@SuspendedReceiptId", suspendedReceipt["SuspendedReceiptId"]);
                // The procedure's single value is expected to be the XML string that Suspend
                // stored. ReadXml puts those rows into the table, which the check above guarantees
                // is empty.
                ticketRows.ReadXml(new StringReader((string)DatabaseOperations.SqlExecuteScalar(command)));
                LoadSuspendedReceipts();
                // Raised only once the rows are in the table and the list has been refreshed.
                ResumeReceipt?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
