/*
 * Builds a one-band DevExpress report for one line of an order. The clinical rows of the whole
 * order are read through a stored procedure, and the row of this line is picked out. The header
 * band then gets one label each for the title, the store, today's date, the client's name, each
 * eye's values and the catalogue version the caller passed in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraReports.UI;
using NorvoVik;
using NorvoVik.Properties;

namespace BbcCore.Reports
{
    /// <summary>
    /// The declaration of conformity (CE marking) of a pair of custom-made glasses of an order: the
    /// store that made them, the client, the prescription of each eye and the lens catalogue used.
    /// </summary>
    public class ConformityReport : XtraReport
    {
        public ConformityReport(IPosXPO.OrderDetails glasses, string connectionString, string opticalCatalogVersion)
        {
            // The procedure is given only the order id, so it can return rows for every line of
            // the order; the one for these glasses is chosen below.
            SqlCommand command = new SqlCommand("POSClientOrdersReportGetClinicalStatus", new SqlConnection(connectionString)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@OrderId", glasses.OrderId.OrderId);
            // Both sides are compared as strings, so the column's SQL type does not matter. With
            // no matching row, prescription stays null and both eye labels are left empty rather
            // than throwing.
            DataRow prescription = DatabaseOperations.SqlFillDataTable(command).AsEnumerable()
                .FirstOrDefault(r => Convert.ToString(r["OrderDetailId"]) == glasses.OrderDetailId.ToString());
            // The contact can be null; the label then shows only the client caption followed by a
            // colon.
            IPosXPO.Contacts client = glasses.OrderId.ContactId;

            // The "d" format prints today's date in the current culture's short date pattern.
            ReportHeaderBand header = new ReportHeaderBand();
            header.Controls.AddRange(new XRControl[]
            {
                new XRLabel { Text = Resources.MainPosFormCEMarking },
                new XRLabel { Text = PosApp.StoreName },
                new XRLabel { Text = DateTime.Now.ToString("d") },
                new XRLabel { Text = Resources.GeneralClient + ": " + (client == null ? "" : (client.FirstName + " " + client.LastName).Trim()) },
                new XRLabel { Text = prescription == null ? "" : Eye("R", prescription) },
                new XRLabel { Text = prescription == null ? "" : Eye("L", prescription) },
                new XRLabel { Text = opticalCatalogVersion }
            });
            Bands.Add(header);
        }

        /// <summary>
        /// Reads the four columns named by the side prefix. For example, side "L" reads L_SPHERE,
        /// L_CYLINDER, L_AXIS and L_ADD. A column absent from the row makes the DataRow indexer
        /// throw.
        /// </summary>
        private static string Eye(string side, DataRow prescription)
        {
            return string.Format("{0}: SPH {1} CYL {2} AX {3} ADD {4}", side, prescription[side + "_SPHERE"], prescription[side + "_CYLINDER"], prescription[side + "_AXIS"], prescription[side + "_ADD"]);
        }
    }
}
