/*
 * Builds an invoice report on top of IposInvoiceReport and adds a group footer that prints an
 * eyeglass prescription (sphere, cylinder, axis, add, prism for each eye) under each group of
 * invoice rows. The prescription rows come from a clinical status table that
 * FillClinicalStatusInformations loads for the sale order's id, using the connection and
 * transaction given to the constructor. That method has to run before printing, or the footer's
 * bound labels have no data. GroupFooter1_BeforePrint hides the footer for any row whose RowType
 * is not "GL". A cross-band box draws one frame from each group header to its footer.
 */
using System;
using BbcCore;
using DevExpress.Drawing;
using NorvoVik.Controller;
using NorvoVik.DataSources;
using NorvoVik.UserControls;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace NorvoVik.Reports
{
    public class TempClinicalGlassesInvoiceReport : IposInvoiceReport
    {
        private Guid receiptId;

        private SaleOrder saleOrder;

        private SqlConnection con;

        private SqlTransaction tra;

        private string prescriptionType;

        private DataSources.ReservationsDataSetTableAdapters.POSClientOrdersReportGetClinicalStatusTableAdapter posClientOrdersReportGetClinicalStatusTableAdapter1;

        private XRLabel xrLabel74;

        private XRLabel xrLabel68;

        private XRLabel xrLabel64;

        private XRLabel xrLabel26;

        private XRLabel xrLabel152;

        private XRLabel xrLabel54;

        private XRLabel xrLabel155;

        private XRLabel xrLabel56;

        private XRLabel xrLabel157;

        private XRLabel xrLabel158;

        private XRLabel xrLabel119;

        private XRLabel xrLabel151;

        private XRLabel xrLabel121;

        private XRLabel xrLabel31;

        private XRLabel xrLabel136;

        private XRLabel xrLabel38;

        private XRLabel xrLabel41;

        private XRLabel xrLabel47;

        private XRLabel xrLabel148;

        private XRLabel xrLabel149;

        private XRLabel xrLabel24;

        private XRLabel xrLabel50;

        private XRLabel xrLabel25;

        private XRLabel xrLabel146;

        private GroupFooterBand GroupFooter1;

        private XRLabel xrLabel1;

        private XRCrossBandBox xrCrossBandBox1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the layout. The order, connection and transaction fields stay null, so a
        /// later fill has no order to load.
        /// </summary>
        public TempClinicalGlassesInvoiceReport()
        {
            InitializeComponent();
        }

        public TempClinicalGlassesInvoiceReport(Guid receiptId, SaleOrder saleOrder, SqlConnection con, SqlTransaction tra)
            : base(con, tra, receiptId, saleOrder)
        {
            InitializeComponent();
            this.receiptId = receiptId;
            this.saleOrder = saleOrder;
            this.con = con;
            this.tra = tra;
        }

        public void FillClinicalStatusInformations()
        {
            try
            {
                // With no connection given, the adapter keeps the connection it already had.
                if (con != null)
                {
                    posClientOrdersReportGetClinicalStatusTableAdapter1.Connection = con;
                    posClientOrdersReportGetClinicalStatusTableAdapter1.Transaction = tra;
                }
                // ClearBeforeFill is set in InitializeComponent, so calling this again replaces
                // the earlier rows instead of adding to them.
                posClientOrdersReportGetClinicalStatusTableAdapter1.Fill(reservationsDataSet1.POSClientOrdersReportGetClinicalStatus, saleOrder.OrderId);
            }
            catch (Exception ex)
            {
                // The error is handled here and not rethrown, so the report can still print with
                // an empty prescription table.
                ErrorHandling.HandleException(ex);
            }
        }

        private void GroupHeader1_BeforePrint(object sender, CancelEventArgs e)
        {
        }

        private void GroupFooter1_BeforePrint(object sender, CancelEventArgs e)
        {
            ReservationsDataSet.ReportRowsRow reportRowsRow = (base.GetCurrentRow() as DataRowView).Row as ReservationsDataSet.ReportRowsRow;
            // If the current row is not a ReportRowsRow, the footer stays visible.
            if (reportRowsRow == null) return;

            // The comparison is exact and case-sensitive, so "gl" also cancels the footer.
            if (reportRowsRow.RowType != "GL")
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves and resizes the inherited controls, then adds the prescription footer. Its labels
        /// bind through the ReportRows_POSClientOrdersReportGetClinicalStatus relation.
        /// </summary>
        private void InitializeComponent()
        {
            posClientOrdersReportGetClinicalStatusTableAdapter1 = new NorvoVik.DataSources.ReservationsDataSetTableAdapters.POSClientOrdersReportGetClinicalStatusTableAdapter();
            xrLabel152 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel54 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel155 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel56 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel157 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel158 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel119 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel121 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel136 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel41 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel47 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel148 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel149 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel151 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel74 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel68 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel64 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel50 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel146 = new DevExpress.XtraReports.UI.XRLabel();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrCrossBandBox1 = new DevExpress.XtraReports.UI.XRCrossBandBox();
            ((System.ComponentModel.ISupportInitialize)(reservationsDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.StylePriority.UsePadding = false;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 14F;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 23F;
            // 
            // PageHeader
            // 
            PageHeader.HeightF = 415.9488F;
            PageHeader.StylePriority.UseFont = false;
            PageHeader.StylePriority.UsePadding = false;
            PageHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrlQuantity
            // 
            xrlQuantity.LocationFloat = new DevExpress.Utils.PointFloat(419.52F, 392.7875F);
            xrlQuantity.SizeF = new System.Drawing.SizeF(70.19913F, 23.16101F);
            xrlQuantity.StylePriority.UseBorders = false;
            xrlQuantity.StylePriority.UseFont = false;
            xrlQuantity.StylePriority.UseTextAlignment = false;
            // 
            // xrlArticleCodeDescription
            // 
            xrlArticleCodeDescription.LocationFloat = new DevExpress.Utils.PointFloat(1.659577F, 392.7873F);
            xrlArticleCodeDescription.SizeF = new System.Drawing.SizeF(417.8604F, 23.16107F);
            xrlArticleCodeDescription.StylePriority.UseBorders = false;
            xrlArticleCodeDescription.StylePriority.UseFont = false;
            xrlArticleCodeDescription.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelNetRowPrice
            // 
            xrLabelNetRowPrice.StylePriority.UseBorders = false;
            xrLabelNetRowPrice.StylePriority.UseFont = false;
            xrLabelNetRowPrice.StylePriority.UsePadding = false;
            xrLabelNetRowPrice.StylePriority.UseTextAlignment = false;
            // 
            // xrlDiscountPercent
            // 
            xrlDiscountPercent.StylePriority.UseBorders = false;
            xrlDiscountPercent.StylePriority.UseFont = false;
            xrlDiscountPercent.StylePriority.UsePadding = false;
            xrlDiscountPercent.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelGrossPrice
            // 
            xrLabelGrossPrice.StylePriority.UseBorders = false;
            xrLabelGrossPrice.StylePriority.UseFont = false;
            xrLabelGrossPrice.StylePriority.UsePadding = false;
            xrLabelGrossPrice.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatCode
            // 
            xrLabelVatCode.StylePriority.UseBorders = false;
            xrLabelVatCode.StylePriority.UseFont = false;
            xrLabelVatCode.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooter
            // 
            ReportFooter.Borders = DevExpress.XtraPrinting.BorderSide.None;
            ReportFooter.HeightF = 186.8846F;
            ReportFooter.StylePriority.UseBorders = false;
            ReportFooter.StylePriority.UseFont = false;
            ReportFooter.StylePriority.UseTextAlignment = false;
            ReportFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel60
            // 
            xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(460.8589F, 60.05961F);
            xrLabel60.SizeF = new System.Drawing.SizeF(313.381F, 14.99995F);
            xrLabel60.StylePriority.UseBorders = false;
            // 
            // xrlVATCodeFiscalCode
            // 
            xrlVATCodeFiscalCode.LocationFloat = new DevExpress.Utils.PointFloat(485.493F, 138.8932F);
            xrlVATCodeFiscalCode.SizeF = new System.Drawing.SizeF(288.7469F, 16.74992F);
            xrlVATCodeFiscalCode.StylePriority.UseBorders = false;
            xrlVATCodeFiscalCode.StylePriority.UseFont = false;
            xrlVATCodeFiscalCode.StylePriority.UseForeColor = false;
            xrlVATCodeFiscalCode.StylePriority.UsePadding = false;
            xrlVATCodeFiscalCode.StylePriority.UseTextAlignment = false;
            // 
            // xrlClientCode
            // 
            xrlClientCode.LocationFloat = new DevExpress.Utils.PointFloat(375.0764F, 138.8932F);
            xrlClientCode.StylePriority.UseBorders = false;
            xrlClientCode.StylePriority.UseFont = false;
            xrlClientCode.StylePriority.UsePadding = false;
            // 
            // xrLabel19
            // 
            xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(375.0763F, 155.6431F);
            xrLabel19.SizeF = new System.Drawing.SizeF(110.4167F, 37.81287F);
            xrLabel19.StylePriority.UseBorders = false;
            xrLabel19.StylePriority.UsePadding = false;
            // 
            // xrLabel14
            // 
            xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(485.493F, 155.6431F);
            xrLabel14.SizeF = new System.Drawing.SizeF(288.7474F, 37.81285F);
            xrLabel14.StylePriority.UseBorders = false;
            xrLabel14.StylePriority.UsePadding = false;
            // 
            // xrlClient
            // 
            xrlClient.LocationFloat = new DevExpress.Utils.PointFloat(375.0763F, 60.05958F);
            xrlClient.SizeF = new System.Drawing.SizeF(85.78262F, 14.99999F);
            xrlClient.StylePriority.UseBorders = false;
            xrlClient.StylePriority.UseFont = false;
            xrlClient.StylePriority.UsePadding = false;
            // 
            // xrLabel8
            // 
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(375.0763F, 115.0597F);
            xrLabel8.SizeF = new System.Drawing.SizeF(399.1641F, 21.04167F);
            xrLabel8.StylePriority.UseBorders = false;
            xrLabel8.StylePriority.UsePadding = false;
            // 
            // xrLabel7
            // 
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(375.0763F, 95.05956F);
            xrLabel7.SizeF = new System.Drawing.SizeF(399.1641F, 20.00011F);
            xrLabel7.StylePriority.UseBorders = false;
            xrLabel7.StylePriority.UsePadding = false;
            // 
            // xrLabel6
            // 
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(375.0763F, 75.05957F);
            xrLabel6.SizeF = new System.Drawing.SizeF(399.1639F, 20.00002F);
            xrLabel6.StylePriority.UseBorders = false;
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UsePadding = false;
            // 
            // xrLabelVatCodeValue
            // 
            xrLabelVatCodeValue.StylePriority.UseBorders = false;
            xrLabelVatCodeValue.StylePriority.UsePadding = false;
            xrLabelVatCodeValue.StylePriority.UseTextAlignment = false;
            xrLabelVatCodeValue.Visible = false;
            // 
            // xrLabelNetRowPriceValue
            // 
            xrLabelNetRowPriceValue.StylePriority.UseBorders = false;
            xrLabelNetRowPriceValue.StylePriority.UsePadding = false;
            xrLabelNetRowPriceValue.StylePriority.UseTextAlignment = false;
            xrLabelNetRowPriceValue.Visible = false;
            // 
            // xrLabelDiscountValue
            // 
            xrLabelDiscountValue.StylePriority.UseBorders = false;
            xrLabelDiscountValue.StylePriority.UsePadding = false;
            xrLabelDiscountValue.StylePriority.UseTextAlignment = false;
            xrLabelDiscountValue.Visible = false;
            // 
            // xrLabelQuantity
            // 
            xrLabelQuantity.StylePriority.UseBorders = false;
            xrLabelQuantity.StylePriority.UseFont = false;
            xrLabelQuantity.StylePriority.UsePadding = false;
            xrLabelQuantity.StylePriority.UseTextAlignment = false;
            xrLabelQuantity.Visible = false;
            // 
            // xrLabelProductCode
            // 
            xrLabelProductCode.StylePriority.UseBorders = false;
            xrLabelProductCode.StylePriority.UseFont = false;
            xrLabelProductCode.StylePriority.UsePadding = false;
            xrLabelProductCode.StylePriority.UseTextAlignment = false;
            xrLabelProductCode.Visible = true;
            // 
            // xrLabelProductName
            // 
            xrLabelProductName.StylePriority.UseBorders = false;
            xrLabelProductName.StylePriority.UseFont = false;
            xrLabelProductName.StylePriority.UsePadding = false;
            xrLabelProductName.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelGrossPriceValue
            // 
            xrLabelGrossPriceValue.StylePriority.UsePadding = false;
            xrLabelGrossPriceValue.StylePriority.UseTextAlignment = false;
            xrLabelGrossPriceValue.Visible = false;
            // 
            // xrLabelGroupRow
            // 
            xrLabelGroupRow.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelGroupRow.Font = new DevExpress.Drawing.DXFont("Verdana", 7F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabelGroupRow.LocationFloat = new DevExpress.Utils.PointFloat(125.1739F, 0F);
            xrLabelGroupRow.SizeF = new System.Drawing.SizeF(294.8907F, 15F);
            xrLabelGroupRow.StylePriority.UseBorders = false;
            xrLabelGroupRow.StylePriority.UseFont = false;
            xrLabelGroupRow.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel32
            // 
            xrLabel32.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel32.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.Quantity", "{0:n}")});
            xrLabel32.Font = new DevExpress.Drawing.DXFont("Verdana", 7F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel32.SizeF = new System.Drawing.SizeF(69.65442F, 15.00013F);
            xrLabel32.StylePriority.UseBorders = false;
            xrLabel32.StylePriority.UseFont = false;
            xrLabel32.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel59
            // 
            xrLabel59.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel59.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.VatCode")});
            xrLabel59.Font = new DevExpress.Drawing.DXFont("Verdana", 7F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel59.LocationFloat = new DevExpress.Utils.PointFloat(731.592F, 0.0001315413F);
            xrLabel59.SizeF = new System.Drawing.SizeF(41.38055F, 14.99987F);
            xrLabel59.StylePriority.UseBorders = false;
            xrLabel59.StylePriority.UseFont = false;
            xrLabel59.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel58
            // 
            xrLabel58.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel58.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.NetRowValueVatIncluded", "{0:n2}")});
            xrLabel58.Font = new DevExpress.Drawing.DXFont("Verdana", 7F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel58.LocationFloat = new DevExpress.Utils.PointFloat(638.6533F, 0.0001315413F);
            xrLabel58.StylePriority.UseBorders = false;
            xrLabel58.StylePriority.UseFont = false;
            xrLabel58.StylePriority.UsePadding = false;
            xrLabel58.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel37
            // 
            xrLabel37.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel37.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.Discount", "{0:0.00%}")});
            xrLabel37.Font = new DevExpress.Drawing.DXFont("Verdana", 7F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(574.2656F, 0F);
            xrLabel37.StylePriority.UseBorders = false;
            xrLabel37.StylePriority.UseFont = false;
            xrLabel37.StylePriority.UsePadding = false;
            xrLabel37.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel35
            // 
            xrLabel35.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel35.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.GrossUnitValueVatIncluded", "{0:n2}")});
            xrLabel35.Font = new DevExpress.Drawing.DXFont("Verdana", 7F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(489.719F, 0F);
            xrLabel35.SizeF = new System.Drawing.SizeF(84.54648F, 15.00013F);
            xrLabel35.StylePriority.UseBorders = false;
            xrLabel35.StylePriority.UseFont = false;
            xrLabel35.StylePriority.UsePadding = false;
            xrLabel35.StylePriority.UseTextAlignment = false;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel1});
            GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("GroupRow", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            GroupHeader1.HeightF = 15.56475F;
            GroupHeader1.Visible = true;
            GroupHeader1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(GroupHeader1_BeforePrint);
            GroupHeader1.Controls.SetChildIndex(xrLabel1, 0);
            GroupHeader1.Controls.SetChildIndex(xrLabelGroupRow, 0);
            GroupHeader1.Controls.SetChildIndex(xrLabel32, 0);
            GroupHeader1.Controls.SetChildIndex(xrLabel59, 0);
            GroupHeader1.Controls.SetChildIndex(xrLabel58, 0);
            GroupHeader1.Controls.SetChildIndex(xrLabel37, 0);
            GroupHeader1.Controls.SetChildIndex(xrLabel35, 0);
            // 
            // xrLabel55
            // 
            xrLabel55.LocationFloat = new DevExpress.Utils.PointFloat(490.0252F, 65.70787F);
            xrLabel55.SizeF = new System.Drawing.SizeF(282.9465F, 19.7067F);
            xrLabel55.StylePriority.UseBackColor = false;
            xrLabel55.StylePriority.UseBorders = false;
            xrLabel55.StylePriority.UseFont = false;
            xrLabel55.StylePriority.UsePadding = false;
            xrLabel55.StylePriority.UseTextAlignment = false;
            // 
            // xrlTotalAdditionalCosts
            // 
            xrlTotalAdditionalCosts.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            xrlTotalAdditionalCosts.LocationFloat = new DevExpress.Utils.PointFloat(490.0254F, 46.42682F);
            xrlTotalAdditionalCosts.SizeF = new System.Drawing.SizeF(282.9464F, 19.28142F);
            xrlTotalAdditionalCosts.StylePriority.UseBackColor = false;
            xrlTotalAdditionalCosts.StylePriority.UseBorders = false;
            xrlTotalAdditionalCosts.StylePriority.UseFont = false;
            xrlTotalAdditionalCosts.StylePriority.UsePadding = false;
            xrlTotalAdditionalCosts.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel52
            // 
            xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(333.6396F, 66.13293F);
            xrLabel52.SizeF = new System.Drawing.SizeF(156.3857F, 19.28163F);
            xrLabel52.StylePriority.UseBackColor = false;
            xrLabel52.StylePriority.UseBorders = false;
            xrLabel52.StylePriority.UseFont = false;
            xrLabel52.StylePriority.UsePadding = false;
            xrLabel52.StylePriority.UseTextAlignment = false;
            // 
            // xrlMiscellaneous
            // 
            xrlMiscellaneous.LocationFloat = new DevExpress.Utils.PointFloat(333.6396F, 46.42682F);
            xrlMiscellaneous.StylePriority.UseBackColor = false;
            xrlMiscellaneous.StylePriority.UseBorders = false;
            xrlMiscellaneous.StylePriority.UseFont = false;
            xrlMiscellaneous.StylePriority.UsePadding = false;
            xrlMiscellaneous.StylePriority.UseTextAlignment = false;
            // 
            // xrlPacking
            // 
            xrlPacking.LocationFloat = new DevExpress.Utils.PointFloat(154.7698F, 46.42672F);
            xrlPacking.SizeF = new System.Drawing.SizeF(178.8698F, 19.70651F);
            xrlPacking.StylePriority.UseBackColor = false;
            xrlPacking.StylePriority.UseBorders = false;
            xrlPacking.StylePriority.UseFont = false;
            xrlPacking.StylePriority.UsePadding = false;
            xrlPacking.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel51
            // 
            xrLabel51.LocationFloat = new DevExpress.Utils.PointFloat(154.7698F, 66.13293F);
            xrLabel51.StylePriority.UseBackColor = false;
            xrLabel51.StylePriority.UseBorders = false;
            xrLabel51.StylePriority.UseFont = false;
            xrLabel51.StylePriority.UsePadding = false;
            xrLabel51.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel48
            // 
            xrLabel48.LocationFloat = new DevExpress.Utils.PointFloat(618.5143F, 133.9648F);
            xrLabel48.SizeF = new System.Drawing.SizeF(154.9857F, 33.21164F);
            xrLabel48.StylePriority.UseBackColor = false;
            xrLabel48.StylePriority.UseBorders = false;
            xrLabel48.StylePriority.UseFont = false;
            xrLabel48.StylePriority.UseTextAlignment = false;
            // 
            // xrlTotalToPay
            // 
            xrlTotalToPay.LocationFloat = new DevExpress.Utils.PointFloat(618.5143F, 114.0913F);
            xrlTotalToPay.SizeF = new System.Drawing.SizeF(154.9856F, 19.8737F);
            xrlTotalToPay.StylePriority.UseBackColor = false;
            xrlTotalToPay.StylePriority.UseBorders = false;
            xrlTotalToPay.StylePriority.UseFont = false;
            xrlTotalToPay.StylePriority.UseTextAlignment = false;
            // 
            // xrlAmountNet
            // 
            xrlAmountNet.LocationFloat = new DevExpress.Utils.PointFloat(490.0254F, 0F);
            xrlAmountNet.SizeF = new System.Drawing.SizeF(282.9472F, 19.28164F);
            xrlAmountNet.StylePriority.UseBackColor = false;
            xrlAmountNet.StylePriority.UseBorders = false;
            xrlAmountNet.StylePriority.UseFont = false;
            xrlAmountNet.StylePriority.UsePadding = false;
            xrlAmountNet.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel46
            // 
            xrLabel46.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel46.LocationFloat = new DevExpress.Utils.PointFloat(490.0252F, 19.28154F);
            xrLabel46.SizeF = new System.Drawing.SizeF(282.9465F, 27.14497F);
            xrLabel46.StylePriority.UseBackColor = false;
            xrLabel46.StylePriority.UseBorders = false;
            xrLabel46.StylePriority.UseFont = false;
            xrLabel46.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel36
            // 
            xrLabel36.LocationFloat = new DevExpress.Utils.PointFloat(310.5798F, 19.28164F);
            xrLabel36.SizeF = new System.Drawing.SizeF(179.4456F, 27.14477F);
            xrLabel36.StylePriority.UseBackColor = false;
            xrLabel36.StylePriority.UseBorders = false;
            xrLabel36.StylePriority.UseFont = false;
            xrLabel36.StylePriority.UseTextAlignment = false;
            // 
            // xrlAmountDiscount
            // 
            xrlAmountDiscount.LocationFloat = new DevExpress.Utils.PointFloat(310.5798F, 0F);
            xrlAmountDiscount.SizeF = new System.Drawing.SizeF(179.4456F, 19.28162F);
            xrlAmountDiscount.StylePriority.UseBackColor = false;
            xrlAmountDiscount.StylePriority.UseBorders = false;
            xrlAmountDiscount.StylePriority.UseFont = false;
            xrlAmountDiscount.StylePriority.UsePadding = false;
            xrlAmountDiscount.StylePriority.UseTextAlignment = false;
            // 
            // xrlDiscountPercentFooter
            // 
            xrlDiscountPercentFooter.LocationFloat = new DevExpress.Utils.PointFloat(193.3234F, 0F);
            xrlDiscountPercentFooter.StylePriority.UseBackColor = false;
            xrlDiscountPercentFooter.StylePriority.UseBorders = false;
            xrlDiscountPercentFooter.StylePriority.UseFont = false;
            xrlDiscountPercentFooter.StylePriority.UsePadding = false;
            xrlDiscountPercentFooter.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel34
            // 
            xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(193.3233F, 19.28154F);
            xrLabel34.StylePriority.UseBackColor = false;
            xrLabel34.StylePriority.UseBorders = false;
            xrLabel34.StylePriority.UseFont = false;
            xrLabel34.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel30
            // 
            xrLabel30.LocationFloat = new DevExpress.Utils.PointFloat(0.8950298F, 65.70816F);
            xrLabel30.SizeF = new System.Drawing.SizeF(153.8747F, 19.70638F);
            xrLabel30.StylePriority.UseBackColor = false;
            xrLabel30.StylePriority.UseBorders = false;
            xrLabel30.StylePriority.UseFont = false;
            xrLabel30.StylePriority.UsePadding = false;
            xrLabel30.StylePriority.UseTextAlignment = false;
            // 
            // xrlTransport
            // 
            xrlTransport.LocationFloat = new DevExpress.Utils.PointFloat(0.8950298F, 46.42672F);
            xrlTransport.SizeF = new System.Drawing.SizeF(153.8747F, 19.28133F);
            xrlTransport.StylePriority.UseBackColor = false;
            xrlTransport.StylePriority.UseBorders = false;
            xrlTransport.StylePriority.UseFont = false;
            xrlTransport.StylePriority.UsePadding = false;
            xrlTransport.StylePriority.UseTextAlignment = false;
            // 
            // xrLNotesLine2
            // 
            xrLNotesLine2.LocationFloat = new DevExpress.Utils.PointFloat(1.423288F, 167.1767F);
            xrLNotesLine2.StylePriority.UseBorders = false;
            xrLNotesLine2.StylePriority.UseFont = false;
            xrLNotesLine2.StylePriority.UseForeColor = false;
            xrLNotesLine2.StylePriority.UseTextAlignment = false;
            // 
            // xrlTotalInvoice
            // 
            xrlTotalInvoice.LocationFloat = new DevExpress.Utils.PointFloat(489.8295F, 114.0913F);
            xrlTotalInvoice.SizeF = new System.Drawing.SizeF(128.6848F, 19.87372F);
            xrlTotalInvoice.StylePriority.UseBackColor = false;
            xrlTotalInvoice.StylePriority.UseBorders = false;
            xrlTotalInvoice.StylePriority.UseFont = false;
            xrlTotalInvoice.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel62
            // 
            xrLabel62.LocationFloat = new DevExpress.Utils.PointFloat(489.8295F, 133.9648F);
            xrLabel62.SizeF = new System.Drawing.SizeF(128.6848F, 33.2117F);
            xrLabel62.StylePriority.UseBackColor = false;
            xrLabel62.StylePriority.UseBorders = false;
            xrLabel62.StylePriority.UseFont = false;
            xrLabel62.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel33
            // 
            xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(0.8950298F, 19.28154F);
            xrLabel33.SizeF = new System.Drawing.SizeF(192.4283F, 27.14494F);
            xrLabel33.StylePriority.UseBackColor = false;
            xrLabel33.StylePriority.UseBorders = false;
            xrLabel33.StylePriority.UseFont = false;
            xrLabel33.StylePriority.UsePadding = false;
            xrLabel33.StylePriority.UseTextAlignment = false;
            // 
            // xrlTotal
            // 
            xrlTotal.LocationFloat = new DevExpress.Utils.PointFloat(0.8950298F, 0F);
            xrlTotal.StylePriority.UseBackColor = false;
            xrlTotal.StylePriority.UseBorders = false;
            xrlTotal.StylePriority.UseFont = false;
            xrlTotal.StylePriority.UsePadding = false;
            xrlTotal.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel49
            // 
            xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(488.4713F, 113.9246F);
            xrLabel49.SizeF = new System.Drawing.SizeF(285.0287F, 53.252F);
            xrLabel49.StylePriority.UseBorders = false;
            xrLabel49.StylePriority.UseFont = false;
            // 
            // xrLabel57
            // 
            xrLabel57.StylePriority.UseBorders = false;
            // 
            // xrlOrderNumber
            // 
            xrlOrderNumber.SizeF = new System.Drawing.SizeF(172.7829F, 12.65991F);
            xrlOrderNumber.StylePriority.UseBorders = false;
            xrlOrderNumber.StylePriority.UseFont = false;
            // 
            // xrLabel28
            // 
            xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(334.1634F, 336.865F);
            xrLabel28.SizeF = new System.Drawing.SizeF(438.8081F, 43.26743F);
            xrLabel28.StylePriority.UseBorders = false;
            xrLabel28.StylePriority.UseTextAlignment = false;
            // 
            // xrlIBAN
            // 
            xrlIBAN.SizeF = new System.Drawing.SizeF(438.8082F, 14.86301F);
            xrlIBAN.StylePriority.UseBorders = false;
            xrlIBAN.StylePriority.UseFont = false;
            xrlIBAN.StylePriority.UseTextAlignment = false;
            // 
            // xrlPage
            // 
            xrlPage.SizeF = new System.Drawing.SizeF(134.2977F, 12.65988F);
            xrlPage.StylePriority.UseBackColor = false;
            xrlPage.StylePriority.UseBorders = false;
            xrlPage.StylePriority.UseFont = false;
            xrlPage.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel45
            // 
            xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(507.1735F, 304.8351F);
            xrLabel45.SizeF = new System.Drawing.SizeF(131.4798F, 17.16666F);
            xrLabel45.StylePriority.UseBackColor = false;
            xrLabel45.StylePriority.UseBorders = false;
            xrLabel45.StylePriority.UseFont = false;
            xrLabel45.StylePriority.UseTextAlignment = false;
            xrLabel45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrlReportCurrency
            // 
            xrlReportCurrency.LocationFloat = new DevExpress.Utils.PointFloat(506.9461F, 292.1752F);
            xrlReportCurrency.StylePriority.UseBackColor = false;
            xrlReportCurrency.StylePriority.UseBorders = false;
            xrlReportCurrency.StylePriority.UseFont = false;
            xrlReportCurrency.StylePriority.UseTextAlignment = false;
            // 
            // xrlDocumentNumber
            // 
            xrlDocumentNumber.LocationFloat = new DevExpress.Utils.PointFloat(181.1323F, 292.1753F);
            xrlDocumentNumber.SizeF = new System.Drawing.SizeF(153.031F, 12.65982F);
            xrlDocumentNumber.StylePriority.UseBackColor = false;
            xrlDocumentNumber.StylePriority.UseBorders = false;
            xrlDocumentNumber.StylePriority.UseFont = false;
            xrlDocumentNumber.StylePriority.UsePadding = false;
            xrlDocumentNumber.StylePriority.UseTextAlignment = false;
            // 
            // xrlDocumentDate
            // 
            xrlDocumentDate.StylePriority.UseBorders = false;
            xrlDocumentDate.StylePriority.UseFont = false;
            // 
            // xrlDocumentType
            // 
            xrlDocumentType.StylePriority.UseBorders = false;
            xrlDocumentType.StylePriority.UseFont = false;
            // 
            // xrLabel5
            // 
            xrLabel5.StylePriority.UseBorders = false;
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelPaymentLine2
            // 
            xrLabelPaymentLine2.LocationFloat = new DevExpress.Utils.PointFloat(0.8950234F, 351.7278F);
            xrLabelPaymentLine2.SizeF = new System.Drawing.SizeF(333.2684F, 28.40466F);
            xrLabelPaymentLine2.StylePriority.UseBorders = false;
            xrLabelPaymentLine2.StylePriority.UseFont = false;
            xrLabelPaymentLine2.StylePriority.UseTextAlignment = false;
            // 
            // xrlPaymentType
            // 
            xrlPaymentType.LocationFloat = new DevExpress.Utils.PointFloat(0.8950281F, 322.002F);
            xrlPaymentType.SizeF = new System.Drawing.SizeF(333.2684F, 14.86298F);
            xrlPaymentType.StylePriority.UseBorders = false;
            xrlPaymentType.StylePriority.UseFont = false;
            xrlPaymentType.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel23
            // 
            xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(0.8950234F, 336.865F);
            xrLabel23.SizeF = new System.Drawing.SizeF(333.2684F, 14.86285F);
            xrLabel23.StylePriority.UseBorders = false;
            xrLabel23.StylePriority.UseFont = false;
            xrLabel23.StylePriority.UseTextAlignment = false;
            // 
            // xrlLocalBranch
            // 
            xrlLocalBranch.StylePriority.UseBorders = false;
            xrlLocalBranch.StylePriority.UseFont = false;
            // 
            // xrLabel12
            // 
            xrLabel12.StylePriority.UseBorders = false;
            xrLabel12.StylePriority.UseFont = false;
            // 
            // xrLabel13
            // 
            xrLabel13.StylePriority.UseBorders = false;
            xrLabel13.StylePriority.UseFont = false;
            // 
            // xrLabel4
            // 
            xrLabel4.StylePriority.UseBorders = false;
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelDocumentType
            // 
            xrLabelDocumentType.StylePriority.UseBorders = false;
            xrLabelDocumentType.StylePriority.UseFont= false;
            xrLabelDocumentType.StylePriority.UseTextAlignment = false;
            // 
            // xrPictureBox2
            // 
            xrPictureBox2.SizeF = new System.Drawing.SizeF(334.1634F, 194.3926F);
            xrPictureBox2.StylePriority.UsePadding = false;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.SizeF = new System.Drawing.SizeF(134.2977F, 17.16663F);
            xrPageInfo1.StylePriority.UseBorders = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel10
            // 
            xrLabel10.StylePriority.UseBorders = false;
            xrLabel10.StylePriority.UseFont = false;
            // 
            // xrLabelVatRate3
            // 
            xrLabelVatRate3.StylePriority.UseBackColor = false;
            xrLabelVatRate3.StylePriority.UseBorders = false;
            xrLabelVatRate3.StylePriority.UseFont = false;
            xrLabelVatRate3.StylePriority.UsePadding = false;
            xrLabelVatRate3.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelNetValueVatExcluded3
            // 
            xrLabelNetValueVatExcluded3.StylePriority.UseBackColor = false;
            xrLabelNetValueVatExcluded3.StylePriority.UseBorders = false;
            xrLabelNetValueVatExcluded3.StylePriority.UseFont = false;
            xrLabelNetValueVatExcluded3.StylePriority.UsePadding = false;
            xrLabelNetValueVatExcluded3.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatDescription3
            // 
            xrLabelVatDescription3.StylePriority.UseBackColor = false;
            xrLabelVatDescription3.StylePriority.UseBorders = false;
            xrLabelVatDescription3.StylePriority.UseFont = false;
            xrLabelVatDescription3.StylePriority.UsePadding = false;
            xrLabelVatDescription3.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatValue3
            // 
            xrLabelVatValue3.StylePriority.UseBackColor = false;
            xrLabelVatValue3.StylePriority.UseBorders = false;
            xrLabelVatValue3.StylePriority.UseFont = false;
            xrLabelVatValue3.StylePriority.UsePadding = false;
            xrLabelVatValue3.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatValue2
            // 
            xrLabelVatValue2.StylePriority.UseBackColor = false;
            xrLabelVatValue2.StylePriority.UseBorders = false;
            xrLabelVatValue2.StylePriority.UseFont = false;
            xrLabelVatValue2.StylePriority.UsePadding = false;
            xrLabelVatValue2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatDescription2
            // 
            xrLabelVatDescription2.StylePriority.UseBackColor = false;
            xrLabelVatDescription2.StylePriority.UseBorders = false;
            xrLabelVatDescription2.StylePriority.UseFont = false;
            xrLabelVatDescription2.StylePriority.UsePadding = false;
            xrLabelVatDescription2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelNetValueVatExcluded2
            // 
            xrLabelNetValueVatExcluded2.StylePriority.UseBackColor = false;
            xrLabelNetValueVatExcluded2.StylePriority.UseBorders = false;
            xrLabelNetValueVatExcluded2.StylePriority.UseFont = false;
            xrLabelNetValueVatExcluded2.StylePriority.UsePadding = false;
            xrLabelNetValueVatExcluded2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatRate2
            // 
            xrLabelVatRate2.StylePriority.UseBackColor = false;
            xrLabelVatRate2.StylePriority.UseBorders = false;
            xrLabelVatRate2.StylePriority.UseFont = false;
            xrLabelVatRate2.StylePriority.UsePadding = false;
            xrLabelVatRate2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatRate1
            // 
            xrLabelVatRate1.StylePriority.UseBackColor = false;
            xrLabelVatRate1.StylePriority.UseBorders = false;
            xrLabelVatRate1.StylePriority.UseFont = false;
            xrLabelVatRate1.StylePriority.UsePadding = false;
            xrLabelVatRate1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelNetValueVatExcluded1
            // 
            xrLabelNetValueVatExcluded1.StylePriority.UseBackColor = false;
            xrLabelNetValueVatExcluded1.StylePriority.UseBorders = false;
            xrLabelNetValueVatExcluded1.StylePriority.UseFont = false;
            xrLabelNetValueVatExcluded1.StylePriority.UsePadding = false;
            xrLabelNetValueVatExcluded1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatDescription1
            // 
            xrLabelVatDescription1.StylePriority.UseBackColor = false;
            xrLabelVatDescription1.StylePriority.UseBorders = false;
            xrLabelVatDescription1.StylePriority.UseFont = false;
            xrLabelVatDescription1.StylePriority.UsePadding = false;
            xrLabelVatDescription1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatValue1
            // 
            xrLabelVatValue1.StylePriority.UseBackColor = false;
            xrLabelVatValue1.StylePriority.UseBorders = false;
            xrLabelVatValue1.StylePriority.UseFont = false;
            xrLabelVatValue1.StylePriority.UsePadding = false;
            xrLabelVatValue1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatValueHeader
            // 
            xrLabelVatValueHeader.StylePriority.UseBackColor = false;
            xrLabelVatValueHeader.StylePriority.UseBorders = false;
            xrLabelVatValueHeader.StylePriority.UseFont = false;
            xrLabelVatValueHeader.StylePriority.UsePadding = false;
            xrLabelVatValueHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatDescriptionHeader
            // 
            xrLabelVatDescriptionHeader.StylePriority.UseBackColor = false;
            xrLabelVatDescriptionHeader.StylePriority.UseBorders = false;
            xrLabelVatDescriptionHeader.StylePriority.UseFont = false;
            xrLabelVatDescriptionHeader.StylePriority.UsePadding = false;
            xrLabelVatDescriptionHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelNetUnitValueVatExcludedHeader
            // 
            xrLabelNetUnitValueVatExcludedHeader.StylePriority.UseBackColor = false;
            xrLabelNetUnitValueVatExcludedHeader.StylePriority.UseBorders = false;
            xrLabelNetUnitValueVatExcludedHeader.StylePriority.UseFont = false;
            xrLabelNetUnitValueVatExcludedHeader.StylePriority.UsePadding = false;
            xrLabelNetUnitValueVatExcludedHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelVatRateHeader
            // 
            xrLabelVatRateHeader.StylePriority.UseBackColor = false;
            xrLabelVatRateHeader.StylePriority.UseBorders = false;
            xrLabelVatRateHeader.StylePriority.UseFont = false;
            xrLabelVatRateHeader.StylePriority.UsePadding = false;
            xrLabelVatRateHeader.StylePriority.UseTextAlignment = false;
            // 
            // posClientOrdersReportGetClinicalStatusTableAdapter1
            // 
            posClientOrdersReportGetClinicalStatusTableAdapter1.ClearBeforeFill = true;
            // 
            // xrLabel152
            // 
            xrLabel152.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel152.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8F);
            xrLabel152.LocationFloat = new DevExpress.Utils.PointFloat(267.0822F, 22.99999F);
            xrLabel152.Name = "xrLabel152";
            xrLabel152.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel152.SizeF = new System.Drawing.SizeF(48.47699F, 22.64651F);
            xrLabel152.StylePriority.UseBorders = false;
            xrLabel152.StylePriority.UseFont = false;
            xrLabel152.StylePriority.UseTextAlignment = false;
            xrLabel152.Text = "PRISMA";
            xrLabel152.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel54
            // 
            xrLabel54.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel54.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8F);
            xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(58.82578F, 22.99999F);
            xrLabel54.Name = "xrLabel54";
            xrLabel54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel54.SizeF = new System.Drawing.SizeF(53.16552F, 22.64657F);
            xrLabel54.StylePriority.UseBorders = false;
            xrLabel54.StylePriority.UseFont = false;
            xrLabel54.StylePriority.UseTextAlignment = false;
            xrLabel54.Text = "SFERO";
            xrLabel54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel155
            // 
            xrLabel155.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel155.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8F);
            xrLabel155.LocationFloat = new DevExpress.Utils.PointFloat(111.9912F, 22.99999F);
            xrLabel155.Name = "xrLabel155";
            xrLabel155.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel155.SizeF = new System.Drawing.SizeF(57.59946F, 22.64657F);
            xrLabel155.StylePriority.UseBorders = false;
            xrLabel155.StylePriority.UseFont = false;
            xrLabel155.StylePriority.UseTextAlignment = false;
            xrLabel155.Text = "CILINDRO";
            xrLabel155.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel56
            // 
            xrLabel56.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel56.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8F);
            xrLabel56.LocationFloat = new DevExpress.Utils.PointFloat(169.5907F, 22.99999F);
            xrLabel56.Name = "xrLabel56";
            xrLabel56.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel56.SizeF = new System.Drawing.SizeF(50.08575F, 22.64657F);
            xrLabel56.StylePriority.UseBorders = false;
            xrLabel56.StylePriority.UseFont = false;
            xrLabel56.StylePriority.UseTextAlignment = false;
            xrLabel56.Text = "ASSE";
            xrLabel56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel157
            // 
            xrLabel157.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel157.Font = new DevExpress.Drawing.DXFont("Times New Roman", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel157.LocationFloat = new DevExpress.Utils.PointFloat(9.999999F, 0F);
            xrLabel157.Name = "xrLabel157";
            xrLabel157.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel157.SizeF = new System.Drawing.SizeF(101.9913F, 23F);
            xrLabel157.StylePriority.UseBorders = false;
            xrLabel157.StylePriority.UseFont = false;
            xrLabel157.StylePriority.UseTextAlignment = false;
            xrLabel157.Text = "Prescrizione:";
            xrLabel157.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel158
            // 
            xrLabel158.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel158.Font = new DevExpress.Drawing.DXFont("Verdana", 11F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel158.LocationFloat = new DevExpress.Utils.PointFloat(133.0311F, 0F);
            xrLabel158.Name = "xrLabel158";
            xrLabel158.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            xrLabel158.SizeF = new System.Drawing.SizeF(63.51033F, 23F);
            xrLabel158.StylePriority.UseBorders = false;
            xrLabel158.StylePriority.UseFont = false;
            xrLabel158.StylePriority.UsePadding = false;
            xrLabel158.Text = "Occhiali";
            // 
            // xrLabel119
            // 
            xrLabel119.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel119.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.R_AXIS")});
            xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(169.5907F, 45.64654F);
            xrLabel119.Name = "xrLabel119";
            xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel119.SizeF = new System.Drawing.SizeF(50.08566F, 23.00001F);
            xrLabel119.StylePriority.UseBorders = false;
            xrLabel119.StylePriority.UseTextAlignment = false;
            xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel121
            // 
            xrLabel121.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel121.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.R_CYLINDER")});
            xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(111.9912F, 45.64654F);
            xrLabel121.Name = "xrLabel121";
            xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel121.SizeF = new System.Drawing.SizeF(57.59946F, 23.00001F);
            xrLabel121.StylePriority.UseBorders = false;
            xrLabel121.StylePriority.UseTextAlignment = false;
            xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel24
            // 
            xrLabel24.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel24.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.R_SPHERE")});
            xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(58.82578F, 45.64654F);
            xrLabel24.Name = "xrLabel24";
            xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel24.SizeF = new System.Drawing.SizeF(53.1655F, 23.00001F);
            xrLabel24.StylePriority.UseBorders = false;
            xrLabel24.StylePriority.UseTextAlignment = false;
            xrLabel24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel31
            // 
            xrLabel31.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel31.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.R_AxisP")});
            xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(314.4878F, 45.64667F);
            xrLabel31.Name = "xrLabel31";
            xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel31.SizeF = new System.Drawing.SizeF(48.90009F, 23.00001F);
            xrLabel31.StylePriority.UseBorders = false;
            xrLabel31.StylePriority.UseTextAlignment = false;
            xrLabel31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel136
            // 
            xrLabel136.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel136.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.L_AXIS")});
            xrLabel136.LocationFloat = new DevExpress.Utils.PointFloat(169.5907F, 68.6466F);
            xrLabel136.Name = "xrLabel136";
            xrLabel136.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel136.SizeF = new System.Drawing.SizeF(50.08568F, 23F);
            xrLabel136.StylePriority.UseBorders = false;
            xrLabel136.StylePriority.UseTextAlignment = false;
            xrLabel136.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel38
            // 
            xrLabel38.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel38.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.L_CYLINDER")});
            xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(111.9912F, 68.6466F);
            xrLabel38.Name = "xrLabel38";
            xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel38.SizeF = new System.Drawing.SizeF(57.59946F, 23F);
            xrLabel38.StylePriority.UseBorders = false;
            xrLabel38.StylePriority.UseTextAlignment = false;
            xrLabel38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel41
            // 
            xrLabel41.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel41.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.L_SPHERE")});
            xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(58.82578F, 68.6466F);
            xrLabel41.Name = "xrLabel41";
            xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel41.SizeF = new System.Drawing.SizeF(53.16552F, 23F);
            xrLabel41.StylePriority.UseBorders = false;
            xrLabel41.StylePriority.UseTextAlignment = false;
            xrLabel41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel47
            // 
            xrLabel47.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel47.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.L_PRISM1")});
            xrLabel47.LocationFloat = new DevExpress.Utils.PointFloat(267.0822F, 68.6466F);
            xrLabel47.Name = "xrLabel47";
            xrLabel47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel47.SizeF = new System.Drawing.SizeF(47.40558F, 23F);
            xrLabel47.StylePriority.UseBorders = false;
            xrLabel47.StylePriority.UseTextAlignment = false;
            xrLabel47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel148
            // 
            xrLabel148.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel148.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.L_AxisP")});
            xrLabel148.LocationFloat = new DevExpress.Utils.PointFloat(314.4878F, 68.6466F);
            xrLabel148.Name = "xrLabel148";
            xrLabel148.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel148.SizeF = new System.Drawing.SizeF(48.90005F, 23F);
            xrLabel148.StylePriority.UseBorders = false;
            xrLabel148.StylePriority.UseTextAlignment = false;
            xrLabel148.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel149
            // 
            xrLabel149.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabel149.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel149.LocationFloat = new DevExpress.Utils.PointFloat(9.999999F, 45.64654F);
            xrLabel149.Name = "xrLabel149";
            xrLabel149.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel149.SizeF = new System.Drawing.SizeF(42.30161F, 17.79737F);
            xrLabel149.StylePriority.UseBorders = false;
            xrLabel149.StylePriority.UseFont = false;
            xrLabel149.StylePriority.UseTextAlignment = false;
            xrLabel149.Text = "O.D.";
            xrLabel149.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel26
            // 
            xrLabel26.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel26.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.R_PRISM1")});
            xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(267.0822F, 45.64667F);
            xrLabel26.Name = "xrLabel26";
            xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel26.SizeF = new System.Drawing.SizeF(47.40558F, 23F);
            xrLabel26.StylePriority.UseBorders = false;
            xrLabel26.StylePriority.UseTextAlignment = false;
            xrLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel151
            // 
            xrLabel151.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel151.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8F);
            xrLabel151.LocationFloat = new DevExpress.Utils.PointFloat(315.5592F, 22.99999F);
            xrLabel151.Name = "xrLabel151";
            xrLabel151.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel151.SizeF = new System.Drawing.SizeF(47.82874F, 22.64657F);
            xrLabel151.StylePriority.UseBorders = false;
            xrLabel151.StylePriority.UseFont = false;
            xrLabel151.StylePriority.UseTextAlignment = false;
            xrLabel151.Text = "ASSE P.";
            xrLabel151.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel74
            // 
            xrLabel74.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel74.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8F);
            xrLabel74.LocationFloat = new DevExpress.Utils.PointFloat(219.6765F, 22.99999F);
            xrLabel74.Name = "xrLabel74";
            xrLabel74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel74.SizeF = new System.Drawing.SizeF(47.40572F, 22.80538F);
            xrLabel74.StylePriority.UseBorders = false;
            xrLabel74.StylePriority.UseFont = false;
            xrLabel74.StylePriority.UseTextAlignment = false;
            xrLabel74.Text = "ADD";
            xrLabel74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel68
            // 
            xrLabel68.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel68.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.L_ADD")});
            xrLabel68.LocationFloat = new DevExpress.Utils.PointFloat(219.6765F, 68.75243F);
            xrLabel68.Name = "xrLabel68";
            xrLabel68.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel68.SizeF = new System.Drawing.SizeF(47.40567F, 22.894F);
            xrLabel68.StylePriority.UseBorders = false;
            xrLabel68.StylePriority.UseTextAlignment = false;
            xrLabel68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel64
            // 
            xrLabel64.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel64.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.ReportRows_POSClientOrdersReportGetClinicalStatus.R_ADD")});
            xrLabel64.LocationFloat = new DevExpress.Utils.PointFloat(219.6765F, 45.80544F);
            xrLabel64.Name = "xrLabel64";
            xrLabel64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel64.SizeF = new System.Drawing.SizeF(47.40567F, 22.84111F);
            xrLabel64.StylePriority.UseBorders = false;
            xrLabel64.StylePriority.UseTextAlignment = false;
            xrLabel64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel50
            // 
            xrLabel50.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabel50.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(9.999999F, 71.73911F);
            xrLabel50.Name = "xrLabel50";
            xrLabel50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel50.SizeF = new System.Drawing.SizeF(42.30161F, 17.79737F);
            xrLabel50.StylePriority.UseBorders = false;
            xrLabel50.StylePriority.UseFont = false;
            xrLabel50.StylePriority.UseTextAlignment = false;
            xrLabel50.Text = "O.S.";
            xrLabel50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel25
            // 
            xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabel25.Font = new DevExpress.Drawing.DXFont("Times New Roman", 12F, DevExpress.Drawing.DXFontStyle.Italic);
            xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(375.0763F, 68.75253F);
            xrLabel25.Name = "xrLabel25";
            xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel25.SizeF = new System.Drawing.SizeF(349.1219F, 22.89407F);
            xrLabel25.StylePriority.UseBorders = false;
            xrLabel25.StylePriority.UseFont = false;
            xrLabel25.StylePriority.UseTextAlignment = false;
            xrLabel25.Text = "Dispositivo medico con marcatura CE";
            xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel146
            // 
            xrLabel146.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSClientOrdersReportGetClinicalStatus.GlassesType")});
            xrLabel146.Font = new DevExpress.Drawing.DXFont("Verdana", 11F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel146.LocationFloat = new DevExpress.Utils.PointFloat(196.5414F, 0F);
            xrLabel146.Name = "xrLabel146";
            xrLabel146.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel146.SizeF = new System.Drawing.SizeF(509.375F, 23F);
            xrLabel146.StylePriority.UseFont = false;
            xrLabel146.StylePriority.UseTextAlignment = false;
            xrLabel146.Text = "xrLabel46";
            xrLabel146.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel146,
            xrLabel24,
            xrLabel148,
            xrLabel47,
            xrLabel41,
            xrLabel38,
            xrLabel136,
            xrLabel31,
            xrLabel121,
            xrLabel151,
            xrLabel119,
            xrLabel158,
            xrLabel157,
            xrLabel56,
            xrLabel155,
            xrLabel54,
            xrLabel152,
            xrLabel26,
            xrLabel64,
            xrLabel68,
            xrLabel74,
            xrLabel25,
            xrLabel50,
            xrLabel149});
            GroupFooter1.HeightF = 95.83296F;
            GroupFooter1.KeepTogether = true;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(GroupFooter1_BeforePrint);
            // 
            // xrLabel1
            // 
            xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportRows.Product")});
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Verdana", 7F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(1.659576F, 0.0001271566F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(123.5143F, 15F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCrossBandBox1
            // 
            xrCrossBandBox1.BorderWidth = 1F;
            xrCrossBandBox1.EndBand = GroupFooter1;
            xrCrossBandBox1.EndPointFloat = new DevExpress.Utils.PointFloat(1.12499F, 93.59452F);
            xrCrossBandBox1.LocationFloat = new DevExpress.Utils.PointFloat(1.12499F, 0F);
            xrCrossBandBox1.Name = "xrCrossBandBox1";
            xrCrossBandBox1.StartBand = GroupHeader1;
            xrCrossBandBox1.StartPointFloat = new DevExpress.Utils.PointFloat(1.12499F, 0F);
            xrCrossBandBox1.WidthF = 773.1154F;
            // 
            // TempClinicalGlassesInvoiceReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            Detail,
            TopMargin,
            BottomMargin,
            PageHeader,
            ReportFooter,
            GroupHeader1,
            GroupFooter1});
            CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            xrCrossBandBox1});
            DataAdapter = posClientOrdersReportGetClinicalStatusTableAdapter1;
            Margins = new DevExpress.Drawing.DXMargins(45F, 29F, 14F, 23F);
            Version = "15.2";
            Controls.SetChildIndex(GroupFooter1, 0);
            Controls.SetChildIndex(GroupHeader1, 0);
            Controls.SetChildIndex(ReportFooter, 0);
            Controls.SetChildIndex(PageHeader, 0);
            Controls.SetChildIndex(BottomMargin, 0);
            Controls.SetChildIndex(TopMargin, 0);
            Controls.SetChildIndex(Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(reservationsDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
