/*
 * A point-of-sale panel for creating or redeeming a voucher: it takes a voucher code and a value,
 * looks the code up, shows the voucher's state and balances, and passes the finished voucher to
 * whoever listens to OnConfirm. A caller first picks a mode with one of the SetParameters
 * overloads, then LoadUserControl sets up the shared numeric keyboard and focus. Pressing Enter in
 * the code box, or pressing OK, runs ProcessVoucherCode, which fills the value field, the balance
 * labels and the state text from the looked-up voucher. OK then validates the value, splits
 * 61-character codes into their parts, records those parts on the main form and raises OnConfirm.
 * The Print button sends the state text and the ticket footer to the fiscal printer as a
 * non-fiscal document.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PromoEngine;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Hosts the voucher input fields and drives PosApp's shared numeric keyboard and main form, so
    /// several of its methods change state outside this control.
    /// </summary>
    public class VoucherSettingsUserControl : BaseUserControl
    {
        private LabelControl lcMessage;
        private Label lcVoucherCode;
        private DevExpress.XtraEditors.TextEdit teVoucherCode;
        private MemoEdit meVoucherState;
        /// <summary>
        /// The voucher being created or redeemed; null means no mode was set, and
        /// ProcessVoucherCode can then adopt a looked-up "OP" voucher. The new modifier hides a
        /// base member of the same name, so code that reaches this control through the base type
        /// reads that other member.
        /// </summary>
        public new Voucher CurrentVoucher = null;
        private DevExpress.XtraEditors.SimpleButton sbPrint;
        public SimpleButton sbOk;
        /// <summary>
        /// Raised only at the end of a confirm that threw nothing, with CurrentVoucher as its
        /// payload.
        /// </summary>
        public event OnConfirmVoucherSettingsEventHandler OnConfirm;
        private Label lInitialValue;
        private Label lUsedValue;
        private Label lcUsedValue;
        private Label lCurentValue;
        private Label lcCurentValue;
        private TextEdit teVoucherValue;
        private Label lcInitialCredit;
        private GroupControl gcInfo;
        /// <summary>
        /// Set by ShowCreditInfoPanel.
        /// </summary>
        public decimal totalAmountToPay = 0;
        /// <summary>
        /// True from the moment a confirm has finished its code lookup until its finally block
        /// runs.
        /// </summary>
        bool operationPending;
        private Label lcInitialValue;
        private Label lcFidelityCardBarcode;
        /// <summary>
        /// When set, it is copied onto the voucher as SalesmanUserId just before OnConfirm is
        /// raised.
        /// </summary>
        public Guid? salesmanUserId = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public VoucherSettingsUserControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // Captions come from resources and overwrite the designer texts, so this call must
            // follow InitializeComponent.
            SetCaptions();
            // At construction, Print shows only when a printer is connected; the SetParameters
            // overloads set its visibility again later.
            this.sbPrint.Visible = PosApp.IsPrinterConnected;
        }
        
        private void SetCaptions()
        {
            this.Text = Resources.VoucherSettingsFormText;
            this.lcMessage.Text = Resources.VoucherSettingsFormMes1;
            this.lcVoucherCode.Text = Resources.GeneralCode;
            this.lcInitialValue.Text = Resources.GeneralValue;
            this.lcInitialCredit.Text = Resources.GeneralVoucherCredit;
            this.lcUsedValue.Text = Resources.GeneralVoucherUseValue;
            this.lcCurentValue.Text = Resources.GeneralVoucherResidualValue;
            this.gcInfo.Text = Resources.GeneralValue;
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            // Guards against a second confirm while one is running. It returns before the try, so
            // the flag is cleared only by the confirm that set it.
            if (operationPending) return;
            try
            {
                // A lookup runs when there is no voucher yet, on redemption, or in code assignment
                // mode "OP"; any other creation voucher keeps the code and value typed by hand.
                // The lookup can replace CurrentVoucher and fill or lock the value field before
                // the checks below read it.
                if (CurrentVoucher == null || CurrentVoucher.VoucherAction == VoucherStates.Redemption || CurrentVoucher.CodeAssignmentMode == "OP")
                    ProcessVoucherCode();

                // The finally block always clears the flag, including when an exception is thrown.
                operationPending = true;

                if (CurrentVoucher != null)
                {
                    // An empty value is rejected only for creation; on redemption empty text skips
                    // the range check, and Convert.ToDecimal below turns a null EditValue into 0.
                    if (string.IsNullOrEmpty(teVoucherValue.Text) && CurrentVoucher.VoucherAction == VoucherStates.Creation)
                        throw new Exception(Properties.Resources.MainPosFormVoucherValueNull);

                    if (!string.IsNullOrEmpty(teVoucherCode.Text))
                        CurrentVoucher.VoucherCode = teVoucherCode.Text;

                    // The range check runs only when the text parses: "150000" fails with 100000
                    // in the message, "0" or "-5" fails with 0.01 as the smallest value, and
                    // "25.50" passes.
                    decimal value;
                    if (decimal.TryParse(teVoucherValue.Text, out value))
                    {
                        decimal maxValue = 100000m;
                        if (value > maxValue)
                            throw new Exception(string.Format(Properties.Resources.valueTooLarge, maxValue));
                        if (value <= 0m)
                            throw new Exception(string.Format(Properties.Resources.valueTooSmall, 0.01m));
                    }

                    // The initial and the current amount both come from the same field, so a
                    // confirmed voucher starts with nothing used.
                    CurrentVoucher.InitialAmount = Convert.ToDecimal(teVoucherValue.EditValue);
                    CurrentVoucher.Amount = Convert.ToDecimal(teVoucherValue.EditValue);
                }


                if (CurrentVoucher.VoucherCode != null)
                {
                    // A 61-character code holds three fixed-width parts: characters 16 to 30 are
                    // the voucher code, 31 to 40 go to COD_AENACLI and 41 to 60 to COD_CLIE_PAX,
                    // while characters 0 to 15 are dropped. Both parts are cut before VoucherCode
                    // is shortened, because their offsets index the full string.
                    if (CurrentVoucher.VoucherCode.Length == 61)
                    {
                        CurrentVoucher.COD_AENACLI = CurrentVoucher.VoucherCode.Substring(31, 10);
                        CurrentVoucher.COD_CLIE_PAX = CurrentVoucher.VoucherCode.Substring(41, 20);
                        CurrentVoucher.VoucherCode = CurrentVoucher.VoucherCode.Substring(16, 15);

                        // Se foi lida algum valor válido, só pode adicionar outro vale AENA com o mesmo valor
                        if ((PosApp.MainPosForm.COD_AENACLI != null && PosApp.MainPosForm.COD_AENACLI != CurrentVoucher.COD_AENACLI) ||
                            (PosApp.MainPosForm.COD_CLIE_PAX != null && PosApp.MainPosForm.COD_CLIE_PAX != CurrentVoucher.COD_CLIE_PAX))
                            throw new Exception("Cannot use vouchers for different AENA customers on the same transaction!");

                        // The main form keeps these parts across confirms in the same sale, and
                        // the check above rejects a voucher whose parts differ from ones already
                        // stored. Parts that are blank after Trim are stored as null, so they lock
                        // nothing.
                        PosApp.MainPosForm.COD_AENACLI = !string.IsNullOrEmpty(CurrentVoucher.COD_AENACLI.Trim()) ? CurrentVoucher.COD_AENACLI : null;
                        PosApp.MainPosForm.COD_CLIE_PAX = !string.IsNullOrEmpty(CurrentVoucher.COD_CLIE_PAX.Trim()) ? CurrentVoucher.COD_CLIE_PAX : null;
                    }
                }

                if (salesmanUserId != null)
                    CurrentVoucher.SalesmanUserId = salesmanUserId;

                // Listeners receive the same Voucher object that this control keeps in
                // CurrentVoucher.
                if (OnConfirm != null)
                    OnConfirm(this, new OnConfirmVoucherSettingsEventArgs(CurrentVoucher));
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
            finally { operationPending = false; }
        }

        /// <summary>
        /// Sets up the shared keyboard and focus for the current mode; call it after SetParameters,
        /// because it branches on CurrentVoucher.
        /// </summary>
        public override void LoadUserControl()
        {
            if (CurrentVoucher != null)
            {
                this.sbOk.Visible = true;

                // Creation shows the keyboard panel on the main form, while redemption hides and
                // disables the keyboard; any other action leaves the keyboard as it was.
                if (CurrentVoucher.VoucherAction == VoucherStates.Creation)
                {
                    PosApp.MainPosForm.panelControlKeyboard.Visible = true;
                    PosApp.NumericKeyboard.Visible = true;
                    PosApp.NumericKeyboard.Enabled = true;
                }
                else if (CurrentVoucher.VoucherAction == VoucherStates.Redemption)
                {
                    PosApp.NumericKeyboard.Visible = false;
                    PosApp.NumericKeyboard.Enabled = false;
                }

                // The keyboard's own display is hidden in every branch; the keyboard writes into
                // the text edit handed to it in teVoucherValue_Enter.
                if (PosApp.NumericKeyboard.KeyboardDisplayUserControl != null)
                    PosApp.NumericKeyboard.KeyboardDisplayUserControl.Visible = false;

                // Modes that need a lookup start in the code box; other creation vouchers start in
                // the value, with its text selected so typing replaces it.
                if (CurrentVoucher.CodeAssignmentMode == "OP" || CurrentVoucher.VoucherAction == VoucherStates.Redemption)
                {
                    teVoucherCode.Focus();
                    teVoucherCode.Select();
                }
                else
                {
                    teVoucherValue.Focus();
                    teVoucherValue.SelectAll();
                }
            }
            else
            {
                // Without a voucher the control acts as a plain lookup, with the keyboard on and
                // the cursor in the code box.
                PosApp.NumericKeyboard.Visible = true;
                PosApp.NumericKeyboard.Enabled = true;
                if (PosApp.NumericKeyboard.KeyboardDisplayUserControl != null)
                    PosApp.NumericKeyboard.KeyboardDisplayUserControl.Visible = false;
                teVoucherCode.Focus();
                teVoucherCode.Select();
            }
        }

        /// <summary>
        /// Locks the code box so only the value can be edited; the next SetParameters call unlocks
        /// it.
        /// </summary>
        public void DisableVoucherCode()
        {
            this.teVoucherCode.Enabled = false;
            this.teVoucherValue.Select();
        }

        /// <summary>
        /// Unlocks the code box; the final Select leaves the value field as the active control.
        /// </summary>
        public void EnableVoucherCode()
        {
            this.teVoucherCode.Enabled = true;
            this.teVoucherCode.Focus();
            this.teVoucherValue.Select();
        }

        /// <summary>
        /// Hides the value label and box; both SetParameters overloads make them visible again.
        /// </summary>
        public void HideVoucherValue()
        {
            lcInitialValue.Visible = false;
            teVoucherValue.Visible = false;
        }

        /// <summary>
        /// Shows the balance group with all three labels reset to "0" and stores the amount due;
        /// the labels get real amounts only when ProcessVoucherCode finds a redemption voucher.
        /// </summary>
        public void ShowCreditInfoPanel(decimal totalAmountToPay)
        {
            this.gcInfo.Visible = true;
            this.lInitialValue.Text = "0";
            this.lUsedValue.Text = "0";
            this.lCurentValue.Text = "0";

            this.totalAmountToPay = totalAmountToPay;
        }

        /// <summary>
        /// The field stays disabled until a SetParameters call, or a lookup of a non-"OP" voucher
        /// with no balance, enables it again.
        /// </summary>
        public void DisableVoucherValue()
        {
            this.teVoucherValue.Enabled = false;
        }

        /// <summary>
        /// Resets to the no-voucher state that LoadUserControl's else branch expects: empty fields,
        /// state text and Print shown, balance group hidden.
        /// </summary>
        public void SetParameters()
        {
            this.CurrentVoucher = null;
            this.meVoucherState.Visible = true;
            this.gcInfo.Visible = false;
            this.sbPrint.Visible = true;
            this.meVoucherState.Text = null;
            this.lcInitialValue.Visible = true;
            this.teVoucherValue.Visible = true;

            this.teVoucherCode.Enabled = true;
            this.teVoucherValue.Enabled = true;

            this.teVoucherCode.EditValue = null;
            this.teVoucherValue.EditValue = null;
        }

        /// <summary>
        /// Starts a creation or a redemption for the given voucher, which must not be null because
        /// its action is read at once. Only Creation and Redemption change the message and the
        /// visible controls, but every action clears both fields and enables them again.
        /// </summary>
        public void SetParameters(Voucher voucher, FidelityCard fidelityCard = null)
        {
            this.CurrentVoucher = voucher;
            this.gcInfo.Visible = false;

            if (CurrentVoucher.VoucherAction == VoucherStates.Creation)
            {
                // In mode "OP" the fidelity card label is not touched; only the other creation
                // branch shows or clears it.
                if (CurrentVoucher.CodeAssignmentMode == "OP")
                {
                    this.lcMessage.Text = Resources.VoucherSettingsFormMes1;
                }
                else
                {
                    this.lcMessage.Text = Resources.VoucherSettingsUserControlInsertVoucher;
                    if (fidelityCard != null && PosApp.PosShowFidelityCardCodeWhileBuyingVoucher)
                    {
                        lcFidelityCardBarcode.Text = Resources.GeneralFidelityCard+ ": " + fidelityCard.FidelityCardCode;
                        lcFidelityCardBarcode.Visible = true;
                    }
                    else
                    {
                        lcFidelityCardBarcode.Visible = false;
                        lcFidelityCardBarcode.Text = string.Empty;
                    }
                }
                
                // Creation hides the state text and Print, while redemption shows them and zeroes
                // the balance labels until a lookup fills them.
                this.meVoucherState.Visible = false;
                this.sbPrint.Visible = false;
            }
            else if (CurrentVoucher.VoucherAction == VoucherStates.Redemption)
            {
                this.meVoucherState.Visible = true;
                this.sbPrint.Visible = true;
                this.lcMessage.Text = Resources.VoucherSettingsUserControlScanBarcode;
                this.lInitialValue.Text = "0";
                this.lUsedValue.Text = "0";
                this.lCurentValue.Text = "0";
            }
            
            this.meVoucherState.Text = null;
            this.lcInitialValue.Visible = true;
            this.teVoucherValue.Visible = true;

            this.teVoucherCode.Enabled = true;
            this.teVoucherValue.Enabled = true;
                
            this.teVoucherCode.EditValue = null;
            this.teVoucherValue.EditValue = null;
        }

        #region UI Events

        /// <summary>
        /// Entering the value field hands it to the shared numeric keyboard. The keyboard starts at
        /// the voucher's fixed value when MinValue equals MaxValue (both 20 gives 20), and at 0
        /// otherwise, with mask c2 and its MinValue set to 1. Without a voucher nothing is set up.
        /// </summary>
        private void teVoucherValue_Enter(object sender, EventArgs e)
        {
            if (CurrentVoucher == null)
                return;

            decimal initialValue = 0;
            if (CurrentVoucher.MinValue == CurrentVoucher.MaxValue)
                initialValue = CurrentVoucher.MinValue;

            KeyboardInputParams kbParams = new KeyboardInputParams
            {
                Message = null,
                EditMask = "c2",
                InitialValue = initialValue,
                MinValue = 1,
                MaxValoricValue = null,
                MaxPercentualValue = 9999
            };
            PosApp.NumericKeyboard.SetParameters(kbParams, teVoucherValue);
        }

        /// <summary>
        /// On first load the cursor goes to the code box if it is editable, and otherwise to the
        /// value.
        /// </summary>
        private void VoucherSettingsUserControl_Load(object sender, EventArgs e)
        {
            if (teVoucherCode.Enabled)
                teVoucherCode.Select();
            else
                teVoucherValue.Select();
        }

        private void teVoucherCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Only Enter ('\r') starts a lookup; lookup errors go to the central handler, so
                // the user can keep typing.
                if (e.KeyChar == '\r')
                {
                    ProcessVoucherCode();
                }
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Looks up the typed code and fills the value field, the balance labels and the state text
        /// from the result. A 61-character code is looked up by characters 16 to 30, the same cut
        /// that sbOk_Click makes, and any other code is trimmed first. Voucher-engine errors are
        /// logged to disk and shown here without being rethrown, so sbOk_Click carries on after
        /// them. Any other error, including the not-found case thrown below, is rethrown wrapped in
        /// the "unable to check the code" message.
        /// </summary>
        private void ProcessVoucherCode()
        {
            Voucher auxVoucher = null;

            try
            {
                if(teVoucherCode.Text.Length == 61)
                    auxVoucher = Voucher.GetVoucherByCode(teVoucherCode.Text.Substring(16, 15));
                else
                    auxVoucher = Voucher.GetVoucherByCode(teVoucherCode.Text.Trim());

                if (auxVoucher != null)
                {
                    //voucher criado antes da aplicação do OP
                    if (auxVoucher.CodeAssignmentMode == "OP" && auxVoucher.InitialAmount != 0.0M)
                    {
                        // For an "OP" voucher with a non-zero initial amount, the value is fixed:
                        // it is shown, locked, and copied into CurrentVoucher, which takes the
                        // found voucher when none was set.
                        teVoucherValue.EditValue = auxVoucher.InitialAmount;
                        this.teVoucherValue.Enabled = false;

                        if (CurrentVoucher == null)
                            CurrentVoucher = auxVoucher;

                        CurrentVoucher.InitialAmount = Convert.ToDecimal(auxVoucher.InitialAmount);
                    }
                    else
                    {
                        //voucher disponivel
                        if (auxVoucher.Amount > 0.0M)
                            teVoucherValue.Enabled = false;
                        else
                            teVoucherValue.Enabled = true;
                    }


                    // Balances use format c2, the current culture's currency with two decimals;
                    // the remaining amount is green above 0 and red at 0 or below.
                    if (auxVoucher.VoucherAction == VoucherStates.Redemption)
                    {
                        lInitialValue.Text = auxVoucher.InitialAmount.ToString("c2");
                        lUsedValue.Text = auxVoucher.UsedAmount.ToString("c2");
                        lCurentValue.Text = auxVoucher.Amount.ToString("c2");

                        if (auxVoucher.Amount > 0)
                            lCurentValue.ForeColor = System.Drawing.Color.Green;
                        else
                            lCurentValue.ForeColor = System.Drawing.Color.Red;
                            
                    }

                    // The raw state is the fallback text; the five known states, matched
                    // case-insensitively through ToUpper, are replaced with localized captions.
                    string status = auxVoucher.VoucherState;
                    switch (auxVoucher.VoucherState.ToUpper())
                    {
                        case "DISABLED":
                            status = Properties.Resources.GeneralVoucherStateDisabled;
                            break;
                        case "EXPIRED":
                            status = Properties.Resources.GeneralVoucherStateExpired;
                            break;
                        case "NOT_ACTIVATED":
                            status = Properties.Resources.GeneralVoucherStateNotActivated;
                            break;
                        case "NOT_ACTIVE":
                            status = Properties.Resources.GeneralVoucherStateNotActive;
                            break;
                        case "ACTIVE":
                            status = Properties.Resources.GeneralVoucherStateActive;
                            break;
                            
                    }

                    // A missing start date or activation time is printed as an empty string.
                    var activationDate = !auxVoucher.ValidityStartDate.HasValue
                        ? ""
                        : auxVoucher.ValidityStartDate.Value.ToShortDateString();

                    var inAction = !auxVoucher.ActivationTime.HasValue
                        ? ""
                        : auxVoucher.ActivationTime.Value.ToShortDateString();

                    // Environment.NewLine is passed as a format argument, so each resource
                    // template can break its text onto lines.
                    var voucherCode = string.Format(Properties.Resources.VoucherSettingsUserControlCardSituation1, auxVoucher.VoucherCode, Environment.NewLine, status, inAction);
                    var voucherValidity = string.Format(Properties.Resources.VoucherSettingsUserControlCardSituation2, activationDate, Environment.NewLine, auxVoucher.ExpireDate.ToShortDateString());
                    var voucherValue = string.Format(Properties.Resources.VoucherSettingsUserControlCardSituation3, auxVoucher.VoucherCode, Environment.NewLine, auxVoucher.Amount, PosApp.CurrencyId);
                    var voucherMessage = auxVoucher.VoucherMessage;

                    var finalMessage = voucherCode;
                    // The validity line is left out once the expiry date has passed; the code and
                    // status line and the value line always appear, followed by the voucher's own
                    // message and a trailing line break.
                    if(auxVoucher.ExpireDate >= DateTime.Now)
                        finalMessage += Environment.NewLine + voucherValidity;
                    finalMessage += Environment.NewLine + voucherValue;

                    voucherMessage += Environment.NewLine;

                    voucherMessage = finalMessage + Environment.NewLine + voucherMessage;

                    meVoucherState.Text = voucherMessage;
                }
                else
                {
                    throw new Exception(Properties.Resources.VoucherSettingsUserControlCodeNotFound);
                }
            }
            catch (PromoEngine.Vouchers.VoucherException vex)
            {
                BbcCore.ErrorHandling.WriteExceptionToDisk(vex);
                BbcCore.Messages.ShowMessageExclamation(vex.IPOSErrorMessage);
            }
            catch (Exception ex)
            {
                throw new Exception(Properties.Resources.VoucherSettingsUnableToCheckTheCode, ex);
            }
        }

        /// <summary>
        /// Prints only when the state text is not empty and a printer is connected at click time;
        /// printing errors go to the central handler.
        /// </summary>
        private void sbPrint_Click(object sender, EventArgs e)
        {
            try
            {
                var message = meVoucherState.Text;

                if (!string.IsNullOrEmpty(message))
                {
                    if (PosApp.IsPrinterConnected)
                    {
                        PrintVoucherDetails(message);
                    }
                }

            }
            catch (Exception ex) { BbcCore.ErrorHandling.HandleException(ex); }
        }

        /// <summary>
        /// Prints a non-fiscal document that holds the state text lines and then the ticket footer.
        /// </summary>
        private void PrintVoucherDetails(string message)
        {
            PosApp.basicFiscalPrinter.BeginNonFiscal();

            if (!string.IsNullOrEmpty(message))
            {
                // Removing '\n' and splitting on '\r' turns each Environment.NewLine ("\r\n") into
                // one break: "A\r\nB" becomes "A\rB" and prints as "A" and "B". The trailing break
                // left by ProcessVoucherCode adds a final empty line.
                var lines = message.Replace("\n","").Split('\r');
                foreach (var line in lines)
                    PosApp.basicFiscalPrinter.PrintNonFiscalMessage(line, 1);
            }

            // GetTicketFooter(0) supplies the footer lines, which print after the details with the
            // same second argument, 1.
            var ticketFooter = PosApp.GetTicketFooter(0);
            foreach (string ticketMessage in ticketFooter)
            {
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(ticketMessage, 1);
            }

            // The document is closed only if every print call before it succeeded; an exception
            // skips this line and goes straight to sbPrint_Click's handler.
            PosApp.basicFiscalPrinter.EndNonFiscal();
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, not when called
            // from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoucherSettingsUserControl));
            this.lcMessage = new DevExpress.XtraEditors.LabelControl();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.lcVoucherCode = new System.Windows.Forms.Label();
            this.teVoucherCode = new DevExpress.XtraEditors.TextEdit();
            this.meVoucherState = new DevExpress.XtraEditors.MemoEdit();
            this.sbPrint = new DevExpress.XtraEditors.SimpleButton();
            this.lInitialValue = new System.Windows.Forms.Label();
            this.lUsedValue = new System.Windows.Forms.Label();
            this.lcUsedValue = new System.Windows.Forms.Label();
            this.lCurentValue = new System.Windows.Forms.Label();
            this.lcCurentValue = new System.Windows.Forms.Label();
            this.teVoucherValue = new DevExpress.XtraEditors.TextEdit();
            this.lcInitialCredit = new System.Windows.Forms.Label();
            this.gcInfo = new DevExpress.XtraEditors.GroupControl();
            this.lcInitialValue = new System.Windows.Forms.Label();
            this.lcFidelityCardBarcode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.teVoucherCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meVoucherState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teVoucherValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInfo)).BeginInit();
            this.gcInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lcMessage
            // 
            this.lcMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcMessage.Appearance.Options.UseFont = true;
            this.lcMessage.Location = new System.Drawing.Point(10, 19);
            this.lcMessage.Name = "lcMessage";
            this.lcMessage.Size = new System.Drawing.Size(225, 19);
            this.lcMessage.TabIndex = 13;
            this.lcMessage.Text = "Insert Gift Card Code and Value";
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.ImageOptions.Image")));
            this.sbOk.Location = new System.Drawing.Point(656, 482);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(115, 35);
            this.sbOk.TabIndex = 11;
            this.sbOk.Text = "OK";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // lcVoucherCode
            // 
            this.lcVoucherCode.AutoSize = true;
            this.lcVoucherCode.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcVoucherCode.Location = new System.Drawing.Point(27, 71);
            this.lcVoucherCode.Name = "lcVoucherCode";
            this.lcVoucherCode.Size = new System.Drawing.Size(45, 19);
            this.lcVoucherCode.TabIndex = 8;
            this.lcVoucherCode.Text = "Code";
            // 
            // teVoucherCode
            // 
            this.teVoucherCode.Location = new System.Drawing.Point(97, 63);
            this.teVoucherCode.Name = "teVoucherCode";
            this.teVoucherCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.teVoucherCode.Properties.Appearance.Options.UseFont = true;
            this.teVoucherCode.Size = new System.Drawing.Size(296, 32);
            this.teVoucherCode.TabIndex = 7;
            this.teVoucherCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teVoucherCode_KeyPress);
            // 
            // meVoucherState
            // 
            this.meVoucherState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.meVoucherState.Location = new System.Drawing.Point(410, 65);
            this.meVoucherState.Name = "meVoucherState";
            this.meVoucherState.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.meVoucherState.Properties.Appearance.Options.UseFont = true;
            this.meVoucherState.Properties.ReadOnly = true;
            this.meVoucherState.Size = new System.Drawing.Size(365, 411);
            this.meVoucherState.TabIndex = 14;
            // 
            // sbPrint
            // 
            this.sbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrint.ImageOptions.Image")));
            this.sbPrint.Location = new System.Drawing.Point(535, 482);
            this.sbPrint.Name = "sbPrint";
            this.sbPrint.Size = new System.Drawing.Size(115, 35);
            this.sbPrint.TabIndex = 15;
            this.sbPrint.Text = "Print";
            this.sbPrint.Click += new System.EventHandler(this.sbPrint_Click);
            // 
            // lInitialValue
            // 
            this.lInitialValue.AutoSize = true;
            this.lInitialValue.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lInitialValue.Location = new System.Drawing.Point(260, 29);
            this.lInitialValue.Name = "lInitialValue";
            this.lInitialValue.Size = new System.Drawing.Size(22, 23);
            this.lInitialValue.TabIndex = 16;
            this.lInitialValue.Text = "0";
            // 
            // lUsedValue
            // 
            this.lUsedValue.AutoSize = true;
            this.lUsedValue.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lUsedValue.Location = new System.Drawing.Point(260, 64);
            this.lUsedValue.Name = "lUsedValue";
            this.lUsedValue.Size = new System.Drawing.Size(22, 23);
            this.lUsedValue.TabIndex = 18;
            this.lUsedValue.Text = "0";
            // 
            // lcUsedValue
            // 
            this.lcUsedValue.AutoSize = true;
            this.lcUsedValue.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcUsedValue.Location = new System.Drawing.Point(15, 64);
            this.lcUsedValue.Name = "lcUsedValue";
            this.lcUsedValue.Size = new System.Drawing.Size(44, 19);
            this.lcUsedValue.TabIndex = 17;
            this.lcUsedValue.Text = "Used";
            // 
            // lCurentValue
            // 
            this.lCurentValue.AutoSize = true;
            this.lCurentValue.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lCurentValue.Location = new System.Drawing.Point(260, 95);
            this.lCurentValue.Name = "lCurentValue";
            this.lCurentValue.Size = new System.Drawing.Size(22, 23);
            this.lCurentValue.TabIndex = 20;
            this.lCurentValue.Text = "0";
            // 
            // lcCurentValue
            // 
            this.lcCurentValue.AutoSize = true;
            this.lcCurentValue.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcCurentValue.Location = new System.Drawing.Point(14, 95);
            this.lcCurentValue.Name = "lcCurentValue";
            this.lcCurentValue.Size = new System.Drawing.Size(62, 19);
            this.lcCurentValue.TabIndex = 19;
            this.lcCurentValue.Text = "Current";
            // 
            // teVoucherValue
            // 
            this.teVoucherValue.Location = new System.Drawing.Point(97, 101);
            this.teVoucherValue.Name = "teVoucherValue";
            this.teVoucherValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.teVoucherValue.Properties.Appearance.Options.UseFont = true;
            this.teVoucherValue.Properties.DisplayFormat.FormatString = "N2";
            this.teVoucherValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teVoucherValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teVoucherValue.Properties.MaskSettings.Set("mask", "f2");
            this.teVoucherValue.Size = new System.Drawing.Size(296, 32);
            this.teVoucherValue.TabIndex = 21;
            // 
            // lcInitialCredit
            // 
            this.lcInitialCredit.AutoSize = true;
            this.lcInitialCredit.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcInitialCredit.Location = new System.Drawing.Point(15, 29);
            this.lcInitialCredit.Name = "lcInitialCredit";
            this.lcInitialCredit.Size = new System.Drawing.Size(49, 19);
            this.lcInitialCredit.TabIndex = 22;
            this.lcInitialCredit.Text = "Initial";
            // 
            // gcInfo
            // 
            this.gcInfo.Controls.Add(this.lcUsedValue);
            this.gcInfo.Controls.Add(this.lcInitialCredit);
            this.gcInfo.Controls.Add(this.lcCurentValue);
            this.gcInfo.Controls.Add(this.lInitialValue);
            this.gcInfo.Controls.Add(this.lCurentValue);
            this.gcInfo.Controls.Add(this.lUsedValue);
            this.gcInfo.Location = new System.Drawing.Point(22, 145);
            this.gcInfo.Name = "gcInfo";
            this.gcInfo.Size = new System.Drawing.Size(371, 125);
            this.gcInfo.TabIndex = 24;
            this.gcInfo.Text = "Value";
            // 
            // lcInitialValue
            // 
            this.lcInitialValue.AutoSize = true;
            this.lcInitialValue.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcInitialValue.Location = new System.Drawing.Point(27, 109);
            this.lcInitialValue.Name = "lcInitialValue";
            this.lcInitialValue.Size = new System.Drawing.Size(48, 19);
            this.lcInitialValue.TabIndex = 9;
            this.lcInitialValue.Text = "Value";
            // 
            // lcFidelityCardBarcode
            // 
            this.lcFidelityCardBarcode.AutoSize = true;
            this.lcFidelityCardBarcode.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcFidelityCardBarcode.Location = new System.Drawing.Point(27, 143);
            this.lcFidelityCardBarcode.Name = "lcFidelityCardBarcode";
            this.lcFidelityCardBarcode.Size = new System.Drawing.Size(97, 19);
            this.lcFidelityCardBarcode.TabIndex = 26;
            this.lcFidelityCardBarcode.Text = "Fidelity Card";
            this.lcFidelityCardBarcode.Visible = false;
            // 
            // VoucherSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcFidelityCardBarcode);
            this.Controls.Add(this.sbPrint);
            this.Controls.Add(this.sbOk);
            this.Controls.Add(this.gcInfo);
            this.Controls.Add(this.teVoucherValue);
            this.Controls.Add(this.lcMessage);
            this.Controls.Add(this.lcInitialValue);
            this.Controls.Add(this.lcVoucherCode);
            this.Controls.Add(this.teVoucherCode);
            this.Controls.Add(this.meVoucherState);
            this.Name = "VoucherSettingsUserControl";
            this.Size = new System.Drawing.Size(789, 531);
            this.Load += new System.EventHandler(this.VoucherSettingsUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teVoucherCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meVoucherState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teVoucherValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInfo)).EndInit();
            this.gcInfo.ResumeLayout(false);
            this.gcInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
