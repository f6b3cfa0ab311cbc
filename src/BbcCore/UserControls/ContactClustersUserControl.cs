/*
 * A drop-down that lists every contact cluster in the remote database and checks those a given
 * contact belongs to. The control's EditValue, a comma-separated list of cluster ids, carries the
 * selection between LoadData and SaveSelectedContactClusters. Saving replaces the contact's
 * membership rows inside one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik;

namespace BbcCore.UserControls
{
    /// <summary>The clusters (groups of contacts the promotions can aim at) a contact belongs to, checked in a drop-down.</summary>
    public class ContactClustersUserControl : XtraUserControl
    {
        public CheckedComboBoxEdit pceContactClusters;

        public ContactClustersUserControl()
        {
            pceContactClusters = new CheckedComboBoxEdit { Name = "pceContactClusters", Dock = DockStyle.Fill };
            Controls.Add(pceContactClusters);
        }

        /// <summary>Lists the clusters of the store server and checks the contact's.</summary>
        public void LoadData(Guid contactId)
        {
            pceContactClusters.Properties.Items.Clear();
            // Each item's value is the cluster id and its caption is the name, so the checked
            // values are ids. Query binds @ContactId even to SQL that does not use it.
            foreach (DataRow row in Query("SELECT ContactClusterId, Name FROM ContactClusters ORDER BY Name", contactId).Rows)
                pceContactClusters.Properties.Items.Add(row["ContactClusterId"], row["Name"] as string);
            // The ids are turned into text and joined into the same comma-separated form that
            // EditValue holds. With no memberships, null leaves every item unchecked.
            string[] checkedIds = Query("SELECT ContactClusterId FROM ContactClusterContacts WHERE ContactId = @ContactId", contactId).Rows
                .Cast<DataRow>().Select(row => row[0].ToString()).ToArray();
            pceContactClusters.EditValue = checkedIds.Length == 0 ? null : string.Join(", ", checkedIds);
        }

        /// <summary>Makes the checked clusters the contact's, in place of those it had.</summary>
        public void SaveSelectedContactClusters(Guid contactId)
        {
            // An empty or null EditValue gives no ids, so saving then removes every cluster from
            // the contact. The spaces left after each comma are trimmed before parsing.
            string[] checkedIds = Convert.ToString(pceContactClusters.EditValue).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            using (SqlConnection connection = new SqlConnection(PosApp.RemoteConnectionString))
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    // The old rows are deleted before the new ones are inserted. If int.Parse
                    // throws on a non-numeric id, Commit is never reached, and disposing the
                    // transaction rolls the delete back.
                    Execute(connection, transaction, "DELETE FROM ContactClusterContacts WHERE ContactId = @ContactId", contactId, null);
                    foreach (string id in checkedIds)
                        Execute(connection, transaction, "INSERT INTO ContactClusterContacts (ContactId, ContactClusterId) VALUES (@ContactId, @ContactClusterId)", contactId, int.Parse(id.Trim()));
                    transaction.Commit();
                }
            }
        }

        static DataTable Query(string sql, Guid contactId)
        {
            SqlCommand command = new SqlCommand(sql, new SqlConnection(PosApp.RemoteConnectionString));
            command.Parameters.AddWithValue("@ContactId", contactId);
            return DatabaseOperations.SqlFillDataTable(command);
        }

        /// <summary>
        /// A null clusterId is sent as DBNull; the DELETE statement never reads that parameter.
        /// </summary>
        static void Execute(SqlConnection connection, SqlTransaction transaction, string sql, Guid contactId, int? clusterId)
        {
            SqlCommand command = new SqlCommand(sql, connection, transaction);
            command.Parameters.AddWithValue("@ContactId", contactId);
            command.Parameters.AddWithValue("@ContactClusterId", (object)clusterId ?? DBNull.Value);
            command.ExecuteNonQuery();
        }
    }
}
