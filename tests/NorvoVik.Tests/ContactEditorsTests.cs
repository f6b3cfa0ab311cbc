using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The individual and loyalty contact editors as the main window shows them (SetParameters,
    /// then Accept), and the invoice client box, on the database of the start command and the
    /// e-mail verification stand-in.
    /// </summary>
    public class ContactEditorsTests : IDisposable
    {
        /// <summary>
        /// PosApp.User is static and shared by every test, so the value found at construction is
        /// put back in Dispose.
        /// </summary>
        readonly PosUser savedUser = PosApp.User;
        readonly Form form = new Form();

        public ContactEditorsTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
            // The cast throws if no user has UserCode 1.
            PosApp.User = new PosUser { UserId = (Guid)TestDatabase.Scalar("SELECT UserId FROM Users WHERE UserCode = 1") };
        }

        public void Dispose()
        {
            form.Dispose();
            PosApp.User = savedUser;
        }

        static T Find<T>(Control control, string name) where T : Control => (T)control.Controls.Find(name, true).Single();

        /// <summary>
        /// A "T" followed by the first 12 hex digits of a new Guid: 13 characters, unique enough to
        /// count a test's own rows.
        /// </summary>
        static string UniqueName() => "T" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>Shows the editor, fills the name, e-mail and mobile (a null value empties the field) and presses Accept; returns the contact it hands on.</summary>
        Contact Accept(BaseUserControl editor, string lastName, string email, string field = null, string value = null)
        {
            Contact selected = null;
            // The event is attached through reflection because the editor is typed only as
            // BaseUserControl; an editor without a ContactSelected event would fail here with a
            // NullReferenceException.
            editor.GetType().GetEvent("ContactSelected").AddEventHandler(editor, new ContactSelectedEventHandler((s, e) => selected = e.Contact));
            Find<TextEdit>(editor, "teLastName").Text = lastName;
            Find<TextEdit>(editor, "teFirstName").Text = "Luca";
            Find<TextEdit>(editor, "teEmail").Text = email;
            Find<TextEdit>(editor, "teMobile").Text = "3331234567";
            // The override is applied after the defaults, so it can replace or empty one of them,
            // such as the e-mail.
            if (field != null)
                Find<TextEdit>(editor, field).EditValue = value;
            Find<SimpleButton>(editor, "sbAccept").PerformClick();
            // This stays null when Accept refuses the entry and raises no ContactSelected.
            return selected;
        }

        /// <summary>Sets a setting of store 1 for the test's length.</summary>
        static void SetSetting(string key, string value)
        {
            // Reading the setting first, with an empty default, creates the row if it is missing,
            // so the UPDATE always has a row to change.
            PosApp.GetSettingFromDataBase(key, null, null, "");
            TestDatabase.ScalarAt("UPDATE Settings SET Value = @p1 WHERE KeyName = @p0 AND StoreId = 1", key, value);
            PosApp.StoreId = 1;
        }

        [Fact]
        public void TheIndividualEditorSavesANewContactFromAScannedFiscalCodeWithItsClusterAndVerifiesItsEmail()
        {
            // INSERT IGNORE lets the cluster row already exist from an earlier run.
            TestDatabase.ScalarAt("INSERT IGNORE INTO ContactClusters (ContactClusterId, Name) VALUES (9900, 'Test cluster')");
            var editor = new ContactsEditorUserControlIndividual();
            form.Controls.Add(editor);
            form.Show();
            // The editor takes the birth date and gender from the scanned fiscal code; both are
            // checked below.
            editor.SetParameters(null, "RSSMRA85M01H501Q");
            // The checked combo takes the selected cluster ids as a string.
            Find<CheckedComboBoxEdit>(editor, "pceContactClusters").EditValue = "9900";
            string lastName = UniqueName(), email = lastName + "@example.org";
            Contact saved = Accept(editor, lastName, email);

            Assert.Equal(lastName, saved.LastName);
            Assert.Equal(new DateTime(1985, 8, 1), saved.BirthDate);
            Assert.Equal("M", TestDatabase.ScalarAt("SELECT Gender FROM Contacts WHERE ContactId = @p0", saved.ContactId));
            Assert.Equal(9900, Convert.ToInt32(TestDatabase.ScalarAt("SELECT ContactClusterId FROM ContactClusterContacts WHERE ContactId = @p0", saved.ContactId)));
            using (WebClient web = new WebClient())
                Assert.Contains("EMAIL_VER", web.DownloadString("http://127.0.0.1:18710/verifications?email=" + email));
        }

        [Fact]
        public void TheLoyaltyEditorSavesTheChangesToAContact()
        {
            Contact contact = new Contact { ContactId = Guid.NewGuid(), CreateTime = DateTime.Now, FirstName = "Anna", LastName = UniqueName(), CountryId = 1, CreateStoreId = 1 };
            contact.SaveContact();
            var editor = new ContactsEditorUserControlLoyalty();
            form.Controls.Add(editor);
            form.Show();
            // The editor is given the contact as it is read back by its id, not the object saved
            // above.
            editor.SetParameters(Contact.GetContactByBarcode(contact.ContactId.ToString()));
            Find<RadioGroup>(editor, "rgMarketingAnalysis").EditValue = true;
            Contact saved = Accept(editor, contact.LastName, "anna@example.org", "teCity", "Milano");

            Assert.Equal(contact.ContactId, saved.ContactId);
            Assert.Equal("Milano", TestDatabase.ScalarAt("SELECT City FROM Contacts WHERE ContactId = @p0", contact.ContactId));
            // The changed authorization is printed for the client to sign.
            Assert.Contains(CustomResources.AuthMarketingAnalysis + ": " + Resources.GeneralAccept, File.ReadAllText(XtraReport.LastOutputPath));
        }

        [Fact]
        public void TheIndividualEditorTakesTheContactThatHasTheFiscalCodeEntered()
        {
            // The upper-cased unique name is not a real fiscal code; it only has to match this one
            // contact when it is looked up.
            Contact contact = new Contact { ContactId = Guid.NewGuid(), CreateTime = DateTime.Now, LastName = "Neri", FiscalCode = UniqueName().ToUpperInvariant(), CountryId = 1, CreateStoreId = 1 };
            contact.SaveContact();
            var editor = new ContactsEditorUserControlIndividual();
            form.Controls.Add(editor);
            form.Show();
            editor.SetParameters();
            Contact taken = null;
            // Taking an existing contact is reported through EditorClosed, not through
            // ContactSelected.
            editor.EditorClosed += (s, e) => taken = e.Contact;
            TextEdit fiscalCode = Find<TextEdit>(editor, "teFiscalCode");
            fiscalCode.Text = contact.FiscalCode;
            // As when the cashier leaves the field.
            typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fiscalCode, new object[] { EventArgs.Empty });

            Assert.Equal(contact.ContactId, taken.ContactId);
        }

        [Theory]
        [InlineData(typeof(ContactsEditorUserControlIndividual), "teEmail", null)]
        [InlineData(typeof(ContactsEditorUserControlLoyalty), "teEmail", null)]
        [InlineData(typeof(ContactsEditorUserControlIndividual), "teFiscalCode", "RSSMRA85M01H501A")]
        public void AContactWithAMissingMandatoryFieldOrAWrongFiscalCodeIsNotSaved(Type editorType, string field, string value)
        {
            // A mandatory e-mail makes the first two cases, which empty the e-mail, fail. The
            // third case's fiscal code differs from the one scanned above only in its last
            // character. The finally block puts the setting back to Optional.
            SetSetting("EmailRequirement", "Mandatory");
            try
            {
                var editor = (BaseUserControl)Activator.CreateInstance(editorType);
                form.Controls.Add(editor);
                form.Show();
                // Both editor types have a parameterless SetParameters, which Type.EmptyTypes
                // selects.
                editor.GetType().GetMethod("SetParameters", Type.EmptyTypes).Invoke(editor, null);
                string lastName = UniqueName();

                Assert.Null(Accept(editor, lastName, "luca@example.org", field, value));
                Assert.NotEmpty(Find<TextEdit>(editor, field).ErrorText);
                Assert.Equal(0, Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM Contacts WHERE LastName = @p0", lastName)));
            }
            finally
            {
                SetSetting("EmailRequirement", "Optional");
            }
        }

        /// <summary>The invoice box of SendInvoiceForm for a contact, switched to a company and filled in.</summary>
        InvoiceClientInfoUserControl CompanyInvoiceBox(string vatNumber, string destinationCode)
        {
            var box = new InvoiceClientInfoUserControl();
            form.Controls.Add(box);
            form.Show();
            box.Init(new Contact { FirstName = "Anna", LastName = "Rossi", CountryId = 1 }, null);
            // The legal-person box is checked before the fields are filled, so the company fields
            // are the ones that get validated.
            Find<CheckBox>(box, "cbIsLegalPerson").Checked = true;
            var values = new[] { ("teCompanyName", "Acme Srl"), ("teVatNumber", vatNumber), ("teDestinationCode", destinationCode), ("teStreetName", "Via Roma"),
                ("teStreetNumber", "12"), ("tePostalCode", "20121"), ("teCity", "Milano"), ("teRegionCode", "MI") };
            foreach (var value in values)
                Find<TextEdit>(box, value.Item1).Text = value.Item2;
            Find<LookUpEdit>(box, "lueCountry").EditValue = 1;
            return box;
        }

        [Fact]
        public void TheInvoiceBoxReturnsTheCompanyDataEntered()
        {
            InvoiceClientInfoUserControl box = CompanyInvoiceBox("12345678903", "ABC1234");

            Assert.True(box.ValidateClientInfo(true, false));
            InvoiceClientInfoData data = box.GetInvoiceClientInfoData();
            Assert.True(data.IsLegalPerson);
            // For a company, the company name comes back in FirstName.
            Assert.Equal("Acme Srl", data.FirstName);
            Assert.Equal("12345678903", data.VatCode);
            Assert.Equal("ABC1234", data.EIDestinationCode);
            Assert.Equal("20121", data.PostalCode);
            Assert.Equal(1, data.CountryId);
        }

        [Theory]
        [InlineData("12345678901", "ABC1234", "teVatNumber")]
        [InlineData("12345678903", "AB-12", "teDestinationCode")]
        public void TheInvoiceBoxRefusesAWrongItalianVatNumberOrDestinationCode(string vatNumber, string destinationCode, string field)
        {
            InvoiceClientInfoUserControl box = CompanyInvoiceBox(vatNumber, destinationCode);

            Assert.False(box.ValidateClientInfo(true, false));
            Assert.Equal(field == "teVatNumber" ? Resources.ErrorMessageVatNumberItalyInvalid : Resources.ErrorMessageDestinationCodeInvalid, Find<TextEdit>(box, field).ErrorText);
        }
    }
}
