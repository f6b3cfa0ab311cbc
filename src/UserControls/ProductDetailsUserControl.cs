using System;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraGrid.Views.Base;
using NorvoVik.DataSources;
using NorvoVik.DataSources.ProductDetailsDataSetTableAdapters;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// A product's styles with their price and stock in the store. OK takes the focused style
    /// (StylesSelected), Substitute puts it in place of the ticket row it was opened from, and
    /// Movements asks for the product's receipt rows.
    /// </summary>
    public partial class ProductDetailsUserControl : BaseUserControl
    {
        public event StylesSelectedEventHandler StylesSelected;
        public event StylesSelectedEventHandler FocusedStyleChanged;
        public event SubstituteProductEventHandler SubstituteProduct;
        public event StyleMovementsPressedEventHandler StyleMovementsPressed;

        /// <summary>The barcode of the focused style; null when no style is shown.</summary>
        public string barcode;

        private string productId;
        private ProductDetailsDataSet.POSGetProductDetailsDataTable styles;

        public ProductDetailsUserControl()
        {
            InitializeComponent();
            colBarcode.Caption = Resources.GeneralBarcode;
            colColorName.Caption = Resources.GeneralColor;
            colSizeName.Caption = Resources.GeneralSize;
            colPrice.Caption = Resources.GeneralPrice;
            colAvailableStockQuantity.Caption = Resources.ProductDetailsUserControl_fieldAvailableStockQuantity1_Caption;
            simpleButtonOk.Text = Resources.ProductDetailsUserControl_simpleButtonOk_Text;
            simpleButtonSubstitute.Text = Resources.GeneralSubstitute;
            simpleButtonMovements.Text = Resources.GeneralMovements;
            simpleButtonCancel.Text = Resources.GeneralCancel;
        }

        private ProductDetailsDataSet.POSGetProductDetailsRow FocusedStyle => gvStyles.GetFocusedDataRow() as ProductDetailsDataSet.POSGetProductDetailsRow;

        /// <summary>Shows the product's styles with styleId focused (the first when null); Substitute stays hidden.</summary>
        public void SetParameters(string productId, int? styleId = null)
        {
            this.productId = productId;
            Caption = Resources.GeneralProductDetails;
            simpleButtonSubstitute.Visible = false;
            styles = new POSGetProductDetailsTableAdapter().GetData(productId, PosApp.StoreId);
            labelControlProduct.Text = styles.Count == 0 ? productId : string.Format("{0} - {1}", styles[0].ProductCode, styles[0].ProductName);
            gcStyles.DataSource = styles;
            gvStyles.FocusedRowHandle = Math.Max(0, styles.Rows.IndexOf(styles.FirstOrDefault(s => s.StyleId == styleId)));
            OnFocusedStyleChanged();
        }

        public void SetParameters(MainPosDataSet.TicketRowsRow ticketRow)
        {
            SetParameters(ticketRow.ProductId, ticketRow.StyleId);
        }

        /// <summary>Shows Substitute, for details opened from a ticket row.</summary>
        public void EnableSubstituteProduct()
        {
            simpleButtonSubstitute.Visible = true;
        }

        private string StyleCaption()
        {
            ProductDetailsDataSet.POSGetProductDetailsRow style = FocusedStyle;
            return style == null ? null : string.Join(" ", new[] { style.ProductName, style["ColorName"], style["SizeName"] }.Select(Convert.ToString).Where(s => s.Length > 0));
        }

        private void OnFocusedStyleChanged()
        {
            barcode = FocusedStyle?.Barcode;
            FocusedStyleChanged?.Invoke(this, new StylesSelectedEventArgs(barcode, StyleCaption()));
        }

        private void gvStyles_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            OnFocusedStyleChanged();
        }

        /// <summary>False, with a message, when no style with a barcode is focused.</summary>
        private bool HasBarcode()
        {
            if (!string.IsNullOrEmpty(barcode))
                return true;
            Messages.ShowMessageExclamation(Resources.ProductDetailsUserControlProductHasNoBarcode);
            return false;
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            if (HasBarcode())
                StylesSelected?.Invoke(this, new StylesSelectedEventArgs(barcode, StyleCaption()));
        }

        private void simpleButtonSubstitute_Click(object sender, EventArgs e)
        {
            if (HasBarcode())
                SubstituteProduct?.Invoke(this, new SubstituteProductEventArgs(barcode, StyleCaption()));
        }

        private void simpleButtonMovements_Click(object sender, EventArgs e)
        {
            StyleMovementsPressed?.Invoke(this, new StyleMovementsPressedEventArgs(productId, styles.Count == 0 ? null : styles[0].ProductName));
        }

        /// <summary>Shown only where a form holds the control (ProductDetailsForm): closes it unanswered.</summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            FindForm().DialogResult = DialogResult.Cancel;
        }
    }
}
