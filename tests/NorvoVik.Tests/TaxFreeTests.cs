/*
 * Checks that a cash sale below the tax free minimum is refused, with the reason shown.
 * TouristSale inserts a contact, a receipt, one row and one payment, then reads the sale back
 * through the invoice stored procedure so TaxFreeBuilder gets the same data set the program
 * builds. The constructor points PosApp's static connections, store, register and user at the test
 * database. Dispose restores only the saved connections and user. Handlers registered with
 * Dialogs.Answer drive each dialog the builder opens, with PlayPage feeding the form its page
 * events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BbcCore.DataSources;
using Newtonsoft.Json.Linq;
using NorvoVik.Properties;
using NorvoVik.TaxFree;
using NorvoVik.UserControls;
using PromoEngine.Vouchers;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// Tax free forms asked of the Global Blue stand-in (stubs/GlobalBlue) through TaxFreeBuilder and
    /// GlobalBlueForm. Mono's WebBrowser runs no page, so the test is the browser: it posts what the
    /// form posts and hands the page's events to the form's ReceiveEvent.
    /// </summary>
    public class TaxFreeTests : IDisposable
    {
        const string Cs = TestDatabase.ConnectionString;
        /// <summary>
        /// One shared generator supplies the random digits of every receipt barcode inserted here.
        /// </summary>
        static readonly Random Random = new Random();
        /// <summary>
        /// Field initializers run before the constructor body overwrites these values, so Dispose
        /// can put back what the program had.
        /// </summary>
        readonly string savedLocal = PosApp.LocalConnectionString, savedRemote = PosApp.RemoteConnectionString;
        readonly PosUser savedUser = PosApp.User;

        public TaxFreeTests()
        {
            // Both connections name the same database, so code that reads through either one sees
            // the rows the test inserted.
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = Cs;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
            PosApp.User = new PosUser { UserName = "admin" };
        }

        public void Dispose()
        {
            // StoreId and CashRegister are not restored and keep the constructor's values.
            PosApp.LocalConnectionString = savedLocal;
            PosApp.RemoteConnectionString = savedRemote;
            PosApp.User = savedUser;
        }

        /// <summary>A cash sale of jeans (49.90 each) to a tourist from the United States, read as its invoice.</summary>
        static ReservationsDataSet TouristSale(int quantity, out Guid receiptId)
        {
            Guid contactId = Guid.NewGuid();
            receiptId = Guid.NewGuid();
            // With quantity 1 the total is 49.90, which is below the 70.01 minimum asserted
            // further down; quantity 2 would give 99.80.
            decimal total = quantity * 49.90m;
            TestDatabase.ScalarAt("INSERT INTO Contacts (ContactId, CreateTime, FirstName, LastName, FiscalCode, Email, Gender, CountryId) " +
                "VALUES (@p0, NOW(), 'Mary', 'Smith', 'P1234567', 'mary@example.com', 'F', 840)", contactId);
            // The receipt links to the contact through ContactId; its barcode is "98" followed by
            // nine random digits.
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, TotalAmount, CreateTime, ContactId, ReceiptBarcode) " +
                "VALUES (@p0, 1, 1, 7, @p1, NOW(), @p2, @p3)", receiptId, total, contactId, "98" + Random.Next(100000000, 999999999));
            // The row value and the single payment both equal the receipt total, so rows and
            // payments agree.
            TestDatabase.ScalarAt("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Quantity, GrossPrice, NetRowValueVatIncluded, VatId) VALUES (@p0, 1, 1004, @p1, 49.90, @p2, 1)",
                receiptId, quantity, total);
            TestDatabase.ScalarAt("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount) VALUES (@p0, @p1, 1, @p2)", Guid.NewGuid(), receiptId, total);

            ReservationsDataSet invoice = new ReservationsDataSet();
            // The connection is left closed because SqlDataAdapter.Fill opens it and closes it
            // again.
            SqlCommand command = new SqlCommand("POSReceiptInvoiceGetReportHeaderAndRows", new SqlConnection(Cs)) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@StoreId", 1);
            command.Parameters.AddWithValue("@CashRegister", 1);
            command.Parameters.AddWithValue("@ReceiptId", receiptId);
            // A start record of 0 and a max of 0 read every row, and the procedure's result sets
            // fill the header, rows and VAT tables in that order.
            new SqlDataAdapter(command).Fill(0, 0, invoice.ReportHeader, invoice.ReportRows, invoice.ReportVatValues);
            return invoice;
        }

        /// <summary>Does what the browser does: the first page loaded, the issuing page posted, its events sent to the form.</summary>
        internal static void PlayPage(Form form)
        {
            // The cast throws if Dialogs.Answer passes any form other than the tax free one.
            GlobalBlueForm globalBlueForm = (GlobalBlueForm)form;
            // Raises the first-load handler as if the client's web URL had finished loading; the
            // sender is null because no browser raised it.
            globalBlueForm.InitialDocumentLoadCompleted(null, new WebBrowserDocumentCompletedEventArgs(new Uri(PosApp.globalBlueClient.WebUrl)));
            // Reflection is used because PrepareAutoLoginContent is private; it returns the fields
            // that the form itself would post.
            var content = (Dictionary<string, string>)typeof(GlobalBlueForm).GetMethod("PrepareAutoLoginContent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            using (HttpClient http = new HttpClient())
            {
                // The post goes to /integra under the issuing URL, with any trailing slash trimmed
                // first, and blocks on Result until the page text arrives.
                string page = http.PostAsync(IssuingDetails.IntegraWebUrl.TrimEnd('/') + "/integra", new StringContent(string.Join("&", content.Select(p => p.Key + "=" + p.Value)),
                    Encoding.UTF8, "application/x-www-form-urlencoded")).Result.Content.ReadAsStringAsync().Result;
                // The page's events are read from the JSON array in the element with id events and
                // sent to ReceiveEvent one at a time, in page order, as compact JSON.
                foreach (JToken pageEvent in JArray.Parse(Regex.Match(page, "id=\"events\">(.*?)</script>", RegexOptions.Singleline).Groups[1].Value))
                    globalBlueForm.ReceiveEvent(pageEvent.ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        [Fact]
        public void SaleBelowTheMinimumIsRefusedSayingWhy()
        {
            ReservationsDataSet sale = TouristSale(1, out _);
            string shown = null;
            // The tax free form plays the page and then closes, each message box has its text
            // recorded and is dismissed with OK, and each question is answered Yes.
            Dialogs.Answer(form => { PlayPage(form); form.Close(); },
                box => { shown = Dialogs.MessageText(box); box.DialogResult = DialogResult.OK; },
                question => question.DialogResult = DialogResult.Yes);

            // The refusal shows up as Cancel, the value CreateGlobalBlueForm returns.
            Assert.Equal(DialogResult.Cancel, new TaxFreeBuilder().CreateGlobalBlueForm(sale));
            Assert.Contains(Resources.GlobalBlueGenericErrorMessage, shown);
            Assert.Contains("The purchase of 49.90 is below the minimum amount of 70.01 for tax free", shown);
        }
    }
}
