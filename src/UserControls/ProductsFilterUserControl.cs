using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Raised by a filter screen once its search has left rows for its finder: why the search was
    /// made, and whether the rows came from head office (the central database).
    /// </summary>
    public class FilterSelectedEventArgs : EventArgs
    {
        public FilterSelectedEventArgs(ContactSelectionReasons selectionReason, bool searchOnCentralDB)
        {
            SelectionReason = selectionReason;
            SearchOnCentralDB = searchOnCentralDB;
        }

        public ContactSelectionReasons SelectionReason { get; }

        public bool SearchOnCentralDB { get; }
    }

    /// <summary>
    /// The product search: a code that names a product (or a barcode that names a style) opens its
    /// details at once (SearchByKeyExecuted); otherwise the products whose code, name and family
    /// match are kept in the till's work table for ProductsFinderUserControl (FilterSelected).
    /// </summary>
    public partial class ProductsFilterUserControl : BaseUserControl
    {
        public event EventHandler<FilterSelectedEventArgs> FilterSelected;
        public event EventHandler<SearchByKeyExecutedEventArgs> SearchByKeyExecuted;

        public ProductsFilterUserControl()
        {
            InitializeComponent();
            labelControlCode.Text = Resources.ProductsFilterUserControl_labelControl2_Text;
            labelControlDescription.Text = Resources.ProductsFilterUserControl_labelControl3_Text;
            labelControlFamily.Text = Resources.ProductsFilterUserControl_labelControl6_Text;
            sbLoad.Text = Resources.GeneralLoad;
            sbClear.Text = Resources.GeneralClear;
        }

        public void SetParameters(string caption)
        {
            Caption = caption;
            ResetControls();
        }

        public override void LoadUserControl()
        {
            teCode.Focus();
        }

        private static string Value(TextEdit edit)
        {
            string text = edit.Text.Trim();
            return text.Length == 0 ? null : text;
        }

        private static SqlCommand Procedure(string name)
        {
            return new SqlCommand(name, new SqlConnection(PosApp.LocalConnectionString)) { CommandType = CommandType.StoredProcedure };
        }

        private void Search()
        {
            string code = Value(teCode);
            if (code != null)
            {
                SqlCommand byKey = Procedure("POSProductsGetByKey");
                byKey.Parameters.AddWithValue("@Key", code);
                DataTable found = DatabaseOperations.SqlFillDataTable(byKey);
                if (found.Rows.Count > 0)
                {
                    object styleId = found.Rows[0]["StyleId"];
                    SearchByKeyExecuted?.Invoke(this, new SearchByKeyExecutedEventArgs((string)found.Rows[0]["ProductId"], styleId is DBNull ? (int?)null : Convert.ToInt32(styleId)));
                    return;
                }
            }

            SqlCommand filter = Procedure("POSProductsFilter");
            filter.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            filter.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            filter.Parameters.AddWithValue("@Code", (object)code ?? DBNull.Value);
            filter.Parameters.AddWithValue("@Description", (object)Value(teDescription) ?? DBNull.Value);
            filter.Parameters.AddWithValue("@ProductFamily", (object)Value(teFamily) ?? DBNull.Value);
            if (Convert.ToInt32(DatabaseOperations.SqlExecuteScalar(filter)) == 0)
                Messages.ShowMessageInfo(Resources.ProductsFilterMes1);
            else
                FilterSelected?.Invoke(this, new FilterSelectedEventArgs(false));
        }

        private void ResetControls()
        {
            teCode.Text = teDescription.Text = teFamily.Text = string.Empty;
        }

        private void sbLoad_Click(object sender, EventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void sbClear_Click(object sender, EventArgs e)
        {
            ResetControls();
        }

        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in any field runs the same search as the Load button.
            if (e.KeyChar == '\r')
                sbLoad_Click(sender, e);
        }

        /// <summary>The products filter searches the store's own catalogue only.</summary>
        public class FilterSelectedEventArgs : UserControls.FilterSelectedEventArgs
        {
            public FilterSelectedEventArgs(bool searchOnCentralDB) : base(ContactSelectionReasons.Other, searchOnCentralDB)
            {
            }
        }

        /// <summary>The product a code named; StyleId is set when the code was a style's barcode.</summary>
        public class SearchByKeyExecutedEventArgs : EventArgs
        {
            public SearchByKeyExecutedEventArgs(string productId, int? styleId)
            {
                ProductId = productId;
                StyleId = styleId;
            }

            public string ProductId { get; }

            public int? StyleId { get; }
        }
    }
}
