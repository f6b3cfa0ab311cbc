using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using NorvoVik.DataSources;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The manual discounts of the ticket's rows, each with the product of its row; Delete takes
    /// the focused one off. The rows left are read back with GetRemainingRows.
    /// </summary>
    public partial class MainPosRowDiscountsUserControl : BaseUserControl
    {
        private MainPosDataSet mainPosDataSet;

        public MainPosRowDiscountsUserControl()
        {
            InitializeComponent();
            colProduct.Caption = Resources.GeneralProduct;
            colDiscountCauseName.Caption = Resources.GeneralDiscount;
            colDiscountPercentage.Caption = Resources.MainPosForm_colDiscountPercentage_Caption;
            colDiscountValue.Caption = Resources.GeneralValue;
            sbDelete.Text = Resources.GeneralDelete;
        }

        public void SetDataSource(MainPosDataSet mainPosDataSet)
        {
            this.mainPosDataSet = mainPosDataSet;
            gcDiscounts.DataSource = mainPosDataSet.TicketRowManualDiscounts;
        }

        /// <summary>The discounts' rows as the table holds them, deleted ones included.</summary>
        public List<MainPosDataSet.TicketRowManualDiscountsRow> GetRemainingRows()
        {
            return mainPosDataSet.TicketRowManualDiscounts.ToList();
        }

        private void gvDiscounts_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The product is the Description of the ticket row the discount belongs to.
            if (e.IsGetData && e.Column == colProduct)
                e.Value = ((DataRowView)e.Row).Row.GetParentRow("TicketRows_TicketRowManualDiscounts")?["Description"];
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            gvDiscounts.GetFocusedDataRow()?.Delete();
        }
    }
}
