/*
 * Lists the fiscal-day closes of this store and register between two dates, one per grid row, and
 * previews the close report for the focused row. The list loads when the control loads and again
 * whenever either date changes. Rows come from the POSFiscalDayClosesGetList stored procedure, and
 * the grid's columns bind to its Day, OpenDayCash, SalesCash, SalesCreditCard, SalesDebitCard and
 * CloseDayCash fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using NorvoVik.Properties;
using NorvoVik.Reports;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Lists the till's closed fiscal days from one date to another (the last month at first),
    /// each with its opening float, cash and card sales and closing cash; Open shows the report of
    /// the day chosen.
    /// </summary>
    public partial class CloseFiscalDayViewerUserControl : BaseUserControl
    {
        public CloseFiscalDayViewerUserControl()
        {
            InitializeComponent();
            colDay.Caption = Resources.CloseFiscalDayViewerUserControl_colDay_Caption;
            colOpenDayCash.Caption = Resources.CloseFiscalDayViewerUserControl_colOpenDayCash_Caption;
            colSalesCash.Caption = Resources.CloseFiscalDayViewerUserControl_colSalesCash_Caption;
            colSalesCreditCard.Caption = Resources.CloseFiscalDayViewerUserControl_colSalesCreditCard_Caption;
            colSalesDebitCard.Caption = Resources.CloseFiscalDayViewerUserControl_colSalesDebitCard_Caption;
            colCloseDayCash.Caption = Resources.CloseFiscalDayViewerUserControl_colCloseDayCash_Caption;
            labelControlFrom.Text = Resources.CloseFiscalDayViewerUserControl_labelControlFrom_Text;
            labelControlTo.Text = Resources.CloseFiscalDayViewerUserControl_labelControlTo_Text;
            simpleButtonOpen.Text = Resources.CloseFiscalDayViewerUserControl_simpleButtonOpen_Text;
            // The range starts as the month up to today.
            dateEditFrom.DateTime = DateTime.Today.AddMonths(-1);
            dateEditTo.DateTime = DateTime.Today;
            // Handlers are attached after the dates are set, so setting the defaults triggers no
            // query before the control is loaded.
            dateEditFrom.EditValueChanged += dateEdit_EditValueChanged;
            dateEditTo.EditValueChanged += dateEdit_EditValueChanged;
        }

        public override void LoadUserControl()
        {
            LoadDays();
        }

        private void LoadDays()
        {
            try
            {
                // Both dates are passed with their time parts, as the date edits hold them.
                SqlCommand command = new SqlCommand("POSFiscalDayClosesGetList", new SqlConnection(PosApp.LocalConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                command.Parameters.AddWithValue("@From", dateEditFrom.DateTime);
                command.Parameters.AddWithValue("@To", dateEditTo.DateTime);
                gcDays.DataSource = DatabaseOperations.SqlFillDataTable(command);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Any change to either date reloads the whole list.
        /// </summary>
        private void dateEdit_EditValueChanged(object sender, EventArgs e)
        {
            LoadDays();
        }

        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
            DataRow day = gvDays.GetFocusedDataRow();
            // With no focused row there is nothing to open.
            if (day == null)
                return;
            try
            {
                using (CloseFiscalDayReport report = new CloseFiscalDayReport())
                {
                    // The report is filled from the FiscalDayCloseId of the focused row.
                    report.FillReportDataSource((Guid)day["FiscalDayCloseId"]);
                    report.ShowPreview();
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToPrinDocument);
            }
        }
    }
}
