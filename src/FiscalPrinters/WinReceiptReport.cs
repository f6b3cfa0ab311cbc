/*
 * Prints a receipt on a narrow custom page through the DevExpress XtraReports designer model. The
 * header holds centred store-contact labels between two star rules, and a right-placed "EUR"
 * label. Each row of the dataset's WinReceiptRecords table prints one Lucida Console detail line
 * from RecordText, and a formatting rule enlarges and bolds rows whose FontBold is true. The
 * footer holds a QR code bound to the barcode parameter, then a closing message.
 */
using DevExpress.XtraPrinting.BarCode;

namespace NorvoVik.FiscalPrinters
{
    public class WinReceiptReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent also wires BeforePrint, so every instance reloads its header texts
        /// from settings.
        /// </summary>
        public WinReceiptReport()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Runs on each print, replacing the header and footer label texts with stored settings
        /// looked up again every time. The fourth argument of each call matches that label's text
        /// in InitializeComponent.
        /// </summary>
        private void WinReceiptReport_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.xrLabelStoreName.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine1", null, "The first Line of the WinReceiptReport(Store Name)", "YOUR STORE NAME", false, null, null, null);
            this.xrLabelCompanyName.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine2", null, "The second Line of the WinReceiptReport(Company Name)", "Sample Plaza", false, null, null, null);
            this.xrLabelAddressLine1.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine3", null, "The third Line of the WinReceiptReport(Address Line 1)", "100 Example Road", false, null, null, null);
            this.xrLabelAddressLine2.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine4", null, "The fourth Line of the WinReceiptReport(Address Line 2)", "Unit 10, Exampleville, ZZ 00000", false, null, null, null);
            this.xrLabelPhone.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine5", null, "The fifth Line of the WinReceiptReport(Phone)", "[123] 456-7890", false, null, null, null);
            this.xrLabelEmail.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine6", null, "The sixth Line of the WinReceiptReport(Email)", "office@yourStore.com", false, null, null, null);
            this.xrLabelWeb.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine7", null, "The seventh Line of the WinReceiptReport(Web Address)", "www.yourstore.com", false, null, null, null);
            this.xrLabelFacebook.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceiptReportLine8", null, "The eighth Line of the WinReceiptReport(Facebook)", "facebook.com-YourStore", false, null, null, null);
            // This key does not follow the WinReceiptReportLine1 to Line8 pattern, so stored data
            // must use it exactly as written.
            this.xrLabelReceiptFooter.Text = NorvoVik.PosApp.GetSettingFromDataBase("WinReceipFooter", null, "The footer of the WinReceiptReport", "Thank you!", false, null, null, null);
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
        /// Dpi 254 with ReportUnit TenthsOfAMillimeter puts every size in tenths of a millimetre.
        /// PageWidth 753 minus margins 44 and 6 leaves 703, and the detail label ends at 19 + 666 =
        /// 685.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ruleBoldSize13d5 = new DevExpress.XtraReports.UI.FormattingRule();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFacebook = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWeb = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPhone = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAddressLine2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAddressLine1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelStoreName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEmail = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.barcode = new DevExpress.XtraReports.Parameters.Parameter();
            this.mainPosDataSet = new NorvoVik.DataSources.MainPosDataSet();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabelReceiptFooter = new DevExpress.XtraReports.UI.XRLabel();
            this.xrBarCode1 = new DevExpress.XtraReports.UI.XRBarCode();
            ((System.ComponentModel.ISupportInitialize)(this.mainPosDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 40.21666F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WinReceiptRecords.RecordText")});
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new DevExpress.Drawing.DXFont("Lucida Console", 8.5F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(238)))});
            this.xrLabel2.FormattingRules.Add(this.ruleBoldSize13d5);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(19.00006F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(665.9999F, 40.21666F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "xrLabel2";
            // 
            // ruleBoldSize13d5
            // 
            this.ruleBoldSize13d5.Condition = "[FontBold]";
            this.ruleBoldSize13d5.Formatting.Font = new DevExpress.Drawing.DXFont("Times New Roman", 13.5F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(238)))});
            this.ruleBoldSize13d5.Name = "ruleBoldSize13d5";
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 14F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel15
            // 
            this.xrLabel15.Dpi = 254F;
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(33.81664F, 320.0633F);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(651.1834F, 30.63879F);
            this.xrLabel15.Text = "*************************************";
            // 
            // xrLabelFacebook
            // 
            this.xrLabelFacebook.Dpi = 254F;
            this.xrLabelFacebook.LocationFloat = new DevExpress.Utils.PointFloat(33.81682F, 284.5033F);
            this.xrLabelFacebook.Name = "xrLabelFacebook";
            this.xrLabelFacebook.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelFacebook.SizeF = new System.Drawing.SizeF(651.1831F, 35.56003F);
            this.xrLabelFacebook.StylePriority.UseTextAlignment = false;
            this.xrLabelFacebook.Text = "facebook.com-YourStore";
            this.xrLabelFacebook.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelWeb
            // 
            this.xrLabelWeb.Dpi = 254F;
            this.xrLabelWeb.LocationFloat = new DevExpress.Utils.PointFloat(33.81674F, 248.9433F);
            this.xrLabelWeb.Name = "xrLabelWeb";
            this.xrLabelWeb.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelWeb.SizeF = new System.Drawing.SizeF(651.1832F, 35.56003F);
            this.xrLabelWeb.StylePriority.UseTextAlignment = false;
            this.xrLabelWeb.Text = "www.yourstore.com";
            this.xrLabelWeb.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelPhone
            // 
            this.xrLabelPhone.Dpi = 254F;
            this.xrLabelPhone.LocationFloat = new DevExpress.Utils.PointFloat(33.81664F, 177.8233F);
            this.xrLabelPhone.Name = "xrLabelPhone";
            this.xrLabelPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelPhone.SizeF = new System.Drawing.SizeF(651.1832F, 35.55998F);
            this.xrLabelPhone.StylePriority.UseTextAlignment = false;
            this.xrLabelPhone.Text = "[123] 456-7890";
            this.xrLabelPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelAddressLine2
            // 
            this.xrLabelAddressLine2.Dpi = 254F;
            this.xrLabelAddressLine2.LocationFloat = new DevExpress.Utils.PointFloat(33.81682F, 142.2633F);
            this.xrLabelAddressLine2.Name = "xrLabelAddressLine2";
            this.xrLabelAddressLine2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelAddressLine2.SizeF = new System.Drawing.SizeF(651.1833F, 35.55997F);
            this.xrLabelAddressLine2.StylePriority.UseTextAlignment = false;
            this.xrLabelAddressLine2.Text = "Unit 10, Exampleville, ZZ 00000";
            this.xrLabelAddressLine2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelAddressLine1
            // 
            this.xrLabelAddressLine1.Dpi = 254F;
            this.xrLabelAddressLine1.LocationFloat = new DevExpress.Utils.PointFloat(33.81674F, 106.7033F);
            this.xrLabelAddressLine1.Name = "xrLabelAddressLine1";
            this.xrLabelAddressLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelAddressLine1.SizeF = new System.Drawing.SizeF(651.1832F, 35.56003F);
            this.xrLabelAddressLine1.StylePriority.UseTextAlignment = false;
            this.xrLabelAddressLine1.Text = "100 Example Road";
            this.xrLabelAddressLine1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelCompanyName
            // 
            this.xrLabelCompanyName.Dpi = 254F;
            this.xrLabelCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(33.81664F, 71.14335F);
            this.xrLabelCompanyName.Name = "xrLabelCompanyName";
            this.xrLabelCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelCompanyName.SizeF = new System.Drawing.SizeF(651.1834F, 35.56001F);
            this.xrLabelCompanyName.StylePriority.UseTextAlignment = false;
            this.xrLabelCompanyName.Text = "Sample Plaza";
            this.xrLabelCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelStoreName
            // 
            this.xrLabelStoreName.Dpi = 254F;
            this.xrLabelStoreName.LocationFloat = new DevExpress.Utils.PointFloat(33.81664F, 35.58334F);
            this.xrLabelStoreName.Name = "xrLabelStoreName";
            this.xrLabelStoreName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelStoreName.SizeF = new System.Drawing.SizeF(651.1834F, 35.56F);
            this.xrLabelStoreName.StylePriority.UseTextAlignment = false;
            this.xrLabelStoreName.Text = "YOUR STORE NAME";
            this.xrLabelStoreName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelEmail
            // 
            this.xrLabelEmail.Dpi = 254F;
            this.xrLabelEmail.LocationFloat = new DevExpress.Utils.PointFloat(33.81664F, 213.3833F);
            this.xrLabelEmail.Name = "xrLabelEmail";
            this.xrLabelEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelEmail.SizeF = new System.Drawing.SizeF(651.1834F, 35.56001F);
            this.xrLabelEmail.StylePriority.UseTextAlignment = false;
            this.xrLabelEmail.Text = "office@yourStore.com";
            this.xrLabelEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Dpi = 254F;
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(33.81664F, 4.944587F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(651.1834F, 30.63875F);
            this.xrLabel6.Text = "*************************************";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Lucida Console", 8.5F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(602.7149F, 355.565F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(82.28522F, 35.56F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "EUR";
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 67F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // barcode
            // 
            this.barcode.Description = "Barcode";
            this.barcode.Name = "barcode";
            // 
            // mainPosDataSet
            // 
            this.mainPosDataSet.DataSetName = "MainPosDataSet";
            this.mainPosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ReportHeader
            // 
            this.ReportHeader.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.ReportHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelStoreName,
            this.xrLabel6,
            this.xrLabelEmail,
            this.xrLabel1,
            this.xrLabelCompanyName,
            this.xrLabelAddressLine1,
            this.xrLabelAddressLine2,
            this.xrLabelPhone,
            this.xrLabelWeb,
            this.xrLabelFacebook,
            this.xrLabel15});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 391.125F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.StylePriority.UseBorderDashStyle = false;
            this.ReportHeader.StylePriority.UseBorders = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelReceiptFooter,
            this.xrBarCode1});
            this.ReportFooter.Dpi = 254F;
            this.ReportFooter.HeightF = 280F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabelReceiptFooter
            // 
            this.xrLabelReceiptFooter.Dpi = 254F;
            this.xrLabelReceiptFooter.LocationFloat = new DevExpress.Utils.PointFloat(14.81683F, 219.1466F);
            this.xrLabelReceiptFooter.Name = "xrLabelReceiptFooter";
            this.xrLabelReceiptFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelReceiptFooter.SizeF = new System.Drawing.SizeF(651.1833F, 47.41327F);
            this.xrLabelReceiptFooter.StylePriority.UseTextAlignment = false;
            this.xrLabelReceiptFooter.Text = "Thank you!";
            this.xrLabelReceiptFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrBarCode1
            // 
            this.xrBarCode1.AutoModule = true;
            this.xrBarCode1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.barcode, "Text", "")});
            this.xrBarCode1.Dpi = 254F;
            this.xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(14.81684F, 0F);
            this.xrBarCode1.Module = 6F;
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode1.SizeF = new System.Drawing.SizeF(659.0453F, 204.8228F);
            this.xrBarCode1.Symbology = qrCodeGenerator1;
            // 
            // WinReceiptReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.DataMember = "WinReceiptRecords";
            this.DataSource = this.mainPosDataSet;
            this.Dpi = 254F;
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.ruleBoldSize13d5});
            this.Margins = new DevExpress.Drawing.DXMargins(44F, 6F, 14F, 67F);
            this.PageColor = System.Drawing.Color.Empty;
            this.PageHeight = 1524;
            this.PageWidth = 753;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.barcode});
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.SnapGridSize = 10F;
            this.Version = "15.2";
            this.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.WinReceiptReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.mainPosDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFacebook;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWeb;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAddressLine2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAddressLine1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompanyName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelStoreName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmail;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        /// <summary>
        /// Report DataSource with DataMember WinReceiptRecords; the Detail band repeats once per
        /// row.
        /// </summary>
        private DataSources.MainPosDataSet mainPosDataSet;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.FormattingRule ruleBoldSize13d5;
        /// <summary>
        /// RequestParameters is false, so no prompt appears; the caller must set this value for the
        /// QR code to show receipt data.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter barcode;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReceiptFooter;
    }
}
