/*
 * Collects contact search criteria in DevExpress editors, runs a stored procedure with them and
 * reports the outcome to the host through events. SetParameters resets and optionally prefills the
 * form before it is shown. The Load button and the Enter key both go through TryApplyFilters,
 * which calls ExecuteCommand against the store database and, if nothing matched and the user
 * agrees, against the central server. When rows exist, FilterSelected carries the current
 * selectionReason and whether the results came from the central server. The captions depend on
 * PosApp.ContactsNamePriority, and ExecuteCommand reads the two name boxes according to the same
 * setting.
 */
using BbcCore;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoVik.UserControls
{
    public class ContactsFilterUserControl : BaseUserControl
    {

        /// <summary>
        /// Prompt text and answer captions for the central-server question, filled by SetCaptions
        /// and read only by TryApplyFilters.
        /// </summary>
        private string message;
        private string option1;
        private string option2;

        /// <summary>
        /// Raised with FilterSelectedEventArgs only after a search has returned at least one row.
        /// </summary>
        public event EventHandler FilterSelected;
        /// <summary>
        /// Raised with null event args, so handlers must not rely on the args.
        /// </summary>
        public event EventHandler NewContactRequested;


        /// <summary>
        /// Passed in FilterSelected args; SetParameters sets it back to Other unless an overload
        /// that takes a reason assigns it afterwards.
        /// </summary>
        private ContactSelectionReasons selectionReason = ContactSelectionReasons.Other;
        private DevExpress.XtraEditors.LabelControl lcFirstName;
        private DevExpress.XtraEditors.TextEdit teFirstName;
        private DevExpress.XtraEditors.LabelControl lcFiscalCode;
        private DevExpress.XtraEditors.TextEdit textEditFiscalCode;
        private DevExpress.XtraEditors.SimpleButton sbClear;
        private DevExpress.XtraEditors.SimpleButton sbLoad;
        private DevExpress.XtraEditors.LabelControl lcCity;
        private DevExpress.XtraEditors.TextEdit textEditCity;
        private DevExpress.XtraEditors.LabelControl lcBirthdate;
        private DevExpress.XtraEditors.DateEdit dateEditBirthDate;
        private DevExpress.XtraEditors.SimpleButton sbNew;
        private DevExpress.XtraEditors.LabelControl lcPhone;
        private DevExpress.XtraEditors.TextEdit textEditPhone;
        private DevExpress.XtraEditors.LabelControl lcVatCode;
        private DevExpress.XtraEditors.TextEdit teVatCode;
        private DevExpress.XtraEditors.LabelControl lcClientCode;
        private DevExpress.XtraEditors.TextEdit teClientCode;
        private LabelControl lcLastName;
        private TextEdit teLastName;
        private LabelControl lcEmail;
        private TextEdit textEditEmail;
        private TextEdit textEditFidelityCard;
        private LabelControl lcFidelityCard;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because SetCaptions and ResetControls write to the
        /// controls it creates.
        /// </summary>
        public ContactsFilterUserControl()
        {
            InitializeComponent();
            SetCaptions();
            ResetControls();
        }

        private void SetCaptions()
        {
            lcFirstName.Text = Properties.Resources.GeneralFirstName;
            lcLastName.Text = Properties.Resources.GeneralLastName;

            // With "FN/LN" the top-row box teLastName is labelled as the first name and
            // teFirstName as the last name. ExecuteCommand swaps its reads to match, so each box
            // still feeds the parameter its label names.
            if (PosApp.ContactsNamePriority == "FN/LN")
            {
                lcFirstName.Text = Properties.Resources.GeneralLastName;
                lcLastName.Text = Properties.Resources.GeneralFirstName;
            }

            lcClientCode.Text = Properties.Resources.ContactsFilterUserControlClientCode;
            lcFiscalCode.Text = Properties.Resources.GeneralFiscalCode;
            lcVatCode.Text = Properties.Resources.GeneralVatCode;
            lcCity.Text = Properties.Resources.GeneralCity;
            lcBirthdate.Text = Properties.Resources.GeneralBirthDate;
            lcPhone.Text = Properties.Resources.GeneralPhone;
            this.lcFidelityCard.Text = Properties.Resources.GeneralFidelityCard;
            message = Properties.Resources.Message;
            option1 = Properties.Resources.Option1;
            option2 = Properties.Resources.Option2;
            sbLoad.Text = Properties.Resources.GeneralLoad;
            sbClear.Text = Properties.Resources.GeneralClear;
            sbNew.Text = Properties.Resources.GeneralNew;
        }

        /// <summary>
        /// The inner call ends by setting selectionReason to Other, so the assignment here has to
        /// come after it or the passed reason is lost.
        /// </summary>
        public void SetParameters(string caption, ContactSelectionReasons selectionReason)
        {
            SetParameters(caption);
            this.selectionReason = selectionReason;
        }

        /// <summary>
        /// Shows the New button only with the AllowAddNewContact permission, logs the check, and
        /// clears all fields through the three-argument overload. If the virtual keyboard is
        /// flagged visible, it is shown again.
        /// </summary>
        public void SetParameters(string caption)
        {
            var allowAddNewContact = PosApp.User.CheckHasPermission("AllowAddNewContact");
            BbcCore.LogHandling.LogMessageToDisk($"AllowAddNewContact = {allowAddNewContact}");
            sbNew.Visible = allowAddNewContact;
            this.SetParameters(caption, "", "");

            if (PosApp.IsVirtualKeyboardVisible)
                PosApp.ShowKeyboard();

            this.selectionReason = ContactSelectionReasons.Other;
        }

        public void SetParameters(string caption, string firstName, string lastName, ContactSelectionReasons selectionReason)
        {
            SetParameters(caption, firstName, lastName);
            this.selectionReason = selectionReason;
        }

        /// <summary>
        /// The names are written straight into teFirstName and teLastName without the FN/LN swap
        /// used elsewhere. sbNew.Enabled is set from the same permission check that
        /// SetParameters(caption) uses for Visible.
        /// </summary>
        public void SetParameters(string caption, string firstName, string lastName)
        {
            this.Caption = caption;
            this.ResetControls();
            teFirstName.Text = firstName;
            teLastName.Text = lastName;
            this.selectionReason = ContactSelectionReasons.Other;
            this.sbNew.Enabled = PosApp.User.CheckHasPermission("AllowAddNewContact");
        }


        public int ExecuteCommand(string searchString, string connectionString, bool searchOnCentralDB)
        {
            var fiscalCodeValue = textEditFiscalCode.Text.Trim();

            string firstName, lastName;
           
                if (PosApp.ContactsNamePriority == "FN/LN")
                {
                    firstName = teLastName.Text.Trim() == string.Empty ? null : teLastName.Text.Trim();
                    lastName = teFirstName.Text.Trim() == string.Empty ? null : teFirstName.Text.Trim();

                }
                else
                {
                    firstName = teFirstName.Text.Trim() == string.Empty ? null : teFirstName.Text.Trim();
                    lastName = teLastName.Text.Trim() == string.Empty ? null : teLastName.Text.Trim();
                }

            // Timeout is 10 seconds; each command gets its own new SqlConnection.
            SqlCommand cmd = new SqlCommand("POSContactsFilter_1_11_12")
            {
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 10
            };
            cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            cmd.Parameters.Add("@FirstName", SqlDbType.VarChar, 500).Value = firstName;
            cmd.Parameters.Add("@LastName", SqlDbType.VarChar, 500).Value = lastName;
            cmd.Parameters.Add("@FiscalCode", SqlDbType.VarChar, 500).Value = fiscalCodeValue == string.Empty ? (object)DBNull.Value : fiscalCodeValue;
            cmd.Parameters.Add("@City", SqlDbType.VarChar, 500).Value = textEditCity.Text.Trim() == string.Empty ? (object)DBNull.Value : textEditCity.Text.Trim();
            // A null EditValue or one whose text is blank is sent as DBNull; otherwise the
            // editor's value goes through as a SQL date.
            cmd.Parameters.Add("@BirthDate", SqlDbType.Date).Value = dateEditBirthDate.EditValue == null || dateEditBirthDate.EditValue.ToString().Trim() == string.Empty ? DBNull.Value : dateEditBirthDate.EditValue;
            cmd.Parameters.Add("@Phone", SqlDbType.VarChar, 500).Value = textEditPhone.Text.Trim() == string.Empty ? (object)DBNull.Value : textEditPhone.Text.Trim();
            cmd.Parameters.Add("@Email", SqlDbType.VarChar, 500).Value = textEditEmail.Text.Trim() == string.Empty ? (object)DBNull.Value : textEditEmail.Text.Trim();
            cmd.Parameters.Add("@FidelityCard", SqlDbType.VarChar, 50).Value = textEditFidelityCard.Text.Trim() == string.Empty ? (object)DBNull.Value : textEditFidelityCard.Text.Trim();
            cmd.Parameters.Add("@ClientCode", SqlDbType.VarChar, 50).Value = teClientCode.Text.Trim() == string.Empty ? (object)DBNull.Value : teClientCode.Text.Trim();
            cmd.Parameters.Add("@VatCode", SqlDbType.VarChar, 500).Value = teVatCode.Text.Trim() == string.Empty ? (object)DBNull.Value : teVatCode.Text.Trim();
            cmd.Parameters.Add("@SearchString", SqlDbType.VarChar, 100).Value = searchString;
            cmd.Parameters.Add("SearchOnCentralDB", SqlDbType.Bit).Value = searchOnCentralDB;
            
            cmd.Connection = new SqlConnection(connectionString);
            DatabaseOperations.SqlExecuteNonQuery(cmd);

            SqlCommand cmdCount = new SqlCommand("SELECT count(*) FROM WorkFilteredContacts", new SqlConnection(connectionString));
            // COUNT(*) returns an int, so the direct cast matches the scalar type.
            var count = (int)DatabaseOperations.SqlExecuteScalar(cmdCount);
            return count;
        }

        /// <summary>
        /// Searches only the central server with no search string, and raises FilterSelected with
        /// the central flag set to true. There is no try/catch here, so database exceptions reach
        /// the caller.
        /// </summary>
        public void ExecuteCommandOnCentral()
        {
            var count = this.ExecuteCommand(null, PosApp.CentralServerConnectionString, true);

            if (count == 0)
                Messages.ShowMessageInfo(Properties.Resources.ContactsFilterMes1);
            else
            {
                if (FilterSelected != null)
                    this.FilterSelected(this, new FilterSelectedEventArgs(selectionReason, true));
            }
        }


        /// <summary>
        /// Searches the store database first. On zero rows it goes to the central server only if HQ
        /// search is enabled, the central connection validates and the user answers Yes. Each other
        /// zero-row path shows ContactsFilterMes1 and returns, except a No answer, which returns
        /// silently. Any exception is passed to ErrorHandling and FilterSelected is not raised.
        /// </summary>
        public void TryApplyFilters(string searchString)
        {
            bool searchOnCentralDB = false;

            try
            {
                var count = this.ExecuteCommand(searchString, PosApp.RemoteConnectionString, searchOnCentralDB);

                if (count == 0)
                {
                    if (PosApp.IsSearchContactOnHQEnabled)
                    {
                        if (PosApp.ValidateRemoteConnection(PosApp.CentralServerConnectionString))
                        {
                            if (Messages.ShowCustomMessageQuestionYesNo(this.message, option1, option2) == DialogResult.Yes)
                            {
                                // Set before the central query so that the event raised below
                                // tells the host the results live on the central server.
                                searchOnCentralDB = true;
                                var countCentral = this.ExecuteCommand(searchString, PosApp.CentralServerConnectionString, searchOnCentralDB);

                                if (countCentral == 0)
                                {
                                    Messages.ShowMessageInfo(Properties.Resources.ContactsFilterMes1);
                                    return;
                                }
                            }
                            else
                                return;
                        }
                        else
                        {
                            Messages.ShowMessageInfo(Properties.Resources.ContactsFilterMes1);
                            return;
                        }
                    }
                    else
                    {
                        Messages.ShowMessageInfo(Properties.Resources.ContactsFilterMes1);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
                return;
            }

            // Reached only when the local or the central count is non-zero; searchOnCentralDB is
            // still false for local hits.
            if (FilterSelected != null)
                this.FilterSelected(this, new FilterSelectedEventArgs(selectionReason, searchOnCentralDB));
        }

        /// <summary>
        /// Both EditValue and Text of the date editor are cleared, so the null check in
        /// ExecuteCommand sends DBNull.
        /// </summary>
        private void ResetControls()
        {
            teFirstName.Text = string.Empty;
            teLastName.Text = string.Empty;
            teClientCode.Text = string.Empty;
            teVatCode.Text = string.Empty;
            textEditFiscalCode.Text = string.Empty;
            textEditCity.Text = string.Empty;
            dateEditBirthDate.EditValue = null;
            dateEditBirthDate.Text = string.Empty;
            textEditPhone.Text = string.Empty;
            textEditEmail.Text = string.Empty;
            textEditFidelityCard.Text = string.Empty;
        }


        private void sbLoad_Click(object sender, EventArgs e)
        {
            // Passes a null search string, so in TryApplyFilters only the field criteria narrow
            // the search.
            this.TryApplyFilters(null);
        }

        private void sbClear_Click(object sender, EventArgs e)
        {
            ResetControls();
        }

        private void sbNew_Click(object sender, EventArgs e)
        {
            if (NewContactRequested != null)
                NewContactRequested(this, null);
        }

        private void ContactsFilterUserControl_Load(object sender, EventArgs e)
        {
            teFirstName.Focus();
        }

        /// <summary>
        /// Can hide sbNew even after SetParameters made it visible, depending on
        /// PosApp.POSCanSeeContact. Focus goes to the top-row name box with its text selected, so
        /// typing replaces it.
        /// </summary>
        public override void LoadUserControl()
        {
            if (!PosApp.POSCanSeeContact)
            
                sbNew.Visible = false;

            teLastName.Focus();
            teLastName.SelectAll();
        }

        /// <summary>
        /// Enter ('\r') runs the same search as the Load button. InitializeComponent attaches this
        /// handler to every editor except the email and fidelity card boxes.
        /// </summary>
        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                sbLoad_Click(sender, e);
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
        /// Property objects are wrapped in BeginInit/EndInit and layout is suspended, so settings
        /// apply together. TabIndex runs from the top-row name box down to the New button.
        /// </summary>
        private void InitializeComponent()
        {
            lcPhone = new LabelControl();
            textEditPhone = new TextEdit();
            sbNew = new SimpleButton();
            dateEditBirthDate = new DateEdit();
            lcBirthdate = new LabelControl();
            lcCity = new LabelControl();
            textEditCity = new TextEdit();
            sbClear = new SimpleButton();
            sbLoad = new SimpleButton();
            lcFiscalCode = new LabelControl();
            textEditFiscalCode = new TextEdit();
            lcFirstName = new LabelControl();
            teFirstName = new TextEdit();
            lcVatCode = new LabelControl();
            teVatCode = new TextEdit();
            lcClientCode = new LabelControl();
            teClientCode = new TextEdit();
            lcLastName = new LabelControl();
            teLastName = new TextEdit();
            this.lcEmail = new DevExpress.XtraEditors.LabelControl();
            this.textEditEmail = new DevExpress.XtraEditors.TextEdit();
            this.textEditFidelityCard = new DevExpress.XtraEditors.TextEdit();
            this.lcFidelityCard = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(textEditPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditBirthDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditBirthDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFiscalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teVatCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teClientCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFidelityCard.Properties)).BeginInit();
            SuspendLayout();
            // 
            // lcPhone
            // 
            lcPhone.Appearance.Font = new Font("Tahoma", 14F);
            lcPhone.Appearance.Options.UseFont = true;
            lcPhone.Location = new Point(6, 276);
            lcPhone.Margin = new Padding(5);
            lcPhone.Name = "lcPhone";
            lcPhone.Size = new Size(59, 23);
            lcPhone.TabIndex = 14;
            lcPhone.Text = "Phone:";
            // 
            // textEditPhone
            // 
            textEditPhone.Location = new Point(133, 271);
            textEditPhone.Name = "textEditPhone";
            textEditPhone.Properties.Appearance.Font = new Font("Tahoma", 16F);
            textEditPhone.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            textEditPhone.Properties.Appearance.Options.UseFont = true;
            textEditPhone.Properties.Appearance.Options.UseForeColor = true;
            textEditPhone.Properties.Appearance.Options.UseTextOptions = true;
            textEditPhone.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            textEditPhone.Properties.DisplayFormat.FormatString = "p2";
            textEditPhone.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEditPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            textEditPhone.Size = new Size(301, 32);
            textEditPhone.TabIndex = 15;
            textEditPhone.KeyPress += textEdit_KeyPress;
            // 
            // sbNew
            // 
            sbNew.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            sbNew.Appearance.BackColor2 = System.Drawing.Color.DarkSlateGray;
            sbNew.Appearance.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            sbNew.Appearance.ForeColor = System.Drawing.Color.White;
            sbNew.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            sbNew.Appearance.Options.UseBackColor = true;
            sbNew.Appearance.Options.UseBorderColor = true;
            sbNew.Appearance.Options.UseFont = true;
            sbNew.Appearance.Options.UseForeColor = true;
            sbNew.Appearance.Options.UseImage = true;
            sbNew.Appearance.Options.UseTextOptions = true;
            sbNew.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            sbNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            sbNew.Location = new Point(333, 423);
            sbNew.Name = "sbNew";
            sbNew.Size = new Size(101, 37);
            sbNew.TabIndex = 18;
            sbNew.Text = "New";
            sbNew.Click += sbNew_Click;
            // 
            // dateEditBirthDate
            // 
            dateEditBirthDate.EditValue = null;
            dateEditBirthDate.Location = new Point(133, 233);
            dateEditBirthDate.Name = "dateEditBirthDate";
            dateEditBirthDate.Properties.Appearance.Font = new Font("Tahoma", 16F);
            dateEditBirthDate.Properties.Appearance.Options.UseFont = true;
            dateEditBirthDate.Properties.AppearanceCalendar.DayCellHighlighted.Font = new Font("Tahoma", 16F);
            dateEditBirthDate.Properties.AppearanceCalendar.DayCellHighlighted.Options.UseFont = true;
            dateEditBirthDate.Properties.AppearanceCalendar.Header.Font = new Font("Tahoma", 16F);
            dateEditBirthDate.Properties.AppearanceCalendar.Header.Options.UseFont = true;
            dateEditBirthDate.Properties.AppearanceCalendar.HeaderHighlighted.Font = new Font("Tahoma", 16F);
            dateEditBirthDate.Properties.AppearanceCalendar.HeaderHighlighted.Options.UseFont = true;
            dateEditBirthDate.Properties.AppearanceDropDown.Font = new Font("Tahoma", 16F);
            dateEditBirthDate.Properties.AppearanceDropDown.Options.UseFont = true;
            dateEditBirthDate.Properties.AppearanceFocused.Font = new Font("Tahoma", 16F);
            dateEditBirthDate.Properties.AppearanceFocused.Options.UseFont = true;
            dateEditBirthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditBirthDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditBirthDate.Size = new Size(301, 32);
            dateEditBirthDate.TabIndex = 13;
            dateEditBirthDate.KeyPress += textEdit_KeyPress;
            // 
            // lcBirthdate
            // 
            lcBirthdate.Appearance.Font = new Font("Tahoma", 14F);
            lcBirthdate.Appearance.Options.UseFont = true;
            lcBirthdate.Location = new Point(5, 238);
            lcBirthdate.Margin = new Padding(5);
            lcBirthdate.Name = "lcBirthdate";
            lcBirthdate.Size = new Size(83, 23);
            lcBirthdate.TabIndex = 12;
            lcBirthdate.Text = "Birthdate:";
            // 
            // lcCity
            // 
            lcCity.Appearance.Font = new Font("Tahoma", 14F);
            lcCity.Appearance.Options.UseFont = true;
            lcCity.Location = new Point(6, 200);
            lcCity.Margin = new Padding(5);
            lcCity.Name = "lcCity";
            lcCity.Size = new Size(37, 23);
            lcCity.TabIndex = 10;
            lcCity.Text = "City:";
            // 
            // textEditCity
            // 
            textEditCity.Location = new Point(133, 195);
            textEditCity.Name = "textEditCity";
            textEditCity.Properties.Appearance.Font = new Font("Tahoma", 16F);
            textEditCity.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            textEditCity.Properties.Appearance.Options.UseFont = true;
            textEditCity.Properties.Appearance.Options.UseForeColor = true;
            textEditCity.Properties.Appearance.Options.UseTextOptions = true;
            textEditCity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            textEditCity.Properties.DisplayFormat.FormatString = "p2";
            textEditCity.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEditCity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            textEditCity.Size = new Size(301, 32);
            textEditCity.TabIndex = 11;
            textEditCity.KeyPress += textEdit_KeyPress;
            // 
            // sbClear
            // 
            sbClear.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            sbClear.Appearance.BackColor2 = System.Drawing.Color.DarkSlateGray;
            sbClear.Appearance.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            sbClear.Appearance.ForeColor = System.Drawing.Color.White;
            sbClear.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            sbClear.Appearance.Options.UseBackColor = true;
            sbClear.Appearance.Options.UseBorderColor = true;
            sbClear.Appearance.Options.UseFont = true;
            sbClear.Appearance.Options.UseForeColor = true;
            sbClear.Appearance.Options.UseImage = true;
            sbClear.Appearance.Options.UseTextOptions = true;
            sbClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            sbClear.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            sbClear.Location = new Point(211, 423);
            sbClear.Name = "sbClear";
            sbClear.Size = new Size(116, 37);
            sbClear.TabIndex = 17;
            sbClear.Text = "Clear";
            sbClear.Click += sbClear_Click;
            // 
            // sbLoad
            // 
            sbLoad.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            sbLoad.Appearance.BackColor2 = System.Drawing.Color.DarkSlateGray;
            sbLoad.Appearance.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            sbLoad.Appearance.ForeColor = System.Drawing.Color.White;
            sbLoad.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            sbLoad.Appearance.Options.UseBackColor = true;
            sbLoad.Appearance.Options.UseBorderColor = true;
            sbLoad.Appearance.Options.UseFont = true;
            sbLoad.Appearance.Options.UseForeColor = true;
            sbLoad.Appearance.Options.UseImage = true;
            sbLoad.Appearance.Options.UseTextOptions = true;
            sbLoad.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            sbLoad.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            sbLoad.Location = new Point(111, 423);
            sbLoad.Name = "sbLoad";
            sbLoad.Size = new Size(94, 37);
            sbLoad.TabIndex = 16;
            sbLoad.Text = "Load";
            sbLoad.Click += sbLoad_Click;
            // 
            // lcFiscalCode
            // 
            lcFiscalCode.Appearance.Font = new Font("Tahoma", 14F);
            lcFiscalCode.Appearance.Options.UseFont = true;
            lcFiscalCode.Location = new Point(5, 124);
            lcFiscalCode.Margin = new Padding(5);
            lcFiscalCode.Name = "lcFiscalCode";
            lcFiscalCode.Size = new Size(100, 23);
            lcFiscalCode.TabIndex = 6;
            lcFiscalCode.Text = "Fiscal Code:";
            // 
            // textEditFiscalCode
            // 
            textEditFiscalCode.Location = new Point(133, 119);
            textEditFiscalCode.Name = "textEditFiscalCode";
            textEditFiscalCode.Properties.Appearance.Font = new Font("Tahoma", 16F);
            textEditFiscalCode.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            textEditFiscalCode.Properties.Appearance.Options.UseFont = true;
            textEditFiscalCode.Properties.Appearance.Options.UseForeColor = true;
            textEditFiscalCode.Properties.Appearance.Options.UseTextOptions = true;
            textEditFiscalCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            textEditFiscalCode.Properties.DisplayFormat.FormatString = "p2";
            textEditFiscalCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEditFiscalCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            textEditFiscalCode.Size = new Size(301, 32);
            textEditFiscalCode.TabIndex = 7;
            textEditFiscalCode.KeyPress += textEdit_KeyPress;
            // 
            // lcFirstName
            // 
            lcFirstName.Appearance.Font = new Font("Tahoma", 14F);
            lcFirstName.Appearance.Options.UseFont = true;
            lcFirstName.Location = new Point(5, 48);
            lcFirstName.Margin = new Padding(5);
            lcFirstName.Name = "lcFirstName";
            lcFirstName.Size = new Size(97, 23);
            lcFirstName.TabIndex = 2;
            lcFirstName.Text = "First Name:";
            // 
            // teFirstName
            // 
            teFirstName.Location = new Point(133, 43);
            teFirstName.Name = "teFirstName";
            teFirstName.Properties.Appearance.Font = new Font("Tahoma", 16F);
            teFirstName.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            teFirstName.Properties.Appearance.Options.UseFont = true;
            teFirstName.Properties.Appearance.Options.UseForeColor = true;
            teFirstName.Properties.Appearance.Options.UseTextOptions = true;
            teFirstName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            teFirstName.Properties.DisplayFormat.FormatString = "p2";
            teFirstName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teFirstName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            teFirstName.Size = new Size(301, 32);
            teFirstName.TabIndex = 3;
            teFirstName.KeyPress += textEdit_KeyPress;
            // 
            // lcVatCode
            // 
            lcVatCode.Appearance.Font = new Font("Tahoma", 14F);
            lcVatCode.Appearance.Options.UseFont = true;
            lcVatCode.Location = new Point(6, 162);
            lcVatCode.Margin = new Padding(5);
            lcVatCode.Name = "lcVatCode";
            lcVatCode.Size = new Size(82, 23);
            lcVatCode.TabIndex = 8;
            lcVatCode.Text = "Vat Code:";
            // 
            // teVatCode
            // 
            teVatCode.Location = new Point(133, 157);
            teVatCode.Name = "teVatCode";
            teVatCode.Properties.Appearance.Font = new Font("Tahoma", 16F);
            teVatCode.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            teVatCode.Properties.Appearance.Options.UseFont = true;
            teVatCode.Properties.Appearance.Options.UseForeColor = true;
            teVatCode.Properties.Appearance.Options.UseTextOptions = true;
            teVatCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            teVatCode.Properties.DisplayFormat.FormatString = "p2";
            teVatCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teVatCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            teVatCode.Size = new Size(301, 32);
            teVatCode.TabIndex = 9;
            teVatCode.KeyPress += textEdit_KeyPress;
            // 
            // lcClientCode
            // 
            lcClientCode.Appearance.Font = new Font("Tahoma", 14F);
            lcClientCode.Appearance.Options.UseFont = true;
            lcClientCode.Location = new Point(4, 86);
            lcClientCode.Margin = new Padding(5);
            lcClientCode.Name = "lcClientCode";
            lcClientCode.Size = new Size(101, 23);
            lcClientCode.TabIndex = 4;
            lcClientCode.Text = "Client Code:";
            // 
            // teClientCode
            // 
            teClientCode.Location = new Point(133, 81);
            teClientCode.Name = "teClientCode";
            teClientCode.Properties.Appearance.Font = new Font("Tahoma", 16F);
            teClientCode.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            teClientCode.Properties.Appearance.Options.UseFont = true;
            teClientCode.Properties.Appearance.Options.UseForeColor = true;
            teClientCode.Properties.Appearance.Options.UseTextOptions = true;
            teClientCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            teClientCode.Properties.DisplayFormat.FormatString = "p2";
            teClientCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teClientCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            teClientCode.Size = new Size(301, 32);
            teClientCode.TabIndex = 5;
            teClientCode.KeyPress += textEdit_KeyPress;
            // 
            // lcLastName
            // 
            lcLastName.Appearance.Font = new Font("Tahoma", 14F);
            lcLastName.Appearance.Options.UseFont = true;
            lcLastName.Location = new Point(5, 10);
            lcLastName.Margin = new Padding(5);
            lcLastName.Name = "lcLastName";
            lcLastName.Size = new Size(95, 23);
            lcLastName.TabIndex = 0;
            lcLastName.Text = "Last Name:";
            // 
            // teLastName
            // 
            teLastName.Location = new Point(133, 5);
            teLastName.Name = "teLastName";
            teLastName.Properties.Appearance.Font = new Font("Tahoma", 16F);
            teLastName.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            teLastName.Properties.Appearance.Options.UseFont = true;
            teLastName.Properties.Appearance.Options.UseForeColor = true;
            teLastName.Properties.Appearance.Options.UseTextOptions = true;
            teLastName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            teLastName.Properties.DisplayFormat.FormatString = "p2";
            teLastName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teLastName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            teLastName.Size = new Size(301, 32);
            teLastName.TabIndex = 1;
            teLastName.KeyPress += textEdit_KeyPress;
            // 
            // lcEmail
            // 
            this.lcEmail.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lcEmail.Appearance.Options.UseFont = true;
            this.lcEmail.Location = new System.Drawing.Point(6, 316);
            this.lcEmail.Margin = new System.Windows.Forms.Padding(5);
            this.lcEmail.Name = "lcEmail";
            this.lcEmail.Size = new System.Drawing.Size(45, 23);
            this.lcEmail.TabIndex = 19;
            this.lcEmail.Text = "Email";
            // 
            // textEditEmail
            // 
            this.textEditEmail.Location = new System.Drawing.Point(133, 311);
            this.textEditEmail.Name = "textEditEmail";
            this.textEditEmail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.textEditEmail.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.textEditEmail.Properties.Appearance.Options.UseFont = true;
            this.textEditEmail.Properties.Appearance.Options.UseForeColor = true;
            this.textEditEmail.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditEmail.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEditEmail.Properties.DisplayFormat.FormatString = "p2";
            this.textEditEmail.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditEmail.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.textEditEmail.Size = new System.Drawing.Size(301, 32);
            this.textEditEmail.TabIndex = 20;
            // 
            // textEditFidelityCard
            // 
            this.textEditFidelityCard.Location = new System.Drawing.Point(133, 349);
            this.textEditFidelityCard.Name = "textEditFidelityCard";
            this.textEditFidelityCard.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.textEditFidelityCard.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.textEditFidelityCard.Properties.Appearance.Options.UseFont = true;
            this.textEditFidelityCard.Properties.Appearance.Options.UseForeColor = true;
            this.textEditFidelityCard.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditFidelityCard.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEditFidelityCard.Properties.DisplayFormat.FormatString = "p2";
            this.textEditFidelityCard.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditFidelityCard.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.textEditFidelityCard.Size = new System.Drawing.Size(301, 32);
            this.textEditFidelityCard.TabIndex = 21;
            // 
            // lcFidelityCard
            // 
            this.lcFidelityCard.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lcFidelityCard.Appearance.Options.UseFont = true;
            this.lcFidelityCard.Location = new System.Drawing.Point(6, 354);
            this.lcFidelityCard.Margin = new System.Windows.Forms.Padding(5);
            this.lcFidelityCard.Name = "lcFidelityCard";
            this.lcFidelityCard.Size = new System.Drawing.Size(103, 23);
            this.lcFidelityCard.TabIndex = 22;
            this.lcFidelityCard.Text = "Fidelity Card";
            // 
            // ContactsFilterUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lcFidelityCard);
            this.Controls.Add(this.textEditFidelityCard);
            this.Controls.Add(this.textEditEmail);
            this.Controls.Add(this.lcEmail);
            this.Controls.Add(lcLastName);
            this.Controls.Add(teLastName);
            this.Controls.Add(lcClientCode);
            this.Controls.Add(teClientCode);
            this.Controls.Add(lcVatCode);
            this.Controls.Add(teVatCode);
            this.Controls.Add(lcPhone);
            this.Controls.Add(textEditPhone);
            this.Controls.Add(sbNew);
            this.Controls.Add(dateEditBirthDate);
            this.Controls.Add(lcBirthdate);
            this.Controls.Add(lcCity);
            this.Controls.Add(textEditCity);
            this.Controls.Add(sbClear);
            this.Controls.Add(sbLoad);
            this.Controls.Add(lcFiscalCode);
            this.Controls.Add(textEditFiscalCode);
            this.Controls.Add(lcFirstName);
            this.Controls.Add(teFirstName);
            this.Name = "ContactsFilterUserControl";
            this.Size = new Size(450, 487);
            ((System.ComponentModel.ISupportInitialize)(textEditPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditBirthDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditBirthDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFiscalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teVatCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teClientCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFidelityCard.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
