using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using NorvoVik;
using NorvoVik.Properties;

namespace BbcCore
{
    /// <summary>
    /// The checks the contact editors run on the editors they hand over: the fields the
    /// *Requirement settings make mandatory, the Italian fiscal code, VAT number and e-invoice
    /// destination code, the privacy authorizations, and the contacts that already hold the
    /// fiscal code, e-mail or mobile being entered. Editors left null are not checked.
    /// </summary>
    public class ContactsValidationProvider
    {
        public enum PersonTypes { Individual, Customer }

        public delegate void ExistingContactFoundEventHandler(object sender, Guid contactId, DevExpress.Xpo.UnitOfWork unitOfWork);

        public delegate void SelectedAlreadyExistingContactEventHandler(object sender, string selectedContact);

        /// <summary>How a privacy authorization is asked: "H" hidden, "O" optional, "M" mandatory.</summary>
        public class AuthorizationSettings
        {
            public AuthorizationSettings(string requirement)
            {
                Requirements = string.IsNullOrEmpty(requirement) ? "O" : requirement.Substring(0, 1).ToUpperInvariant();
            }

            public string Requirements { get; }
        }

        /// <summary>The contact as last read from the editor, for the authorization checks.</summary>
        public class PrivacyContact
        {
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string Mobile { get; set; }
            public string StreetName { get; set; }
            public string StreetNumber { get; set; }
        }

        /// <summary>Raised when the fiscal code entered belongs to another contact, which the editor should take instead.</summary>
        public event ExistingContactFoundEventHandler ExistingContactFound;

        /// <summary>Raised when one of the similar contacts is chosen, as "Last First &lt;ContactId&gt;".</summary>
        public event SelectedAlreadyExistingContactEventHandler SelectedExistingContact;

        bool? originalMarketingAnalysis, originalMarketingNotifications, originalSensitiveData, originalThirdPartiesAnalysis;
        readonly ContextMenuStrip existingContactsMenu = new ContextMenuStrip();

        /// <summary>The contact being edited (null for a new one); it is never its own duplicate.</summary>
        public Guid? ContactId { get; set; }
        public PersonTypes PersonType { get; set; }
        public string ConnectionString { get; set; }
        public DevExpress.Xpo.UnitOfWork UnitOfWork { get; set; }

        public TextEdit FirstName { get; set; }
        public TextEdit LastName { get; set; }
        public TextEdit FiscalCode { get; set; }
        public TextEdit VatNumber { get; set; }
        public TextEdit EIDestinationCode { get; set; }
        public LookUpEdit Country { get; set; }
        public AutoCompleteTextBox QuickInsert { get; set; }
        public TextEdit BirthPlace { get; set; }
        public DateEdit BirthDate { get; set; }
        public RadioGroup RbGender { get; set; }
        public TextEdit StreetName { get; set; }
        public TextEdit StreetNumber { get; set; }
        public TextEdit PostalCode { get; set; }
        public TextEdit City { get; set; }
        public TextEdit RegionCode { get; set; }
        public TextEdit Mobile { get; set; }
        public TextEdit Tel { get; set; }
        public TextEdit Email { get; set; }
        public TextEdit Notes { get; set; }
        public TextEdit Card { get; set; }
        public DateEdit BirthDateChild1 { get; set; }
        public DateEdit BirthDateChild2 { get; set; }
        public DateEdit BirthDateChild3 { get; set; }
        public RadioGroup MarkAnalysis { get; set; }
        public RadioGroup MarkNotification { get; set; }
        public RadioGroup SensitiveData { get; set; }
        public RadioGroup ThirdPartiesAnalysis { get; set; }
        public SimpleButton Check { get; set; }
        public SimpleButton AlreadyExistingContacts { get; set; }
        public LayoutControlItem lciExistingContacts { get; set; }

        public AuthorizationSettings authMarketingAnalysisSettings => new AuthorizationSettings(PosApp.MarkAnalysisRequirement);
        public AuthorizationSettings authMarketingNotificationsSettings => new AuthorizationSettings(PosApp.MarkNotificationsRequirement);
        public AuthorizationSettings authSensitiveDataSettings => new AuthorizationSettings(PosApp.SensitiveDataRequirement);
        public AuthorizationSettings authThirdPartiesAnalysis => new AuthorizationSettings(PosApp.Mark3DPartiesAnalysisRequirement);

        /// <summary>Hooks the editors: a fiscal code, e-mail or mobile left looks for contacts holding it; a quick-insert address is split into its fields.</summary>
        public void InitValidation()
        {
            foreach (TextEdit edit in new[] { FiscalCode, Email, Mobile }.Where(e => e != null))
                edit.Validated += (s, e) => FindExistingContacts();
            if (QuickInsert != null)
                QuickInsert.Validated += (s, e) => SplitQuickInsertAddress();
            if (AlreadyExistingContacts != null)
                AlreadyExistingContacts.Click += (s, e) => existingContactsMenu.Show(AlreadyExistingContacts, 0, AlreadyExistingContacts.Height);
        }

        /// <summary>
        /// True when every mandatory field is filled, the contact has a name, and the fiscal code
        /// (Italian contacts) and e-mail given are valid; each failing editor gets its ErrorText.
        /// </summary>
        public bool ValidateData()
        {
            bool valid = true;
            var required = new List<Tuple<BaseEdit, string>>
            {
                Tuple.Create<BaseEdit, string>(FirstName, PosApp.FirstNameRequirement),
                Tuple.Create<BaseEdit, string>(LastName, PosApp.LastNameRequirement),
                Tuple.Create<BaseEdit, string>(BirthDate, PosApp.BirthDateRequirement),
                Tuple.Create<BaseEdit, string>(BirthPlace, PosApp.BirthPlaceRequirement),
                Tuple.Create<BaseEdit, string>(BirthDateChild1, PosApp.BirthDateChild1Requirement),
                Tuple.Create<BaseEdit, string>(BirthDateChild2, PosApp.BirthDateChild2Requirement),
                Tuple.Create<BaseEdit, string>(BirthDateChild3, PosApp.BirthDateChild3Requirement),
                Tuple.Create<BaseEdit, string>(RbGender, PosApp.SexRequirement),
                Tuple.Create<BaseEdit, string>(FiscalCode, PosApp.FiscalCodeRequirement),
                Tuple.Create<BaseEdit, string>(StreetName, PosApp.StreetNameRequirement),
                Tuple.Create<BaseEdit, string>(StreetNumber, PosApp.StreetNumberRequirement),
                Tuple.Create<BaseEdit, string>(PostalCode, PosApp.PostCodeRequirement),
                Tuple.Create<BaseEdit, string>(City, PosApp.CityRequirement),
                Tuple.Create<BaseEdit, string>(RegionCode, PosApp.RegioneRequirement),
                Tuple.Create<BaseEdit, string>(Country, PosApp.CountryRequirement),
                Tuple.Create<BaseEdit, string>(Mobile, PosApp.MobileRequirement),
                Tuple.Create<BaseEdit, string>(Tel, PosApp.TelRequirement),
                Tuple.Create<BaseEdit, string>(Email, PosApp.EmailRequirement),
                Tuple.Create<BaseEdit, string>(Notes, PosApp.NotesRequirement),
            };
            foreach (var field in required.Where(f => f.Item1 != null))
            {
                bool missing = field.Item2 == "Mandatory" && IsEmpty(field.Item1);
                field.Item1.ErrorText = missing ? Resources.GeneralFieldMandatory : null;
                valid &= !missing;
            }

            if (FirstName != null && LastName != null && IsEmpty(FirstName) && IsEmpty(LastName))
            {
                LastName.ErrorText = Resources.ContactsEditorUserControlEnterNameOrLastName;
                valid = false;
            }
            if (FiscalCode != null && !IsEmpty(FiscalCode) && IsItaly() && !ValidateFiscalCode(null))
                valid = false;
            if (Email != null && !IsEmpty(Email) && !Regex.IsMatch(Email.Text.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]{2,}$"))
            {
                Email.ErrorText = Resources.ErrorMessageEmailInvalid;
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// True when every mandatory authorization is answered (unless the privacy is signed
        /// outside the till) and a contact who accepts marketing notifications can be reached by
        /// e-mail or mobile.
        /// </summary>
        public bool ValidateAuthorizations(PrivacyContact privacyContact)
        {
            bool valid = true;
            if (PosApp.PrivacySignedExternally == "N")
            {
                var authorizations = new[]
                {
                    Tuple.Create(MarkAnalysis, authMarketingAnalysisSettings, Resources.GeneralFieldMandatory),
                    Tuple.Create(MarkNotification, authMarketingNotificationsSettings, Resources.GeneralContactMarketingNotificationRequired),
                    Tuple.Create(SensitiveData, authSensitiveDataSettings, Resources.GeneralFieldMandatory),
                    Tuple.Create(ThirdPartiesAnalysis, authThirdPartiesAnalysis, Resources.GeneralFieldMandatory),
                };
                foreach (var authorization in authorizations.Where(a => a.Item1 != null))
                {
                    bool missing = authorization.Item2.Requirements == "M" && authorization.Item1.EditValue == null;
                    authorization.Item1.ErrorText = missing ? authorization.Item3 : null;
                    valid &= !missing;
                }
            }

            string email = Email != null ? Email.Text : privacyContact?.Email;
            string mobile = Mobile != null ? Mobile.Text : privacyContact?.Mobile;
            if (MarkNotification != null && Equals(MarkNotification.EditValue, true) && string.IsNullOrWhiteSpace(email) && string.IsNullOrWhiteSpace(mobile))
            {
                MarkNotification.ErrorText = Resources.ErrorMessageEmailRequired;
                valid = false;
            }
            return valid;
        }

        /// <summary>The authorizations as the contact had them when loaded, to tell which the user changed.</summary>
        public void SetAuthorizationsOriginalValue(bool? marketingAnalysis, bool? marketingNotifications, bool? sensitiveData, bool? thirdPartiesAnalysis)
        {
            originalMarketingAnalysis = marketingAnalysis;
            originalMarketingNotifications = marketingNotifications;
            originalSensitiveData = sensitiveData;
            originalThirdPartiesAnalysis = thirdPartiesAnalysis;
        }

        public void ResetAutorizationsOriginalValue()
        {
            SetAuthorizationsOriginalValue(null, null, null, null);
        }

        /// <summary>
        /// Prints the privacy form for the contact to sign when the privacy is signed at the till
        /// and the authorizations answered differ from those the contact had.
        /// </summary>
        public void PrintAuthorizationsReports(IPosXPO.Contacts xpoContact)
        {
            var answers = new[]
            {
                Tuple.Create(CustomResources.AuthMarketingAnalysis, Value(MarkAnalysis), originalMarketingAnalysis),
                Tuple.Create(CustomResources.AuthMarketingNotifications, Value(MarkNotification), originalMarketingNotifications),
                Tuple.Create(CustomResources.AuthSensitiveData, Value(SensitiveData), originalSensitiveData),
                Tuple.Create(CustomResources.Auth3dPartiesAnalysis, Value(ThirdPartiesAnalysis), originalThirdPartiesAnalysis),
            };
            if (xpoContact == null || PosApp.PrivacySignedExternally != "N" || answers.All(a => a.Item2 == a.Item3))
                return;

            var lines = new List<string>
            {
                xpoContact.LastName + " " + xpoContact.FirstName,
                string.Join(" ", new[] { xpoContact.StreetName, xpoContact.StreetNumber, xpoContact.PostalCode, xpoContact.City }.Where(part => !string.IsNullOrEmpty(part))),
                Resources.MessAuthorization1, Resources.MessAuthorization2, Resources.MessAuthorization3,
            };
            lines.AddRange(answers.Where(a => a.Item2.HasValue).Select(a => a.Item1 + ": " + (a.Item2.Value ? Resources.GeneralAccept : Resources.GeneralDeny)));
            lines.Add(Resources.MainPosFormPrintNonFiscalMessageSignature + " ______________________");

            var detail = new DetailBand();
            for (int i = 0; i < lines.Count; i++)
                detail.Controls.Add(new XRLabel { Text = lines[i], LocationFloat = new DevExpress.Utils.PointFloat(0, i * 25), SizeF = new System.Drawing.SizeF(650, 25) });
            using (var report = new XtraReport())
            {
                report.Bands.Add(detail);
                report.Print();
            }
        }

        /// <summary>Writes the fiscal code into its editor and the birth date and sex it encodes into theirs.</summary>
        public void DecodeFiscalCode(string fiscalCode)
        {
            fiscalCode = fiscalCode.Trim().ToUpperInvariant();
            if (FiscalCode != null)
                FiscalCode.EditValue = fiscalCode;
            if (!IsValidFiscalCode(fiscalCode) || fiscalCode.Length != 16)
                return;

            Func<int, int> number = start => int.Parse(new string(fiscalCode.Substring(start, 2).Select(Omocode).ToArray()));
            int year = number(6), day = number(9);
            int month = "ABCDEHLMPRST".IndexOf(fiscalCode[8]) + 1;
            year += year > DateTime.Today.Year % 100 ? 1900 : 2000;
            if (RbGender != null)
                RbGender.EditValue = day > 40 ? "F" : "M";
            if (BirthDate != null && day % 40 >= 1 && day % 40 <= DateTime.DaysInMonth(year, month))
                BirthDate.EditValue = new DateTime(year, month, day % 40);
        }

        /// <summary>Checks fiscalCode (the fiscal code editor's text when null): 16 characters with their check letter, or 11 digits as a VAT number.</summary>
        public bool ValidateFiscalCode(string fiscalCode)
        {
            string code = (fiscalCode ?? FiscalCode?.Text ?? "").Trim().ToUpperInvariant();
            bool valid = IsValidFiscalCode(code);
            if (fiscalCode == null && FiscalCode != null)
                FiscalCode.ErrorText = valid ? null : Resources.ErrorMessageFiscalCodeInvalid;
            return valid;
        }

        /// <summary>An Italian VAT number: 11 digits, the last the check digit of the others.</summary>
        public bool ValidateItalianVatNumber(string vatNumber)
        {
            return IsValidVatNumber(vatNumber);
        }

        static bool IsValidVatNumber(string vatNumber)
        {
            string number = (vatNumber ?? "").Trim().ToUpperInvariant();
            if (number.StartsWith("IT"))
                number = number.Substring(2);
            if (!Regex.IsMatch(number, "^[0-9]{11}$"))
                return false;
            int sum = 0;
            for (int i = 0; i < 10; i++)
            {
                int digit = number[i] - '0';
                sum += i % 2 == 0 ? digit : digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
            }
            return (10 - sum % 10) % 10 == number[10] - '0';
        }

        /// <summary>The e-invoice destination: empty, a 7-character code (6 for public administrations) or a PEC address.</summary>
        public bool ValidateEIDestinationCode()
        {
            string code = (EIDestinationCode?.Text ?? "").Trim();
            return code == "" || Regex.IsMatch(code, "^[A-Za-z0-9]{6,7}$") || Regex.IsMatch(code, @"^[^@\s]+@[^@\s]+\.[^@\s]{2,}$");
        }

        /// <summary>The Check VAT button: marks the VAT number when it is not valid for the country chosen.</summary>
        public void CheckButton_Click(object sender, EventArgs e)
        {
            if (VatNumber == null)
                return;
            bool valid = IsItaly() ? ValidateItalianVatNumber(VatNumber.Text) : !IsEmpty(VatNumber);
            VatNumber.ErrorText = valid ? null : IsItaly() ? Resources.ErrorMessageVatNumberItalyInvalid : Resources.ErrorMessageVatNumberInvalid;
        }

        /// <summary>
        /// Looks for other contacts with the fiscal code, e-mail or mobile entered. A fiscal code
        /// names one person, so its contact is handed on; others are offered as similar contacts.
        /// </summary>
        void FindExistingContacts()
        {
            string fiscalCode = FiscalCode?.Text.Trim(), email = Email?.Text.Trim(), mobile = Mobile?.Text.Trim();
            SqlCommand command = new SqlCommand("SELECT ContactId, FirstName, LastName, FiscalCode FROM Contacts WHERE (@ContactId IS NULL OR ContactId <> @ContactId) AND " +
                "(FiscalCode = @FiscalCode OR Email = @Email OR Mobile = @Mobile)", new SqlConnection(ConnectionString ?? PosApp.RemoteConnectionString));
            command.Parameters.AddWithValue("@ContactId", (object)ContactId ?? DBNull.Value);
            command.Parameters.AddWithValue("@FiscalCode", string.IsNullOrEmpty(fiscalCode) ? (object)DBNull.Value : fiscalCode);
            command.Parameters.AddWithValue("@Email", string.IsNullOrEmpty(email) ? (object)DBNull.Value : email);
            command.Parameters.AddWithValue("@Mobile", string.IsNullOrEmpty(mobile) ? (object)DBNull.Value : mobile);
            List<DataRow> rows = DatabaseOperations.SqlFillDataTable(command).Rows.Cast<DataRow>().ToList();

            DataRow sameFiscalCode = rows.FirstOrDefault(r => !string.IsNullOrEmpty(fiscalCode) && string.Equals(r["FiscalCode"] as string, fiscalCode, StringComparison.OrdinalIgnoreCase));
            if (sameFiscalCode != null)
            {
                ExistingContactFound?.Invoke(this, (Guid)sameFiscalCode["ContactId"], UnitOfWork);
                return;
            }
            existingContactsMenu.Items.Clear();
            foreach (string text in rows.Select(r => r["LastName"] + " " + r["FirstName"] + " <" + r["ContactId"] + ">"))
                existingContactsMenu.Items.Add(text, null, (s, e) => SelectedExistingContact?.Invoke(this, text));
            if (AlreadyExistingContacts != null)
                AlreadyExistingContacts.Text = Resources.GeneralSimilarInformationAlreadyExists + " (" + rows.Count + ")";
            if (lciExistingContacts != null)
                lciExistingContacts.Visibility = rows.Count > 0 ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>Splits an address typed as "Street 12, 20121 City (RG)" into its editors.</summary>
        void SplitQuickInsertAddress()
        {
            Match match = Regex.Match(QuickInsert.Text.Trim(), @"^(?<street>.+?)\s+(?<number>\d+\w*)\s*,\s*(?<postal>\d{4,5})\s+(?<city>[^(]+?)\s*(\((?<region>[A-Za-z]{2})\))?$");
            if (!match.Success)
                return;
            var parts = new[] { Tuple.Create(StreetName, "street"), Tuple.Create(StreetNumber, "number"), Tuple.Create(PostalCode, "postal"), Tuple.Create(City, "city"), Tuple.Create(RegionCode, "region") };
            foreach (var part in parts.Where(p => p.Item1 != null && match.Groups[p.Item2].Success))
                part.Item1.EditValue = part.Item2 == "region" ? match.Groups["region"].Value.ToUpperInvariant() : match.Groups[part.Item2].Value;
        }

        bool IsItaly()
        {
            return Country == null || Country.EditValue == null || PosApp.GetCountryISOCode2(Convert.ToString(Country.EditValue)) == "IT";
        }

        static bool IsEmpty(BaseEdit edit)
        {
            object value = edit.EditValue;
            return value == null || value is DBNull || (value is string text && string.IsNullOrWhiteSpace(text));
        }

        static bool? Value(RadioGroup group)
        {
            return group?.EditValue as bool?;
        }

        /// <summary>A digit a fiscal code replaced by a letter because another person had the same code (omocodia).</summary>
        static char Omocode(char c)
        {
            int index = "LMNPQRSTUV".IndexOf(c);
            return index < 0 ? c : (char)('0' + index);
        }

        static bool IsValidFiscalCode(string code)
        {
            if (Regex.IsMatch(code, "^[0-9]{11}$"))
                return IsValidVatNumber(code);
            if (!Regex.IsMatch(code, "^[A-Z]{6}[0-9LMNPQRSTUV]{2}[ABCDEHLMPRST][0-9LMNPQRSTUV]{2}[A-Z][0-9LMNPQRSTUV]{3}[A-Z]$"))
                return false;
            int[] odd = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };
            int sum = 0;
            for (int i = 0; i < 15; i++)
            {
                int value = char.IsDigit(code[i]) ? code[i] - '0' : code[i] - 'A';
                sum += i % 2 == 0 ? odd[value] : value;
            }
            return code[15] == (char)('A' + sum % 26);
        }
    }
}
