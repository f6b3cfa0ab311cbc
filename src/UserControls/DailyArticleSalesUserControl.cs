/*
 * Shows the per-article sales of this store's till for the chosen day, filled through a typed
 * dataset table adapter into the table the grid is bound to. Changing the date reloads the rows.
 * LoadUserControl resets the day to today and makes sure a load happens even when the date is
 * already today. Print builds a report for the same date and previews it.
 */
using System;
using BbcCore;
using NorvoVik.Properties;
using NorvoVik.Reports;

namespace NorvoVik.UserControls
{
    /// <summary>The articles the till sold on a day (today when shown), with the store's stock; Print prints them.</summary>
    public partial class DailyArticleSalesUserControl : BaseUserControl
    {
        public DailyArticleSalesUserControl()
        {
            InitializeComponent();
            Caption = Resources.DailyArticleSaleMessage1;
            labelControlDay.Text = Resources.GeneralDate;
            colProductFamily.Caption = Resources.DailyArticlesSalesUserControl_colProductFamily_Caption;
            colProductCode.Caption = Resources.DailyArticlesSalesUserControl_colProduct_Caption;
            colDescription.Caption = Resources.GeneralDescription;
            colColorName.Caption = Resources.GeneralColor;
            colSizeName.Caption = Resources.GeneralSize;
            colQuantity.Caption = Resources.GeneralQuantity;
            colStoreAvailableStockQuantity.Caption = Resources.ProductDetailsUserControl_fieldAvailableStockQuantity1_Caption;
            simpleButtonPrint.Text = Resources.DailyArticlesSalesUserControl_simpleButtonPrint_Text;
        }

        public override void LoadUserControl()
        {
            // Setting the day loads its sales through EditValueChanged; today again loads it here.
            if (dateEditDay.DateTime != DateTime.Today)
                dateEditDay.DateTime = DateTime.Today;
            else
                LoadSales();
        }

        private void LoadSales()
        {
            try
            {
                // ClearBeforeFill is set in InitializeComponent, so each fill replaces the
                // previous day's rows instead of adding to them. The grid is bound to this table
                // and shows the change without rebinding.
                dailySalesGetReportHeadersAndRowsTableAdapter.Fill(dailyArticleSalesDataSet.DailySalesGetReportHeadersAndRows, PosApp.StoreId, PosApp.CashRegister, dateEditDay.DateTime);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void dateEditDay_EditValueChanged(object sender, EventArgs e)
        {
            LoadSales();
        }

        private void simpleButtonPrint_Click(object sender, EventArgs e)
        {
            // The report is given only the date. It is disposed when the using block ends, after
            // PrintPreview returns.
            using (DailyArticleSalesXtraReport report = new DailyArticleSalesXtraReport(dateEditDay.DateTime))
            {
                report.LoadReport();
                report.PrintPreview();
            }
        }
    }
}
