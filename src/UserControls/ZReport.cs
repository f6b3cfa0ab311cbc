/*
 * A plain data holder pairing a text description with an optional decimal amount, filled in
 * through its settable properties after the empty constructor.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Http;
using System.Security.Policy;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static NorvoVik.UserControls.ucPayment;
using static DevExpress.Xpo.DB.ModificationStatementBuilder;
using IPOS.Forms;
using System.Data.SqlClient;
using System.Net.Http.Headers;
using DevExpress.Xpo;
using Microsoft.Extensions.AI;

namespace NorvoVik.UserControls
{
    public class ZReport
    {
        public ZReport()
        {
        }
        #region my Properties

        public string Description { get; set; }

        /// <summary>
        /// Nullable and null until set, so an entry can carry no amount, and readers must handle
        /// null rather than assume zero.
        /// </summary>
        public decimal? Value { get; set; }
        #endregion
    }
}
