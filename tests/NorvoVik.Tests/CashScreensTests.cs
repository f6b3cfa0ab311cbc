/*
 * Drives the cash and contact screens on their own, outside the main window, and checks two
 * things: the message boxes they raise and the rows they leave in the shared test database. Each
 * test shows a fresh control through Show, finds its editors and buttons by their designer names,
 * and queues message-box answers with AnswerOk before the click that raises them. Amounts come
 * from NewAmount, so Movements can tell one test's money movements apart from rows left by earlier
 * runs by amount alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The refusals and branches of the cash and contact screens that the main window's tests do not
    /// reach (opening float, bank deposits, closed fiscal days, contact search, legal-person
    /// editor), on the database of the start command.
    /// </summary>
    public class CashScreensTests : ScreenTests
    {
        /// <summary>
        /// PerformClick raises the button's Click as if the cashier had pressed it, so the screen's
        /// own handler runs with no mouse.
        /// </summary>
        static void Click(Control control, string name) => Find<SimpleButton>(control, name).PerformClick();

        /// <summary>
        /// The grid's MainView is cast to GridView, so a grid using any other kind of view would
        /// throw InvalidCastException here.
        /// </summary>
        static GridView Grid(Control control, string name) => (GridView)Find<GridControl>(control, name).MainView;

        /// <summary>Focuses the grid's row whose field holds the value.</summary>
        static void FocusRow(GridView view, string field, object value) =>
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => view.GetRowCellValue(i, field).Equals(value));

        /// <summary>
        /// xUnit runs the tests of one class one after another, so this single shared generator is
        /// never used from two threads at once.
        /// </summary>
        static readonly Random Random = new Random();

        /// <summary>
        /// Next(1, 999999) returns 1 to 999998, so amounts run from 100.01 to 10099.98 with two
        /// decimals. For example, 12345 gives 100 + 123.45 = 223.45. The random part keeps each
        /// test's rows from matching those of earlier runs.
        /// </summary>
        static decimal NewAmount() => 100m + Random.Next(1, 999999) / 100m;

        /// <summary>
        /// Counts the movements of store 1, till 1 with this code and exactly this amount. The
        /// tests read 1 as written and 0 as refused.
        /// </summary>
        static int Movements(string code, decimal amount) =>
            Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM MoneyMovements WHERE StoreId = 1 AND CashRegister = 1 AND Code = @p0 AND Amount = @p1", code, amount));

        /// <summary>Answers the next message boxes with OK and collects their text.</summary>
        static List<string> AnswerOk(int boxes)
        {
            // The list is filled later, as each box appears, so the caller keeps this reference
            // and asserts on it after its clicks.
            List<string> shown = new List<string>();
            // Repeat hands the same delegate over once per expected box, and every copy adds to
            // the one list, so the texts come out in the order the boxes were shown.
            Dialogs.Answer(Enumerable.Repeat<Action<Form>>(form =>
            {
                shown.Add(Dialogs.MessageText(form));
                Dialogs.Click(form, "OK");
            }, boxes).ToArray());
            return shown;
        }

        [Fact]
        public void OpenDayCashRefusesNoAmountAndAnotherAmountWithoutAReason()
        {
            decimal amount = NewAmount();
            OpenDayCashUserControl control = Show(new OpenDayCashUserControl());
            bool saved = false;
            control.OpenDayCashSaved += (s, e) => saved = true;
            // The expected float is one below the amount typed later. That makes the second OK
            // meet a difference with no reason given.
            control.SetParameters(amount - 1);
            TextEdit teAmount = Find<TextEdit>(control, "teAmount");
            // Both answers are queued before either click. The first box comes from the empty
            // amount, the second from the differing amount.
            List<string> shown = AnswerOk(2);
            teAmount.Text = "";
            Click(control, "sbOk");
            teAmount.EditValue = amount;
            Click(control, "sbOk");
            Assert.Equal(new[] { Resources.OpenDayCashUserControlMess1, Resources.OpenDayCashUserControlCashFundReasonForDifferenceMessage }, shown);
            Assert.False(saved);
            // Neither refusal may leave an opening-float movement with the typed amount behind.
            Assert.Equal(0, Movements("OPENDAYCASH", amount));
        }

        [Fact]
        public void BankDepositsSavesADepositAndModifiesIt()
        {
            decimal amount = NewAmount(), changed = amount + 1;
            BankDepositsUserControl control = Show(new BankDepositsUserControl());
            control.LoadUserControl();
            Find<TextEdit>(control, "teAmount").EditValue = amount;
            // The payment-type key chosen here is the one the query further down reads back as the
            // code CHECK.
            Find<LookUpEdit>(control, "luePaymentType").EditValue = 3;
            Click(control, "sbSave");
            Assert.Equal(1, Movements("CHOUT", amount));

            // Selects the row just saved by its unique amount, so Modify edits this deposit and
            // not one from an earlier run.
            FocusRow(Grid(control, "gcDeposits"), "Amount", amount);
            Click(control, "simpleButtonModify");
            Find<TextEdit>(control, "teAmount").EditValue = changed;
            Click(control, "sbSave");
            Assert.Equal("CHECK", TestDatabase.ScalarAt("SELECT PaymentTypeCode FROM MoneyMovements WHERE Code = 'CHOUT' AND Amount = @p0", changed));
            // No row keeps the old amount, so Modify changed the deposit in place.
            Assert.Equal(0, Movements("CHOUT", amount));
        }

        [Fact]
        public void BankDepositsRefusesADepositWithoutPaymentType()
        {
            decimal amount = NewAmount();
            BankDepositsUserControl control = Show(new BankDepositsUserControl());
            control.LoadUserControl();
            List<string> shown = AnswerOk(1);
            // The lookup is cleared after loading, so any value LoadUserControl put in it cannot
            // stop the refusal.
            Find<LookUpEdit>(control, "luePaymentType").EditValue = null;
            Find<TextEdit>(control, "teAmount").EditValue = amount;
            Click(control, "sbSave");
            Assert.Equal(new[] { Resources.BankDepositsMes2 }, shown);
            Assert.Equal(0, Movements("CHOUT", amount));
        }

        [Fact]
        public void CloseFiscalDayViewerListsAClosedDay()
        {
            Guid id = Guid.NewGuid();
            decimal amount = NewAmount();
            // ScalarAt is used here for a plain insert. The new id and the random opening float
            // give the viewer a row that only this test could have written.
            TestDatabase.ScalarAt("INSERT INTO FiscalDayCloses (FiscalDayCloseId, StoreId, CashRegister, FiscalDayCloseDate, AppOpenDayCash, AppSalesCash) VALUES (@p0, 1, 1, @p1, @p2, 10)",
                id, DateTime.Now, amount);
            CloseFiscalDayViewerUserControl control = Show(new CloseFiscalDayViewerUserControl());
            control.LoadUserControl();
            GridView days = Grid(control, "gcDays");
            FocusRow(days, "FiscalDayCloseId", id);
            // The viewer shows the table's AppOpenDayCash value under the field name OpenDayCash.
            Assert.Equal(amount, days.GetFocusedRowCellValue("OpenDayCash"));
        }

        [Fact]
        public void ContactsFinderFindsAContactByNameAndPicksIt()
        {
            // The random suffix makes the last name unique, so the search below can match exactly
            // one contact.
            string lastName = "Finder" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Contact saved = FidelityTests.NewContact();
            saved.ContactId = Guid.NewGuid();
            saved.LastName = lastName;
            saved.SaveContact();
            ContactsFinderUserControl control = Show(new ContactsFinderUserControl());
            Contact picked = null;
            control.ContactSelected += (s, e) => picked = e.Contact;
            control.SetParameters();
            // The search text joins a first name with the unique last name, and the assertion
            // below expects exactly one hit for the pair.
            Find<TextEdit>(control, "teSearch").Text = "Anna " + lastName;
            Click(control, "sbFind");
            Assert.Equal(1, Grid(control, "gcContacts").RowCount);
            // OK raises ContactSelected for the focused row, which after the search is the only
            // one.
            Click(control, "sbOk");
            Assert.Equal(saved.ContactId, picked.ContactId);
        }

        /// <summary>A legal-person editor with a new company filled in, but for its VAT code.</summary>
        ContactsEditorUserControlLegal NewCompany(string name)
        {
            ContactsEditorUserControlLegal control = Show(new ContactsEditorUserControlLegal());
            // Passing null opens the editor with no existing contact, as a new company.
            control.SetParameters(null);
            // Fills every field but the VAT code, so the only refusal left on Accept is the
            // missing VAT.
            foreach (var field in new[] { ("teCompanyName", name), ("teStreetName", "Via Roma"), ("teStreetNumber", "1"), ("tePostalCode", "00100"),
                ("teCity", "Roma"), ("teRegionCode", "RM"), ("teDestinationCode", "ABC1234") })
                Find<TextEdit>(control, field.Item1).Text = field.Item2;
            return control;
        }

        [Fact]
        public void LegalEditorRefusesALegalPersonWithoutVatCode()
        {
            string name = "Company " + Guid.NewGuid().ToString("N").Substring(0, 8);
            ContactsEditorUserControlLegal control = NewCompany(name);
            bool saved = false;
            control.ContactSelected += (s, e) => saved = true;
            List<string> shown = AnswerOk(1);
            Click(control, "sbAccept");
            Assert.Equal(new[] { Resources.NewPaymentUserControlMissingVAT }, shown);
            Assert.False(saved);
            // Looks for the company name in the FirstName column; no row there means Accept saved
            // nothing.
            Assert.Equal(0, Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM Contacts WHERE FirstName = @p0", name)));
        }
    }
}
