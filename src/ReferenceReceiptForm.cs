/*
 * Collects the Z report number, receipt number, date and fiscal printer serial of an original sale
 * receipt so that a refund can refer to it. The caller reads these values through read-only
 * properties once the dialog closes with OK. The entry panel starts disabled and is enabled by
 * picking a device type, whose handler also presets or clears the Z report and serial fields.
 * Confirming with the OK button or with Enter runs ValidateFields first. The till's own printer is
 * queried through IsDocumentRefundable only when the resulting serial matches it, and a refusal
 * there keeps the dialog open.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using BbcCore;
using NorvoVik.FiscalPrinters;
using DevExpress.XtraEditors.Controls;

namespace NorvoVik
{
    public class ReferenceReceiptForm : XtraForm
    {
        private SimpleButton sbOK;
        private SimpleButton sbCancel;
        private DateEdit deReceiptDate;
        private LabelControl lcZreportNumber;
        private LabelControl lcReceiptNumber;
        private LabelControl lcReceiptDate;
        private TextEdit teReceiptNumber;
        private TextEdit teZReportNumber;
        private CheckEdit checkEdit1;
        private LabelControl lcFiscalPrinterSN;
        private TextEdit teFiscalPrinterSN;
        private BackOffice.UserControls.InfoPanel infoPanelHeader;
        private PanelControl panelControl;
        private LabelControl lcDeviceType;
        public RadioGroup rgDeviceType;
        /// <summary>
        /// Set by the constructor for one printer type. When not null, it replaces the till
        /// printer's serial as the fallback in FiscalPrinterSN.
        /// </summary>
        private string presetFiscalPrinterSN;

        public string FiscalPrinterSN
        {
            get 
            {
                // A serial typed for another printer counts only while its box is ticked. Else the
                // receipt came from the preset serial's printer or from the one attached to this till.
                if (checkEdit1.Checked && !string.IsNullOrEmpty(teFiscalPrinterSN.Text))
                    return teFiscalPrinterSN.Text;
                else
                    return presetFiscalPrinterSN ?? PosApp.basicFiscalPrinter.FiscalPrinterSN;
            }
        }

        /// <summary>
        /// An empty field gives 0. Otherwise the integer EditValue of the masked editor is
        /// converted.
        /// </summary>
        public int ZReportNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(teZReportNumber.Text))
                    return Convert.ToInt32(teZReportNumber.EditValue);
                else
                    return 0;
              
            }
        }

       

        /// <summary>
        /// Uses the same empty-gives-zero rule as ZReportNumber.
        /// </summary>
        public int ReceiptNumber
        {
            get 
            {
                if (!string.IsNullOrEmpty(teReceiptNumber.Text))
                    return Convert.ToInt32(teReceiptNumber.EditValue);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Does no null handling of its own. ValidateFields rejects DateTime.MinValue and future
        /// dates, so callers should read this only after an OK result.
        /// </summary>
        public DateTime ReceiptDate
        {
            get
            {
                return deReceiptDate.DateTime;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ReferenceReceiptForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the resource captions replace the designer's
            // literal texts.
            SetCaptions();

            // For this printer type the serial box is prefilled and the same value is stored as
            // the preset. FiscalPrinterSN then returns it even while the other-printer box stays
            // unticked.
            if (PosApp.basicFiscalPrinter != null && PosApp.basicFiscalPrinter is NorvoVik.FiscalPrinters.CustomFiscalPrinterIntelligent)
                teFiscalPrinterSN.Text = presetFiscalPrinterSN = "STMTE999999";
        }

        private void SetCaptions()
        {
            lcReceiptNumber.Text = NorvoVik.Properties.Resources.GeneralReceiptNr;
            lcFiscalPrinterSN.Text = NorvoVik.Properties.Resources.ReferenceReceiptFormFiscalPrinterSN;
            lcZreportNumber.Text = NorvoVik.Properties.Resources.ReferenceReceiptFormZReportNumber;
            lcReceiptDate.Text = NorvoVik.Properties.Resources.ReferenceReceiptFormReceiptDate;
            this.Text = NorvoVik.Properties.Resources.ReferenceReceiptFormText;
            this.sbOK.Text = NorvoVik.Properties.Resources.GeneralOk;
            this.sbCancel.Text = NorvoVik.Properties.Resources.GeneralCancel;

        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the caller then ignores the
            // entered fields.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // controllo formale dei valori
                if (!ValidateFields())
                    return;

                // The printer attached to this till is asked only about its own serial. Any other
                // serial skips the refundability check and is accepted as typed.
                if (FiscalPrinterSN == PosApp.basicFiscalPrinter.FiscalPrinterSN)
                    if (!IsDocumentRefundable())
                        return;

                // Only the button path logs the confirmed values. The Enter path in
                // deReceiptDate_KeyPress sets OK without logging.
                BbcCore.LogHandling.LogMessageToDisk(string.Format("Confirmed fields for refund document: ZReport:{0}; ReceiptNumber:{1}; ReceiptDate:{2}; FiscalPrinterSN:{3}",
                                                                    ZReportNumber,
                                                                    ReceiptNumber,
                                                                    ReceiptDate,
                                                                    FiscalPrinterSN));
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Enables the serial label and box only while the box is ticked. Their text is kept when
        /// it is unticked.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkEdit1.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    lcFiscalPrinterSN.Enabled = true;
                    teFiscalPrinterSN.Enabled = true;

                }
                else
                {
                    lcFiscalPrinterSN.Enabled = false;
                    teFiscalPrinterSN.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns true only when the printer reports the document as refundable and the user
        /// confirms. A null status, a refusal, a cancel or an exception all give false.
        /// </summary>
        private bool IsDocumentRefundable()
        {
            try
            {
                // Left-pads to four digits, so receipt 42 becomes "0042". Longer text is not cut,
                // but the editors' MaxLength of 4 keeps it within four characters.
                string formattedZreport = teZReportNumber.Text.PadLeft(4, '0');
                string formattedReceiptNr = teReceiptNumber.Text.PadLeft(4, '0');
                // Sends the date as a two-digit day, a two-digit month and a four-digit year, with
                // no separators.
                string formattedReceiptDate = deReceiptDate.DateTime.ToString("ddMMyyyy");

                var docStatus = PosApp.basicFiscalPrinter.GetDocumentStatus(FiscalPrinterSN, formattedReceiptDate, formattedReceiptNr, formattedZreport);

                if (docStatus != null)
                {
                    if (docStatus.IsRefundable)
                    {
                        if (Messages.ShowMessageQuestionOKCancel(docStatus.Status + Environment.NewLine + Properties.Resources.GeneralContinue + "?") == System.Windows.Forms.DialogResult.OK)
                            return true;
                        else
                            return false;
                    }
                    else
                    { 
                        BbcCore.Messages.ShowMessageExclamation("Imposibile fare il rimborso!" + Environment.NewLine + docStatus.Status);
                        return false;
                    }
                }

                // A null status shows no message, so the dialog simply stays open.
                return false;
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// OK is enabled only while the serial box holds text, whatever the state of checkEdit1.
        /// </summary>
        private void teFiscalPrinterSN_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(teFiscalPrinterSN.Text))
                    sbOK.Enabled = true;
                else
                    sbOK.Enabled = false;
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        private void ReferenceReceiptForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Wired to KeyPress of the Z report, receipt number, date and OK controls. Only Enter
        /// acts, running the same checks as sbOK_Click.
        /// </summary>
        private void deReceiptDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // controllo formale dei valori
                    if (!ValidateFields())
                        return;

                    if (FiscalPrinterSN == PosApp.basicFiscalPrinter.FiscalPrinterSN)
                        if (!IsDocumentRefundable())
                            return;

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        private void rgDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection enables the entry panel. The designer leaves it disabled, so nothing
            // can be typed before a device type is chosen.
            panelControl.Enabled = true;
            if ((string)rgDeviceType.EditValue == "RT")
            {
                panelControl.Enabled = true;
                // RT receipts need a typed Z report number, so any value left by the MF branch is
                // cleared and the field is reopened.
                teZReportNumber.Text = string.Empty;
                teZReportNumber.Enabled = true;
                checkEdit1.Enabled = true;
                // Unchecking disables the serial field but keeps its text, which FiscalPrinterSN
                // then ignores.
                checkEdit1.CheckState = System.Windows.Forms.CheckState.Unchecked;
                teFiscalPrinterSN.Properties.NullValuePrompt = "Esempio: XXMYY123456";
                
            }
            else if ((string)rgDeviceType.EditValue == "MF")
            {
                // MF receipts use a fixed Z report number of 1 and always need a serial. Forcing
                // the box checked enables the serial field through checkEdit1_CheckedChanged, and
                // disabling the box stops the user from unticking it.
                teZReportNumber.Text = "1";
                teZReportNumber.Enabled = false;
                checkEdit1.Enabled = false;
                checkEdit1.CheckState = System.Windows.Forms.CheckState.Checked;
                teFiscalPrinterSN.Properties.NullValuePrompt = "Esempio: EYXX123456";
            }
        }

        /// <summary>
        /// Checks the fields in screen order and stops at the first failure after one message, so
        /// only one problem is reported at a time. The serial is required only when the
        /// other-printer box is ticked; otherwise FiscalPrinterSN falls back to the preset serial
        /// or the till's printer.
        /// </summary>
        private bool ValidateFields()
        {
            if (teZReportNumber.Text == string.Empty || teZReportNumber.EditValue == null)
            {
                BbcCore.Messages.ShowMessageExclamation(string.Format(NorvoVik.Properties.Resources.GeneralMandatoryField, lcZreportNumber.Text));
                return false;
            }
            if (teZReportNumber.Text == "0")
            {
                BbcCore.Messages.ShowMessageExclamation(lcZreportNumber.Text + " " + NorvoVik.Properties.Resources.GeneralInvalidValue);
                return false;
            }

            if (teReceiptNumber.Text == string.Empty || teReceiptNumber.EditValue == null)
            {
                BbcCore.Messages.ShowMessageExclamation(string.Format(NorvoVik.Properties.Resources.GeneralMandatoryField, lcReceiptNumber.Text));
                return false;
            }
            if (teReceiptNumber.Text == "0")
            {
                BbcCore.Messages.ShowMessageExclamation(lcReceiptNumber.Text + " " + NorvoVik.Properties.Resources.GeneralInvalidValue);
                return false;
            }


            // A date later than now is refused. An unset date reads as DateTime.MinValue and is
            // caught by the next check.
            if (deReceiptDate.DateTime > DateTime.Now)
            {
                BbcCore.Messages.ShowMessageExclamation(NorvoVik.Properties.Resources.ReferenceReceiptFormInvalidReceiptDate);
                return false;
            }
            if (deReceiptDate.DateTime == DateTime.MinValue)
            {
                BbcCore.Messages.ShowMessageExclamation(string.Format(NorvoVik.Properties.Resources.GeneralMandatoryField, lcReceiptDate.Text));
                return false;
            }

            if (checkEdit1.CheckState == System.Windows.Forms.CheckState.Checked &&
                string.IsNullOrEmpty(teFiscalPrinterSN.Text))
            {
                BbcCore.Messages.ShowMessageExclamation(string.Format(NorvoVik.Properties.Resources.GeneralMandatoryField, lcFiscalPrinterSN.Text));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose. base.Dispose runs
            // in both cases to release the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceReceiptForm));
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.deReceiptDate = new DevExpress.XtraEditors.DateEdit();
            this.lcZreportNumber = new DevExpress.XtraEditors.LabelControl();
            this.lcReceiptNumber = new DevExpress.XtraEditors.LabelControl();
            this.lcReceiptDate = new DevExpress.XtraEditors.LabelControl();
            this.teReceiptNumber = new DevExpress.XtraEditors.TextEdit();
            this.teZReportNumber = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.lcFiscalPrinterSN = new DevExpress.XtraEditors.LabelControl();
            this.teFiscalPrinterSN = new DevExpress.XtraEditors.TextEdit();
            this.infoPanelHeader = new BackOffice.UserControls.InfoPanel();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.lcDeviceType = new DevExpress.XtraEditors.LabelControl();
            this.rgDeviceType = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiptNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teZReportNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalPrinterSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgDeviceType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbOK
            // 
            this.sbOK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbOK.ImageOptions.Image")));
            this.sbOK.Location = new System.Drawing.Point(184, 326);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(120, 35);
            this.sbOK.TabIndex = 4;
            this.sbOK.Text = "OK";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            this.sbOK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.deReceiptDate_KeyPress);
            // 
            // sbCancel
            // 
            this.sbCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.ImageOptions.Image")));
            this.sbCancel.Location = new System.Drawing.Point(322, 326);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(120, 35);
            this.sbCancel.TabIndex = 5;
            this.sbCancel.Text = "Cancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // deReceiptDate
            // 
            this.deReceiptDate.EditValue = null;
            this.deReceiptDate.Location = new System.Drawing.Point(148, 96);
            this.deReceiptDate.Name = "deReceiptDate";
            this.deReceiptDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.deReceiptDate.Properties.Appearance.Options.UseFont = true;
            this.deReceiptDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Size = new System.Drawing.Size(294, 30);
            this.deReceiptDate.TabIndex = 2;
            this.deReceiptDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.deReceiptDate_KeyPress);
            // 
            // lcZreportNumber
            // 
            this.lcZreportNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcZreportNumber.Appearance.Options.UseFont = true;
            this.lcZreportNumber.Location = new System.Drawing.Point(15, 21);
            this.lcZreportNumber.Name = "lcZreportNumber";
            this.lcZreportNumber.Size = new System.Drawing.Size(113, 19);
            this.lcZreportNumber.TabIndex = 10;
            this.lcZreportNumber.Text = "ZReportNumber";
            // 
            // lcReceiptNumber
            // 
            this.lcReceiptNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcReceiptNumber.Appearance.Options.UseFont = true;
            this.lcReceiptNumber.Location = new System.Drawing.Point(15, 60);
            this.lcReceiptNumber.Name = "lcReceiptNumber";
            this.lcReceiptNumber.Size = new System.Drawing.Size(113, 19);
            this.lcReceiptNumber.TabIndex = 10;
            this.lcReceiptNumber.Text = "Receipt Number";
            // 
            // lcReceiptDate
            // 
            this.lcReceiptDate.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcReceiptDate.Appearance.Options.UseFont = true;
            this.lcReceiptDate.Location = new System.Drawing.Point(15, 102);
            this.lcReceiptDate.Name = "lcReceiptDate";
            this.lcReceiptDate.Size = new System.Drawing.Size(88, 19);
            this.lcReceiptDate.TabIndex = 10;
            this.lcReceiptDate.Text = "Receipt Date";
            // 
            // teReceiptNumber
            // 
            this.teReceiptNumber.Location = new System.Drawing.Point(148, 55);
            this.teReceiptNumber.Name = "teReceiptNumber";
            this.teReceiptNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.teReceiptNumber.Properties.Appearance.Options.UseFont = true;
            this.teReceiptNumber.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teReceiptNumber.Properties.MaskSettings.Set("mask", "N0");
            this.teReceiptNumber.Properties.MaskSettings.Set("valueType", typeof(int));
            this.teReceiptNumber.Properties.MaxLength = 4;
            this.teReceiptNumber.Size = new System.Drawing.Size(294, 30);
            this.teReceiptNumber.TabIndex = 1;
            this.teReceiptNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.deReceiptDate_KeyPress);
            // 
            // teZReportNumber
            // 
            this.teZReportNumber.Location = new System.Drawing.Point(148, 15);
            this.teZReportNumber.Name = "teZReportNumber";
            this.teZReportNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.teZReportNumber.Properties.Appearance.Options.UseFont = true;
            this.teZReportNumber.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teZReportNumber.Properties.MaskSettings.Set("mask", "N0");
            this.teZReportNumber.Properties.MaskSettings.Set("valueType", typeof(int));
            this.teZReportNumber.Properties.MaxLength = 4;
            this.teZReportNumber.Size = new System.Drawing.Size(294, 30);
            this.teZReportNumber.TabIndex = 0;
            this.teZReportNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.deReceiptDate_KeyPress);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(15, 139);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.checkEdit1.Properties.Appearance.Options.UseFont = true;
            this.checkEdit1.Properties.Caption = "Scontrino emesso da un\'altra stampante";
            this.checkEdit1.Size = new System.Drawing.Size(403, 23);
            this.checkEdit1.TabIndex = 11;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // lcFiscalPrinterSN
            // 
            this.lcFiscalPrinterSN.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcFiscalPrinterSN.Appearance.Options.UseFont = true;
            this.lcFiscalPrinterSN.Enabled = false;
            this.lcFiscalPrinterSN.Location = new System.Drawing.Point(15, 185);
            this.lcFiscalPrinterSN.Name = "lcFiscalPrinterSN";
            this.lcFiscalPrinterSN.Size = new System.Drawing.Size(115, 19);
            this.lcFiscalPrinterSN.TabIndex = 10;
            this.lcFiscalPrinterSN.Text = "Fiscal Printer SN";
            // 
            // teFiscalPrinterSN
            // 
            this.teFiscalPrinterSN.Enabled = false;
            this.teFiscalPrinterSN.Location = new System.Drawing.Point(148, 178);
            this.teFiscalPrinterSN.Name = "teFiscalPrinterSN";
            this.teFiscalPrinterSN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.teFiscalPrinterSN.Properties.Appearance.Options.UseFont = true;
            this.teFiscalPrinterSN.Properties.MaxLength = 11;
            this.teFiscalPrinterSN.Properties.NullValuePrompt = "XXMYY123456";
            this.teFiscalPrinterSN.Size = new System.Drawing.Size(294, 30);
            this.teFiscalPrinterSN.TabIndex = 3;
            this.teFiscalPrinterSN.EditValueChanged += new System.EventHandler(this.teFiscalPrinterSN_EditValueChanged);
            // 
            // infoPanelHeader
            // 
            this.infoPanelHeader.BackColor2 = System.Drawing.Color.LightCoral;
            this.infoPanelHeader.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.infoPanelHeader.Location = new System.Drawing.Point(-1, 7);
            this.infoPanelHeader.Name = "infoPanelHeader";
            this.infoPanelHeader.Size = new System.Drawing.Size(434, 40);
            this.infoPanelHeader.TabIndex = 45;
            this.infoPanelHeader.TabStop = false;
            this.infoPanelHeader.Text = "Inserire i dati dello scontrino originale di vendita necessari per fare il Reso!";
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.teZReportNumber);
            this.panelControl.Controls.Add(this.teReceiptNumber);
            this.panelControl.Controls.Add(this.checkEdit1);
            this.panelControl.Controls.Add(this.teFiscalPrinterSN);
            this.panelControl.Controls.Add(this.lcFiscalPrinterSN);
            this.panelControl.Controls.Add(this.deReceiptDate);
            this.panelControl.Controls.Add(this.lcReceiptDate);
            this.panelControl.Controls.Add(this.lcZreportNumber);
            this.panelControl.Controls.Add(this.lcReceiptNumber);
            this.panelControl.Enabled = false;
            this.panelControl.Location = new System.Drawing.Point(-1, 98);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(447, 222);
            this.panelControl.TabIndex = 46;
            // 
            // lcDeviceType
            // 
            this.lcDeviceType.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lcDeviceType.Appearance.Options.UseFont = true;
            this.lcDeviceType.Location = new System.Drawing.Point(15, 63);
            this.lcDeviceType.Name = "lcDeviceType";
            this.lcDeviceType.Size = new System.Drawing.Size(76, 19);
            this.lcDeviceType.TabIndex = 10;
            this.lcDeviceType.Text = "Emesso da";
            // 
            // rgDeviceType
            // 
            this.rgDeviceType.EditValue = true;
            this.rgDeviceType.Location = new System.Drawing.Point(147, 56);
            this.rgDeviceType.Name = "rgDeviceType";
            this.rgDeviceType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("RT", "Registratore Telematico"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MF", "Misuratore Fiscale")});
            this.rgDeviceType.Size = new System.Drawing.Size(294, 38);
            this.rgDeviceType.TabIndex = 47;
            this.rgDeviceType.SelectedIndexChanged += new System.EventHandler(this.rgDeviceType_SelectedIndexChanged);
            // 
            // ReferenceReceiptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 372);
            this.ControlBox = false;
            this.Controls.Add(this.rgDeviceType);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.infoPanelHeader);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbOK);
            this.Controls.Add(this.lcDeviceType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ReferenceReceiptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reference Receipt";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReferenceReceiptForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiptNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teZReportNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalPrinterSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgDeviceType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
