/*
 * Drives the product search, finder, details, style selector and row-discount screens the way the
 * main window uses them. Each screen is hosted on the base class's form and filled from rows that
 * the constructor writes straight into the test database. Buttons and text boxes are found by
 * control name, and the test then checks the events the screens raise or the grid columns they
 * fill. Both styles of an instance share one product id, so a search by code returns the product,
 * while a search by barcode also returns the style.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using NorvoVik.DataSources;
using NorvoVik.UserControls;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The product screens the main window shows, each used as it uses them, on products each test adds.</summary>
    public class ProductScreensTests : ScreenTests
    {
        /// <summary>
        /// Shared by every test instance; the constructor locks it because Random is not
        /// thread-safe and test classes may be built in parallel.
        /// </summary>
        static readonly Random Random = new Random();
        /// <summary>
        /// Base id of the instance's two styles, always a multiple of ten, so styleId and styleId +
        /// 1 never meet another instance's ids unless both drew the same base.
        /// </summary>
        readonly int styleId;
        readonly string productId;

        /// <summary>Adds a product "P&lt;styleId&gt;" (a red jacket) in sizes M and L, priced 25, with stock 1 and 2 in store 1.</summary>
        public ProductScreensTests()
        {
            // Next(1, 100000000) gives 1 to 99,999,999, so the base runs from 10 to 999,999,990
            // and fits in an int.
            lock (Random)
                styleId = Random.Next(1, 100000000) * 10;
            productId = "P" + styleId;
            string[] sizes = { "M", "L" };
            // i = 0 writes size M with stock 1 and barcode "B" + styleId; i = 1 writes size L with
            // stock 2 and barcode "B" + (styleId + 1). Together they give the stock of 3 the
            // finder test expects.
            for (int i = 0; i < sizes.Length; i++)
            {
                // @p1 fills both ProductId and ProductCode, so typing the product id in the code
                // box finds the product.
                TestDatabase.ScalarAt("INSERT INTO Styles (StyleId, ProductId, ProductCode, ProductName, Barcode, ColorName, SizeName) VALUES (@p0, @p1, @p1, @p2, @p3, 'Red', @p4)",
                    styleId + i, productId, "Test jacket " + styleId, "B" + (styleId + i), sizes[i]);
                TestDatabase.ScalarAt("INSERT INTO Stocks (StoreId, StyleId, Quantity) VALUES (1, @p0, @p1)", styleId + i, i + 1);
                TestDatabase.ScalarAt("INSERT INTO StylePrices (StoreId, StyleId, Price) VALUES (1, @p0, 25)", styleId + i);
            }
        }

        /// <summary>
        /// PerformClick raises Click as a user's click would; Find throws if no control of that
        /// name exists.
        /// </summary>
        static void Click(Control control, string button) => Find<SimpleButton>(control, button).PerformClick();

        /// <summary>
        /// The cast assumes the grid's main view is a GridView.
        /// </summary>
        static GridView View(Control control, string grid) => (GridView)Find<GridControl>(control, grid).MainView;

        /// <summary>
        /// Reads one field from rows 0 to RowCount - 1 in the order the view shows them.
        /// </summary>
        static object[] Column(GridView view, string field) => Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, field)).ToArray();

        /// <summary>A receipt of today in store 1 that sold two of the style.</summary>
        static int InsertSale(int styleId)
        {
            Guid receiptId = Guid.NewGuid();
            // Receipt numbers fall between 100000 and 999999.
            int number = Random.Next(100000, 999999);
            // Transaction sign 1 with a total of 50, which is the 2 × 25 of the row below.
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, TransactionSign, TotalAmount, CreateTime) VALUES (@p0, 1, 1, @p1, 1, 50, @p2)", receiptId, number, DateTime.Now);
            TestDatabase.ScalarAt("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Quantity, GrossPrice, NetRowValueVatIncluded) VALUES (@p0, 1, @p1, 2, 25, 50)", receiptId, styleId);
            return number;
        }

        /// <summary>
        /// Types the text but does not click Load, so callers can attach their handlers first.
        /// </summary>
        ProductsFilterUserControl Search(string field, string text)
        {
            ProductsFilterUserControl filter = Show(new ProductsFilterUserControl());
            filter.SetParameters(Properties.Resources.MainPosMessage70);
            Find<TextEdit>(filter, field).Text = text;
            return filter;
        }

        [Fact]
        public void ProductSearchOpensAProductNamedByItsCodeOrItsBarcode()
        {
            ProductsFilterUserControl filter = Search("teCode", productId);
            ProductsFilterUserControl.SearchByKeyExecutedEventArgs found = null;
            filter.SearchByKeyExecuted += (s, e) => found = e;
            Click(filter, "sbLoad");
            // A code match reports the product with no style; found stays null if the event never
            // fires.
            Assert.Equal((productId, (int?)null), (found.ProductId, found.StyleId));

            // The same filter and handler are reused; a barcode match must also name the style,
            // here L at styleId + 1.
            Find<TextEdit>(filter, "teCode").Text = "B" + (styleId + 1);
            Click(filter, "sbLoad");
            Assert.Equal((productId, (int?)(styleId + 1)), (found.ProductId, found.StyleId));
        }

        [Fact]
        public void ProductSearchFindsAProductByPartOfItsNameForTheFinder()
        {
            ProductsFilterUserControl filter = Search("teDescription", "jacket " + styleId);
            bool filtered = false;
            filter.FilterSelected += (s, e) => filtered = true;
            Click(filter, "sbLoad");
            Assert.True(filtered);

            // The finder is expected to list just this product, with its stock summed over M and
            // L: 1 + 2 = 3.
            ProductsFinderUserControl finder = Show(new ProductsFinderUserControl());
            finder.SetParameters(ProductViewMode.Products);
            Assert.Equal(new object[] { 3m }, Column(View(finder, "gcProducts"), "StockQuantity"));
            ProductSelectedEventArgs picked = null;
            finder.ProductSelected += (s, e) => picked = e;
            Click(finder, "sbOk");
            Assert.Equal(productId, picked.ProductId);
        }

        [Fact]
        public void ProductSearchReportsNoneFoundForAnUnknownCode()
        {
            // "X" plus 12 hex digits cannot match the "P" product codes or "B" barcodes this class
            // writes.
            ProductsFilterUserControl filter = Search("teCode", "X" + Guid.NewGuid().ToString("N").Substring(0, 12));
            bool filtered = false, told = false;
            filter.FilterSelected += (s, e) => filtered = true;
            // Registered before the click because the message box is modal and would otherwise
            // block the test.
            Dialogs.Answer(form => { told = true; Dialogs.Click(form, "OK"); });
            Click(filter, "sbLoad");
            Assert.True(told);
            Assert.False(filtered);
        }

        [Fact]
        public void ProductDetailsShowAProductsStylesWithTheirStockAndTakeTheFocusedOne()
        {
            ProductDetailsUserControl details = Show(new ProductDetailsUserControl());
            StylesSelectedEventArgs selected = null;
            details.StylesSelected += (s, e) => selected = e;
            // Asks for L to be focused; OK should then return L's barcode and a caption built from
            // name, colour and size.
            details.SetParameters(productId, styleId + 1);
            GridView styles = View(details, "gcStyles");
            Assert.Equal(new object[] { "M", "L" }, Column(styles, "SizeName"));
            Assert.Equal(new object[] { 1m, 2m }, Column(styles, "AvailableStockQuantity"));
            Click(details, "simpleButtonOk");
            Assert.Equal("B" + (styleId + 1), selected.Barcode);
            Assert.Equal("Test jacket " + styleId + " Red L", selected.Caption);
        }

        [Fact]
        public void ProductDetailsFormClosesWithTheBarcodeOfThePickedStyle()
        {
            // Opened with no style, so the OK click made by the dialog handler should return the
            // first style's barcode, size M.
            using (ProductDetailsForm form = new ProductDetailsForm(productId))
            {
                Dialogs.Answer(f => Click(f, "simpleButtonOk"));
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal("B" + styleId, form.barcode);
            }
        }

        [Fact]
        public void ProductDetailsRefuseToTakeAProductWithNoStyleToSell()
        {
            ProductDetailsUserControl details = Show(new ProductDetailsUserControl());
            bool selected = false, told = false;
            details.StylesSelected += (s, e) => selected = true;
            // "X" + styleId matches no product, so there is no style to take and OK shows a
            // message instead of raising StylesSelected.
            details.SetParameters("X" + styleId);
            Dialogs.Answer(form => { told = true; Dialogs.Click(form, "OK"); });
            Click(details, "simpleButtonOk");
            Assert.True(told);
            Assert.False(selected);
        }

        [Fact]
        public void StyleSelectorOffersEachStyleOfAProduct()
        {
            StyleSelectorUserControl selector = Show(new StyleSelectorUserControl());
            StyleSelectedEventArgs picked = null;
            selector.StyleSelected += (s, e) => picked = e;
            selector.SetParameters(productId);
            // One button per style, captioned with colour and size in style order.
            SimpleButton[] buttons = Dialogs.All(selector).OfType<SimpleButton>().ToArray();
            Assert.Equal(new[] { "Red M", "Red L" }, buttons.Select(b => b.Text));
            buttons[1].PerformClick();
            Assert.Equal("B" + (styleId + 1), picked.Barcode);
        }

        [Fact]
        public void RowDiscountsListTheManualDiscountsOfTheTicketRowsAndKeepThoseNotDeleted()
        {
            // With constraints off, rows can be added without filling every required column and
            // relation.
            MainPosDataSet ticket = new MainPosDataSet { EnforceConstraints = false };
            MainPosDataSet.TicketRowsRow row = ticket.TicketRows.NewTicketRowsRow();
            row.RowId = 1;
            row.Description = "Test jacket";
            ticket.TicketRows.Rows.Add(row);
            foreach (string cause in new[] { "Damaged item", "Staff" })
                ticket.TicketRowManualDiscounts.Rows.Add(1, cause == "Staff" ? 2 : 1, cause, 10m, 5m);
            // Both discounts start as unchanged rows.
            ticket.AcceptChanges();

            using (MainPosRowDiscountsForm form = new MainPosRowDiscountsForm())
            {
                form.SetParameters(ticket);
                form.Show();
                GridView discounts = View(form, "gcDiscounts");
                Assert.Equal(new object[] { "Test jacket", "Test jacket" }, Column(discounts, "Product"));
                Assert.Equal(new object[] { "Damaged item", "Staff" }, Column(discounts, "DiscountCauseName"));
                // Focuses "Damaged item" so the delete removes it and leaves only "Staff".
                discounts.FocusedRowHandle = 0;
                Click(form, "sbDelete");
                form.Close();
                // Read after Close; it should hold only the discount that was not deleted.
                Assert.Equal(new[] { "Staff" }, form.remainingManualDiscounts.Select(d => d.DiscountCauseName));
            }
        }
    }
}
