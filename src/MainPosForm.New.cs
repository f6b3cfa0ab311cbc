/*
 * Main point-of-sale window: startup, background stock lookups and the first steps of a working
 * day. The constructor builds the controls, attaches the shared numeric keyboard and sets up
 * synchronisation; the Load handler then fills reference data, starts a sale, records the day
 * state, opens a local session and makes sure an opening cash amount exists. Day-state fields set
 * during Load are passed to CreateLocalSession, so that check must run first. Most database calls
 * go through stored procedures on the remote, local or sync connection strings held by PosApp, and
 * most steps hand exceptions to ErrorHandling or the disk log instead of stopping the form.
 */
using BbcCore;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Resizing;
using Newtonsoft.Json;
using PromoEngine.Vouchers;
using NorvoVik.DataSources;
using NorvoVik.DataSources.MainPosDataSetTableAdapters;
using NorvoVik.DataSources.PaymentDataSetTableAdapters;
using NorvoVik.FiscalPrinters;
using NorvoVik.FiscalPrinters.FiscalPrinterStatus;
using NorvoVik.FiscalServers;
using NorvoVik.Interfaces;
using NorvoVik.Properties;
using NorvoVik.Sync;
using NorvoVik.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using static NorvoVik.DataSources._Helpers.MainPosDataSetHelper;

namespace NorvoVik
{
    public partial class MainPosForm : XtraForm
    {
        #region Variables
        private QwertyKeyboardXtraForm keyboardFrm = new QwertyKeyboardXtraForm();
        private Stack<BaseUserControl> userControlsStack = new Stack<BaseUserControl>();
        /// <summary>
        /// Action the form is handling right now; OpenDayCashForm sets it to OpenDayCash before
        /// showing the opening-cash control.
        /// </summary>
        public ButtonActions currentSelectedAction = ButtonActions.None;
        public ButtonActions lastSelectedAction = ButtonActions.None;
        /// <summary>
        /// Starts false here and is not read or written anywhere in this file.
        /// </summary>
        private bool operationPending = false;

        private int nextReceiptNumber = 1;

        private int usedFidelityPoints = 0;
        /// <summary>
        /// Null until a credit note number is assigned.
        /// </summary>
        private int? nextCreditNoteNumber = null;
        public SpainInvoiceContactInput spainInvoiceContactImput = null;

        private CreateClientOrderEventArgs clientOrderArgs = null;
        private bool payClientOrderAdvance = false;
        public Voucher currentVoucher = null;
        private List<String> clientOrderMessage = new List<string>();

        private TransactionDetails currentTransactionDetail = null;

        private int promoMessageFrequency = 0;

        private string scannedSN = null;
        private String objectType = "";
        private string fidelityCardBarcode = null;

        private FidelityCard fidelityCard = null;

        private bool unableToUpdateFidelityPoints = false;
        private Lot currentLot = null;

        private Guid? lastParentOrderDetailId = null;

        // diverso oggetto dal numero ricevuta, altrimenti crea problemi con eventuali resi delle OOH
        private int referenceReceiptNumber = 999; 

        FiscalServerTransactionResult fiscalServerTransactionResult = null;
        /// <summary>
        /// Both day states stay null unless Load finds the day not yet open; then the one matching
        /// the closure mode becomes 'O' and is sent to PosApp.CreateSession.
        /// </summary>
        private char? operatorDayState = null;
        private char? cashRegisterDayState = null;
        private List<MainPosDataSet.PromotionsRow> promoMessagesList = new List<MainPosDataSet.PromotionsRow>();

        private bool vatChanged = false;

        // Financial Voucher list for Cash Report
        List<Voucher> financialVouchersList = new List<Voucher>();
        // List of GeneratorId for OurRef Generators
        List<int> RedemptionVoucherGenerators = new List<int>();

        private List<Voucher> triggerVoucherGenerators = new List<Voucher>();
        #endregion

        #region Discount Grids
        private List<ReceiptDiscountsByFiscalDepartment> receiptDiscountsByFiscalDepartments = new List<ReceiptDiscountsByFiscalDepartment>();
        private StringBuilder promoMessage = new StringBuilder();
        private string selectedDiscountCauseName = "";
        private string selectedDiscountCauseCode = "";

        private decimal totalDiscountValue = 0;
        private decimal totalADValue = 0;
        private decimal totalAAValue = 0;
        #endregion

        /// <summary>
        /// The "as" cast leaves this null if the basic printer does not implement this interface,
        /// so code using it must allow for null.
        /// </summary>
        private FiscalPrinters.IFiscalPrinter posPrinter = PosApp.basicFiscalPrinter as FiscalPrinters.IFiscalPrinter;
        private ClientSelection firstSelection = ClientSelection.None;
        private VoucherInfoHelper voucherInfoHelper = null;
        private MainPosDataSet returnProductDataSet = null;
        private PaymentDataSet returnProductPaymentDataSet = null;

        #region Various
        public bool MixedTransaction = false;
        public bool IncrementReceptNumber = true;
        private List<string> receiptPromoMessage = new List<string>();
        public string discountType = "P";
        private string ticketRowNotes = "";
        private bool canAllowReceiptToBeIssued = true;
        private bool canAllowInvoiceToBeIssued = true;
        public bool useRefundInsteadOfVoid = false;
        private bool pricesOverridenByPromoEngine = false;
        /// <summary>
        /// Key: VoucherGeneratorID, Value: Flag se il Voucher è stato Max Times per la promo
        /// </summary>
        private Dictionary<int, bool> isMaxTimesAppliedOnPromo = new Dictionary<int, bool>();
        /// <summary>
        /// Nullable, so a third "not known" state is possible besides true and false; it starts as
        /// false.
        /// </summary>
        private bool? receiptHasLotteryCode = false;
        private int _cachedGainedFidelityPoints = 0;

        private int PromoFidelityPoints = 0;

        private decimal PromoFidelityMultiplier = 1;
        #endregion

        #region Salesman
        /// <summary>
        /// Field initialisers run before the constructor body, so this takes the user who is logged
        /// in when the form is created.
        /// </summary>
        private Guid salesmanId = PosApp.User.UserId;
        private bool salesmanFirstChange = true;
        #endregion

        #region From PartialSplitTicket
        private List<MainPosDataSet.TicketRowsRow> newSplittedTicketRows = new List<MainPosDataSet.TicketRowsRow>();
        #endregion

        private IContainer components = null;

        // Fa partire il form d InitializeComponent ed eventualmente la sincronizzazione per il POS
        // in caso PosApp.IsSyncEnabled sia settato a true
        public MainPosForm()
        {
            // Any failure here goes to ErrorHandling and the form is still constructed, possibly
            // with the keyboard or sync not set up.
            try
            {
                // Must come first: SetCaptions and every line below use controls that are created
                // here.
                InitializeComponent();
                SetCaptions();
                // The keyboard is published through the static PosApp so other parts of the
                // program reach this same instance, and it is then hosted in this form's keyboard
                // panel.
                PosApp.NumericKeyboard = numericKeyboardUserControl1;
                panelControlKeyboard.Controls.Add(PosApp.NumericKeyboard);
                ShowAcceptCancelUserControl = true;
                ShowKeyboardDisplay = true;
                PosApp.NumericKeyboard.Value = 0;
                // Accept and Cancel on the shared control are routed to the keyboard handlers, so
                // both buttons reach the form's accept and cancel logic.
                acceptCancelUserControl1.OnAcceptClicked += numericKeyboardUserControl_OnAcceptClicked;
                acceptCancelUserControl1.OnCancelClicked += numericKeyboardUserControl_OnCancelClicked;
                sbGrandTotal.Text = PosApp.CurrencyId;
                CreateBackgroudWorkers();
                panelUserControls.BringToFront();
                panelControlKeyboard.BringToFront();
                // The VeriFactu button shows only when that feature is on and the country code is
                // exactly "ESP".
                barButtonVeriFactu.Visibility = PosApp.IsVeriFactuEnabled && PosApp.CountryCode == "ESP" ? BarItemVisibility.Always : BarItemVisibility.Never;
                panelControlDiscountGrids.Visible = false;
                barCheckItemDiscountGrids.Checked = false;
                barItemSync.Visibility = PosApp.IsSyncEnabled ? BarItemVisibility.Always : BarItemVisibility.Never;

                // Built once per form with both the local and central connection strings, so
                // voucher lookups can reach both stores of data.
                voucherInfoHelper = new VoucherInfoHelper(PosApp.LocalConnectionString, PosApp.CentralServerConnectionString, PosApp.StoreId, (int)PosApp.CashRegister);

                //sync setup
                Sync.Sync.Initialize();
                // Sync.Initialize runs in every case, but the progress form and its event handlers
                // exist only when sync is enabled.
                if (PosApp.IsSyncEnabled)
                {
                    syncForm = new POSSyncInXtraForm();
                    Sync.Sync.SyncStarted += syncForm_SyncStarted;
                    Sync.Sync.SyncFinished += syncForm_SyncFinished;
                    Sync.Sync.SyncProgressChanged += syncForm_SyncProgressChanged;
                    // A delayed sync start is requested only when a timer interval is configured
                    // and the database is level 2 or the store is multi-brand.
                    if (PosApp.PosSyncTimerIntervalMinutes > 0 && (Defaults.DatabaseLevel == Defaults.DBLevel.Lvl2 || PosApp.IsStoreMultiBrand))
                        Sync.Sync.StartSyncDelayed(30);
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        // Imposta ilo testo dei menu ed i loro valori per ogni lingua
        private void SetCaptions()
        {
            // Every caption is read from Resources, so the labels follow the language of the
            // resource set in use.
            Text = Resources.MainPosForm_this_Text;
            bar3.Text = Resources.MainPosForm_bar3_Text;
            barButtonItemKeyboard.Caption = Resources.MainPosForm_barButtonItemKeyboard_Caption;
            barCheckItemDiscountGrids.Caption = Resources.MainPosForm_barCheckItemDiscountGrids_Caption;
            barItemSync.Caption = Resources.MainPosForm_barItemSync_Caption;
            barStaticItemsStock.Caption = Resources.MainPosForm_barStaticItemsStock_Caption;
            barStaticItemStatus.Caption = Resources.MainPosForm_barStaticItemStatus_Caption;
            colDiscountCauseName.Caption = Resources.MainPosForm_colDiscountCauseName_Caption;
            colDiscountCauseName1.Caption = Resources.MainPosForm_colDiscountCauseName1_Caption;
            colDiscountPercentage.Caption = Resources.MainPosForm_colDiscountPercentage_Caption;
            colDiscountPercentage1.Caption = Resources.MainPosForm_colDiscountPercentage1_Caption;
            colDiscountValue.Caption = Resources.MainPosForm_colDiscountValue_Caption;
            colDiscountValue1.Caption = Resources.MainPosForm_colDiscountValue1_Caption;
            colPhoto.Caption = Resources.GeneralImage;
            colPointsUsed.Caption = Resources.GeneralPoints;
            colDescription.Caption = Resources.GeneralDescription;
            colPrice.Caption = Resources.SubMenuDiscountProductPrice;
            colProduct.Caption = Resources.GeneralProduct;
            colProduct1.Caption = Resources.GeneralProduct;
            colQuantity.Caption = Resources.GeneralQtyAbbreviation;
            colVatRate.Caption = Resources.GeneralVatRate;
            colLotName.Caption = Resources.GeneralLot;
            colValue.Caption = Resources.GeneralValue;
            labelControl4.Text = Resources.MainPosForm_labelControl4_Text;
            labelUserControlCaption.Text = Resources.MainPosForm_labelUserControlCaption_Text;
            layoutControlGroup2.CustomizationFormText = Resources.MainPosForm_layoutControlGroup2_CustomizationFormText;
            layoutControlGroup2.Text = Resources.MainPosForm_layoutControlGroup2_Text;
            sbBack.Text = Resources.MainPosForm_simpleButtonBack_Text;
            sbCancelAll.Text = Resources.MainPosForm_simpleButtonCancelAll_Text;
            sbGrandTotal.Text = Resources.MainPosForm_simpleButtonGrandTotal_Text;
            sbTaxRate.Text = Resources.MainPosForm_simpleButtonTaxRate_Text;
            sbTaxValue.Text = Resources.MainPosForm_simpleButtonTaxValue_Text;
            sbTotalDiscount.Text = Resources.MainPosForm_simpleButtonTotalDiscount_Text;
            sbUsePoints.Text = Resources.GeneralPoints;
            splitContainerControl1.Panel1.Text = Resources.MainPosForm_splitContainerControl1_Panel1_Text;
            splitContainerControl1.Panel2.Text = Resources.MainPosForm_splitContainerControl1_Panel2_Text;
            splitContainerControl1.Text = Resources.MainPosForm_splitContainerControl1_Text;
            splitContainerControl2.Panel1.Text = Resources.MainPosForm_splitContainerControl2_Panel1_Text;
            splitContainerControl2.Panel2.Text = Resources.MainPosForm_splitContainerControl2_Panel2_Text;
            splitContainerControl2.Text = Resources.MainPosForm_splitContainerControl2_Text;
        }

        /// <summary>
        /// Supplies values for the unbound grid columns from the underlying ticket row; IsGetData
        /// limits this to reads, so edits to these columns are not stored back.
        /// </summary>
        private void GvMainPosForm_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                // TotalValue
                if (e.Column == colValue && e.IsGetData)
                {
                    var row = ((DataRowView)e.Row).Row as MainPosDataSet.TicketRowsRow;
                    // The value column shows the row's net value, after its discounts.
                    e.Value = row.NetRowValue;
                }
                // %
                else if (e.Column == colDiscountPercentage && e.IsGetData)
                {
                    var row = ((DataRowView)e.Row).Row as MainPosDataSet.TicketRowsRow;
                    e.Value = row.DiscountPercentage;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        #region BackgroundWorkers
        /// <summary>
        /// Looks up a product's stock away from the UI thread; CreateBackgroudWorkers gives it its
        /// handlers and the caller passes the style id as the argument.
        /// </summary>
        BackgroundWorker bgwGetStockForProduct;

        private void CreateBackgroudWorkers()
        {
            bgwGetStockForProduct = new BackgroundWorker();

            bgwGetStockForProduct.DoWork += (object o, DoWorkEventArgs args) =>
            {
                // The argument must be a boxed int; any other type makes this unboxing cast throw,
                // which arrives in RunWorkerCompleted as args.Error.
                var styleId = (int)args.Argument;
                args.Result = GetStockForStyle(styleId);
            };

            bgwGetStockForProduct.RunWorkerCompleted += (object o, RunWorkerCompletedEventArgs args) =>
            {
                // Any error raised in DoWork shows the "stock unknown" caption instead of a
                // number.
                if (args.Error != null)
                {
                    barStaticItemsStock.Caption = Resources.MainPosStockUnknown; 
                }
                else
                {
                    // GetStockForStyle returns decimal, so a successful run takes this branch; the
                    // caption and number are joined with no separator, e.g. the caption plus "12".
                    if (args.Result is int || args.Result is decimal)
                        barStaticItemsStock.Caption = Resources.MainPosForm_barStaticItemsStock_Caption + (args.Result.ToString());
                    else
                        barStaticItemsStock.Caption = Resources.MainPosForm_barStaticItemsStock_Caption + " 0";
                }
            };
        }

        /// <summary>
        /// Runs the POSGetStockForProduct procedure on the remote server for this store and returns
        /// the scalar as a decimal.
        /// </summary>
        private static decimal GetStockForStyle(int styleId)
        {
            var command = new SqlCommand("POSGetStockForProduct", new SqlConnection(PosApp.RemoteConnectionString));
            command.CommandType = CommandType.StoredProcedure;
            // A three-second timeout keeps a slow or unreachable server from blocking the worker
            // for long.
            command.CommandTimeout = 3;

            try
            {
                command.Connection.Open();
                command.Parameters.AddWithValue("@StyleId", styleId);
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);

                var result = command.ExecuteScalar();

                // A null or non-numeric scalar falls through to the return of 0 below.
                if (result is int || result is decimal)
                    return Convert.ToDecimal(result);
            }
            catch (Exception) { }
            finally
            {
                // Closing in finally releases the connection on both the success and the failure
                // path.
                command.Connection.Close();
            }

            return 0;
        }
        #endregion
        private void MainPosForm_Resize(object sender, EventArgs e)
        {
            // All layout sizing goes through ResizeControls, which Load also calls once after the
            // form is filled.
            ResizeControls();
        }

        private void MainPosForm_Load(object sender, EventArgs e)
        {
            //Imposta il default al TLS1.2
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            WindowState = FormWindowState.Maximized;
            // Steps run in order, and the first exception skips every later step inside this try,
            // e.g. a failure in LoadCountryVats leaves no new sale started and no session created.
            try
            {
                SetFormTitle();
                SetFormLayout();
                LogHandling.LogMessageToDisk("Loading employees");
                LoadEmployees();
                LogHandling.LogMessageToDisk("Loading Country Vats");
                LoadCountryVats();
                LogHandling.LogMessageToDisk("Starting new sale");
                StartNewSale();
                LogHandling.LogMessageToDisk("Getting Store Logo");
                GetStoreLogo();
                ResizeControls();
                // A zero tax rate hides the whole top totals panel.
                if (PosApp.TaxRate == 0)
                {
                    panelControlTotalsTop.Visible = false;
                }
                LogHandling.LogMessageToDisk("MainPosForm loaded");

                // Users without the fidelity redemption permission never see the points button.
                if (!PosApp.User.CheckHasPermission("AllowFidelityRedemption"))
                    sbUsePoints.Visible = false;

                colWarehouseType.Visible = PosApp.IsWarehouseManagementEnabled;
                colLotName.Visible = PosApp.IsLotManagementEnabled;

                // Day state is checked only for Operator and CashRegister2 closure modes; when the
                // day is not open the matching state becomes 'O', which CreateLocalSession below
                // passes on.
                if (PosApp.ClosureMode == PosApp.ClosureModes.Operator ||
                    PosApp.ClosureMode == PosApp.ClosureModes.CashRegister2)
                {
                    if (!IsDayOpen())
                    {
                        if (PosApp.ClosureMode == PosApp.ClosureModes.Operator)
                            operatorDayState = 'O';
                        else
                            cashRegisterDayState = 'O';
                    }
                }
                CreateLocalSession();
                // The printer date is checked only when a printer is connected.
                if (PosApp.IsPrinterConnected)
                    CheckAndSetFiscalPrinterDate();

                // All opening-cash and year-opening work is skipped when the remote server cannot
                // be validated.
                if (PosApp.ValidateRemoteConnectionWithoutRetryMessage(PosApp.RemoteConnectionString, 3))
                {
                    if (!PosApp.ExistsOpenDayCash())
                    {
                        // The server suggests the amount; the user confirms it in the opening-cash
                        // control when the store requires it, otherwise it is recorded directly as
                        // a money movement.
                        var defaultValue = GetOpenDayCashDefaultValue();
                        if (PosApp.RequestOpenDayCash)
                            OpenDayCashForm(defaultValue);
                        else
                            CreateDefaultOpenDayCashMoneyMovement(defaultValue);
                    }
                    // Apertura anno dedicata allo shop  
                    if (OpenYear.ShouldExecuteOpenYear(PosApp.RemoteConnectionString, PosApp.StoreId))
                        OpenYear.ExecuteOpenYear(PosApp.RemoteConnectionString, PosApp.StoreId, false);
                }
                // The fidelity timer starts only when at least one of the three fidelity systems
                // is enabled.
                if (PosApp.IsPaybackEnabled || PosApp.IsHWSFidelityEnabled || PosApp.IsWEBFidelityEnabled)
                    InitializeFidelityTimer();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }

            // Runs outside the try, so it happens even after an earlier failure, but an exception
            // thrown here is not caught by this method.
            if (PosApp.IsTaxFreeEnabled && PosApp.GetCountryISOCode2(Convert.ToString(PosApp.CountryId)) == "FR")
            {
                // When this check returns true a warning is shown and PosApp.IsTaxFreeEnabled is
                // set to false.
                if (PosApp.CheckProductSubfamiliesHaveGoodsClassification())
                {
                    Messages.ShowMessageWarning(Resources.GlobalBlueDisabledSubfamiliesMissingGoodsClassification);
                    PosApp.IsTaxFreeEnabled = false;
                }
            }
        }

        // Ritorna True se esiste un morivmKento cassa di apertura
        private bool ExistsOpenDayCash()
        {
            try
            {
                // Asks the remote server whether this store and cash register already have an
                // opening cash movement.
                var command = new SqlCommand("POSExistsOpenDayCash", new SqlConnection(PosApp.RemoteConnectionString));
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                return Convert.ToBoolean(DatabaseOperations.SqlExecuteScalar(command));
            }
            catch (Exception ex)
            {
                // On failure the user is told to enter the opening cash in the back office.
                ErrorHandling.HandleException(ex, "Impossibile verificare il fondo cassa, e necessario inserire manualmente il fondo cassa in BackOffice - Movimenti denaro");
                // Returning true on failure means "already exists", so no opening-cash prompt
                // follows from a failed check.
                return true;
            }
        }

        /// <summary>
        /// Records a login session on the local database and stores its id in PosApp.SessionId; the
        /// day states passed in are null unless Load set them.
        /// </summary>
        private void CreateLocalSession()
        {
            var sqlConnection = new SqlConnection(PosApp.LocalConnectionString);
            LogHandling.LogMessageToDisk("Creating local session. Connection " + sqlConnection.Database);
            PosApp.SessionId = PosApp.CreateSession(sqlConnection, PosApp.OperationId.LogIn, PosApp.Modules.POS,
                operatorDayState, cashRegisterDayState);
            // With sync enabled, sessions are pushed to the sync server at once; a failure there
            // is only logged.
            if (PosApp.IsSyncEnabled)
                TrySyncOutSessions();
        }

        /// <summary>
        /// Asks the server for the suggested opening cash amount for this store and cash register.
        /// </summary>
        public decimal GetOpenDayCashDefaultValue()
        {
            SqlCommand command = new SqlCommand("PostOpenDayCashGetNextValue", new SqlConnection(PosApp.RemoteConnectionString));
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            // Convert.ToDecimal turns a null scalar into 0 and throws if the value cannot be
            // converted.
            return Convert.ToDecimal(DatabaseOperations.SqlExecuteScalar(command));
        }

        private void OpenDayCashForm(decimal defaultValue)
        {
            // Setting the current action lets the accept handling know the keyboard input belongs
            // to the opening cash.
            currentSelectedAction = ButtonActions.OpenDayCash;
            // Hiding Back keeps the user in the opening-cash control until it is completed.
            sbBack.Visible = false;
            OpenDayCashUserControl.SetParameters(defaultValue);
            ShowUserControl(OpenDayCashUserControl);
            // The keyboard panel stays visible, but its own display and the accept/cancel buttons
            // are hidden while this control is shown.
            panelControlKeyboard.Visible = true;
            ShowKeyboardDisplay = false;
            ShowAcceptCancelUserControl = false;
        }

        private void CreateDefaultOpenDayCashMoneyMovement(decimal defaultValue)
        {
            // Records the opening cash without asking the user: a cash movement of the given
            // amount from the SAFE account to the DRAWER account, typed as OPENDAYCASH.
            var command = new SqlCommand("POSGenerateMoneyMovement_1_9_25", new SqlConnection(PosApp.RemoteConnectionString));
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            command.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
            command.Parameters.AddWithValue("@Amount", defaultValue);
            command.Parameters.AddWithValue("@SourceAccountTypeCode", PosApp.AccountTypes.SAFE.ToString());
            command.Parameters.AddWithValue("@DestinationAccountTypeCode", PosApp.AccountTypes.DRAWER.ToString());
            command.Parameters.AddWithValue("@MoneyMovementType", PosApp.MoneyMovementTypes.OPENDAYCASH.ToString());
            command.Parameters.AddWithValue("@PaymentTypeCode", "CASH");
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        private void SetFormLayout()
        {
            try
            {
                // Optical clients get their own application logo.
                if (PosApp.IsOpticalClient)
                    pbApplicationLogo.Image = Resources.Logo_IPosVision;

                colPhoto.Visible = PosApp.IsColPhotoVisible;

                // When a salesman is required the salesman column is always shown, whatever the
                // column setting says.
                if (PosApp.IsSalesmanRequired)
                    colSalesmanId.Visible = true;
                else
                    colSalesmanId.Visible = PosApp.IsColSalesmanVisible;


                colVatRate.Visible = PosApp.IsColVatVisible;

                // The lot column can show only when lot management is enabled; Load later sets its
                // visibility again from PosApp.IsLotManagementEnabled alone.
                if (PosApp.IsLotManagementEnabled)
                    colLotName.Visible = PosApp.IsColLotVisibile;
                else
                    colLotName.Visible = false;

                // aiutare in caso di POS con Notes obbligatorie
                if (PosApp.PosSaleIsNotesRequired)
                {
                    // When notes are required the notes column is moved right after the
                    // description column, where it is easier to reach.
                    colNotes.VisibleIndex = colDescription.VisibleIndex + 1;
                    colNotes.Visible = PosApp.IsColNotesVisibile;
                }

                // The unit of measure column is always placed right after quantity; only its
                // visibility comes from settings.
                colUnitOfMeasure.VisibleIndex = colQuantity.VisibleIndex + 1;
                colUnitOfMeasure.Visible = PosApp.IsColUnitOfMeasureVisible;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Compares only OPOS printers with the PC clock: a different day produces a warning only,
        /// while a drift of more than ten minutes on the same day sets the printer clock.
        /// </summary>
        private void CheckAndSetFiscalPrinterDate()
        {
            try
            {
                if (PosApp.basicFiscalPrinter is OPOSFiscalPrinter)
                {
                    var printerDate = PosApp.basicFiscalPrinter.GetDate();
                    if (printerDate.Date != DateTime.Now.Date)
                    {
                        LogHandling.LogMessageToDisk(
                            string.Format("Fiscal printer date {0} is different from the sytem date {1}",
                                printerDate.Date, DateTime.Now.Date));
                        // The printer is not corrected across days; the operator is only warned.
                        Messages.ShowMessageExclamation(string.Format(
                            Resources.MainPosFormDifferentFiscalPrinterDate, printerDate.Date, DateTime.Now.Date));
                    }
                    else if (printerDate.Date == DateTime.Now.Date)
                    {
                        // E.g. printer 10:00 and PC 10:15 on the same day gives 15 minutes, more
                        // than 10, so the printer is set to the PC time; a 5-minute gap is left as
                        // it is.
                        if (Math.Abs(printerDate.Subtract(DateTime.Now).TotalMinutes) > 10)
                        {
                            LogHandling.LogMessageToDisk(
                                string.Format(
                                    "Fiscal printer date {0} is different from the sytem date {1}. Setting date..",
                                    printerDate.Date, DateTime.Now.Date));
                            PosApp.basicFiscalPrinter.SetDate(DateTime.Now);
                            LogHandling.LogMessageToDisk(string.Format("Fiscal printer date set"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, so a printer clock problem never stops the form
                // from loading.
                LogHandling.LogMessageToDisk("Error Checking/Setting FP Date. " + ex.Message);
            }
        }

        private static void TrySyncOutSessions()
        {
            try
            {
                // The sync procedure runs only when the sync server can be validated; every
                // failure is only logged, so login goes on either way.
                if (PosApp.ValidateRemoteConnection(PosApp.HQRSyncConnectionString))
                {
                    var command = new SqlCommand("SyncOutSessionsHQR", new SqlConnection(PosApp.HQRSyncConnectionString))
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    DatabaseOperations.SqlExecuteNonQuery(command);
                }
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unable to SyncOut Sessions. " + ex.Message);
            }
        }

        private bool IsDayOpen()
        {
            try
            {
                // Operator mode asks the remote server about this user on today's date; every
                // other mode asks the local database for the cash register as a whole.
                if (PosApp.ClosureMode == PosApp.ClosureModes.Operator)
                {
                    var command = new SqlCommand("POSIsDayOpen", new SqlConnection(PosApp.RemoteConnectionString))
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                    command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                    command.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
                    command.Parameters.AddWithValue("@Date", DateTime.Now.Date);
                    return Convert.ToBoolean(DatabaseOperations.SqlExecuteScalar(command));
                }

                var command1 = new SqlCommand("POSIsDayOpenForCashRegister", new SqlConnection(PosApp.LocalConnectionString))
                {
                    CommandType = CommandType.StoredProcedure
                };
                command1.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command1.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                command1.Parameters.AddWithValue("@Date", DateTime.Now.Date);
                return Convert.ToBoolean(DatabaseOperations.SqlExecuteScalar(command1));
            }
            catch (Exception ex)
            {
                // When the check fails the user decides: OK returns false, so Load treats the day
                // as not open and marks it 'O', and Cancel returns true, so no day state is set.
                var result = false;
                if (Messages.ShowMessageQuestionOKCancel(Resources.MainPOsFormConfirmOpeningDay) == DialogResult.OK)
                    result = false;
                else
                    result = true;

                LogHandling.LogMessageToDisk("Cannot check operator day state, user selected " + result +
                    " " + ex.Message);
                return result;
            }
        }
        private void SetFormTitle()
        {
            // With sync enabled this status bar item is hidden.
            if (PosApp.IsSyncEnabled)
                barStaticItem1.Visibility = BarItemVisibility.Never;

            // The title holds the assembly version, then the store code and name, the cash
            // register number and the logged-in user name.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            //word wrapped application title
            Text = string.Format(" IPOS [ {0} ]", version);
            //one line application title
            Text += string.Format("   " + Resources.GeneralStore + ": {0}   " + Resources.GeneralCashRegister + ": {1}   " + Resources.GeneralCashier + ": {2}", PosApp.StoreCode + " " + PosApp.StoreName, PosApp.CashRegister, PosApp.User.UserName);
        }

        private void LoadEmployees()
        {
            try
            {
                // A ten-second timeout limits how long the remote employee load can take; on
                // failure the error is handled and the employee table stays as it was.
                employeesViewTableAdapter.SetCommandTimeout(10);
                employeesViewTableAdapter.Fill(mainPosDataSet.EmployeesView, PosApp.StoreId);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void LoadCountryVats()
        {
            // No exception is caught here, so a failure moves up to Load's catch and skips the
            // rest of its steps.
            using (CountryVatsTableAdapter adapter = new CountryVatsTableAdapter())
            {
                adapter.Fill(mainPosDataSet.CountryVats, PosApp.CountryId);
            }
        }

        private void GetStoreLogo()
        {
            // The logo is stored on the company that owns the store, not on the store itself.
            var command = new SqlCommand(
                "SELECT C.Logo FROM Stores S JOIN Companies C on C.CompanyId = S.CompanyId "
                    + "WHERE S.StoreId = @StoreId");
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            var logoBinary = DatabaseOperations.SqlExecuteScalar(command) as byte[];
            // A null or non-binary result leaves the current picture unchanged.
            if (logoBinary != null)
            {
                // The stream is left open on purpose, since an image created from a stream needs
                // that stream for as long as the image is in use.
                var binaryReader = new MemoryStream(logoBinary);
                pictureBoxLogoBBC.Image = Image.FromStream(binaryReader);
            }
        }
    }
}
