/*
 * Creates the main window's user controls through ScreenTests.Show and drives them through their
 * buttons, grids and events, checking what they show or raise. Each test first inserts the rows it
 * needs with TestDatabase. Where a fixed key may already exist from an earlier run, it uses INSERT
 * IGNORE. Dialogs.Answer is called before the step that opens a dialog, so the answer is ready
 * when the dialog appears. Find and Dialogs.All reach child controls by name or by type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The user controls the main window shows, each created as it creates them, on the database of the start command.</summary>
    public class UserControlsTests : ScreenTests
    {
        [Fact]
        public void TileMenuAddsACategoryAndAProductTileAndDeletesTheTile()
        {
            // Grants the current user CanEditTileControlMenu; IGNORE leaves an existing grant in
            // place instead of failing.
            TestDatabase.ScalarAt("INSERT IGNORE INTO UserPermissions (UserId, Permission) VALUES (@p0, 'CanEditTileControlMenu')", PosApp.User.UserId);
            // The barcode of style 9902 is the value typed into the second dialog.
            TestDatabase.ScalarAt("INSERT IGNORE INTO Styles (StyleId, ProductId, ProductCode, ProductName, Barcode) VALUES (9902, 'TILE', 'TILE', 'Tile product', '8000000009902')");
            TileMenuUserControl control = Show(new TileMenuUserControl(new MainPosDataSet()));
            // Eight hex characters from a new Guid keep the name unique, so the Single lookup
            // below matches only this run's category.
            string category = "Cat" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The answer is registered first because AddNewCategory opens the dialog that receives
            // the name and the OK click.
            Dialogs.Answer(form => { Find<TextEdit>(form, "teValue").Text = category; Find<SimpleButton>(form, "sbOk").PerformClick(); });
            control.AddNewCategory();
            TileControl categories = Find<TileControl>(control, "tileControlCategories");
            Button categoryTile = Dialogs.All(categories).OfType<Button>().Single(b => b.Text == category);
            // The category is selected before AddNewStyle, and the style grid must then hold
            // exactly one button.
            categoryTile.PerformClick();

            Dialogs.Answer(form => { Find<TextEdit>(form, "teValue").Text = "8000000009902"; Find<SimpleButton>(form, "sbOk").PerformClick(); });
            control.AddNewStyle();
            TileControl styles = Find<TileControl>(control, "tileControlStyles");
            Button productTile = Dialogs.All(styles).OfType<Button>().Single();
            Assert.StartsWith("Tile product", productTile.Text);

            // The last button is clicked before the right-click, and the Yes answer registered
            // next confirms the deletion the right-click asks for.
            control.Buttons.Last().PerformClick();
            Dialogs.Answer(form => Dialogs.Click(form, "Yes"));
            // A right-button mouse-up at 1,1 on the product tile, answered Yes, must leave the
            // style grid with no buttons.
            Dialogs.MouseUp(productTile, 1, 1, MouseButtons.Right);
            Assert.Empty(Dialogs.All(styles).OfType<Button>());
        }

        static Guid InsertReceiptOfToday(decimal amount)
        {
            Guid receiptId = Guid.NewGuid();
            // The receipt number is random in 100000–999998 and CreateTime is now, so the receipt
            // falls on today for the dashboard.
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, TransactionSign, TotalAmount, CreateTime) VALUES (@p0, 1, 1, @p1, 1, @p2, @p3)",
                receiptId, new Random().Next(100000, 999999), amount, DateTime.Now);
            return receiptId;
        }

        [Fact]
        public void CurrencyDivisionCountsTheCashTypedOnTheKeypadToATotal()
        {
            // The keypad sits on static PosApp and is set before the control is created.
            PosApp.NumericKeyboard = new NumericKeyboardUserControl();
            CurrencyDivisionUserControl control = Show(new CurrencyDivisionUserControl());
            control.LoadPaymentTypes("CASH");
            DevExpress.XtraGrid.Views.Grid.GridView coins = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(control, "gcCoins").MainView;
            // Focuses the row whose Value is 0.5; Single throws if no row or more than one row
            // matches.
            coins.FocusedRowHandle = Enumerable.Range(0, coins.RowCount).Single(i => (decimal)coins.GetDataRow(i)["Value"] == 0.5m);
            coins.FocusedColumn = coins.Columns["Count"];
            coins.ShowEditor();
            // Pressing button4 types 4 into the Count cell, and 4 coins of 0.50 make the 2
            // asserted below.
            Find<SimpleButton>(PosApp.NumericKeyboard, "button4").PerformClick();
            // Closing the editor commits the typed count before OK is pressed.
            coins.CloseEditor();

            CurrencyDivisionUserControl.OnConfirmEventArgs confirmed = null;
            // The handler is attached before OK so the event arguments are captured.
            control.OnConfirm += (s, e) => confirmed = e;
            Find<SimpleButton>(control, "sbOk").PerformClick();
            Assert.Equal(2m, confirmed.TenderAmountsTable.Single(r => r.Code == "CASH").Value);
        }

        [Fact]
        public void TheDashboardShowsTheStoresSalesByDay()
        {
            InsertReceiptOfToday(30m);
            DashboardUserControl control = Show(new DashboardUserControl());
            control.SetParameters();
            DataGridView sales = Dialogs.All(control).OfType<DataGridView>().Single();
            // At least one row's Day cell must equal today, the date of the receipt inserted
            // above.
            Assert.Contains(sales.Rows.Cast<DataGridViewRow>(), r => (DateTime)r.Cells["Day"].Value == DateTime.Today);
        }

        [Fact]
        public void FidelityPointsShowsWhatTheCardsPointsBuyAndItsVouchers()
        {
            Contact contact = FidelityTests.NewContact();
            using (FidelityTests.Register(contact, 1, FidelityTests.NewBarcode("2900"))) { }
            contact.GenerateVoucherForContact();
            // The contact is read again by card code after the voucher is generated, and that
            // fresh copy is the one passed to the control.
            contact = Contact.GetContactByBarcode(contact.FidelityCard.FidelityCardCode);
            FidelityPointsUserControl control = Show(new FidelityPointsUserControl());
            FidelityPointsAmountSelectedEventArgs amount = null;
            VoucherSelectedEventArgs voucher = null;
            control.FidelityPointsAmountSelected += (s, e) => amount = e;
            control.VoucherSelected += (s, e) => voucher = e;
            // Passes 250 available points; the tile whose text starts with "200 " must then raise
            // an amount of 12.
            control.SetParameters(contact, 250, 0, new PromoEngine.CardInfo { AvailablePointsAmount = 250 });

            Button[] tiles = Dialogs.All(control).OfType<Button>().ToArray();
            // Two point ranges, the voucher and the welcome voucher of a contact made today.
            Assert.Equal(4, tiles.Length);
            tiles.Single(b => b.Text.StartsWith("200 ")).PerformClick();
            Assert.Equal(12m, amount.Amount);
            tiles.Single(b => b.Text.StartsWith("Fidelity voucher")).PerformClick();
            // The raised voucher code must equal the code stored for this contact, which the query
            // returns from the first row it finds.
            Assert.Equal(TestDatabase.ScalarAt("SELECT VoucherCode FROM Vouchers WHERE ContactId = @p0", contact.ContactId), voucher.VoucherCode);
        }
    }
}
