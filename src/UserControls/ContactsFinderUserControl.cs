/*
 * Lets the till pick a contact from a grid filled from the server table WorkFilteredContacts. Find
 * runs a stored procedure with the store id and the typed text, then rereads that table.
 * SetParameters rereads the table without searching. OK, or a double-click on the grid, turns the
 * focused row's ContactId into a Contact and raises ContactSelected.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Lists the contacts the contact filter found (WorkFilteredContacts on the store server), or
    /// those found by the name, code, phone or e-mail typed here; OK picks the contact chosen.
    /// </summary>
    public partial class ContactsFinderUserControl : BaseUserControl
    {
        public event ContactSelectedEventHandler ContactSelected;

        public ContactsFinderUserControl()
        {
            InitializeComponent();
            Caption = Resources.GeneralSelectContact;
            colLastName.Caption = Resources.GeneralLastName;
            colFirstName.Caption = Resources.GeneralFirstName;
            colFiscalCode.Caption = Resources.ContactsFinderUserControl_colFiscalCode_Caption;
            colVatCode.Caption = Resources.GeneralVatCode;
            colCity.Caption = Resources.GeneralCity;
            colTel.Caption = Resources.GeneralPhone;
            sbFind.Text = Resources.GeneralFind;
            sbOk.Text = Resources.GeneralOk;
        }

        /// <summary>Shows what the last search found.</summary>
        public void SetParameters()
        {
            try
            {
                // Only the text box is cleared here; no new search is run before the table is
                // reread.
                teSearch.Text = null;
                LoadFoundContacts();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void LoadFoundContacts()
        {
            // Rows come sorted by last name, then first name. Binding the new table replaces
            // whatever the grid showed before.
            gcContacts.DataSource = DatabaseOperations.SqlFillDataTable(new SqlCommand(
                "SELECT * FROM WorkFilteredContacts ORDER BY LastName, FirstName",
                new SqlConnection(PosApp.RemoteConnectionString)));
        }

        private void sbFind_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand command = new SqlCommand("POSContactsFilter_1_11_12", new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                // Blank or whitespace-only text is sent as SQL NULL; any other text is trimmed
                // first, so "  abc " is sent as "abc".
                command.Parameters.AddWithValue("@SearchString", string.IsNullOrWhiteSpace(teSearch.Text) ? DBNull.Value : (object)teSearch.Text.Trim());
                DatabaseOperations.SqlExecuteNonQuery(command);
                // The reload has to follow the procedure call so that the grid reflects the search
                // just run.
                LoadFoundContacts();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// InitializeComponent also wires the grid's DoubleClick to this handler, so a double-click
        /// on a row works like OK.
        /// </summary>
        private void sbOk_Click(object sender, EventArgs e)
        {
            DataRow row = gvContacts.GetFocusedDataRow();
            // When the grid is empty or no row has focus, the handler returns without any message.
            if (row == null)
                return;
            try
            {
                // ContactId is passed as text. If the lookup throws, ContactSelected is not raised
                // and the exception goes to ErrorHandling.
                Contact contact = Contact.GetContactByBarcode(row["ContactId"].ToString());
                ContactSelected?.Invoke(this, new ContactSelectedEventArgs(contact));
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
