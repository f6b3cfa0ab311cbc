using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// What a scanned text that is no known code may be: the styles (PRD) and fidelity cards (CNT)
    /// whose codes or names hold it. OK raises ObjectSelected with the focused one.
    /// </summary>
    public partial class AdvancedFilterUserControl : BaseUserControl
    {
        public event EventHandler<ObjectSelectedEventArgs> ObjectSelected;

        public AdvancedFilterUserControl()
        {
            InitializeComponent();
            colType.Caption = Resources.GeneralType;
            colCode.Caption = Resources.GeneralCode;
            colName.Caption = Resources.GeneralName;
            sbOk.Text = Resources.GeneralOk;
        }

        /// <summary>Searches for the text; false when nothing holds it.</summary>
        public bool StartAdvancedFilter(string text)
        {
            Caption = text;
            SqlCommand command = new SqlCommand("POSAdvancedFilter", new SqlConnection(PosApp.LocalConnectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@Text", text);
            DataTable found = DatabaseOperations.SqlFillDataTable(command);
            gcObjects.DataSource = found;
            return found.Rows.Count > 0;
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            DataRow row = gvObjects.GetFocusedDataRow();
            if (row != null)
                ObjectSelected?.Invoke(this, new ObjectSelectedEventArgs(new FilterRow((string)row["Type"], (string)row["Code"], (string)row["Key"], Convert.ToString(row["Name"]))));
        }

        /// <summary>
        /// Type PRD: Code is the style's barcode and Key its product. Type CNT: Code and Key are the
        /// card's barcode and Name the contact.
        /// </summary>
        public class FilterRow
        {
            public FilterRow(string type, string code, string key, string name)
            {
                Type = type;
                Code = code;
                Key = key;
                Name = name;
            }

            public string Type { get; }

            public string Code { get; }

            public string Key { get; }

            public string Name { get; }
        }

        public class ObjectSelectedEventArgs : EventArgs
        {
            public readonly FilterRow filterRow;

            public ObjectSelectedEventArgs(FilterRow filterRow)
            {
                this.filterRow = filterRow;
            }
        }
    }
}
