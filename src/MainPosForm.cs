/*
 * Holds the state and wiring of a point-of-sale main form: the current receipt, the client and
 * fidelity-card context, promotion and voucher type codes, and the designer controls. Child user
 * controls are created lazily by properties that subscribe to their events once, on first access.
 * Their handlers route choices back into the sale. A product pick is added to the ticket or shown
 * in detail, a contact pick goes through the contact flow, and a VAT pick rewrites one ticket row
 * or all of them. A loaded order row, when present, limits which of these changes are allowed.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Imaging;
using NorvoVik.Properties;
using NorvoVik.Sync;
using System.Drawing.Printing;
using System.Web;
using System.Net.Security;
#endregion
namespace NorvoVik
{
    public partial class MainPosForm : XtraForm
    {
        /// <summary>
        /// Static, so one value is shared by every MainPosForm instance in the process rather than
        /// held per form.
        /// </summary>
        private static POSSyncInXtraForm syncForm;

        const Int32 timerSearchMobileBarcodeInterval = 30000;        
        private Contact contact;
        public BbcCore.InvoiceClientInfoData invoiceClientInfoData;
        string clientPostalCode;
        string fiscalCode;
        /// <summary>
        /// When null, no order is loaded and the product and contact guards in
        /// AdvancedFilterUserControl_ObjectSelected let every change through; when set, its
        /// PosAllow flags decide.
        /// </summary>
        DataSources.ReservationsDataSet.OrderHeadersRow orderHeaderRow;
        DataSources.ReservationsDataSet.OrderActionsRow orderActionRow;
        UserControls.SaleOrder saleOrder;
        Guid? newReceiptId;
        int selectedRowCauseId;
        int receiptLastDiscountCauseId;
        /// <summary>
        /// Starts false, so discounts are not limited to regular-priced items unless something sets
        /// this later.
        /// </summary>
        Boolean applyDiscountOnlyOnRegularPrices = false;

        /// <summary>
        /// Short type codes kept as string constants so comparisons against stored codes use one
        /// spelling; the VCH_ group and the PROMO_ group are separate sets, and each value must
        /// match the stored code exactly, including case and symbols.
        /// </summary>
        private const string VCH_DISCOUNT      = "DSC";
        private const string VCH_ECONOMIC      = "ECN";
        private const string VCH_FINANCIAL     = "FIN";
        private const string VCH_CATEGORY_GIFT = "GFT";
        private const string VCH_CATEGORY_VALUE = "VAL";
        private const string VCH_CATEGORY_CODE = "COD";
        private const string VCH_CATEGORY_PERCENTAGE = "PRC";
        private const string PROMO_ProductDiscountValue        = "PDV";
        private const string PROMO_ProductDiscountPercentage   = "PD%";
        private const string PROMO_ProductPriceCut             = "PPC";
        private const string PROMO_ProductNewPrice             = "PNP";
        private const string PROMO_NxM       = "NxM";
        private const string PROMO_Combo     = "CMB";
        private const string PROMO_MixAndMatch = "M&M";
        private const string PROMO_ReceiptDiscountValue        = "RDV";
        private const string PROMO_ReceiptDiscountPercentage   = "RD%";
        private const string PROMO_VoucherValue               = "VDV";
        private const string PROMO_VoucherPercentage          = "VF%";
        private const string PROMO_VoucherVariableValue       = "VD%";
        private const string PROMO_PromoMessage               = "PM";
        private const string PROMO_PromoFidelity              = "FC";
        private const string PROMO_PromoVoucherRedemption     = "VRD";
        private const string FISCALEXPENSETYPE_AD = "AD"; // Alimentação e Deslocamento
        private const string FISCALEXPENSETYPE_AA = "AA"; // Alojamento 
        int transactionSign;
        /// <summary>
        /// Defaults to Sale; GainedFidelityPoints only runs the fidelity engine when this is Sale
        /// or Refund, so any other ticket type earns no computed points.
        /// </summary>
        TicketType ticketType = TicketType.Sale;
        decimal totalReceiptGrossValue;
        decimal totalReceiptDiscountableValue;

        NorvoVik.ExternalInvoiceStrategies.InvoiceStrategy refundInvoiceStrategy;
        string refundInvoiceDocId;
        string receiptId;

        public string boardingPass;
        public string COD_AENACLI;
        public string COD_CLIE_PAX;
        public int? employeeContactUsedPoints;
        public int kitVatId = 0;
        public float kitVatRate = 0.0F;

        /// <summary>
        /// Returns the gross total unchanged, so net and gross read the same value here and no
        /// discount is subtracted by this property.
        /// </summary>
        decimal totalReceiptNetValue { get { return this.totalReceiptGrossValue; } }
        /// <summary>
        /// Adds tax on top of the net value: with a TaxRate of 0.23 and a net of 100, the result is
        /// 1.23 × 100 = 123.
        /// </summary>
        decimal totalReceiptNetValueTaxIncluded { get { return (1m + PosApp.TaxRate) * this.totalReceiptNetValue; } }
        decimal totalReceiptDiscount;

        /// <summary>
        /// Allow store last issued voucher
        /// </summary>
        public Voucher currentIssuedVoucher;

        /// <summary>
        /// Nullable so the form can tell "no Z report number yet" apart from a real number;
        /// ReceiptZReportNumber below reports the missing case as 0.
        /// </summary>
        int? receiptZReportNumber;
        int ReceiptZReportNumber
        {
            get
            {
                // With no value stored, callers get 0 rather than an exception from reading Value
                // on an empty nullable.
                if (receiptZReportNumber.HasValue)
                    return receiptZReportNumber.Value;
                else
                    return 0;
            }
        }
        string receiptFiscalPrinterSN;
        /// <summary>
        /// Printer SN of the printer that issued the last receipt emitted.
        /// </summary>
        public string ReceiptFiscalPrinterSN
        {
            get
            {
                // Null and empty are both treated as "no serial", so callers never receive an
                // empty string and get the fixed fallback instead.
                if (!String.IsNullOrEmpty(this.receiptFiscalPrinterSN))
                    return this.receiptFiscalPrinterSN;
                else
                    return "9999"; // means retail fiscal printer isn't installed
            }
        }
        /// <summary>
        /// Passes the nullable field through unchanged, so null stays distinguishable from false
        /// for callers.
        /// </summary>
        public bool? ReceiptHasLotteryCode { get { return this.receiptHasLotteryCode; } }
        DateTime receiptDate;
        DateTime ReceiptDate { get { return this.receiptDate; } }
        decimal changeValue;
        /// <summary>
        /// Fidelity processing after a contact is refused only when the fidelity card was the first
        /// client selection.
        /// </summary>
        private bool AllowProcessFidelityAfterContact
        {
            get { return (this.firstSelection != ClientSelection.FidelityCard); }
        }
        private bool AllowProcessContactAfterFidelity
        {
            // Only one client name blocks a contact after a fidelity card, and even then only once
            // a first selection has been made; every other client name is always allowed.
            get { return ((PosApp.ClientName != "TORTAZA!") || this.firstSelection == ClientSelection.None); }
        }
        private bool AllowDownloadContactOnProcessFidelity
        {
            // Both conditions must hold: nothing selected yet, and the database level is Sede or
            // Loja; at any other level the contact is never downloaded while processing the card.
            get { return (this.firstSelection == ClientSelection.None && (BbcCore.Defaults.DatabaseLevel == BbcCore.Defaults.DBLevel.Sede || BbcCore.Defaults.DatabaseLevel == BbcCore.Defaults.DBLevel.Loja)); }
        }
        /// <summary>
        /// Result is chosen in order: no card gives 0, a non-zero manual PointsAdjustment on the
        /// card wins as is, and otherwise Sale and Refund tickets ask the fidelity engine; every
        /// other case falls through to 0.
        /// </summary>
        int GainedFidelityPoints
        {
            get
            {
                if (this.fidelityCard != null)
                {
                    if (this.fidelityCard != null && this.fidelityCard.CardInfo != null &&
                                                     this.fidelityCard.CardInfo.PointsAdjustment != 0)
                    {
                        return this.fidelityCard.CardInfo.PointsAdjustment;
                    }
                    else if (this.ticketType == TicketType.Sale || this.ticketType == TicketType.Refund)
                    {
                        NorvoVik.DataSources.MainPosDataSet myReceiptObj;
                        // Refunds score the returned-products dataset when one is loaded; if it is
                        // null the refund falls back to the main ticket dataset.
                        if (this.ticketType == TicketType.Refund && returnProductDataSet != null)
                        { myReceiptObj = returnProductDataSet; }
                        else
                        { myReceiptObj = mainPosDataSet; }

                        PromoEngine.ShoppingCart shoppingCart = GetReceiptShoppingCart(myReceiptObj);
                        // The engine is built per call for this card code and disposed by the
                        // using block as soon as the points are read, so it is not kept between
                        // reads.
                        using (PromoEngine.FidelityEngine fidelityEngine = PromoEngine.FidelityEngine.CreateFidelityEngine(fidelityCard.FidelityCardCode))
                        {
                            // The promo fidelity multiplier is applied inside the engine, so the
                            // value returned here already includes it.
                            return fidelityEngine.GetGainedPoints(shoppingCart, PromoFidelityMultiplier);
                        }
                    }
                }

                return 0;
            }
        }
        /// <summary>
        /// Computes max RowId + 1 by scanning every ticket row on each read: an empty table gives
        /// 1, and rows 1, 2 and 5 give 6, so gaps left by deleted rows are never reused.
        /// </summary>
        int NextRowId
        {
            get
            {
                int rowId = 0;

                foreach (DataSources.MainPosDataSet.TicketRowsRow row in this.mainPosDataSet.TicketRows.Rows)
                    if (row.RowId > rowId)
                        rowId = row.RowId;

                return ++rowId;
            }
        }
        /// <summary>
        /// Null when the binding source has no current item; otherwise unwraps the DataRowView to
        /// reach the typed ticket row behind the grid's focused line.
        /// </summary>
        DataSources.MainPosDataSet.TicketRowsRow selectedTicketRow { get { return ticketRowsBindingSource.Current == null ? null : (DataSources.MainPosDataSet.TicketRowsRow)(ticketRowsBindingSource.Current as DataRowView).Row; } }
        UserControls.ProductsFilterUserControl productsFilterUserControl;
        /// <summary>
        /// Creates the control on first access and subscribes its events inside the null check, so
        /// each handler is attached exactly once however often the property is read.
        /// </summary>
        UserControls.ProductsFilterUserControl ProductsFilterUserControl
        {
            get
            {
                if (this.productsFilterUserControl == null)
                {
                    this.productsFilterUserControl = new UserControls.ProductsFilterUserControl();
                    this.productsFilterUserControl.FilterSelected += this.ProductsFilterUserControl_FilterSelected;
                    this.productsFilterUserControl.SearchByKeyExecuted += this.ProductsFilterUserControl_SearchByKeyExecuted;
                }
                return this.productsFilterUserControl;
            }
        }

        /// <summary>
        /// A key search that resolved to a product and style goes straight to the detail view for
        /// that pair instead of the finder list.
        /// </summary>
        private void ProductsFilterUserControl_SearchByKeyExecuted(object sender, UserControls.ProductsFilterUserControl.SearchByKeyExecutedEventArgs e)
        {
            this.ProductDetailsUserControl.SetParameters(e.ProductId, e.StyleId);
            this.ShowUserControl(this.ProductDetailsUserControl);
        }
        /// <summary>
        /// The filter event arguments are not read; the finder is always switched to product mode
        /// and shown.
        /// </summary>
        private void ProductsFilterUserControl_FilterSelected(object sender, UserControls.ProductsFilterUserControl.FilterSelectedEventArgs e)
        {
            this.ProductsFinderUserControl.SetParameters(UserControls.ProductViewMode.Products);
            this.ShowUserControl(this.ProductsFinderUserControl);
        }
        Nullable<Guid> lastsalesmanId;
        UserControls.AdvancedFilterUserControl advancedFilterUserControl;
        /// <summary>
        /// Same lazy pattern as ProductsFilterUserControl: one instance, with its ObjectSelected
        /// handler attached once at creation.
        /// </summary>
        UserControls.AdvancedFilterUserControl AdvancedFilterUserControl
        {
            get
            {
                if (this.advancedFilterUserControl == null)
                {
                    this.advancedFilterUserControl = new UserControls.AdvancedFilterUserControl();
                    this.advancedFilterUserControl.ObjectSelected += this.AdvancedFilterUserControl_ObjectSelected;
                }
                return this.advancedFilterUserControl;
            }
        }
        /// <summary>
        /// True only when lot management is on, the product's HasLotNumber column is non-null and
        /// true, and warehouse management is off. The null test comes first so the typed accessor
        /// never reads a DBNull column, which would throw.
        /// </summary>
        private Boolean ShouldRequestLot(DataSources.MainPosDataSet.ProductSellingInfoRow productInfoRow)
        {
            return PosApp.IsLotManagementEnabled && !productInfoRow.IsHasLotNumberNull() && productInfoRow.HasLotNumber && !PosApp.IsWarehouseManagementEnabled;
        }
        /// <summary>
        /// Handles two filter row types: "PRD" adds or shows a product, and "CNT" looks up a
        /// contact by barcode; a row of any other type is ignored.
        /// </summary>
        private void AdvancedFilterUserControl_ObjectSelected(object sender, UserControls.AdvancedFilterUserControl.ObjectSelectedEventArgs e)
        {
            if (e.filterRow.Type == "PRD") //object selected was a Product
            {
                // With an order loaded, a null or false PosAllowAddProducts flag blocks the
                // product before any lookup; with no order, products are always allowed.
                if (orderHeaderRow != null && (orderHeaderRow.IsPosAllowAddProductsNull() || !orderHeaderRow.PosAllowAddProducts))
                {
                    BbcCore.Messages.ShowMessageExclamation(NorvoVik.Properties.Resources.MainPosMessAddProducts);
                    return;
                }

                // The product is looked up by the row's Code, while the contact branch below looks
                // up by Key.
                DataSources.MainPosDataSet.ProductSellingInfoRow productInfoRow = this.RetrieveProductInformation(e.filterRow.Code);

                if (productInfoRow != null)
                {
                    // When objectType is "PRDN" the pick only opens the product's details and
                    // locks the side menu; any other value adds the product to the ticket.
                    if (objectType != "PRDN")
                    {
                        // The lot is requested before ProcessProductRow runs, so the row is
                        // processed after the lot prompt rather than before it.
                        if (ShouldRequestLot(productInfoRow))
                        {
                            TryRequestLot(productInfoRow.ProductId);
                        }

                        this.ProcessProductRow(productInfoRow);    
                    }
                    else
                    {
                        ProductDetailsUserControl.SetParameters(productInfoRow.ProductId, null);
                        panelMenu.Enabled = false;
                        currentSelectedAction = UserControls.ButtonActions.ViewProductDetails;
                        ShowUserControl(ProductDetailsUserControl);
                    }
                }
                else
                    BbcCore.Messages.ShowMessageExclamation(NorvoVik.Properties.Resources.MainPosFormNoExistingVariants);
            }
            else if (e.filterRow.Type == "CNT") //object selected was a Fidelity Card
            {
                // An unknown barcode returns null, and then nothing is logged, processed or
                // navigated.
                Contact contact = Contact.GetContactByBarcode(e.filterRow.Key);
                if (contact != null)
                {
                    BbcCore.LogHandling.LogMessageToDisk(string.Format("AdvancedFilterUserControl: Contact '{0}' selected!", contact.FullName));
                    BbcCore.LogHandling.LogMessageToDisk(string.Format("Action ActionFidelityCardSelected. Card Barcode {0}", e.filterRow.Name));

                    // This rule is the reverse of the product guard: with no order the contact can
                    // always change, but with an order the PosAllowModifyContact flag must be
                    // present and true, so a null flag blocks it.
                    if (orderHeaderRow == null || (!orderHeaderRow.IsPosAllowModifyContactNull() && orderHeaderRow.PosAllowModifyContact))
                    {
                        ProcessContact(contact);
                    }
                    else
                        BbcCore.Messages.ShowMessageExclamation(NorvoVik.Properties.Resources.MainPosMessModifyContact);
                    // Runs whether the contact was processed or refused, so the view always
                    // returns to the first control after a known contact is picked.
                    ShowFirstUserControl();
                }
            }
        }

        UserControls.ProductDetailsUserControl productDetailsUserControl;
        /// <summary>
        /// Lazy like the others; the last two subscriptions go through this property, but the field
        /// is already set by then, so those reads return the same instance and do not recurse.
        /// </summary>
        UserControls.ProductDetailsUserControl ProductDetailsUserControl
        {
            get
            {
                if (this.productDetailsUserControl == null)
                {
                    this.productDetailsUserControl = new UserControls.ProductDetailsUserControl();
                    this.productDetailsUserControl.StylesSelected += this.productDetailsUserControl_StylesSelected;
                    this.productDetailsUserControl.FocusedStyleChanged += this.productDetailsUserControl_FocusedStyleChanged;
                    this.ProductDetailsUserControl.SubstituteProduct += this.ProductDetailsUserControl_SubstituteProduct;
                    this.ProductDetailsUserControl.StyleMovementsPressed += ProductDetailsUserControl_StyleMovementsPressed;
                }
                return this.productDetailsUserControl;
            }
        }

        /// <summary>
        /// Builds a caption such as "&lt;GeneralProduct text&gt; 123 - Shirt" from the event's
        /// product id and description, then opens the movements view. Any exception goes to the
        /// shared handler instead of reaching the form.
        /// </summary>
        private void ProductDetailsUserControl_StyleMovementsPressed(object sender, UserControls.StyleMovementsPressedEventArgs e)
        {
            try
            {
                string ProductSectionDescription = string.Format("{0} {1} - {2}", NorvoVik.Properties.Resources.GeneralProduct, e.ProductId, e.ProductDescription);
                ReturnProductUserControl.SetParametersProductId(e.ProductId, ProductSectionDescription);
                currentSelectedAction = UserControls.ButtonActions.ViewProductMovements;
                ShowUserControl(this.ReturnProductUserControl);
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Replaces the selected ticket row with another product by barcode. The lot is copied from
        /// the old row first, because the row is gone once ActionDeleteRow runs; the new row can
        /// then pick up currentLot.
        /// </summary>
        private void ProductDetailsUserControl_SubstituteProduct(object sender, UserControls.SubstituteProductEventArgs e)
        {
            // Reads LotId through the untyped indexer and tests for DBNull, because the typed
            // LotId accessor would throw on a row with no lot.
            if (selectedTicketRow != null && !Convert.IsDBNull(selectedTicketRow["LotId"]))
            {
                this.currentLot = new Lot(selectedTicketRow.LotId, selectedTicketRow.LotName, selectedTicketRow.LotStartDate, selectedTicketRow.LotEndDate);
            }
            this.ActionDeleteRow(false);
            DataSources.MainPosDataSet.ProductSellingInfoRow productInfoRow = this.RetrieveProductInformation(e.Barcode);
            this.ProcessProductRow(productInfoRow);
        }
        UserControls.VoucherSettingsUserControl voucherSettingsUserControl;
        /// <summary>
        /// Created on first access, with OnConfirm attached once.
        /// </summary>
        UserControls.VoucherSettingsUserControl VoucherSettingsUserControl
        {
            get
            {
                if (this.voucherSettingsUserControl == null)
                {
                    this.voucherSettingsUserControl = new UserControls.VoucherSettingsUserControl();
                    this.voucherSettingsUserControl.OnConfirm += voucherSettingsUserControl_OnConfirm;
                }
                return this.voucherSettingsUserControl;
            }
        }
        UserControls.ChangeVatUserControl changeVatUserControl;
        /// <summary>
        /// Created on first access, with VatSelected attached once.
        /// </summary>
        UserControls.ChangeVatUserControl ChangeVatUserControl
        {
            get
            {
                if (this.changeVatUserControl == null)
                {
                    this.changeVatUserControl = new UserControls.ChangeVatUserControl();
                    this.changeVatUserControl.VatSelected += this.changeVatUserControl_VatSelected;
                }
                return this.changeVatUserControl;
            }
        }
        /// <summary>
        /// One ticket row, or a "No" answer, changes only the selected row; a "Yes" on a multi-row
        /// ticket changes every row and then recomputes totals. For example, three rows and "Yes"
        /// apply the new VAT id, rate and printer department to all three.
        /// </summary>
        private void changeVatUserControl_VatSelected(object sender, UserControls.ChangeVatUserControl.OnVatSelectedEventArgs e)
        {
            try
            {
                // The question is only asked when the ticket has more than one row, because of
                // short-circuit evaluation; with exactly one row the selected row is changed
                // directly.
                if (this.mainPosDataSet.TicketRows.Count == 1 || BbcCore.Messages.ShowMessageQuestion(NorvoVik.Properties.Resources.MainPosFormChangeAllVat, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    this.ChangeRowVatId(this.selectedTicketRow, e.VatId, e.VatRate, e.FiscalPrinterDepartment);
                }
                else
                {
                    foreach (DataSources.MainPosDataSet.TicketRowsRow ticketRow in this.mainPosDataSet.TicketRows)
                    {
                        this.ChangeRowVatId(ticketRow, e.VatId, e.VatRate, e.FiscalPrinterDepartment);
                    }
                    // Totals are recomputed explicitly only in the all-rows branch, once after the
                    // loop instead of once per row.
                    this.ComputeTotals();
                }

                // Set in both branches, before returning to the previous control; an exception
                // skips both and leaves the flag and the view as they were.
                vatChanged = true;
                this.ShowPreviousUserControl();
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }
        /// <summary>
        /// Backing fields for child controls; the ones shown with lazy properties stay null until
        /// first read, so code should go through the property rather than the field.
        /// </summary>
        UserControls.ClientInfoUserControl clientInfoUserControl;
        UserControls.TileMenuUserControl tileMenuUserControl;
        UserControls.ProductsFinderUserControl productsFinderUserControl;
        UserControls.GiftCardSelectorUserControl giftCardSelectorUserControl;
        UserControls.ContactsFilterUserControl contactsFilterUserControl;
        UserControls.CurrencyDivisionUserControl currencyDivisionsUserControl;
        UserControls.ContactsFinderUserControl contactsFinderUserControl;
        UserControls.ContactSelectorManager contactSelectorManager;
        UserControls.ContactsEditorUserControlIndividual contactsEditorUserControlIndividual;
        UserControls.ContactsEditorUserControlLegal contactsEditorUserControlLegal;
        UserControls.ContactsEditorUserControlLoyalty contactsEditorUserControlLoyalty;
        UserControls.InvoiceContactUserControl invoiceContactUserControl;
        UserControls.StyleSelectorUserControl styleSelectorUserControl;
        UserControls.NewPaymentUserControl paymentUserControl;
        UserControls.DashboardUserControl dashboardUserControl;
        UserControls.OpenDayCashUserControl openDayCashUserControl;
        UserControls.ReceiptSelectionUserControl receiptSelectionUserControl;
        UserControls.MoneyMovementsUserControl moneyMovementsUserControl;
        UserControls.ReturnProductUserControl returnProductUserControl;
        UserControls.ReturnProductReasonsUserControl returnProductReasonsUserControl;
        UserControls.DailyArticleSalesUserControl dailyArticleSalesUserControl;
        #region Reserve Product UC

        UserControls.ReserveProductUserControl reserveProductUserControl;
        #endregion
        #region Order Clients UC
        UserControls.ClientOrdersUserControl clientOrderControl;
        #endregion
        #region View Reservations UC
        UserControls.ViewReservationsUserControl viewReservationsUserControl;
        #endregion
        #region Suspended Receipt UC

        UserControls.SuspendedReceiptsUserControl suspendedReceiptsUserControl;
        #endregion

        UserControls.VisualizeStockUserControl visualizeStockUserControl;
        UserControls.DiscountCausesUserControl discountCausesUserControl;
        UserControls.SalesmanUserControl salesmanUserControl;
        UserControls.AddNoteUserControl addNoteUserControl;
        UserControls.FidelityPointsUserControl fidelityPointsUserControl;
        UserControls.BankDepositsUserControl bankDepositsUserControl;
        UserControls.StoreExpensesUserControl storeExpensesUserControl;
        UserControls.CloseFiscalDayViewerUserControl closeFiscalDayViewerUserControl;

        /// <summary>
        /// Public and null until assigned, so any reader must allow for null.
        /// </summary>
        public UserControls.MainMenuUserControl mainMenuUserControl1 = null;

        PrintDialog printDialog;

        #region Form Controls
        GridControl gridControl1;
        /// <summary>
        /// Its Current item drives selectedTicketRow, so moving the grid focus changes which row
        /// VAT changes and product substitution act on.
        /// </summary>
        BindingSource ticketRowsBindingSource;
        DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        GridView repositoryItemGridLookUpEdit1View;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        PictureBox pbApplicationLogo;
        PanelControl panelBarcode;
        PictureBox pictureBoxBarcode;
        TextBox tbBarcode;
        BindingSource employeesViewBindingSource;
        GridView gvMainPosForm;
        /// <summary>
        /// Holds the TicketRows table read by NextRowId, by the VAT handler and, for sales, by
        /// GainedFidelityPoints; it is public, so code outside the form can change the ticket too.
        /// </summary>
        public DataSources.MainPosDataSet mainPosDataSet;
        DataSources.MainPosDataSetTableAdapters.EmployeesViewTableAdapter employeesViewTableAdapter;
        DataSources.MainPosDataSetTableAdapters.ProductSellingInfoTableAdapter productSellingInfoTableAdapter;
        PanelControl panelMenu;
        PanelControl panelControlMain;
        PanelControl panelControlSale;
        SplitContainerControl splitContainerControl1;
        LabelControl labelUserControlCaption;
        DevExpress.XtraBars.BarManager barManager1;
        DevExpress.XtraBars.Bar bar3;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        GridColumn colPhoto;
        DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        GridColumn colProduct;
        GridColumn colDescription;
        GridColumn colSalesmanId;
        GridColumn colQuantity;
        GridColumn colPrice;
        GridColumn colDiscountPercentage;
        GridColumn colValue;
        GridColumn colWarehouseType;
        ImageList imageList1;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        DataSources.MainPosDataSetTableAdapters.WorkReceiptRowsTableAdapter workReceiptRowsTableAdapter;
        PanelControl panelControlGrandtotal;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        PanelControl panelControlClientInfo;
        TextEdit textEditCardPoints;
        TextEdit textEditCardNumber;
        TextEdit textEditClientName;
        TextEdit textEditGainPoints;
        LabelControl labelControl4;
        DataSources.PaymentDataSet paymentDataSet;
        DataSources.PaymentDataSetTableAdapters.WorkPaymentDetailsTableAdapter workPaymentDetailsTableAdapter;
        PanelControl panelControlDiscountGrids;
        SplitContainerControl splitContainerControl2;
        GridControl gridControl2;
        GridView gridView2;
        GridControl gridControl3;
        GridView gridView3;
        DataSources.MainPosDataSetTableAdapters.WorkReceiptDiscountsTableAdapter workReceiptDiscountsTableAdapter;
        DataSources.MainPosDataSetTableAdapters.WorkReceiptRowsDiscountsTableAdapter workReceiptRowsDiscountsTableAdapter;
        GridColumn colDiscountCauseName;
        GridColumn colDiscountValue;
        GridColumn colDiscountPercentage1;
        GridColumn colPointsUsed;
        BindingSource workReceiptDiscountsBindingSource;
        GridColumn colDiscountCauseName1;
        GridColumn colDiscountValue1;
        BindingSource ticketRowDiscountsBindingSource;
        GridColumn colProduct1;
        DevExpress.XtraBars.BarButtonItem barButtonItemKeyboard;
        BindingSource totalAmountAndQuantityPerDayBindingSource;
        DataSources.MainPosDataSetTableAdapters.TotalAmountAndQuantityPerDayTableAdapter totalAmountAndQuantityPerDayTableAdapter;
        PictureBox pictureBoxLogoBBC;
        System.Windows.Forms.Timer timerShowLogo;
        PanelControl panelUserControls;
        PanelControl panelControlLogo;
        PanelControl panelControlLoadAllUC;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        SimpleButton sbTotalDiscount;
        SimpleButton sbGrandTotal;
        GridColumn colDeleteColumn;
        SimpleButton sbCancelAll;
        SimpleButton sbUsePoints;
        PanelControl panelBackAndMsg;
        SimpleButton sbBack;
        DevExpress.XtraBars.BarStaticItem barStaticItemStatus;
        DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        GridView repositoryItemGridLookUpEdit2View;
        DevExpress.XtraBars.BarButtonItem barItemSync;
        DevExpress.XtraBars.BarButtonItem barButtonItem1;
        DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        DevExpress.XtraBars.BarCheckItem barCheckItemDiscountGrids;
        Panel panelBBCLogo;
        DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent2;
        DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent1;
        DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponent9;
        DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleLevelComponent linearScaleLevelComponent1;
        DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponent5;
        DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent1;
        DevExpress.XtraBars.BarStaticItem barStaticItemsStock;
        Panel panelClientLogo;
        SimpleButton sbTaxRate;
        PanelControl panelControlTotals;
        PanelControl panelControlTotalsTop;
        SimpleButton sbTaxValue;
        PanelControl pcButtonContainer;
        public UserControls.KeyboardDisplayUserControl keyboardDisplayUserControl1;
        public UserControls.AcceptCancelUserControl acceptCancelUserControl1;
        public UserControls.NumericKeyboardUserControl numericKeyboardUserControl1;
        PanelControl pcRefreshTotals;
        SimpleButton sbRefreshTotals;
        DataSources.MainPosDataSetTableAdapters.PromotionsTableAdapter promotionsTableAdapter1;
        DataSources.MainPosDataSetTableAdapters.PromotionDetailsTableAdapter promotionDetailsTableAdapter1;
        public PanelControl panelControlKeyboard;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditQuantity;
        GridColumn colVatRate;
        GridColumn colUnitOfMeasure;
        DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        DevExpress.XtraBars.BarStaticItem bsiTitle;
        DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        DevExpress.XtraBars.BarStaticItem barStaticItem1;
        SimpleButton sbClearContact;
        PictureEdit peCard;
        PictureEdit peContact;
        DevExpress.XtraBars.BarStaticItem bsiLotNumber;
        SimpleButton simpleButton1;
        DataSources.LotsDataSet lotsDataSet1;
        DataSources.LotsDataSetTableAdapters.POSLotsGetSeasonForProductsTableAdapter posLotsGetSeasonForProductsTableAdapter1;
        DataSources.LotsDataSetTableAdapters.POSLotsGetWarehouseAndSeasonForProductsTableAdapter posLotsGetWarehouseAndSeasonForProductsTableAdapter1;
        GridColumn colLotName;
        GridColumn colNotes;
        GridColumn colDiscounts;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditDiscounts;
        GridView gvDiscounts;
        GridColumn colDiscountCauseId;
        GridColumn colDiscountCauseName2;
        GridColumn colDiscountValue2;
        GridColumn colDiscountPercentage2;
        GridColumn colPointsUsed1;
        GridColumn colVoucherCode;
        GridColumn colIsRowDiscount;
        GridColumn colFidelityCardId;
        GridColumn colPromotionId;
        GridColumn colIsDistributedDiscount;
        GridColumn colDeleteDiscount;
        /// <summary>
        /// Binds the ticket rows' manual discounts, separate from ticketRowDiscountsBindingSource,
        /// so manual discounts and other row discounts can be shown and deleted apart.
        /// </summary>
        BindingSource ticketRowManualDiscountsBindingSource;
        GridColumn colDiscountPercentage3;
        GridColumn colRowId;
        GridColumn colDeleteSubtotalManualDiscount;
        DataSources.MainPosDataSetTableAdapters.PromotionsCumulabilityTableAdapter promotionsCumulabilityTableAdapter1;
        DevExpress.XtraBars.BarButtonItem barButtonVeriFactu;
        GridColumn colPrice1;
        #endregion
    }
}
