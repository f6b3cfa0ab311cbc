// Stand-in for DevExpress Dashboard (not served here): a viewer that reads a dashboard layout (XML),
// raises ConfigureDataConnection, ValidateCustomSqlQuery for each <CustomSqlQuery> (its <Sql>) and
// CustomParameters for its <Parameter Name=...> elements, then runs the valid queries through
// SqlClient with the parameters and shows each result as a table. Charts and cards are not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.Utils;

namespace DevExpress.Data
{
    public interface IParameter
    {
        object Value { get; set; }
    }

    public interface IFilterParameter
    {
        string Name { get; }
    }
}

namespace DevExpress.DataAccess.ConnectionParameters
{
    public abstract class DataConnectionParametersBase
    {
    }

    public class CustomStringConnectionParameters : DataConnectionParametersBase
    {
        public string ConnectionString { get; set; }
    }
}

namespace DevExpress.DashboardCommon
{
    public class DashboardParameter : IParameter, IFilterParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class CustomSqlQuery
    {
        public string Name { get; set; }
        public string Sql { get; set; }
    }

    public delegate void CustomParametersEventHandler(object sender, CustomParametersEventArgs e);
    public delegate void DashboardConfigureDataConnectionEventHandler(object sender, DashboardConfigureDataConnectionEventArgs e);

    public class CustomParametersEventArgs : EventArgs
    {
        public CustomParametersEventArgs(List<IParameter> parameters)
        {
            Parameters = parameters;
        }

        public List<IParameter> Parameters { get; }
    }

    public class DashboardConfigureDataConnectionEventArgs : EventArgs
    {
        public DataConnectionParametersBase ConnectionParameters { get; set; }
    }

    public class ValidateDashboardCustomSqlQueryEventArgs : EventArgs
    {
        public ValidateDashboardCustomSqlQueryEventArgs(CustomSqlQuery query)
        {
            CustomSqlQuery = query;
        }

        public CustomSqlQuery CustomSqlQuery { get; }
        public bool Valid { get; set; } = true;
        public string ExceptionMessage { get; set; }
    }
}

namespace DevExpress.DashboardWin
{
    public class DashboardViewer : UserControl, ISupportInitialize
    {
        readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };
        object dashboardSource;

        public DashboardViewer()
        {
            Controls.Add(pages);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public DashboardViewer(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event DashboardConfigureDataConnectionEventHandler ConfigureDataConnection;
        public event CustomParametersEventHandler CustomParameters;
        public event EventHandler<ValidateDashboardCustomSqlQueryEventArgs> ValidateCustomSqlQuery;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The path of the dashboard's layout file; setting it loads the dashboard.</summary>
        public object DashboardSource
        {
            get { return dashboardSource; }
            set
            {
                dashboardSource = value;
                // Only a string is taken as a layout file path; any other value is stored but
                // loads nothing, unlike DevExpress, which also accepts a dashboard class type or a
                // URI here.
                if (value is string path)
                    using (Stream stream = File.OpenRead(path))
                        LoadDashboard(stream);
            }
        }

        public void LoadDashboard(Stream stream)
        {
            XDocument layout = XDocument.Load(stream);
            pages.TabPages.Clear();
            var connection = new DashboardConfigureDataConnectionEventArgs();
            ConfigureDataConnection?.Invoke(this, connection);
            List<IParameter> parameters = layout.Descendants().Where(e => e.Name.LocalName == "Parameter" && e.Attribute("Name") != null)
                .Select(e => (IParameter)new DashboardParameter { Name = (string)e.Attribute("Name"), Value = (string)e.Attribute("Value") }).ToList();
            CustomParameters?.Invoke(this, new CustomParametersEventArgs(parameters));
            // Only CustomStringConnectionParameters yields a connection. Its string goes straight
            // to SqlClient, so it must be a SQL Server connection string. DevExpress accepts many
            // other connection parameter types; here they end in the "No data connection."
            // message.
            string connectionString = (connection.ConnectionParameters as CustomStringConnectionParameters)?.ConnectionString;
            foreach (XElement element in layout.Descendants().Where(e => e.Name.LocalName == "CustomSqlQuery"))
            {
                var query = new CustomSqlQuery
                {
                    Name = (string)element.Attribute("Name") ?? "Query",
                    Sql = element.Elements().Where(e => e.Name.LocalName == "Sql").Select(e => e.Value).FirstOrDefault() ?? element.Value,
                };
                var validation = new ValidateDashboardCustomSqlQueryEventArgs(query);
                ValidateCustomSqlQuery?.Invoke(this, validation);
                Control content = !validation.Valid ? Message(validation.ExceptionMessage)
                    : string.IsNullOrEmpty(connectionString) ? Message("No data connection.")
                    : Run(query, connectionString, parameters);
                var page = new TabPage(query.Name);
                page.Controls.Add(content);
                pages.TabPages.Add(page);
            }
        }

        static Control Run(CustomSqlQuery query, string connectionString, IEnumerable<IParameter> parameters)
        {
            try
            {
                var table = new DataTable();
                using (var connection = new SqlConnection(connectionString))
                using (var command = new SqlCommand(query.Sql, connection))
                {
                    foreach (DashboardParameter parameter in parameters.OfType<DashboardParameter>().Where(p => query.Sql.Contains("@" + p.Name)))
                        command.Parameters.AddWithValue("@" + parameter.Name, parameter.Value ?? DBNull.Value);
                    new SqlDataAdapter(command).Fill(table);
                }
                return new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false };
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException)
            {
                return Message(ex.Message);
            }
        }

        static Control Message(string text)
        {
            return new Label { Dock = DockStyle.Fill, Text = text ?? "", TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
