/*
 * Defines a printable DevExpress report for one fiscal day close. It shows App values under the
 * theoretical heading beside a second column, headed revealed, which holds Rev values for several
 * rows. The rows cover department sales with VAT rates, cash, checks, tickets and card payments.
 * The constructor first builds every band, label, binding, calculated field and formatting rule in
 * InitializeComponent, then swaps the designer's fixed captions for resource strings. Every
 * binding reads the POSFiscalDayClosesGetReportHeaders table of the typed dataset, which
 * FillReportDataSource loads, so callers construct the report, fill it, then preview or print.
 */
#pragma warning disable 1591

namespace NorvoVik.Reports {
    /// <summary>
    /// InitializeComponent sets DataSource to closeFiscalDayDataSet1 and DataMember to
    /// POSFiscalDayClosesGetReportHeaders, so the detail band repeats once per row of that table.
    /// </summary>
    public class CloseFiscalDayReport : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Holds all value rows, laid out top to bottom as departments, cash, checks, tickets, then
        /// cards, with the captions at x ≈ 24 and the two value columns at x ≈ 243 and x ≈ 344.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVendutoReparto;
        /// <summary>
        /// The Fiscale labels sit in the right column, on the same vertical positions as the
        /// matching Video and VAT-rate labels.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR1Fiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR2Fiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR3Fiscale;
        /// <summary>
        /// A right-aligned caption placed left of the two total cells on the row at y ≈ 87.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel VRTotal;
        /// <summary>
        /// Bound to calculatedFieldTotalAppVat rather than to a table column, so it shows the sum
        /// of the four App department values.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotaleVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR4Video;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR3Video;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR2Video;
        /// <summary>
        /// Unlike its siblings, which use "{0:n2}", this binding uses "{0:#.00}", so 1234.5 prints
        /// as "1234.50" with no group separator and 0.5 prints as ".50".
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR1Video;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiiContati;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVendutoContate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFondoCassa;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFondoCassaVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVendutoContateVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiiContatiVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSpesePVVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiAssegniVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVendutoAssegniVideo;
        /// <summary>
        /// Shows AppCloseDayCash in bold; formattingRuleCloseDayCash shades it together with
        /// xrLabel21.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiiContatiFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVendutoContateVideoFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFondoCassaFiscal;
        /// <summary>
        /// Shows RevCloseDayCash, the right-hand partner of xrLabel17 on the cash end-of-day row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVendutoFiscal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiAssegniFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSpesePVFiscale;
        /// <summary>
        /// Horizontal separators: xrLine1 closes the department block, xrLine2 the cash block,
        /// xrLine3 the check block and xrLine4 the ticket block.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVR4Fiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotaleFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVendutoAssegni;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelContanteFineGiorno;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiAssegni;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiTicketFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTicketFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTicketVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelxrLabelVersamentiTicketVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTicket;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVersamentiTicket;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTicketFineGiorno;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTicketFineGiornoVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTicketFineGiornoFiscale;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAssegniFineGiornoFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAssegniFineGiornoVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAssegniFineGiorno;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCartaCreditoManuale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelBancomatManual;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCartaCreditoManualeVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelBancomatManualVideo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelBancomatManualFiscale;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCartaCreditoManualeFiscale;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        /// <summary>
        /// Typed dataset that owns the POSFiscalDayClosesGetReportHeaders table read by every
        /// binding and rule.
        /// </summary>
        private DataSources.CloseFiscalDayDataSet closeFiscalDayDataSet1;
        private DataSources.CloseFiscalDayDataSetTableAdapters.FDCLoadFiscalDayTableAdapter fDCLoadFiscalDayTableAdapter;
        /// <summary>
        /// Fills the headers table; ClearBeforeFill is true, so each fill replaces the earlier rows
        /// instead of adding to them.
        /// </summary>
        private DataSources.CloseFiscalDayDataSetTableAdapters.POSFiscalDayClosesGetReportHeadersTableAdapter posFiscalDayClosesGetReportHeadersTableAdapter1;
        /// <summary>
        /// VAT-rate labels use "{0:0.00%}", which multiplies by 100, so a stored 0.22 prints as
        /// "22.00%".
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelVAtRate4;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVatRate3;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVatRate2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelVatRate1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRevCreditCardSella;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRevDebitCardSella;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAppDebitCardSella;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAppCreditCardSella;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDebitCardSella;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCreditCardSella;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAppCreditCardUnicredit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAppDebitCardUnicredit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRevDebitCardUnicredit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRevCreditCardUnicredit;
        /// <summary>
        /// Sums AppFiscalDepartmentValue1 through 4; with values 100, 50, 20 and 0, it gives 170,
        /// shown as "170.00".
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField calculatedFieldTotalAppVat;
        /// <summary>
        /// Same sum over the four RevFiscalDepartmentValue columns, bound to xrLabelTotaleFiscale.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField calculatedFieldTotalRevVat;
        /// <summary>
        /// Each rule compares an App column with its Rev column for the current row and sets a
        /// LightCoral background on every label it is attached to when they differ; with App 500
        /// and Rev 480 both cells turn coral, while with equal values neither changes.
        /// </summary>
        private DevExpress.XtraReports.UI.FormattingRule formattingRuleCloseDayCash;
        /// <summary>
        /// Also sets a transparent border colour when its condition holds.
        /// </summary>
        private DevExpress.XtraReports.UI.FormattingRule formattingRuleSalesCash;
        private DevExpress.XtraReports.UI.FormattingRule formattingRuleCloseDayTicket;
        private DevExpress.XtraReports.UI.FormattingRule formattingRuleCloseDayCheck;
        /// <summary>
        /// Repeats on every page with the header image, the close date, the store name and address
        /// block, and the two column headings.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        /// <summary>
        /// Bound to DocumentHeaderImage, with an embedded resource image as the design-time
        /// picture, centred without scaling.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        /// <summary>
        /// Heading centred over the App value column at x ≈ 243.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        /// <summary>
        /// Heading centred over the right value column at x ≈ 345.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        /// <summary>
        /// Shows FiscalDayCloseDate as a two-digit day, abbreviated month name and two-digit year,
        /// beside the xrLabel3 caption.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public CloseFiscalDayReport() {
            // Creates all the report's controls; every step after this relies on them existing.
            InitializeComponent();
            
            // Must follow InitializeComponent, because the labels it writes to are null until then
            // and the designer's Italian texts would otherwise remain.
            SetCaptions();
            
        }
        #endregion

        #region SetCaptions
        /// <summary>
        /// Sets the captions.
        /// </summary>
        private void SetCaptions() {
            // Each caption comes from the generated Properties.Resources class, so the printed
            // text follows that class's culture lookup.
            this.xrLabel3.Text = Properties.Resources.GeneralDate;
            this.xrLabel9.Text = Properties.Resources.GeneralLocalUnit;
            this.xrLabel1.Text = Properties.Resources.GeneralTheoretical;
            this.xrLabelVendutoReparto.Text = Properties.Resources.GeneralSalesReport;
            this.VRTotal.Text = Properties.Resources.GeneralTotal;
            // Several captions reuse strings from the close-fiscal-day user control, so the report
            // and that screen show the same wording.
            this.xrLabelFondoCassa.Text = Properties.Resources.CloseFiscalDayUserControl_labelUserControlCaption_Text;
            this.xrLabelVendutoContate.Text = Properties.Resources.GeneralCashSales;
            this.xrLabelVersamentiiContati.Text = Properties.Resources.GeneralCashPayments;
            this.xrLabel25.Text = Properties.Resources.SubMenuOtherActionsStoreExpenses;
            this.xrLabelContanteFineGiorno.Text = Properties.Resources.CloseDay1;
            this.xrLabelAssegniFineGiorno.Text = Properties.Resources.CloseDay2;
            this.xrLabelTicketFineGiorno.Text = Properties.Resources.CloseDay3;
            this.xrLabelVendutoAssegni.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl3_Text;
            this.xrLabelVersamentiAssegni.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl12_Text;
            this.xrLabelTicket.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl13_Text;
            this.xrLabelVersamentiTicket.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl6_Text;
            this.xrLabelCreditCardSella.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl10_Text;
            this.xrLabel7.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl11_Text;
            this.xrLabelDebitCardSella.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl7_Text;
            this.xrLabel8.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl9_Text;
            this.xrLabelBancomatManual.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl21_Text;
            this.xrLabelCartaCreditoManuale.Text = Properties.Resources.CloseFiscalDayUserControl_labelControl20_Text;
            this.xrLabel2.Text = Properties.Resources.GeneralRevealed;
        }
        #endregion

        #region FillReportDataSource
        /// <summary>
        /// Fills the report data source.
        /// </summary>
        /// <param name="fiscalDayCloseId">The fiscal day close identifier.</param>
        public void FillReportDataSource(System.Guid? fiscalDayCloseId) {
            // Loads the header row or rows for the given close into the table the report binds to;
            // the nullable id is passed to the adapter as is.
            posFiscalDayClosesGetReportHeadersTableAdapter1.Fill(closeFiscalDayDataSet1.POSFiscalDayClosesGetReportHeaders, fiscalDayCloseId);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Lets the XtraReport base release its bands and controls.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseFiscalDayReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAppCreditCardUnicredit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAppDebitCardUnicredit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRevDebitCardUnicredit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRevCreditCardUnicredit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRevCreditCardSella = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRevDebitCardSella = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAppDebitCardSella = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAppCreditCardSella = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDebitCardSella = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCreditCardSella = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVAtRate4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVatRate3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVatRate2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVatRate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCartaCreditoManuale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBancomatManual = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCartaCreditoManualeVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBancomatManualVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBancomatManualFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCartaCreditoManualeFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelVersamentiTicketFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTicketFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTicketVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelxrLabelVersamentiTicketVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTicket = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVersamentiTicket = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTicketFineGiorno = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTicketFineGiornoVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.formattingRuleCloseDayTicket = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrLabelTicketFineGiornoFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelAssegniFineGiornoFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.formattingRuleCloseDayCheck = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrLabelAssegniFineGiornoVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelAssegniFineGiorno = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVersamentiAssegni = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVendutoAssegni = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelContanteFineGiorno = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVersamentiiContati = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVendutoContate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFondoCassa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFondoCassaVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVendutoContateVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.formattingRuleSalesCash = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrLabelVersamentiiContatiVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSpesePVVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVersamentiAssegniVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVendutoAssegniVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.formattingRuleCloseDayCash = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrLabelVersamentiiContatiFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVendutoContateVideoFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFondoCassaFiscal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVendutoFiscal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVersamentiAssegniFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSpesePVFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelVR4Fiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotaleFiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVR1Fiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVR2Fiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVR3Fiscale = new DevExpress.XtraReports.UI.XRLabel();
            this.VRTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotaleVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVR4Video = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVR3Video = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVR2Video = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVR1Video = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelVendutoReparto = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.closeFiscalDayDataSet1 = new NorvoVik.DataSources.CloseFiscalDayDataSet();
            this.fDCLoadFiscalDayTableAdapter = new NorvoVik.DataSources.CloseFiscalDayDataSetTableAdapters.FDCLoadFiscalDayTableAdapter();
            this.posFiscalDayClosesGetReportHeadersTableAdapter1 = new NorvoVik.DataSources.CloseFiscalDayDataSetTableAdapters.POSFiscalDayClosesGetReportHeadersTableAdapter();
            this.calculatedFieldTotalAppVat = new DevExpress.XtraReports.UI.CalculatedField();
            this.calculatedFieldTotalRevVat = new DevExpress.XtraReports.UI.CalculatedField();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalDayDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel7,
            this.xrLabel8,
            this.xrLabelAppCreditCardUnicredit,
            this.xrLabelAppDebitCardUnicredit,
            this.xrLabelRevDebitCardUnicredit,
            this.xrLabelRevCreditCardUnicredit,
            this.xrLabelRevCreditCardSella,
            this.xrLabelRevDebitCardSella,
            this.xrLabelAppDebitCardSella,
            this.xrLabelAppCreditCardSella,
            this.xrLabelDebitCardSella,
            this.xrLabelCreditCardSella,
            this.xrLabelVAtRate4,
            this.xrLabelVatRate3,
            this.xrLabelVatRate2,
            this.xrLabelVatRate1,
            this.xrLabelCartaCreditoManuale,
            this.xrLabelBancomatManual,
            this.xrLabelCartaCreditoManualeVideo,
            this.xrLabelBancomatManualVideo,
            this.xrLabelBancomatManualFiscale,
            this.xrLabelCartaCreditoManualeFiscale,
            this.xrLine4,
            this.xrLabelVersamentiTicketFiscale,
            this.xrLabelTicketFiscale,
            this.xrLabelTicketVideo,
            this.xrLabelxrLabelVersamentiTicketVideo,
            this.xrLabelTicket,
            this.xrLabelVersamentiTicket,
            this.xrLabelTicketFineGiorno,
            this.xrLabelTicketFineGiornoVideo,
            this.xrLabelTicketFineGiornoFiscale,
            this.xrLine3,
            this.xrLabelAssegniFineGiornoFiscale,
            this.xrLabelAssegniFineGiornoVideo,
            this.xrLabelAssegniFineGiorno,
            this.xrLabelVersamentiAssegni,
            this.xrLabelVendutoAssegni,
            this.xrLine2,
            this.xrLabelContanteFineGiorno,
            this.xrLabel25,
            this.xrLabelVersamentiiContati,
            this.xrLabelVendutoContate,
            this.xrLabelFondoCassa,
            this.xrLabelFondoCassaVideo,
            this.xrLabelVendutoContateVideo,
            this.xrLabelVersamentiiContatiVideo,
            this.xrLabelSpesePVVideo,
            this.xrLabelVersamentiAssegniVideo,
            this.xrLabelVendutoAssegniVideo,
            this.xrLabel17,
            this.xrLabelVersamentiiContatiFiscale,
            this.xrLabelVendutoContateVideoFiscale,
            this.xrLabelFondoCassaFiscal,
            this.xrLabel21,
            this.xrLabelVendutoFiscal,
            this.xrLabelVersamentiAssegniFiscale,
            this.xrLabelSpesePVFiscale,
            this.xrLine1,
            this.xrLabelVR4Fiscale,
            this.xrLabelTotaleFiscale,
            this.xrLabelVR1Fiscale,
            this.xrLabelVR2Fiscale,
            this.xrLabelVR3Fiscale,
            this.VRTotal,
            this.xrLabelTotaleVideo,
            this.xrLabelVR4Video,
            this.xrLabelVR3Video,
            this.xrLabelVR2Video,
            this.xrLabelVR1Video,
            this.xrLabelVendutoReparto});
            this.Detail.HeightF = 483.0518F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseTextAlignment = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 411.6337F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(122.9955F, 17.08786F);
            this.xrLabel7.Text = "C. Credito col. 2";
            // 
            // xrLabel8
            // 
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 390.3564F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(122.996F, 17.08783F);
            this.xrLabel8.Text = "Bancomat col. 2";
            // 
            // xrLabelAppCreditCardUnicredit
            // 
            this.xrLabelAppCreditCardUnicredit.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelAppCreditCardUnicredit.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCreditCardUnicredit", "{0:n2}")});
            this.xrLabelAppCreditCardUnicredit.LocationFloat = new DevExpress.Utils.PointFloat(242.6229F, 411.6337F);
            this.xrLabelAppCreditCardUnicredit.Name = "xrLabelAppCreditCardUnicredit";
            this.xrLabelAppCreditCardUnicredit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAppCreditCardUnicredit.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelAppCreditCardUnicredit.StylePriority.UseBorders = false;
            // 
            // xrLabelAppDebitCardUnicredit
            // 
            this.xrLabelAppDebitCardUnicredit.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelAppDebitCardUnicredit.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesDebitCardUnicredit", "{0:n2}")});
            this.xrLabelAppDebitCardUnicredit.LocationFloat = new DevExpress.Utils.PointFloat(242.6229F, 390.3564F);
            this.xrLabelAppDebitCardUnicredit.Name = "xrLabelAppDebitCardUnicredit";
            this.xrLabelAppDebitCardUnicredit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAppDebitCardUnicredit.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelAppDebitCardUnicredit.StylePriority.UseBorders = false;
            // 
            // xrLabelRevDebitCardUnicredit
            // 
            this.xrLabelRevDebitCardUnicredit.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelRevDebitCardUnicredit.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesDebitCardUnicredit", "{0:n2}")});
            this.xrLabelRevDebitCardUnicredit.LocationFloat = new DevExpress.Utils.PointFloat(342.4822F, 390.3564F);
            this.xrLabelRevDebitCardUnicredit.Name = "xrLabelRevDebitCardUnicredit";
            this.xrLabelRevDebitCardUnicredit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRevDebitCardUnicredit.SizeF = new System.Drawing.SizeF(90.70944F, 17.08783F);
            this.xrLabelRevDebitCardUnicredit.StylePriority.UseBorders = false;
            // 
            // xrLabelRevCreditCardUnicredit
            // 
            this.xrLabelRevCreditCardUnicredit.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelRevCreditCardUnicredit.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCreditCardUnicredit", "{0:n2}")});
            this.xrLabelRevCreditCardUnicredit.LocationFloat = new DevExpress.Utils.PointFloat(342.4822F, 411.6337F);
            this.xrLabelRevCreditCardUnicredit.Name = "xrLabelRevCreditCardUnicredit";
            this.xrLabelRevCreditCardUnicredit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRevCreditCardUnicredit.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelRevCreditCardUnicredit.StylePriority.UseBorders = false;
            // 
            // xrLabelRevCreditCardSella
            // 
            this.xrLabelRevCreditCardSella.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelRevCreditCardSella.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCreditCardSella", "{0:n2}")});
            this.xrLabelRevCreditCardSella.LocationFloat = new DevExpress.Utils.PointFloat(342.4822F, 369.0792F);
            this.xrLabelRevCreditCardSella.Name = "xrLabelRevCreditCardSella";
            this.xrLabelRevCreditCardSella.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRevCreditCardSella.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelRevCreditCardSella.StylePriority.UseBorders = false;
            // 
            // xrLabelRevDebitCardSella
            // 
            this.xrLabelRevDebitCardSella.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelRevDebitCardSella.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesDebitCardSella", "{0:n2}")});
            this.xrLabelRevDebitCardSella.LocationFloat = new DevExpress.Utils.PointFloat(344.1719F, 347.802F);
            this.xrLabelRevDebitCardSella.Name = "xrLabelRevDebitCardSella";
            this.xrLabelRevDebitCardSella.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRevDebitCardSella.SizeF = new System.Drawing.SizeF(90.70944F, 17.08783F);
            this.xrLabelRevDebitCardSella.StylePriority.UseBorders = false;
            // 
            // xrLabelAppDebitCardSella
            // 
            this.xrLabelAppDebitCardSella.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelAppDebitCardSella.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesDebitCardSella", "{0:n2}")});
            this.xrLabelAppDebitCardSella.LocationFloat = new DevExpress.Utils.PointFloat(242.6229F, 347.802F);
            this.xrLabelAppDebitCardSella.Name = "xrLabelAppDebitCardSella";
            this.xrLabelAppDebitCardSella.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAppDebitCardSella.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelAppDebitCardSella.StylePriority.UseBorders = false;
            // 
            // xrLabelAppCreditCardSella
            // 
            this.xrLabelAppCreditCardSella.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelAppCreditCardSella.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCreditCardSella", "{0:n2}")});
            this.xrLabelAppCreditCardSella.LocationFloat = new DevExpress.Utils.PointFloat(242.6229F, 369.0792F);
            this.xrLabelAppCreditCardSella.Name = "xrLabelAppCreditCardSella";
            this.xrLabelAppCreditCardSella.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAppCreditCardSella.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelAppCreditCardSella.StylePriority.UseBorders = false;
            // 
            // xrLabelDebitCardSella
            // 
            this.xrLabelDebitCardSella.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 347.802F);
            this.xrLabelDebitCardSella.Name = "xrLabelDebitCardSella";
            this.xrLabelDebitCardSella.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDebitCardSella.SizeF = new System.Drawing.SizeF(111.1711F, 17.08784F);
            this.xrLabelDebitCardSella.Text = "Bancomat col. 1";
            // 
            // xrLabelCreditCardSella
            // 
            this.xrLabelCreditCardSella.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 369.0792F);
            this.xrLabelCreditCardSella.Name = "xrLabelCreditCardSella";
            this.xrLabelCreditCardSella.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCreditCardSella.SizeF = new System.Drawing.SizeF(122.9955F, 17.08786F);
            this.xrLabelCreditCardSella.Text = "C. Credito col. 1";
            // 
            // xrLabelVAtRate4
            // 
            this.xrLabelVAtRate4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentVatRate4", "{0:0.00%}")});
            this.xrLabelVAtRate4.LocationFloat = new DevExpress.Utils.PointFloat(194.3132F, 68.12006F);
            this.xrLabelVAtRate4.Name = "xrLabelVAtRate4";
            this.xrLabelVAtRate4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVAtRate4.SizeF = new System.Drawing.SizeF(49.99994F, 17.08784F);
            // 
            // xrLabelVatRate3
            // 
            this.xrLabelVatRate3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentVatRate3", "{0:0.00%}")});
            this.xrLabelVatRate3.LocationFloat = new DevExpress.Utils.PointFloat(194.3132F, 48.74671F);
            this.xrLabelVatRate3.Name = "xrLabelVatRate3";
            this.xrLabelVatRate3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVatRate3.SizeF = new System.Drawing.SizeF(49.99994F, 17.08784F);
            // 
            // xrLabelVatRate2
            // 
            this.xrLabelVatRate2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentVatRate2", "{0:0.00%}")});
            this.xrLabelVatRate2.LocationFloat = new DevExpress.Utils.PointFloat(194.3132F, 29.37336F);
            this.xrLabelVatRate2.Name = "xrLabelVatRate2";
            this.xrLabelVatRate2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVatRate2.SizeF = new System.Drawing.SizeF(49.99994F, 17.08784F);
            // 
            // xrLabelVatRate1
            // 
            this.xrLabelVatRate1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentVatRate1", "{0:0.00%}")});
            this.xrLabelVatRate1.LocationFloat = new DevExpress.Utils.PointFloat(194.3132F, 10.00001F);
            this.xrLabelVatRate1.Name = "xrLabelVatRate1";
            this.xrLabelVatRate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVatRate1.SizeF = new System.Drawing.SizeF(49.99994F, 17.08784F);
            // 
            // xrLabelCartaCreditoManuale
            // 
            this.xrLabelCartaCreditoManuale.LocationFloat = new DevExpress.Utils.PointFloat(23.71629F, 454.1883F);
            this.xrLabelCartaCreditoManuale.Name = "xrLabelCartaCreditoManuale";
            this.xrLabelCartaCreditoManuale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCartaCreditoManuale.SizeF = new System.Drawing.SizeF(122.9955F, 17.08786F);
            this.xrLabelCartaCreditoManuale.Text = "C. Credito Manuale";
            // 
            // xrLabelBancomatManual
            // 
            this.xrLabelBancomatManual.LocationFloat = new DevExpress.Utils.PointFloat(23.71629F, 432.9109F);
            this.xrLabelBancomatManual.Name = "xrLabelBancomatManual";
            this.xrLabelBancomatManual.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBancomatManual.SizeF = new System.Drawing.SizeF(111.1711F, 17.08784F);
            this.xrLabelBancomatManual.Text = "Bancomat Manuale";
            // 
            // xrLabelCartaCreditoManualeVideo
            // 
            this.xrLabelCartaCreditoManualeVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelCartaCreditoManualeVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCreditCardManual", "{0:n2}")});
            this.xrLabelCartaCreditoManualeVideo.LocationFloat = new DevExpress.Utils.PointFloat(242.6233F, 454.1882F);
            this.xrLabelCartaCreditoManualeVideo.Name = "xrLabelCartaCreditoManualeVideo";
            this.xrLabelCartaCreditoManualeVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCartaCreditoManualeVideo.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelCartaCreditoManualeVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelBancomatManualVideo
            // 
            this.xrLabelBancomatManualVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelBancomatManualVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesDebitCardManual", "{0:n2}")});
            this.xrLabelBancomatManualVideo.LocationFloat = new DevExpress.Utils.PointFloat(242.6233F, 432.9109F);
            this.xrLabelBancomatManualVideo.Name = "xrLabelBancomatManualVideo";
            this.xrLabelBancomatManualVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBancomatManualVideo.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelBancomatManualVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelBancomatManualFiscale
            // 
            this.xrLabelBancomatManualFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelBancomatManualFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesDebitCardManual", "{0:n2}")});
            this.xrLabelBancomatManualFiscale.LocationFloat = new DevExpress.Utils.PointFloat(342.4827F, 432.9109F);
            this.xrLabelBancomatManualFiscale.Name = "xrLabelBancomatManualFiscale";
            this.xrLabelBancomatManualFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBancomatManualFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08783F);
            this.xrLabelBancomatManualFiscale.StylePriority.UseBorders = false;
            // 
            // xrLabelCartaCreditoManualeFiscale
            // 
            this.xrLabelCartaCreditoManualeFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelCartaCreditoManualeFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCreditCardManual", "{0:n2}")});
            this.xrLabelCartaCreditoManualeFiscale.LocationFloat = new DevExpress.Utils.PointFloat(342.4827F, 454.1883F);
            this.xrLabelCartaCreditoManualeFiscale.Name = "xrLabelCartaCreditoManualeFiscale";
            this.xrLabelCartaCreditoManualeFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCartaCreditoManualeFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelCartaCreditoManualeFiscale.StylePriority.UseBorders = false;
            // 
            // xrLine4
            // 
            this.xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(15.4062F, 343.3829F);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new System.Drawing.SizeF(421.1652F, 4.419006F);
            // 
            // xrLabelVersamentiTicketFiscale
            // 
            this.xrLabelVersamentiTicketFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVersamentiTicketFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppDepositsTicket", "{0:n2}")});
            this.xrLabelVersamentiTicketFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.172F, 306.4379F);
            this.xrLabelVersamentiTicketFiscale.Name = "xrLabelVersamentiTicketFiscale";
            this.xrLabelVersamentiTicketFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiTicketFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelVersamentiTicketFiscale.StylePriority.UseBorders = false;
            // 
            // xrLabelTicketFiscale
            // 
            this.xrLabelTicketFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelTicketFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesTicket", "{0:n2}")});
            this.xrLabelTicketFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.172F, 285.4683F);
            this.xrLabelTicketFiscale.Name = "xrLabelTicketFiscale";
            this.xrLabelTicketFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTicketFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08783F);
            this.xrLabelTicketFiscale.StylePriority.UseBorders = false;
            // 
            // xrLabelTicketVideo
            // 
            this.xrLabelTicketVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelTicketVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesTicket", "{0:n2}")});
            this.xrLabelTicketVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3127F, 285.4683F);
            this.xrLabelTicketVideo.Name = "xrLabelTicketVideo";
            this.xrLabelTicketVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTicketVideo.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelTicketVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelxrLabelVersamentiTicketVideo
            // 
            this.xrLabelxrLabelVersamentiTicketVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelxrLabelVersamentiTicketVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppDepositsTicket", "{0:n2}")});
            this.xrLabelxrLabelVersamentiTicketVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3127F, 306.4379F);
            this.xrLabelxrLabelVersamentiTicketVideo.Name = "xrLabelxrLabelVersamentiTicketVideo";
            this.xrLabelxrLabelVersamentiTicketVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelxrLabelVersamentiTicketVideo.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelxrLabelVersamentiTicketVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelTicket
            // 
            this.xrLabelTicket.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 285.4683F);
            this.xrLabelTicket.Name = "xrLabelTicket";
            this.xrLabelTicket.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTicket.SizeF = new System.Drawing.SizeF(111.1711F, 17.08784F);
            this.xrLabelTicket.Text = "Ticket";
            // 
            // xrLabelVersamentiTicket
            // 
            this.xrLabelVersamentiTicket.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 306.4379F);
            this.xrLabelVersamentiTicket.Name = "xrLabelVersamentiTicket";
            this.xrLabelVersamentiTicket.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiTicket.SizeF = new System.Drawing.SizeF(122.9955F, 17.08786F);
            this.xrLabelVersamentiTicket.Text = "Versamenti Ticket";
            // 
            // xrLabelTicketFineGiorno
            // 
            this.xrLabelTicketFineGiorno.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelTicketFineGiorno.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 326.295F);
            this.xrLabelTicketFineGiorno.Name = "xrLabelTicketFineGiorno";
            this.xrLabelTicketFineGiorno.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTicketFineGiorno.SizeF = new System.Drawing.SizeF(122.9955F, 17.08786F);
            this.xrLabelTicketFineGiorno.StylePriority.UseFont = false;
            this.xrLabelTicketFineGiorno.Text = "Ticket Fine Giorno";
            // 
            // xrLabelTicketFineGiornoVideo
            // 
            this.xrLabelTicketFineGiornoVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelTicketFineGiornoVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppCloseDayTicket", "{0:n2}")});
            this.xrLabelTicketFineGiornoVideo.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelTicketFineGiornoVideo.FormattingRules.Add(this.formattingRuleCloseDayTicket);
            this.xrLabelTicketFineGiornoVideo.LocationFloat = new DevExpress.Utils.PointFloat(219.8195F, 326.295F);
            this.xrLabelTicketFineGiornoVideo.Name = "xrLabelTicketFineGiornoVideo";
            this.xrLabelTicketFineGiornoVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTicketFineGiornoVideo.SizeF = new System.Drawing.SizeF(113.5135F, 17.08786F);
            this.xrLabelTicketFineGiornoVideo.StylePriority.UseBorders = false;
            this.xrLabelTicketFineGiornoVideo.StylePriority.UseFont = false;
            // 
            // formattingRuleCloseDayTicket
            // 
            this.formattingRuleCloseDayTicket.Condition = "[AppCloseDayTicket] != [RevCloseDayTicket]";
            this.formattingRuleCloseDayTicket.DataMember = "POSFiscalDayClosesGetReportHeaders";
            this.formattingRuleCloseDayTicket.Formatting.BackColor = System.Drawing.Color.LightCoral;
            this.formattingRuleCloseDayTicket.Name = "formattingRuleCloseDayTicket";
            // 
            // xrLabelTicketFineGiornoFiscale
            // 
            this.xrLabelTicketFineGiornoFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelTicketFineGiornoFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevCloseDayTicket", "{0:n2}")});
            this.xrLabelTicketFineGiornoFiscale.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelTicketFineGiornoFiscale.FormattingRules.Add(this.formattingRuleCloseDayTicket);
            this.xrLabelTicketFineGiornoFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1719F, 326.295F);
            this.xrLabelTicketFineGiornoFiscale.Name = "xrLabelTicketFineGiornoFiscale";
            this.xrLabelTicketFineGiornoFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTicketFineGiornoFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelTicketFineGiornoFiscale.StylePriority.UseBorders = false;
            this.xrLabelTicketFineGiornoFiscale.StylePriority.UseFont = false;
            // 
            // xrLine3
            // 
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(15.4062F, 281.0492F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(421.1657F, 4.419128F);
            // 
            // xrLabelAssegniFineGiornoFiscale
            // 
            this.xrLabelAssegniFineGiornoFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelAssegniFineGiornoFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevCloseDayCheck", "{0:n2}")});
            this.xrLabelAssegniFineGiornoFiscale.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelAssegniFineGiornoFiscale.FormattingRules.Add(this.formattingRuleCloseDayCheck);
            this.xrLabelAssegniFineGiornoFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.172F, 263.9613F);
            this.xrLabelAssegniFineGiornoFiscale.Name = "xrLabelAssegniFineGiornoFiscale";
            this.xrLabelAssegniFineGiornoFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAssegniFineGiornoFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelAssegniFineGiornoFiscale.StylePriority.UseBorders = false;
            this.xrLabelAssegniFineGiornoFiscale.StylePriority.UseFont = false;
            // 
            // formattingRuleCloseDayCheck
            // 
            this.formattingRuleCloseDayCheck.Condition = "[AppCloseDayCheck] != [RevCloseDayCheck]";
            this.formattingRuleCloseDayCheck.DataMember = "POSFiscalDayClosesGetReportHeaders";
            this.formattingRuleCloseDayCheck.Formatting.BackColor = System.Drawing.Color.LightCoral;
            this.formattingRuleCloseDayCheck.Name = "formattingRuleCloseDayCheck";
            // 
            // xrLabelAssegniFineGiornoVideo
            // 
            this.xrLabelAssegniFineGiornoVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelAssegniFineGiornoVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppCloseDayCheck", "{0:n2}")});
            this.xrLabelAssegniFineGiornoVideo.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelAssegniFineGiornoVideo.FormattingRules.Add(this.formattingRuleCloseDayCheck);
            this.xrLabelAssegniFineGiornoVideo.LocationFloat = new DevExpress.Utils.PointFloat(219.8196F, 263.9613F);
            this.xrLabelAssegniFineGiornoVideo.Name = "xrLabelAssegniFineGiornoVideo";
            this.xrLabelAssegniFineGiornoVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAssegniFineGiornoVideo.SizeF = new System.Drawing.SizeF(113.5135F, 17.08786F);
            this.xrLabelAssegniFineGiornoVideo.StylePriority.UseBorders = false;
            this.xrLabelAssegniFineGiornoVideo.StylePriority.UseFont = false;
            // 
            // xrLabelAssegniFineGiorno
            // 
            this.xrLabelAssegniFineGiorno.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelAssegniFineGiorno.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 263.9613F);
            this.xrLabelAssegniFineGiorno.Name = "xrLabelAssegniFineGiorno";
            this.xrLabelAssegniFineGiorno.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAssegniFineGiorno.SizeF = new System.Drawing.SizeF(122.9955F, 17.08786F);
            this.xrLabelAssegniFineGiorno.StylePriority.UseFont = false;
            this.xrLabelAssegniFineGiorno.Text = "Assegni Fine Giorno";
            // 
            // xrLabelVersamentiAssegni
            // 
            this.xrLabelVersamentiAssegni.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 244.1045F);
            this.xrLabelVersamentiAssegni.Name = "xrLabelVersamentiAssegni";
            this.xrLabelVersamentiAssegni.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiAssegni.SizeF = new System.Drawing.SizeF(122.9955F, 17.08786F);
            this.xrLabelVersamentiAssegni.Text = "Versamenti Assegni";
            // 
            // xrLabelVendutoAssegni
            // 
            this.xrLabelVendutoAssegni.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 223.1347F);
            this.xrLabelVendutoAssegni.Name = "xrLabelVendutoAssegni";
            this.xrLabelVendutoAssegni.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVendutoAssegni.SizeF = new System.Drawing.SizeF(111.1711F, 17.08784F);
            this.xrLabelVendutoAssegni.Text = "Venduto Assegni";
            // 
            // xrLine2
            // 
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(15.4062F, 212.4861F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(421.1657F, 2F);
            // 
            // xrLabelContanteFineGiorno
            // 
            this.xrLabelContanteFineGiorno.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelContanteFineGiorno.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 195.3982F);
            this.xrLabelContanteFineGiorno.Name = "xrLabelContanteFineGiorno";
            this.xrLabelContanteFineGiorno.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelContanteFineGiorno.SizeF = new System.Drawing.SizeF(134.8198F, 17.08784F);
            this.xrLabelContanteFineGiorno.StylePriority.UseFont = false;
            this.xrLabelContanteFineGiorno.Text = "Contante Fine Giorno";
            // 
            // xrLabel25
            // 
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 175.263F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel25.SizeF = new System.Drawing.SizeF(111.1711F, 17.08784F);
            this.xrLabel25.Text = "Spese PV";
            // 
            // xrLabelVersamentiiContati
            // 
            this.xrLabelVersamentiiContati.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 155.1278F);
            this.xrLabelVersamentiiContati.Name = "xrLabelVersamentiiContati";
            this.xrLabelVersamentiiContati.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiiContati.SizeF = new System.Drawing.SizeF(122.9954F, 17.08784F);
            this.xrLabelVersamentiiContati.Text = "Versamenti Contante";
            // 
            // xrLabelVendutoContate
            // 
            this.xrLabelVendutoContate.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 134.9926F);
            this.xrLabelVendutoContate.Name = "xrLabelVendutoContate";
            this.xrLabelVendutoContate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVendutoContate.SizeF = new System.Drawing.SizeF(111.1711F, 17.08784F);
            this.xrLabelVendutoContate.Text = "Venduto Contante";
            // 
            // xrLabelFondoCassa
            // 
            this.xrLabelFondoCassa.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 114.8574F);
            this.xrLabelFondoCassa.Name = "xrLabelFondoCassa";
            this.xrLabelFondoCassa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFondoCassa.SizeF = new System.Drawing.SizeF(122.996F, 17.08784F);
            this.xrLabelFondoCassa.Text = "Fondo Cassa:";
            // 
            // xrLabelFondoCassaVideo
            // 
            this.xrLabelFondoCassaVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelFondoCassaVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppOpenDayCash", "{0:n2}")});
            this.xrLabelFondoCassaVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3128F, 114.8574F);
            this.xrLabelFondoCassaVideo.Name = "xrLabelFondoCassaVideo";
            this.xrLabelFondoCassaVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFondoCassaVideo.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelFondoCassaVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelVendutoContateVideo
            // 
            this.xrLabelVendutoContateVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVendutoContateVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCash", "{0:n2}")});
            this.xrLabelVendutoContateVideo.FormattingRules.Add(this.formattingRuleSalesCash);
            this.xrLabelVendutoContateVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3128F, 134.9926F);
            this.xrLabelVendutoContateVideo.Name = "xrLabelVendutoContateVideo";
            this.xrLabelVendutoContateVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVendutoContateVideo.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelVendutoContateVideo.StylePriority.UseBorders = false;
            this.xrLabelVendutoContateVideo.StylePriority.UsePadding = false;
            // 
            // formattingRuleSalesCash
            // 
            this.formattingRuleSalesCash.Condition = "[AppSalesCash] != [RevSalesCash]";
            this.formattingRuleSalesCash.DataMember = "POSFiscalDayClosesGetReportHeaders";
            this.formattingRuleSalesCash.Formatting.BackColor = System.Drawing.Color.LightCoral;
            this.formattingRuleSalesCash.Formatting.BorderColor = System.Drawing.Color.Transparent;
            this.formattingRuleSalesCash.Name = "formattingRuleSalesCash";
            // 
            // xrLabelVersamentiiContatiVideo
            // 
            this.xrLabelVersamentiiContatiVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVersamentiiContatiVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppDepositsCash", "{0:n2}")});
            this.xrLabelVersamentiiContatiVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3128F, 155.1278F);
            this.xrLabelVersamentiiContatiVideo.Name = "xrLabelVersamentiiContatiVideo";
            this.xrLabelVersamentiiContatiVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiiContatiVideo.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelVersamentiiContatiVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelSpesePVVideo
            // 
            this.xrLabelSpesePVVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelSpesePVVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppExpensesCash", "{0:n2}")});
            this.xrLabelSpesePVVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3128F, 175.263F);
            this.xrLabelSpesePVVideo.Name = "xrLabelSpesePVVideo";
            this.xrLabelSpesePVVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSpesePVVideo.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelSpesePVVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelVersamentiAssegniVideo
            // 
            this.xrLabelVersamentiAssegniVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVersamentiAssegniVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppDepositsCheck", "{0:n2}")});
            this.xrLabelVersamentiAssegniVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3129F, 244.1045F);
            this.xrLabelVersamentiAssegniVideo.Name = "xrLabelVersamentiAssegniVideo";
            this.xrLabelVersamentiAssegniVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiAssegniVideo.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelVersamentiAssegniVideo.StylePriority.UseBorders = false;
            // 
            // xrLabelVendutoAssegniVideo
            // 
            this.xrLabelVendutoAssegniVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVendutoAssegniVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCheck", "{0:n2}")});
            this.xrLabelVendutoAssegniVideo.LocationFloat = new DevExpress.Utils.PointFloat(244.3129F, 223.1347F);
            this.xrLabelVendutoAssegniVideo.Name = "xrLabelVendutoAssegniVideo";
            this.xrLabelVendutoAssegniVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVendutoAssegniVideo.SizeF = new System.Drawing.SizeF(89.02023F, 17.08784F);
            this.xrLabelVendutoAssegniVideo.StylePriority.UseBorders = false;
            // 
            // xrLabel17
            // 
            this.xrLabel17.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel17.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppCloseDayCash", "{0:n2}")});
            this.xrLabel17.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel17.FormattingRules.Add(this.formattingRuleCloseDayCash);
            this.xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(219.8196F, 195.3982F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel17.SizeF = new System.Drawing.SizeF(113.5135F, 17.08784F);
            this.xrLabel17.StylePriority.UseBorders = false;
            this.xrLabel17.StylePriority.UseFont = false;
            // 
            // formattingRuleCloseDayCash
            // 
            this.formattingRuleCloseDayCash.Condition = "[AppCloseDayCash] != [RevCloseDayCash]";
            this.formattingRuleCloseDayCash.DataMember = "POSFiscalDayClosesGetReportHeaders";
            this.formattingRuleCloseDayCash.Formatting.BackColor = System.Drawing.Color.LightCoral;
            this.formattingRuleCloseDayCash.Name = "formattingRuleCloseDayCash";
            // 
            // xrLabelVersamentiiContatiFiscale
            // 
            this.xrLabelVersamentiiContatiFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVersamentiiContatiFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppDepositsCash", "{0:n2}")});
            this.xrLabelVersamentiiContatiFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 154.2933F);
            this.xrLabelVersamentiiContatiFiscale.Name = "xrLabelVersamentiiContatiFiscale";
            this.xrLabelVersamentiiContatiFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiiContatiFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelVersamentiiContatiFiscale.StylePriority.UseBorders = false;
            // 
            // xrLabelVendutoContateVideoFiscale
            // 
            this.xrLabelVendutoContateVideoFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVendutoContateVideoFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevSalesCash", "{0:n2}")});
            this.xrLabelVendutoContateVideoFiscale.FormattingRules.Add(this.formattingRuleSalesCash);
            this.xrLabelVendutoContateVideoFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 133.8799F);
            this.xrLabelVendutoContateVideoFiscale.Name = "xrLabelVendutoContateVideoFiscale";
            this.xrLabelVendutoContateVideoFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVendutoContateVideoFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelVendutoContateVideoFiscale.StylePriority.UseBorders = false;
            this.xrLabelVendutoContateVideoFiscale.StylePriority.UsePadding = false;
            // 
            // xrLabelFondoCassaFiscal
            // 
            this.xrLabelFondoCassaFiscal.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelFondoCassaFiscal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppOpenDayCash", "{0:n2}")});
            this.xrLabelFondoCassaFiscal.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 114.8574F);
            this.xrLabelFondoCassaFiscal.Name = "xrLabelFondoCassaFiscal";
            this.xrLabelFondoCassaFiscal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFondoCassaFiscal.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelFondoCassaFiscal.StylePriority.UseBorders = false;
            // 
            // xrLabel21
            // 
            this.xrLabel21.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel21.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevCloseDayCash", "{0:n2}")});
            this.xrLabel21.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel21.FormattingRules.Add(this.formattingRuleCloseDayCash);
            this.xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 195.1201F);
            this.xrLabel21.Name = "xrLabel21";
            this.xrLabel21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel21.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabel21.StylePriority.UseBorders = false;
            this.xrLabel21.StylePriority.UseFont = false;
            // 
            // xrLabelVendutoFiscal
            // 
            this.xrLabelVendutoFiscal.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVendutoFiscal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppSalesCheck", "{0:n2}")});
            this.xrLabelVendutoFiscal.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 223.1347F);
            this.xrLabelVendutoFiscal.Name = "xrLabelVendutoFiscal";
            this.xrLabelVendutoFiscal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVendutoFiscal.SizeF = new System.Drawing.SizeF(90.70944F, 17.08783F);
            this.xrLabelVendutoFiscal.StylePriority.UseBorders = false;
            // 
            // xrLabelVersamentiAssegniFiscale
            // 
            this.xrLabelVersamentiAssegniFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVersamentiAssegniFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppDepositsCheck", "{0:n2}")});
            this.xrLabelVersamentiAssegniFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 244.1045F);
            this.xrLabelVersamentiAssegniFiscale.Name = "xrLabelVersamentiAssegniFiscale";
            this.xrLabelVersamentiAssegniFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVersamentiAssegniFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelVersamentiAssegniFiscale.StylePriority.UseBorders = false;
            // 
            // xrLabelSpesePVFiscale
            // 
            this.xrLabelSpesePVFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelSpesePVFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppExpensesCash", "{0:n2}")});
            this.xrLabelSpesePVFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 175.263F);
            this.xrLabelSpesePVFiscale.Name = "xrLabelSpesePVFiscale";
            this.xrLabelSpesePVFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSpesePVFiscale.SizeF = new System.Drawing.SizeF(90.70944F, 17.08784F);
            this.xrLabelSpesePVFiscale.StylePriority.UseBorders = false;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(15.4062F, 104.5813F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(421.1657F, 10.27612F);
            // 
            // xrLabelVR4Fiscale
            // 
            this.xrLabelVR4Fiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR4Fiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevFiscalDepartmentValue4", "{0:n2}")});
            this.xrLabelVR4Fiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1724F, 68.12006F);
            this.xrLabelVR4Fiscale.Name = "xrLabelVR4Fiscale";
            this.xrLabelVR4Fiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR4Fiscale.SizeF = new System.Drawing.SizeF(90.70941F, 17.08784F);
            this.xrLabelVR4Fiscale.StylePriority.UseBorders = false;
            // 
            // xrLabelTotaleFiscale
            // 
            this.xrLabelTotaleFiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelTotaleFiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.calculatedFieldTotalRevVat", "{0:n2}")});
            this.xrLabelTotaleFiscale.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelTotaleFiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1721F, 87.49342F);
            this.xrLabelTotaleFiscale.Name = "xrLabelTotaleFiscale";
            this.xrLabelTotaleFiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotaleFiscale.SizeF = new System.Drawing.SizeF(90.70938F, 17.08784F);
            this.xrLabelTotaleFiscale.StylePriority.UseBorders = false;
            this.xrLabelTotaleFiscale.StylePriority.UseFont = false;
            // 
            // xrLabelVR1Fiscale
            // 
            this.xrLabelVR1Fiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR1Fiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevFiscalDepartmentValue1", "{0:n2}")});
            this.xrLabelVR1Fiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1724F, 10.00001F);
            this.xrLabelVR1Fiscale.Name = "xrLabelVR1Fiscale";
            this.xrLabelVR1Fiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR1Fiscale.SizeF = new System.Drawing.SizeF(90.70941F, 17.08784F);
            this.xrLabelVR1Fiscale.StylePriority.UseBorders = false;
            // 
            // xrLabelVR2Fiscale
            // 
            this.xrLabelVR2Fiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR2Fiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevFiscalDepartmentValue2", "{0:n2}")});
            this.xrLabelVR2Fiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1724F, 29.37336F);
            this.xrLabelVR2Fiscale.Name = "xrLabelVR2Fiscale";
            this.xrLabelVR2Fiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR2Fiscale.SizeF = new System.Drawing.SizeF(90.70941F, 17.08784F);
            this.xrLabelVR2Fiscale.StylePriority.UseBorders = false;
            this.xrLabelVR2Fiscale.StylePriority.UsePadding = false;
            // 
            // xrLabelVR3Fiscale
            // 
            this.xrLabelVR3Fiscale.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR3Fiscale.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.RevFiscalDepartmentValue3", "{0:n2}")});
            this.xrLabelVR3Fiscale.LocationFloat = new DevExpress.Utils.PointFloat(344.1724F, 48.74671F);
            this.xrLabelVR3Fiscale.Name = "xrLabelVR3Fiscale";
            this.xrLabelVR3Fiscale.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR3Fiscale.SizeF = new System.Drawing.SizeF(90.70941F, 17.08784F);
            this.xrLabelVR3Fiscale.StylePriority.UseBorders = false;
            // 
            // VRTotal
            // 
            this.VRTotal.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.VRTotal.LocationFloat = new DevExpress.Utils.PointFloat(89.07642F, 87.49345F);
            this.VRTotal.Name = "VRTotal";
            this.VRTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.VRTotal.SizeF = new System.Drawing.SizeF(47.63511F, 17.08783F);
            this.VRTotal.StylePriority.UseFont = false;
            this.VRTotal.StylePriority.UseTextAlignment = false;
            this.VRTotal.Text = "Totale:";
            this.VRTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelTotaleVideo
            // 
            this.xrLabelTotaleVideo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelTotaleVideo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.calculatedFieldTotalAppVat", "{0:n2}")});
            this.xrLabelTotaleVideo.Font = new DevExpress.Drawing.DXFont("Times New Roman", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabelTotaleVideo.LocationFloat = new DevExpress.Utils.PointFloat(219.8195F, 87.49342F);
            this.xrLabelTotaleVideo.Name = "xrLabelTotaleVideo";
            this.xrLabelTotaleVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotaleVideo.SizeF = new System.Drawing.SizeF(113.5135F, 17.08784F);
            this.xrLabelTotaleVideo.StylePriority.UseBorders = false;
            this.xrLabelTotaleVideo.StylePriority.UseFont = false;
            // 
            // xrLabelVR4Video
            // 
            this.xrLabelVR4Video.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR4Video.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentValue4", "{0:n2}")});
            this.xrLabelVR4Video.LocationFloat = new DevExpress.Utils.PointFloat(244.313F, 68.12006F);
            this.xrLabelVR4Video.Name = "xrLabelVR4Video";
            this.xrLabelVR4Video.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR4Video.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelVR4Video.StylePriority.UseBorders = false;
            // 
            // xrLabelVR3Video
            // 
            this.xrLabelVR3Video.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR3Video.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentValue3", "{0:n2}")});
            this.xrLabelVR3Video.LocationFloat = new DevExpress.Utils.PointFloat(244.313F, 48.74671F);
            this.xrLabelVR3Video.Name = "xrLabelVR3Video";
            this.xrLabelVR3Video.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR3Video.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelVR3Video.StylePriority.UseBorders = false;
            // 
            // xrLabelVR2Video
            // 
            this.xrLabelVR2Video.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR2Video.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentValue2", "{0:n2}")});
            this.xrLabelVR2Video.LocationFloat = new DevExpress.Utils.PointFloat(244.313F, 29.37336F);
            this.xrLabelVR2Video.Name = "xrLabelVR2Video";
            this.xrLabelVR2Video.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR2Video.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelVR2Video.StylePriority.UseBorders = false;
            this.xrLabelVR2Video.StylePriority.UsePadding = false;
            // 
            // xrLabelVR1Video
            // 
            this.xrLabelVR1Video.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelVR1Video.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.AppFiscalDepartmentValue1", "{0:#.00}")});
            this.xrLabelVR1Video.LocationFloat = new DevExpress.Utils.PointFloat(244.313F, 10.00001F);
            this.xrLabelVR1Video.Name = "xrLabelVR1Video";
            this.xrLabelVR1Video.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVR1Video.SizeF = new System.Drawing.SizeF(89.02025F, 17.08784F);
            this.xrLabelVR1Video.StylePriority.UseBorders = false;
            // 
            // xrLabelVendutoReparto
            // 
            this.xrLabelVendutoReparto.LocationFloat = new DevExpress.Utils.PointFloat(23.71607F, 10.00001F);
            this.xrLabelVendutoReparto.Name = "xrLabelVendutoReparto";
            this.xrLabelVendutoReparto.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelVendutoReparto.SizeF = new System.Drawing.SizeF(100F, 17.08784F);
            this.xrLabelVendutoReparto.Text = "Venduto Reparto";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 48.41666F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // closeFiscalDayDataSet1
            // 
            this.closeFiscalDayDataSet1.DataSetName = "CloseFiscalDayDataSet";
            this.closeFiscalDayDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fDCLoadFiscalDayTableAdapter
            // 
            this.fDCLoadFiscalDayTableAdapter.ClearBeforeFill = true;
            // 
            // posFiscalDayClosesGetReportHeadersTableAdapter1
            // 
            this.posFiscalDayClosesGetReportHeadersTableAdapter1.ClearBeforeFill = true;
            // 
            // calculatedFieldTotalAppVat
            // 
            this.calculatedFieldTotalAppVat.DataMember = "POSFiscalDayClosesGetReportHeaders";
            this.calculatedFieldTotalAppVat.Expression = "[AppFiscalDepartmentValue1] + [AppFiscalDepartmentValue2] + [AppFiscalDepartmentVal" +
    "ue3] + [AppFiscalDepartmentValue4]";
            this.calculatedFieldTotalAppVat.Name = "calculatedFieldTotalAppVat";
            // 
            // calculatedFieldTotalRevVat
            // 
            this.calculatedFieldTotalRevVat.DataMember = "POSFiscalDayClosesGetReportHeaders";
            this.calculatedFieldTotalRevVat.Expression = "[RevFiscalDepartmentValue1] + [RevFiscalDepartmentValue2] + [RevFiscalDepartmentVal" +
    "ue3] + [RevFiscalDepartmentValue4]";
            this.calculatedFieldTotalRevVat.Name = "calculatedFieldTotalRevVat";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel9,
            this.xrLabel10,
            this.xrLabel12,
            this.xrLabel13,
            this.xrPictureBox3,
            this.xrLabel1,
            this.xrLabel2});
            this.PageHeader.HeightF = 204.0417F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLabel4
            // 
            this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.FiscalDayCloseDate", "{0:dd-MMM-yy}")});
            this.xrLabel4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 12F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(655.2083F, 0F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 12F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(605.2083F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(50.00006F, 23F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "Data:";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel9.Font = new DevExpress.Drawing.DXFont("Verdana", 7.5F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(421.8749F, 39.16667F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(333.3334F, 14.86304F);
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "UNITA LOCALE";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.StoreAddressLine2")});
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(421.8749F, 83.75568F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(333.3334F, 14.86304F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseFont = false;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.StoreAddressLine1")});
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(421.8749F, 68.8928F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(333.3334F, 14.86304F);
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseFont = false;
            // 
            // xrLabel13
            // 
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel13.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "POSFiscalDayClosesGetReportHeaders.StoreName")});
            this.xrLabel13.Font = new DevExpress.Drawing.DXFont("Verdana", 7.5F, DevExpress.Drawing.DXFontStyle.Bold | DevExpress.Drawing.DXFontStyle.Italic);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(421.8749F, 54.02966F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(333.3334F, 14.86304F);
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "POSFiscalDayClosesGetReportHeaders.DocumentHeaderImage")});
            this.xrPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox3.Image")));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(43.62497F, 0F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(333.3333F, 166.6667F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            this.xrPictureBox3.StylePriority.UsePadding = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 12F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(242.6229F, 174.4477F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(89.0199F, 29.59404F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Teorico";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 12F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(345.861F, 174.4476F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(90.71039F, 29.59404F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Rilevato";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // CloseFiscalDayReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader});
            this.CalculatedFields.AddRange(new DevExpress.XtraReports.UI.CalculatedField[] {
            this.calculatedFieldTotalAppVat,
            this.calculatedFieldTotalRevVat});
            this.DataAdapter = this.posFiscalDayClosesGetReportHeadersTableAdapter1;
            this.DataMember = "POSFiscalDayClosesGetReportHeaders";
            this.DataSource = this.closeFiscalDayDataSet1;
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.formattingRuleCloseDayCash,
            this.formattingRuleSalesCash,
            this.formattingRuleCloseDayCheck,
            this.formattingRuleCloseDayTicket});
            this.Margins = new DevExpress.Drawing.DXMargins(36F, 33F, 48F, 100F);
            this.Version = "13.2";
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalDayDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
#pragma warning restore 1591
