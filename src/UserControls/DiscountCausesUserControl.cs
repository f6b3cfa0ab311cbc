/*
 * Loads the store's discount causes from the local database and shows them in a touch grid. It
 * raises DiscountCauseSelected with a DiscountCauseSelectedEventArgs built from the chosen row. A
 * cause is chosen either by tapping a row, which is ignored while a touch scroll is in progress,
 * or in code through SelectDefaultDiscountCause and SelectAuthorizedByHQDiscountCause, which read
 * the dataset table directly. All three paths turn nullable columns into event values the same
 * way.
 */
using System;
using System.Windows.Forms;
using BbcCore;
using NorvoVik.DataSources;
using NorvoVik.DataSources.DiscountCausesDataSetTableAdapters;

namespace NorvoVik.UserControls
{
    public partial class DiscountCausesUserControl : BaseUserControl
    {
        /// <summary>
        /// Wraps gridView1 so that gridControl1_MouseUp can tell a drag-to-scroll from a tap.
        /// </summary>
        private TouchScrollHelper touchScrollHelper;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource getDiscountCausesBindingSource;
        private NorvoVik.DataSources.DiscountCausesDataSet discountCausesDataSet;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DiscountCausesGetInfoTableAdapter discountCausesGetInfoTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountCauseId;

        /// <summary>
        /// Occurs when a discount cause is selected.
        /// </summary>
        public event DiscountCauseSelectedEventHandler DiscountCauseSelected;

        public DiscountCausesUserControl()
        {
            // InitializeComponent must run first, because SetCaptions, the scroll helper and the
            // data load all use the fields it creates.
            InitializeComponent();
            this.SetCaptions();

            this.touchScrollHelper = new TouchScrollHelper(this.gridView1);
            this.Caption = Properties.Resources.DiscountCausesMessage1;

            try
            {
                // The connection string is set before Fill, and rows are filtered by the store id;
                // the designer sets ClearBeforeFill, so each Fill replaces the table's rows.
                this.discountCausesGetInfoTableAdapter.Connection.ConnectionString = PosApp.LocalConnectionString;
                this.discountCausesGetInfoTableAdapter.Fill(this.discountCausesDataSet.DiscountCausesGetInfo,PosApp.StoreId);
                // The filter applies only to the binding source, so rows with an id of zero or
                // less stay in the table and are hidden from the grid, yet
                // SelectDefaultDiscountCause can still find them.
                getDiscountCausesBindingSource.Filter = "DiscountCauseId > 0";
            }
            catch (Exception ex)
            {
                // If loading fails, the exception goes to ErrorHandling and the grid shows
                // whatever rows the table holds.
                ErrorHandling.HandleException(ex);
            }

        }

        private void SetCaptions()
        {
            this.colName.Caption = NorvoVik.Properties.Resources.GeneralName;
        }

        private void gridControl1_MouseUp(object sender, MouseEventArgs e)
        {
            //If the user is scrolling do not invoke the DiscountCauseSelected event.
            if (this.touchScrollHelper.HasScrolled)
                return;

            // Maps the release point to a grid element; InRow is false over the headers or the
            // empty space below the last row, so taps there raise nothing.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.gridView1.CalcHitInfo(e.Location);

            if (hitInfo.InRow && this.DiscountCauseSelected != null)
            {
                // The row handle is resolved through the view, so the binding-source filter and
                // any sorting are already applied before the cast to the typed row.
                DiscountCausesDataSet.DiscountCausesGetInfoRow row = (DiscountCausesDataSet.DiscountCausesGetInfoRow)gridView1.GetDataRow(hitInfo.RowHandle);
                // Nullable columns are normalised: a null MaxValoricDiscount stays null, a null
                // Code becomes an empty string, and a null ApplyOnlyOnRegularPrices counts as
                // false.
                DiscountCauseSelected(this, new DiscountCauseSelectedEventArgs(row.DiscountCauseId, row.Name, row.MaxDiscount, row.IsMaxValoricDiscountNull() ? (decimal?)null : row.MaxValoricDiscount, row.IsFixedDiscount, row.DiscountType, row.IsCodeNull() ? "" : row.Code, !row.IsApplyOnlyOnRegularPricesNull() && row.ApplyOnlyOnRegularPrices));
            }
        }

        /// <summary>
        /// Selects the DiscountCause with the parameterized id
        /// and invokes the DiscountCauseSelected event.
        /// </summary>
        /// <param name="discountCauseId">Id of the DiscountCause</param>
        public void SelectDefaultDiscountCause(int discountCauseId)
        {
            // Searches the dataset table by primary key rather than the filtered binding source,
            // so ids hidden from the grid are accepted too.
            DiscountCausesDataSet.DiscountCausesGetInfoRow row = this.discountCausesDataSet.DiscountCausesGetInfo.FindByDiscountCauseId(discountCauseId);

            // An unknown id is reported by throwing, with the id formatted into the localized
            // message.
            if (row == null)
                throw new Exception(string.Format(NorvoVik.Properties.Resources.DiscountCausesMessage, discountCauseId));

            DiscountCauseSelected(this, new DiscountCauseSelectedEventArgs(row.DiscountCauseId, row.Name, row.MaxDiscount, row.IsMaxValoricDiscountNull() ? (decimal?)null : row.MaxValoricDiscount, row.IsFixedDiscount, row.DiscountType, row.IsCodeNull() ? "" : row.Code, !row.IsApplyOnlyOnRegularPricesNull() && row.ApplyOnlyOnRegularPrices));
        }

        public void SelectAuthorizedByHQDiscountCause()
        {
            // Uses the fixed id 1; when no row with that id was loaded, the method returns without
            // raising the event.
            DiscountCausesDataSet.DiscountCausesGetInfoRow row = this.discountCausesDataSet.DiscountCausesGetInfo.FindByDiscountCauseId(1);
            if (row != null)
            {
                this.DiscountCauseSelected(this, new DiscountCauseSelectedEventArgs(row.DiscountCauseId, row.Name, row.MaxDiscount, row.IsMaxValoricDiscountNull() ? (decimal?)null : row.MaxValoricDiscount, row.IsFixedDiscount, row.DiscountType, row.IsCodeNull() ? "" : row.Code, ((!row.IsApplyOnlyOnRegularPricesNull() && row.ApplyOnlyOnRegularPrices))));
            }
        }
     
    }

    /// <summary>
    /// Carries the selected cause's values to DiscountCauseSelected handlers as public fields.
    /// </summary>
    public class DiscountCauseSelectedEventArgs
    {
        public int DiscountCauseId;
        public string DiscountCauseName;
        public decimal MaxValue;
        public decimal? MaxValoricDiscount;
        public bool IsFixedDiscount;
        public string DiscountType;
        public string DiscountCode;
        public bool ApplyOnlyOnRegularPrices;

        /// <summary>
        /// MaxValue receives the row's MaxDiscount; the parameter named DiscountType is assigned to
        /// the field of the same name through this.
        /// </summary>
        public DiscountCauseSelectedEventArgs(int discountCauseId, string discountCauseName, decimal maxValue, decimal? maxValoricDiscount, bool isFixedDiscount, string DiscountType, string discountCode, bool applyOnlyOnRegularPrices)
        {
            this.DiscountCauseId = discountCauseId;
            this.DiscountCauseName = discountCauseName;
            this.MaxValoricDiscount = maxValoricDiscount;
            this.MaxValue = maxValue;
            this.IsFixedDiscount = isFixedDiscount;
            this.DiscountType = DiscountType;
            this.DiscountCode = discountCode;
            this.ApplyOnlyOnRegularPrices = applyOnlyOnRegularPrices;
        }
    }
}
