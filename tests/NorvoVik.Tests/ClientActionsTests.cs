/*
 * Drives the client, order, voucher and product actions of the running main window, through its
 * menu or ActionMenuButtonPressed, and checks what reaches the ticket, the message boxes and the
 * database. The inherited form, boxes, Screen, Click and Till give each test the window, the boxes
 * it showed, the current screen and its till. The helpers here find controls by designer name,
 * type text, scan into the barcode box and pick a client through the contact search, so each test
 * reads as the cashier's steps. Names, codes and contacts get Guid or Random suffixes so rows from
 * earlier runs cannot match a test's queries.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The client, order, voucher and product actions of the main window's menu, each
    /// through the dispatcher as the main window is started, at a new till of store 1 past its
    /// opening float, on the running database and stand-ins.
    /// </summary>
    public class ClientActionsTests : MainWindowFixture
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test opens its own till. Next(121,
        /// 128) returns a number from 121 to 127.
        /// </summary>
        public ClientActionsTests()
        {
            // Tills above those of MainWindowTests, whose first start of the day it expects.
            Open((byte)new Random().Next(121, 128), false, true);
        }

        /// <summary>
        /// PerformClick raises the button's Click directly, so the screen's handler runs without a
        /// mouse.
        /// </summary>
        static void Press(Control parent, string name) => Find<Button>(parent, name).PerformClick();

        /// <summary>
        /// Sets Text on whatever control has this name, without going through key presses.
        /// </summary>
        static void Type(Control parent, string name, string text) => Find<Control>(parent, name).Text = text;

        /// <summary>Types into the editor and presses Enter.</summary>
        static void Enter(Control parent, string name, string text) => Dialogs.Scan(Find<Control>(parent, name).Controls.OfType<TextBox>().Single(), text);

        /// <summary>
        /// Goes through the same typing-and-Enter path as Enter, aimed at the main window's barcode
        /// box, where scanned codes arrive.
        /// </summary>
        void Scan(string barcode) => Dialogs.Scan(Find<TextBox>(form, "tbBarcode"), barcode);

        /// <summary>
        /// The client name shown on the sale. Most tests check only that it contains their unique
        /// last name.
        /// </summary>
        string ClientName => Find<TextEdit>(form, "textEditClientName").Text;

        /// <summary>
        /// A C followed by twelve hex digits of a new Guid, so a search by it finds only the
        /// contact the test made.
        /// </summary>
        static string UniqueName() => "C" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Saves a bare contact of store 1 and returns its id. SaveContact's result is parsed by
        /// new Guid, so it must be the id as text.
        /// </summary>
        static Guid NewContact(string lastName, int countryId = 1) =>
            new Guid(new Contact { ContactId = Guid.NewGuid(), CreateTime = DateTime.Now, FirstName = "Anna", LastName = lastName, CountryId = countryId, CreateStoreId = 1 }.SaveContact());

        /// <summary>Finds the client by last name from the contact search shown and picks it.</summary>
        void FindAndPick(string lastName)
        {
            // Expects the contact filter to be the screen shown. Loading with the last name opens
            // the finder, and its OK picks the focused row.
            ContactsFilterUserControl filter = Screen<ContactsFilterUserControl>();
            Type(filter, "teLastName", lastName);
            Press(filter, "sbLoad");
            Press(Screen<ContactsFinderUserControl>(), "sbOk");
        }

        /// <summary>Focuses the grid's row whose column holds value.</summary>
        static void Focus(Control parent, string column, object value)
        {
            // Takes the first DevExpress grid anywhere under the parent and compares the DataRow's
            // column with the value. Single throws when no row or several rows match, so the test
            // fails instead of focusing the wrong row.
            GridView view = (GridView)Dialogs.All(parent).OfType<DevExpress.XtraGrid.GridControl>().First().MainView;
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => Equals(view.GetDataRow(i)[column], value));
        }

        /// <summary>
        /// COALESCE makes a style with no stock rows in store 1 count as 0 instead of NULL.
        /// </summary>
        decimal Stock(int styleId) => Convert.ToDecimal(TestDatabase.ScalarAt("SELECT COALESCE(SUM(Quantity), 0) FROM Stocks WHERE StoreId = 1 AND StyleId = @p0", styleId));

        /// <summary>
        /// Chooses cash on the payment screen currently shown and confirms, which closes the sale.
        /// </summary>
        void PayCash()
        {
            NewPaymentUserControl payment = Screen<NewPaymentUserControl>();
            Click(payment, "Cash");
            Click(payment, Resources.GeneralOk);
        }

        [Fact]
        public void AContactCreatedFromTheSearchIsFoundAgainAndSetOnTheTicket()
        {
            // The menu takes two clicks: the group caption first, then its item.
            Click(form.mainMenuUserControl1, Resources.GeneralClient);
            Click(form.mainMenuUserControl1, Resources.ClientsFinderMessage1);
            Press(Screen<ContactsFilterUserControl>(), "sbNew");
            ContactsEditorUserControlIndividual editor = Screen<ContactsEditorUserControlIndividual>();
            string lastName = UniqueName();
            Type(editor, "teLastName", lastName);
            Type(editor, "teFirstName", "Luca");
            Type(editor, "teMobile", "3331234567");
            // A fiscal code with a wrong check letter is refused on its editor, inside the screen where the cashier sees it.
            Type(editor, "teFiscalCode", "NRENNA85M41H501Z");
            Press(editor, "sbAccept");
            TextEdit fiscalCode = Find<TextEdit>(editor, "teFiscalCode");
            Control screen = Find<Control>(form, "panelUserControls");
            Assert.Equal(Resources.ErrorMessageFiscalCodeInvalid, fiscalCode.ErrorText);
            // Both rectangles are turned into screen coordinates, so the containment holds however
            // deeply the editor is nested.
            Assert.True(screen.RectangleToScreen(screen.ClientRectangle).Contains(fiscalCode.RectangleToScreen(fiscalCode.ClientRectangle)));
            // With the fiscal code cleared, Accept saves the contact and sets it on the ticket.
            Type(editor, "teFiscalCode", "");
            Press(editor, "sbAccept");
            Assert.Contains(lastName, ClientName);
            // The welcome voucher of the store, sent by SMS.
            string voucher = (string)TestDatabase.ScalarAt("SELECT V.VoucherCode FROM Vouchers V JOIN Contacts C ON C.ContactId = V.ContactId " +
                "WHERE C.LastName = @p0 AND V.VoucherGeneratorId = 3", lastName);
            // The pattern ends with the voucher code, so it matches the single SMS whose body ends
            // with this contact's code.
            Assert.Equal(1, Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM OutgoingMessages WHERE Channel = 'SMS' AND Body LIKE @p0", "%" + voucher)));

            // Clearing the client and finding it again shows the saved contact can be searched
            // for, not only set on the ticket right after creation.
            Press(form, "sbClearContact");
            Assert.DoesNotContain(lastName, ClientName);
            form.ActionMenuButtonPressed(ButtonActions.SearchClient);
            FindAndPick(lastName);
            Assert.Contains(lastName, ClientName);
        }

        [Fact]
        public void AFiscalCodeScannedBringsHeadOfficesContactToTheTicket()
        {
            // Scanning a fiscal code into the barcode box sets its contact on the sale, and the
            // empty box list shows no message was needed.
            Scan("VRDGLI90A41F205X");
            Assert.Equal("Giulia Verdi", ClientName);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void ASearchThatFindsNobodySaysSo()
        {
            form.ActionMenuButtonPressed(ButtonActions.SearchClient);
            ContactsFilterUserControl filter = Screen<ContactsFilterUserControl>();
            Type(filter, "teLastName", UniqueName());
            Press(filter, "sbLoad");
            // Exactly one box, the no-result message. The filter stays on screen so the search can
            // be changed.
            Assert.Equal(new[] { Resources.ContactsFilterMes1 }, boxes.Shown);
            Assert.True(filter.Visible);
        }

        /// <summary>Reserves the ticket's product for a new client; returns the reservation.</summary>
        Guid Reserve(string lastName)
        {
            // The contact is saved first, so the search opened from the reservation screen can
            // find it.
            NewContact(lastName);
            Scan("8001000000047");
            form.ActionMenuButtonPressed(ButtonActions.ActionReserve);
            Press(Screen<ReserveProductUserControl>(), "simpleButtonAddClient");
            FindAndPick(lastName);
            Press(Screen<ReserveProductUserControl>(), "simpleButtonSaveReservation");
            // Finds the order through the unique last name, so it is this reservation's order and
            // no other.
            return (Guid)TestDatabase.ScalarAt("SELECT O.OrderId FROM Orders O JOIN Contacts C ON C.ContactId = O.ContactId WHERE C.LastName = @p0", lastName);
        }

        [Fact]
        public void AReservationIsMadeListedAndSoldSetsItsStockAsideAndBack()
        {
            // Stock of style 1004 before reserving. The reservation must lower it by one, and the
            // later sale must not lower it again.
            decimal stock = Stock(1004);
            string lastName = UniqueName();
            Guid reservation = Reserve(lastName);
            // Only the reservation's confirmation box appears, and the reserved product leaves the
            // ticket.
            Assert.Equal(new[] { Resources.MainPosMessage61 }, boxes.Shown);
            Assert.Empty(form.mainPosDataSet.TicketRows);
            Assert.Equal(stock - 1, Stock(1004));

            Click(form.mainMenuUserControl1, Resources.GeneralClient);
            Click(form.mainMenuUserControl1, Resources.MainMenuOrderList);
            ViewReservationsUserControl list = Screen<ViewReservationsUserControl>();
            // The DevExpress grid holds a DataGridView, and ShowsText checks the client-name
            // column at row index -1, the column header.
            DataGridView orders = Find<DevExpress.XtraGrid.GridControl>(list, "gridControlClientReservations").Controls.OfType<DataGridView>().Single();
            Assert.True(Dialogs.ShowsText(orders, orders.Columns["colClientName"].Index, -1));
            // Focusing by id loads this reservation and not an order left by an earlier run.
            Focus(list, "ClientOrderId", reservation);
            Press(list, "sbLoadOrder");
            Press(Screen<ClientOrdersUserControl>(), "sbPayment");
            // Paying the order brings its product back onto the ticket.
            Assert.Equal("8001000000047", form.mainPosDataSet.TicketRows.Single().Barcode);
            PayCash();

            Assert.Empty(form.mainPosDataSet.TicketRows);
            // The order's state becomes CHI, while stock stays one lower, so the sale uses the
            // unit the reservation set aside instead of taking another.
            Assert.Equal("CHI", TestDatabase.ScalarAt("SELECT OrderStateCode FROM Orders WHERE OrderId = @p0", reservation));
            Assert.Equal(stock - 1, Stock(1004));
            // Still only the reservation's box; the payment raised none.
            Assert.Single(boxes.Shown);
        }

        [Fact]
        public void AReservationIsRefusedWithoutAClient()
        {
            Scan("8001000000047");
            form.ActionMenuButtonPressed(ButtonActions.ActionReserve);
            Press(Screen<ReserveProductUserControl>(), "simpleButtonSaveReservation");
            Assert.Equal(new[] { Resources.ReservationMessage2 }, boxes.Shown);
            // Nothing was reserved, so the product stays on the ticket.
            Assert.Single(form.mainPosDataSet.TicketRows);
        }

        [Fact]
        public void AClientOrderCreatedFromTheStockIsLoadedByItsNumberAndItsAdvancePaid()
        {
            string lastName = UniqueName();
            Guid client = NewContact(lastName);
            Scan("8001000000047");
            Click(form.mainMenuUserControl1, Resources.GeneralProducts);
            Click(form.mainMenuUserControl1, Resources.MainMenuUserControlViewStock);
            VisualizeStockUserControl stock = Screen<VisualizeStockUserControl>();
            // The order is created from the stock row of store 1.
            Focus(stock, "StoreId", 1);
            Press(stock, "sbCreateOrder");
            FindAndPick(lastName);
            // The client-order screen below is loaded by this number, not by the order's id.
            object number = TestDatabase.ScalarAt("SELECT OrderNumber FROM Orders WHERE ContactId = @p0", client);

            // Empties the current sale before the order is opened again by its number.
            form.ActionMenuButtonPressed(ButtonActions.CancelAll);
            Click(form.mainMenuUserControl1, Resources.GeneralClient);
            Click(form.mainMenuUserControl1, Resources.MainMenuUserControlClientOrder);
            ClientOrdersUserControl order = Screen<ClientOrdersUserControl>();
            // Enter sends the number as a scan, which loads the order together with its client.
            Enter(order, "teBarcode", number.ToString());
            Assert.Contains(lastName, Find<Control>(order, "textEditClient").Text);
            Press(order, "sbAdvancePayment");
            Type(order, "teAdvance", "20");
            // An advance of 20 is confirmed here and paid in cash by the next call.
            Press(order, "spOK");
            PayCash();

            Assert.Equal(20m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT AdvancePayedValue FROM Orders WHERE ContactId = @p0", client)));
            // Two boxes, in this order: one formatted with the client's first and last name, then
            // the one about deleting the ticket items.
            Assert.Equal(new[] { string.Format(Resources.MainPosFormMess97, "Anna " + lastName), Resources.MainPosFormDeleteItems }, boxes.Shown);
        }

        [Fact]
        public void AnUnknownOrderNumberIsNotFound()
        {
            // This action opens the client-order screen directly, without the menu.
            form.ActionMenuButtonPressed(ButtonActions.ActionScanClientOrder);
            ClientOrdersUserControl order = Screen<ClientOrdersUserControl>();
            Enter(order, "teBarcode", "X" + UniqueName());
            Assert.Equal(new[] { Resources.GeneralBarcodeNotFound }, boxes.Shown);
            // With no order found, the details grid stays hidden.
            Assert.False(Find<Control>(order, "gridControlDetails").Visible);
        }

        [Fact]
        public void TheVoucherScreenReadsAVoucherOrRefusesAnUnknownCode()
        {
            string code = UniqueName();
            // The voucher is valid from a day ago to 30 days ahead with value 15, so the screen
            // has a current value to show.
            TestDatabase.ScalarAt("INSERT INTO Vouchers (VoucherCode, VoucherGeneratorId, Name, DiscountValue, ExpireDate, ValidityStartDate) " +
                "VALUES (@p0, 1, 'Return voucher', 15, NOW() + INTERVAL 30 DAY, NOW() - INTERVAL 1 DAY)", code);
            Click(form.mainMenuUserControl1, Resources.MainMenuActions);
            Click(form.mainMenuUserControl1, Resources.VoucherSettingsFormText);
            VoucherSettingsUserControl voucher = Screen<VoucherSettingsUserControl>();
            Enter(voucher, "teVoucherCode", code);
            Assert.Contains(code, Find<Control>(voucher, "meVoucherState").Text);
            // The expected value is 15 in the current culture's currency format with two decimals.
            Assert.Contains(15m.ToString("c2"), Find<Control>(voucher, "lCurentValue").Text);
            Assert.Empty(boxes.Shown);

            // The X prefix makes a code with no voucher row, which gives the unable-to-check box
            // instead of a state.
            Enter(voucher, "teVoucherCode", "X" + code);
            Assert.Equal(new[] { Resources.VoucherSettingsUnableToCheckTheCode }, boxes.Shown);
        }

        /// <summary>The gift card screen of the salesman's sale, with the card's code and value typed.</summary>
        VoucherSettingsUserControl GiftCard(string code, string value)
        {
            Click(form.mainMenuUserControl1, Resources.GeneralProducts);
            Click(form.mainMenuUserControl1, Resources.MainMenuGiftCard);
            // The salesman screen and the card selector must each be answered before the card
            // screen shows.
            Press(Screen<SalesmanUserControl>(), "sb1");
            Press(Screen<GiftCardSelectorUserControl>(), "sb30");
            VoucherSettingsUserControl card = Screen<VoucherSettingsUserControl>();
            Type(card, "teVoucherCode", code);
            Type(card, "teVoucherValue", value);
            return card;
        }

        [Fact]
        public void APrintedGiftCardSoldIsActivatedAtTheServiceForItsValue()
        {
            // A printed card, known to the store with no value yet.
            string code = "2990" + new Random().Next(100000000, 999999999);
            // The card's row has value 0, so it has no value until it is sold.
            TestDatabase.ScalarAt("INSERT INTO Vouchers (VoucherCode, VoucherGeneratorId, Name, DiscountValue) VALUES (@p0, 30, 'Gift card', 0)", code);
            Press(GiftCard(code, "30"), "sbOk");
            // The sold card is a ticket row whose description carries the card's code.
            Assert.Contains(code, form.mainPosDataSet.TicketRows.Single().Description);
            form.ActionMenuButtonPressed(ButtonActions.Payment);
            PayCash();

            Assert.Empty(form.mainPosDataSet.TicketRows);
            // GiftCardClient asks the gift card service, which must now hold the sold value of 30.
            Assert.Equal(30m, new GiftCards.GiftCardClient().GetGiftCard(code).Amount);
            // The sale also writes a GC money movement of 30 whose notes hold the card's code.
            Assert.Equal(30m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT Amount FROM MoneyMovements WHERE MovementType = 'GC' AND Notes = @p0", code)));
            // Equal with an empty array requires that no box appeared at all.
            Assert.Equal(new string[0], boxes.Shown);

            // The card pays a T-shirt and keeps what is left; a payment above that is refused.
            Scan("8001000000016");
            form.ActionMenuButtonPressed(ButtonActions.Payment);
            NewPaymentUserControl payment = Screen<NewPaymentUserControl>();
            // The card code is typed before Voucher is chosen, so this card pays.
            Type(payment, "teVoucherCode", code);
            Click(payment, "Voucher");
            Click(payment, Resources.GeneralOk);
            // An empty ticket means the card covered the whole price.
            Assert.Empty(form.mainPosDataSet.TicketRows);
            Click(form.mainMenuUserControl1, Resources.MainMenuActions);
            Click(form.mainMenuUserControl1, Resources.VoucherSettingsFormText);
            Enter(Screen<VoucherSettingsUserControl>(), "teVoucherCode", code);
            // The residual is 10.10, so the card paid 30 − 10.10 = 19.90 for the T-shirt, and a
            // second one costs more than is left.
            Assert.Contains(string.Format(Resources.VoucherSettingsUserControlCardSituation3, code, Environment.NewLine, 10.10m, PosApp.CurrencyId), Find<Control>(form, "meVoucherState").Text);

            Scan("8001000000016");
            form.ActionMenuButtonPressed(ButtonActions.Payment);
            Type(payment, "teVoucherCode", code);
            // Keys 2 and 0 type 20 on the numeric keyboard, more than the 10.10 left on the card.
            foreach (string key in new[] { "2", "0" })
                Find<SimpleButton>(PosApp.NumericKeyboard, "button" + key).PerformClick();
            Click(payment, "Voucher");
            // The refusal shows the residual formatted with two decimals, and nothing counts as
            // paid.
            Assert.Equal(new[] { string.Format("{0}: {1:N2}", Resources.GeneralVoucherResidualValue, 10.10m) }, boxes.Shown);
            Assert.Equal(0m, payment.TotalPaid);
        }

        [Fact]
        public void AGiftCardTheStoreDoesNotKnowIsRefused()
        {
            // No Vouchers row holds this random code, so the store cannot check it and nothing
            // reaches the ticket.
            Press(GiftCard("2990" + new Random().Next(100000000, 999999999), "50"), "sbOk");
            Assert.Equal(new[] { Resources.VoucherSettingsUnableToCheckTheCode }, boxes.Shown);
            Assert.Empty(form.mainPosDataSet.TicketRows);
        }

        [Fact]
        public void AProductsDetailsAndMovementsAreShownForTheRowOnlyWithARow()
        {
            form.ActionMenuButtonPressed(ButtonActions.ViewProductDetails);
            // With an empty ticket, the details action only asks for products to be added.
            Assert.Equal(new[] { Resources.MainPosMessAddProducts }, boxes.Shown);

            Scan("8001000000047");
            form.ActionMenuButtonPressed(ButtonActions.ViewProductDetails);
            Assert.True(Screen<ProductDetailsUserControl>().Visible);
            form.ActionMenuButtonPressed(ButtonActions.ViewProductMovements);
            // The movements screen's caption carries the code expected for this barcode.
            Assert.Contains("JE200", Screen<ReturnProductUserControl>().Caption);
            // Still only the first box: with a row on the ticket, neither action raises one.
            Assert.Single(boxes.Shown);
        }

        [Fact]
        public void TheAdvancedSearchFindsAProductByNameOrSaysNothingIsFound()
        {
            TextBox barcode = Find<TextBox>(form, "tbBarcode");
            // A text matching no product gives the not-found box and opens no result list.
            barcode.Text = "zzq" + UniqueName();
            form.ActionMenuButtonPressed(ButtonActions.AdvanceSearch);
            Assert.Equal(new[] { Resources.GeneralBarcodeNotFound }, boxes.Shown);

            // A product name typed in the barcode box is searched by name.
            barcode.Text = "Slim jeans";
            form.ActionMenuButtonPressed(ButtonActions.AdvanceSearch);
            AdvancedFilterUserControl found = Screen<AdvancedFilterUserControl>();
            // The result is picked by its Code column, which holds the barcode, and then confirmed
            // onto the ticket.
            Focus(found, "Code", "8001000000047");
            Press(found, "sbOk");
            Assert.Equal("8001000000047", form.mainPosDataSet.TicketRows.Single().Barcode);
        }

        [Fact]
        public void TheLogoOpensTheDashboardOnlyWithThePermission()
        {
            PictureBox logo = Find<PictureBox>(form, "pictureBoxLogoBBC");
            // PictureBox has no PerformClick, and OnClick is protected on Control, so reflection
            // raises the logo's Click directly.
            var click = typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Removes the logged-in user's dashboard permission. The finally block puts it back
            // even if the assertion fails, since later tests share this database.
            TestDatabase.ScalarAt("DELETE FROM UserPermissions WHERE UserId = @p0 AND Permission = 'EnableSalesDashboard'", PosApp.User.UserId);
            try
            {
                click.Invoke(logo, new object[] { EventArgs.Empty });
                // Without the permission, the click leaves the panel of screens hidden.
                Assert.False(Find<Control>(form, "panelUserControls").Visible);
            }
            finally
            {
                TestDatabase.ScalarAt("INSERT INTO UserPermissions (UserId, Permission) VALUES (@p0, 'EnableSalesDashboard')", PosApp.User.UserId);
            }
            // With the permission back, the same click opens the dashboard.
            click.Invoke(logo, new object[] { EventArgs.Empty });
            Assert.True(Screen<DashboardUserControl>().Visible);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void TheKeyboardItemOpensTheOnScreenKeyboard()
        {
            // Searches every tool strip of the form by caption. Single fails if no item, or more
            // than one, has it.
            ToolStripItem item = Dialogs.All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>())
                .Single(i => i.Text == Resources.MainPosForm_barButtonItemKeyboard_Caption);
            item.PerformClick();
            // The keyboard is a separate form, so it is looked for among the application's open
            // forms.
            Assert.True(Application.OpenForms.OfType<QwertyKeyboardXtraForm>().Single().Visible);
        }

        [Fact]
        public void ThePointsOfTheClientsCardAreShown()
        {
            Contact client = FidelityTests.NewContact();
            FidelityTests.Register(client, 1, null).Dispose();
            // Scanning the new card's code sets its client on the sale, which the points action
            // needs.
            Scan(client.FidelityCard.FidelityCardCode);
            Click(form.mainMenuUserControl1, Resources.MainMenuPriceDiscount);
            Click(form.mainMenuUserControl1, Resources.GeneralPoints);
            Assert.True(Screen<FidelityPointsUserControl>().Visible);
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void ThePointsNeedAClientWithACard()
        {
            Click(form.mainMenuUserControl1, Resources.MainMenuPriceDiscount);
            Click(form.mainMenuUserControl1, Resources.GeneralPoints);
            Assert.Equal(new[] { Resources.GeneralSelectContact }, boxes.Shown);
            // The refused action leaves no action selected.
            Assert.Equal(ButtonActions.None, form.currentSelectedAction);
        }

        /// <summary>A client with everything an invoice needs.</summary>
        static Contact InvoiceClient(string lastName)
        {
            // Fiscal code, full address and country are set and saved before the test searches for
            // this client.
            Contact client = new Contact { ContactId = Guid.NewGuid(), CreateTime = DateTime.Now, FirstName = "Mario", LastName = lastName, FiscalCode = "RSSMRA85M01H501Q",
                StreetName = "Via Roma", StreetNumber = "12", PostalCode = "20121", City = "Milano", RegionCode = "MI", CountryId = 1, CreateStoreId = 1, IsLegalPerson = false };
            client.SaveContact();
            return client;
        }

        [Fact]
        public void TheInvoiceClientIsSearchedConfirmedAndTheSaleInvoicedToIt()
        {
            string lastName = UniqueName();
            InvoiceClient(lastName);
            Scan("8001000000047");
            Click(form.mainMenuUserControl1, Resources.GeneralClient);
            Click(form.mainMenuUserControl1, Resources.GeneralInvoice);
            // OK before any client is picked is refused with one box.
            Press(Screen<InvoiceContactUserControl>(), "sbOk");
            Assert.Equal(new[] { Resources.InvoiceContactClientNotSelected }, boxes.Shown);

            // This button opens the contact search that FindAndPick expects.
            Press(Screen<InvoiceContactUserControl>(), "simpleButton1");
            FindAndPick(lastName);
            // boxes is disposed before Dialogs.Answer, so the invoice form that opens next is
            // answered by the handler given here, which presses its OK.
            boxes.Dispose();
            Dialogs.Answer(invoice => Press(invoice, "sbOk"));
            Press(Screen<InvoiceContactUserControl>(), "sbOk");

            // The address saved for the client reaches the form's invoice data.
            Assert.Equal("Via Roma", form.invoiceClientInfoData.StreetName);
            Assert.Contains(lastName, ClientName);

            form.ActionMenuButtonPressed(ButtonActions.Payment);
            PayCash();
            // Exactly one invoice is linked, through its receipt, to this client.
            Assert.Equal(1, Convert.ToInt32(TestDatabase.ScalarAt("SELECT COUNT(*) FROM Invoices I JOIN Receipts R ON R.ReceiptId = I.ReceiptId " +
                "JOIN Contacts C ON C.ContactId = R.ContactId WHERE C.LastName = @p0", lastName)));
        }

        [Fact]
        public void ATaxFreeFormIsIssuedForAReceiptOfATouristOnly()
        {
            // Adds the Global Blue desk setting for this till only when it is missing, because
            // till numbers repeat across runs.
            TestDatabase.ScalarAt("INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, CreateTime) SELECT 'GlobalBlueDeskID', 1, @p0, 'IT1001-01', NOW() " +
                "FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Settings WHERE KeyName = 'GlobalBlueDeskID' AND StoreId = 1 AND CashRegister = @p0)", Till);
            Guid tourist = NewContact(UniqueName(), 840);
            // Fiscal code, email and gender are written straight to the table for the tourist.
            TestDatabase.ScalarAt("UPDATE Contacts SET FiscalCode = 'P1234567', Email = 'mary@example.com', Gender = 'F' WHERE ContactId = @p0", tourist);
            Guid withClient = Guid.NewGuid(), anonymous = Guid.NewGuid();
            // Two receipts that differ only in their client: one has the tourist, the other has
            // none.
            foreach (Guid receipt in new[] { withClient, anonymous })
            {
                // Both share receipt number 7, but each gets its own random barcode starting with
                // 97.
                TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, TotalAmount, CreateTime, ContactId, ReceiptBarcode) " +
                    "VALUES (@p0, 1, @p1, 7, 99.80, NOW(), @p2, @p3)", receipt, Till, receipt == withClient ? (object)tourist : null, "97" + new Random().Next(100000000, 999999999));
                TestDatabase.ScalarAt("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Quantity, GrossPrice, NetRowValueVatIncluded, VatId) VALUES (@p0, 1, 1004, 2, 49.90, 99.80, 1)", receipt);
                TestDatabase.ScalarAt("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount) VALUES (@p0, @p1, 1, 99.80)", Guid.NewGuid(), receipt);
            }
            Click(form.mainMenuUserControl1, Resources.GeneralClient);
            Click(form.mainMenuUserControl1, Resources.MainMenuUserControlTaxFree);
            ReceiptSelectionUserControl receipts = Screen<ReceiptSelectionUserControl>();
            DevExpress.XtraGrid.GridControl grid = Find<DevExpress.XtraGrid.GridControl>(receipts, "gridControl");
            GridView view = (GridView)grid.MainView;
            DataGridView table = grid.Controls.OfType<DataGridView>().Single();
            Action<Guid> pick = id =>
            {
                // Takes the view's row index of the receipt as the inner table's row and releases
                // the mouse inside its first cell, as a click would.
                System.Drawing.Rectangle cell = table.GetCellDisplayRectangle(0, Enumerable.Range(0, view.RowCount).Single(i => (Guid)view.GetDataRow(i)["ReceiptId"] == id), false);
                Dialogs.MouseUp(table, cell.X + 2, cell.Y + 2);
            };
            // The receipt with no client is refused as not eligible.
            pick(anonymous);
            Assert.Equal(new[] { Resources.ReceiptNotEligibleForTaxFree }, boxes.Shown);

            boxes.Dispose();
            // TaxFreeTests.PlayPage answers the tax-free form that opens when the tourist's
            // receipt is picked.
            Dialogs.Answer(TaxFreeTests.PlayPage);
            pick(withClient);
            // A tax-free code is now stored on the tourist's receipt, and the panel of screens has
            // closed.
            Assert.NotNull(TestDatabase.ScalarAt("SELECT TaxFreeCode FROM Receipts WHERE ReceiptId = @p0", withClient));
            Assert.False(Find<Control>(form, "panelUserControls").Visible);
        }

        [Fact]
        public void AnEInvoiceCodeScannedOpensTheLegalPersonEditorThatSetsTheCompanyOnTheTicket()
        {
            string company = UniqueName(), vatCode = "IT" + new Random().Next(100000000, 999999999);
            // Queues Yes for the question the scan raises.
            boxes.Answers.Enqueue(DialogResult.Yes);
            // The scanned text is a JSON object built around the random VAT code and company name,
            // and scanning it opens the legal-person editor.
            Scan("{\"anag\":{\"piva\":\"" + vatCode + "\",\"denom\":\"" + company + "\"},\"domFisc\":{\"ind\":\"Via Roma 1\",\"cap\":\"20121\"," +
                "\"com\":\"Milano\",\"prov\":\"MI\",\"naz\":\"IT\"},\"cod\":\"ABC1234\"}");
            ContactsEditorUserControlLegal editor = Screen<ContactsEditorUserControlLegal>();
            Type(editor, "teStreetNumber", "1");
            Find<LookUpEdit>(editor, "lueCountry").EditValue = 1;
            Press(editor, "sbAccept");
            Assert.Contains(company, ClientName);
            // The only box was the question answered Yes.
            Assert.Single(boxes.Shown);
        }

        [Fact]
        public void APaybackCardScannedIntoTheLoyaltyEditorMakesANewClientOfTheSale()
        {
            Click(form.mainMenuUserControl1, Resources.GeneralClient);
            Click(form.mainMenuUserControl1, Resources.MainMenuUserControlPayback);
            ContactsEditorUserControlLoyalty editor = Screen<ContactsEditorUserControlLoyalty>();
            string lastName = UniqueName();
            Type(editor, "teLastName", lastName);
            Type(editor, "teFirstName", "Luca");
            Type(editor, "teEmail", lastName + "@example.org");
            Type(editor, "teMobile", "3331234567");
            // boxes is disposed so the handlers given here answer both forms in turn: Yes to the
            // question, then the registration form.
            boxes.Dispose();
            Dialogs.Answer(question => question.DialogResult = DialogResult.Yes, registration =>
            {
                // Picks fidelity key 1 and the card type at index 1 before confirming.
                Find<LookUpEdit>(registration, "lueFidelity").EditValue = 1;
                Find<RadioGroup>(registration, "rgCardType").SelectedIndex = 1;
                Dialogs.Click(registration, Resources.GeneralOk);
            });
            Press(editor, "sbAccept");
            Assert.Contains(lastName, ClientName);
            // The card number shown starts with 2900, so the registration gave the client a card.
            Assert.StartsWith("2900", Find<Control>(form, "textEditCardNumber").Text);
        }

        [Fact]
        public void TheProductsContainerIsChosenOnlyWithItsType()
        {
            boxes.Dispose();
            string refusal = null;
            Form container = null;
            // The first handler keeps the container form and presses OK with no type. The second
            // catches the refusal, keeps its text and closes it.
            Dialogs.Answer(f => { container = f; Dialogs.Click(f, Resources.GeneralOk); },
                box =>
                {
                    refusal = Dialogs.MessageText(box);
                    box.DialogResult = DialogResult.OK;
                    // BeginInvoke runs the second try later on the form's message loop, after the
                    // refusal box has closed: type 2 is set, then OK is pressed again.
                    container.BeginInvoke((Action)(() =>
                    {
                        Find<LookUpEdit>(container, "lookUpEditContainerType").EditValue = 2;
                        Dialogs.Click(container, Resources.GeneralOk);
                    }));
                });
            Click(form.mainMenuUserControl1, Resources.GeneralProducts);
            Click(form.mainMenuUserControl1, Resources.GeneralContainerType);
            Assert.Equal(Resources.ProductsContainerMes1, refusal);
            // The container form ends with OK only after a type was chosen.
            Assert.Equal(DialogResult.OK, container.DialogResult);
        }
    }
}
