/*
 * Shows a sales dashboard whose layout is loaded from the local database or, failing that, from a
 * file. SetParameters asks the LoadLayout stored procedure for the store's dashboard layout and
 * uses a stored XML file under the application root when no row comes back. Before any layout
 * loads, a handler is attached that checks custom SQL queries. While the viewer runs, its events
 * point data connections at the remote connection string and set the StoreId parameter to the
 * current store.
 */
namespace NorvoVik.UserControls
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;

    using DevExpress.Data;
    using DevExpress.DashboardCommon;
    using DevExpress.DataAccess.ConnectionParameters;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Filtering;

    using BbcCore;

    using NorvoVik;


    public partial class DashboardUserControl : BaseUserControl
    {
        public DashboardUserControl()
        {
            this.InitializeComponent();
        }


        public void SetParameters()
        {
            SqlConnection oConnection = new SqlConnection(PosApp.LocalConnectionString);
            SqlCommand oCommand = new SqlCommand("LoadLayout", oConnection);

            oCommand.CommandType = CommandType.StoredProcedure;

            oCommand.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            oCommand.Parameters.AddWithValue("@Type", "DSH");
            oCommand.Parameters.AddWithValue("@Code", "DSH");

            oCommand.Parameters.AddWithValue("@CountryCode", PosApp.CountryCode);

            DataTable dt = DatabaseOperations.SqlFillDataTable(oCommand);

            // An empty or null result means no stored layout exists, so the file is used, and only
            // if it exists; otherwise the viewer stays empty.
            if( dt == null || dt.Rows.Count == 0)
            {
                string dashboardLayoutFile = PosApp.IPOSAppRoot + @"\Dashboards\DashboardSales.xml";

                if (System.IO.File.Exists(dashboardLayoutFile) == true)
                {
                    this.dashboardViewerSales.ValidateCustomSqlQuery += Dashboard_ValidateCustomSqlQuery;
                    this.dashboardViewerSales.DashboardSource = dashboardLayoutFile;
                }
            }
            else
            {
                try
                {
                    // The layout bytes come from the second column of the first row; a wrong
                    // column type throws and is passed to ErrorHandling.
                    byte[] bytes = (byte[]) dt.Rows[0].ItemArray[1];

                    using (var ms = new MemoryStream(bytes))
                    {
                        // Attached before LoadDashboard so queries in the loaded layout are
                        // already checked.
                        this.dashboardViewerSales.ValidateCustomSqlQuery += Dashboard_ValidateCustomSqlQuery;
                        this.dashboardViewerSales.LoadDashboard(ms);
                    }
                }
                catch (Exception e)
                {
                    ErrorHandling.HandleException(e);
                }
            }
        }


        private void dashboardViewerSales_ConfigureDataConnection(object sender, DashboardConfigureDataConnectionEventArgs e)
        {
            // Every data source is given the remote connection string, whatever connection the
            // layout itself names.
            CustomStringConnectionParameters oParameters =
            new CustomStringConnectionParameters() { ConnectionString = PosApp.RemoteConnectionString };

            // Register the customized connection parameters to the Dashboard control.
            e.ConnectionParameters = oParameters;
        }


        private void dashboardViewerSales_CustomParameters(object sender, CustomParametersEventArgs e)
        {
            // Each parameter is cast to IFilterParameter to read its name.
            IParameter myParam2 = e.Parameters.Find((IParameter x) => ((IFilterParameter)x).Name == "StoreId");
            myParam2.Value = PosApp.StoreId;
        }


        private void Dashboard_ValidateCustomSqlQuery(object sender, ValidateDashboardCustomSqlQueryEventArgs e)
        {
            // The match is case-insensitive and on any substring, so SQL containing, say, a column
            // named DROPPED is rejected too.
            if (e.CustomSqlQuery.Sql.ToUpper().Contains("DROP"))
            {
                e.Valid = false;
                e.ExceptionMessage = "Sql querry cannot contains Drop statements";
            }
            else
            {
                e.Valid = true;
            }
        }
    }
}
