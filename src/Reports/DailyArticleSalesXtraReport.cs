/*
 * Builds a printable sales report for one day, grouped by product family, for the current store
 * and cash register. The constructor lays out the report bands and stores the date. LoadReport
 * fills the dataset table the report is bound to, using that date with the store and register from
 * PosApp. PrintPreview then opens a ribbon preview dialog. While rendering, two BeforePrint
 * handlers stamp the current time and may reformat product codes.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using BbcCore;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using NorvoVik.DataSources;

#endregion

namespace NorvoVik.Reports;

public partial class DailyArticleSalesXtraReport : XtraReport
{
    private IContainer components = null;

    /// <summary>
    /// Used only as the date parameter of the fill query in LoadReport; no label prints it.
    /// </summary>
    private readonly DateTime day;

    private DetailBand Detail;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private ReportHeaderBand ReportHeader;
    private XRLabel xrLabelStore;
    private XRLabel xrLabel1;
    private PageHeaderBand PageHeader;
    private XRLabel xrLabelQtaRiv;
    private XRLabel xrLabelQta;
    private XRLabel xrLabelSerie;
    private XRLabel xrLabelDescription;
    private XRLabel xrLabelColor;
    private XRLabel xrLabelSize;
    private XRLabel xrLabel2;
    private XRLabel xrLabelProductSubfamily;
    private XRLine xrLine1;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableCell xrTableCell2;
    private XRTableCell xrTableCell4;
    private XRTableCell xrTableCell7;
    private XRTableCell xrTableCell5;
    private XRTableCell xrTableCell6;
    private XRTableCell xrTableCell3;
    private PageFooterBand PageFooter;
    private XRLine xrLine2;
    private XRPageInfo xrPageInfo1;
    private XRLabel xrLabel49;
    private DailyArticleSalesDataSet dailyArticleSalesDataSet1;
    private DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetInfoTableAdapter dailySalesGetInfoTableAdapter;
    private CalculatedField calculatedFieldStoreCodeAndName;
    private GroupHeaderBand GroupHeader1;
    private DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetReportHeadersAndRowsTableAdapter dailySalesGetReportHeadersAndRowsTableAdapter1;

    public DailyArticleSalesXtraReport(DateTime date)
    {
        InitializeComponent();
        day = date;
    }

    public void LoadReport()
    {
        // ClearBeforeFill is true, so each call replaces the table's rows rather than appending to
        // them.
        dailySalesGetReportHeadersAndRowsTableAdapter1.Fill(dailyArticleSalesDataSet1.DailySalesGetReportHeadersAndRows, PosApp.StoreId, PosApp.CashRegister, day);
    }

    public void PrintPreview()
    {
        try
        {
            using (var pt = new ReportPrintTool(this, false))
            {
                pt.ShowRibbonPreviewDialog();
            }
        }
        catch (Exception ex)
        {
            // Any error while building or showing the preview goes to ErrorHandling and is not
            // rethrown to the caller.
            ErrorHandling.HandleException(ex);
        }
    }

    private void xrLabel49_BeforePrint(object sender, CancelEventArgs e)
    {
        // Shows the moment of printing, not the report day.
        xrLabel49.Text = $"{DateTime.Now:dd.MM.yyyy HH:mm}";
    }

    private void xrLabel2_BeforePrint(object sender, CancelEventArgs e)
    {
        try
        {
            // Dots are added only when the client name, compared in upper case, matches this
            // value.
            if (PosApp.ClientName.ToUpper() == "VELRAVIA")
            {
                var sbCode = new StringBuilder(xrLabel2.Text);
                if (sbCode.Length > 8)
                {
                    // For "123456789", the first insert gives "123.456789" and the second gives
                    // "123.45678.9", because index 9 is counted after the first dot. Codes of 8
                    // characters or fewer are left as they are.
                    sbCode.Insert(3, ".");
                    sbCode.Insert(9, ".");
                }

                xrLabel2.Text = sbCode.ToString();
            }
        }
        catch (Exception ex)
        {
            ErrorHandling.HandleException(ex);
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
    /// Binds each detail label to a column of DailySalesGetReportHeadersAndRows. It groups rows by
    /// ProductFamily in ascending order and builds the store title from StoreCode and StoreName.
    /// </summary>
    private void InitializeComponent()
    {
            Detail = new DetailBand();
            xrLabelQtaRiv = new XRLabel();
            xrLabelQta = new XRLabel();
            xrLabelSerie = new XRLabel();
            xrLabelDescription = new XRLabel();
            xrLabelColor = new XRLabel();
            xrLabelSize = new XRLabel();
            xrLabel2 = new XRLabel();
            xrLabelProductSubfamily = new XRLabel();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            ReportHeader = new ReportHeaderBand();
            xrLabelStore = new XRLabel();
            xrLabel1 = new XRLabel();
            xrLabel49 = new XRLabel();
            PageHeader = new PageHeaderBand();
            xrLine1 = new XRLine();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            PageFooter = new PageFooterBand();
            xrLine2 = new XRLine();
            xrPageInfo1 = new XRPageInfo();
            dailyArticleSalesDataSet1 = new DailyArticleSalesDataSet();
            dailySalesGetInfoTableAdapter = new DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetInfoTableAdapter();
            calculatedFieldStoreCodeAndName = new CalculatedField();
            GroupHeader1 = new GroupHeaderBand();
            dailySalesGetReportHeadersAndRowsTableAdapter1 = new DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetReportHeadersAndRowsTableAdapter();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)dailyArticleSalesDataSet1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrLabelQtaRiv, xrLabelQta, xrLabelSerie, xrLabelDescription, xrLabelColor, xrLabelSize, xrLabel2 });
            Detail.HeightF = 18.44364F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelQtaRiv
            // 
            xrLabelQtaRiv.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabelQtaRiv.BorderWidth = 0.8F;
            xrLabelQtaRiv.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.StoreAvailableStockQuantity") });
            xrLabelQtaRiv.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelQtaRiv.LocationFloat = new DevExpress.Utils.PointFloat(697.7839F, 0F);
            xrLabelQtaRiv.Name = "xrLabelQtaRiv";
            xrLabelQtaRiv.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelQtaRiv.SizeF = new System.Drawing.SizeF(37.76044F, 13.65196F);
            xrLabelQtaRiv.StylePriority.UseBorders = false;
            xrLabelQtaRiv.StylePriority.UseBorderWidth = false;
            xrLabelQtaRiv.StylePriority.UseFont = false;
            xrLabelQtaRiv.StylePriority.UseTextAlignment = false;
            xrLabelQtaRiv.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelQta
            // 
            xrLabelQta.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabelQta.BorderWidth = 0.8F;
            xrLabelQta.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.Quantity", "{0:n0}") });
            xrLabelQta.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelQta.LocationFloat = new DevExpress.Utils.PointFloat(650.0079F, 0F);
            xrLabelQta.Name = "xrLabelQta";
            xrLabelQta.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelQta.SizeF = new System.Drawing.SizeF(38.62494F, 13.65196F);
            xrLabelQta.StylePriority.UseBorders = false;
            xrLabelQta.StylePriority.UseBorderWidth = false;
            xrLabelQta.StylePriority.UseFont = false;
            xrLabelQta.StylePriority.UseTextAlignment = false;
            xrLabelQta.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelSerie
            // 
            xrLabelSerie.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.LinkageName") });
            xrLabelSerie.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelSerie.LocationFloat = new DevExpress.Utils.PointFloat(501.3281F, 0F);
            xrLabelSerie.Name = "xrLabelSerie";
            xrLabelSerie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelSerie.SizeF = new System.Drawing.SizeF(148.6798F, 13.65196F);
            xrLabelSerie.StylePriority.UseFont = false;
            // 
            // xrLabelDescription
            // 
            xrLabelDescription.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.Description") });
            xrLabelDescription.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelDescription.LocationFloat = new DevExpress.Utils.PointFloat(284.9932F, 0F);
            xrLabelDescription.Name = "xrLabelDescription";
            xrLabelDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelDescription.SizeF = new System.Drawing.SizeF(216.335F, 13.65196F);
            xrLabelDescription.StylePriority.UseFont = false;
            // 
            // xrLabelColor
            // 
            xrLabelColor.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.ColorName") });
            xrLabelColor.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelColor.LocationFloat = new DevExpress.Utils.PointFloat(131.453F, 0F);
            xrLabelColor.Name = "xrLabelColor";
            xrLabelColor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelColor.SizeF = new System.Drawing.SizeF(121.2661F, 13.65196F);
            xrLabelColor.StylePriority.UseFont = false;
            // 
            // xrLabelSize
            // 
            xrLabelSize.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.SizeName") });
            xrLabelSize.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelSize.LocationFloat = new DevExpress.Utils.PointFloat(252.7191F, 0F);
            xrLabelSize.Name = "xrLabelSize";
            xrLabelSize.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelSize.SizeF = new System.Drawing.SizeF(32.274F, 13.65196F);
            xrLabelSize.StylePriority.UseFont = false;
            // 
            // xrLabel2
            // 
            xrLabel2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.ProductCode") });
            xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(9.99999F, 0F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(121.453F, 13.65196F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.BeforePrint += xrLabel2_BeforePrint;
            // 
            // xrLabelProductSubfamily
            // 
            xrLabelProductSubfamily.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.ProductFamily") });
            xrLabelProductSubfamily.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelProductSubfamily.LocationFloat = new DevExpress.Utils.PointFloat(9.99999F, 0F);
            xrLabelProductSubfamily.Name = "xrLabelProductSubfamily";
            xrLabelProductSubfamily.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelProductSubfamily.SizeF = new System.Drawing.SizeF(439.0196F, 17.79167F);
            xrLabelProductSubfamily.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 45F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 40F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabelStore, xrLabel1, xrLabel49 });
            ReportHeader.HeightF = 32.29167F;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelStore
            // 
            xrLabelStore.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "DailySalesGetReportHeadersAndRows.calculatedFieldStoreCodeAndName") });
            xrLabelStore.Font = new DevExpress.Drawing.DXFont("Times New Roman", 20.25F, DevExpress.Drawing.DXFontStyle.Bold | DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelStore.LocationFloat = new DevExpress.Utils.PointFloat(172.9766F, 0F);
            xrLabelStore.Name = "xrLabelStore";
            xrLabelStore.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelStore.SizeF = new System.Drawing.SizeF(419.8594F, 28.125F);
            xrLabelStore.StylePriority.UseFont = false;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 20.25F, DevExpress.Drawing.DXFontStyle.Bold | DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(9.999999F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(150.086F, 28.125F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.Text = "VENDUTO";
            // 
            // xrLabel49
            // 
            xrLabel49.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel49.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(603.961F, 9.291665F);
            xrLabel49.Name = "xrLabel49";
            xrLabel49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel49.SizeF = new System.Drawing.SizeF(131.5833F, 13F);
            xrLabel49.StylePriority.UseBorders = false;
            xrLabel49.StylePriority.UseFont = false;
            xrLabel49.StylePriority.UseTextAlignment = false;
            xrLabel49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel49.BeforePrint += xrLabel49_BeforePrint;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { xrLine1, xrTable1 });
            PageHeader.HeightF = 32.29166F;
            PageHeader.Name = "PageHeader";
            // 
            // xrLine1
            // 
            xrLine1.BorderColor = System.Drawing.Color.Black;
            xrLine1.ForeColor = System.Drawing.Color.MediumBlue;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(9.999999F, 25.95311F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(733.5443F, 4.281252F);
            xrLine1.StylePriority.UseBorderColor = false;
            xrLine1.StylePriority.UseForeColor = false;
            // 
            // xrTable1
            // 
            xrTable1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(9.999996F, 0.8906269F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            xrTable1.SizeF = new System.Drawing.SizeF(725.5444F, 25F);
            xrTable1.StylePriority.UseFont = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2, xrTableCell4, xrTableCell7, xrTableCell5, xrTableCell6, xrTableCell3 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 1D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Text = "Articolo";
            xrTableCell1.Weight = 1.2145301536507795D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Text = "Descr Colore";
            xrTableCell2.Weight = 1.212661298594329D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Text = "Tag.";
            xrTableCell4.Weight = 0.32274017537969013D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Text = "Descr Articolo";
            xrTableCell7.Weight = 2.1633496790824838D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Text = "Serie";
            xrTableCell5.Weight = 1.4567975173742722D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.StylePriority.UseTextAlignment = false;
            xrTableCell6.Text = "Qtà";
            xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell6.Weight = 0.41625003646023484D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Text = "Qtà Esist";
            xrTableCell3.Weight = 0.4691152520977327D;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] { xrLine2, xrPageInfo1 });
            PageFooter.HeightF = 19.99999F;
            PageFooter.Name = "PageFooter";
            // 
            // xrLine2
            // 
            xrLine2.BorderColor = System.Drawing.Color.Black;
            xrLine2.ForeColor = System.Drawing.Color.LightGray;
            xrLine2.LineWidth = 2F;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(10.28638F, 1.499999F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new System.Drawing.SizeF(724.2579F, 4.281251F);
            xrLine2.StylePriority.UseBorderColor = false;
            xrLine2.StylePriority.UseForeColor = false;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 7F);
            xrPageInfo1.Format = "Page {0} of {1}";
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(678.086F, 6.999993F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.SizeF = new System.Drawing.SizeF(57.45837F, 13F);
            xrPageInfo1.StylePriority.UseFont = false;
            // 
            // dailyArticleSalesDataSet1
            // 
            dailyArticleSalesDataSet1.DataSetName = "DailyArticleSalesDataSet";
            dailyArticleSalesDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dailySalesGetInfoTableAdapter
            // 
            dailySalesGetInfoTableAdapter.ClearBeforeFill = true;
            // 
            // calculatedFieldStoreCodeAndName
            // 
            calculatedFieldStoreCodeAndName.DataMember = "DailySalesGetReportHeadersAndRows";
            calculatedFieldStoreCodeAndName.Expression = "[StoreCode] + ' ' +[StoreName]";
            calculatedFieldStoreCodeAndName.Name = "calculatedFieldStoreCodeAndName";
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] { xrLabelProductSubfamily });
            GroupHeader1.GroupFields.AddRange(new GroupField[] { new GroupField("ProductFamily", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
            GroupHeader1.HeightF = 24.01961F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // dailySalesGetReportHeadersAndRowsTableAdapter1
            // 
            dailySalesGetReportHeadersAndRowsTableAdapter1.ClearBeforeFill = true;
            // 
            // DailyArticleSalesXtraReport
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, ReportHeader, PageHeader, PageFooter, GroupHeader1 });
            CalculatedFields.AddRange(new CalculatedField[] { calculatedFieldStoreCodeAndName });
            DataAdapter = dailySalesGetReportHeadersAndRowsTableAdapter1;
            DataMember = "DailySalesGetReportHeadersAndRows";
            DataSource = dailyArticleSalesDataSet1;
            Margins = new DevExpress.Drawing.DXMargins(39F, 43F, 45F, 40F);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "15.2";
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)dailyArticleSalesDataSet1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
}
