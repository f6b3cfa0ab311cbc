using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using IPosXPO;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The grid stand-in on a bound DataTable, and XPO on the SQL Server replacement.</summary>
    public class GridAndXpoTests
    {
        [Fact]
        public void GridViewShowsFocusesAndEditsTheRowsOfItsBindingSource()
        {
            var table = new DataTable("TicketRows");
            table.Columns.Add("Product", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("Quantity", typeof(int));
            table.Rows.Add("Bread", 1.50m, 2);
            table.Rows.Add("Wine", 9.90m, 1);
            table.Rows.Add("Cheese", 4.20m, 3);
            var source = new BindingSource { DataSource = table };

            using (var form = new Form { Size = new Size(600, 400) })
            {
                // Set up as a designer file does it.
                var grid = new GridControl { Dock = DockStyle.Fill };
                var view = new GridView();
                var colProduct = new GridColumn { FieldName = "Product", Name = "colProduct", Visible = true, VisibleIndex = 0 };
                var colPrice = new GridColumn { FieldName = "Price", Name = "colPrice", Visible = true, VisibleIndex = 1 };
                var colValue = new GridColumn { FieldName = "colValue", Name = "colValue", UnboundType = UnboundColumnType.Decimal, Visible = true, VisibleIndex = 2 };
                ((ISupportInitialize)grid).BeginInit();
                view.BeginInit();
                grid.DataSource = source;
                grid.MainView = view;
                grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view });
                view.Columns.AddRange(new[] { colProduct, colPrice, colValue });
                view.GridControl = grid;
                view.SortInfo.AddRange(new[] { new GridColumnSortInfo(colPrice, ColumnSortOrder.Descending) });
                colPrice.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Price", "{0:N2}") });
                view.CustomUnboundColumnData += (s, e) =>
                {
                    var row = ((DataRowView)e.Row).Row;
                    if (e.Column == colValue && e.IsGetData)
                        e.Value = (decimal)row["Price"] * (int)row["Quantity"];
                };
                var focusChanges = new List<FocusedRowChangedEventArgs>();
                var cellChanges = new List<CellValueChangedEventArgs>();
                view.FocusedRowChanged += (s, e) => focusChanges.Add(e);
                view.CellValueChanged += (s, e) => cellChanges.Add(e);
                int currentChanges = 0;
                source.CurrentChanged += (s, e) => currentChanges++;
                form.Controls.Add(grid);
                view.EndInit();
                ((ISupportInitialize)grid).EndInit();
                form.Show();
                Application.DoEvents();

                // Row handles follow the view's sort (price, highest first), not the table's order.
                Assert.Equal(3, view.RowCount);
                Assert.Equal("Wine", view.GetRowCellValue(0, "Product"));
                Assert.Equal("Bread", view.GetRowCellValue(2, colProduct));
                Assert.Equal(2, view.GetRowHandle(0));
                Assert.Equal(GridControl.InvalidRowHandle, view.GetRowHandle(7));
                Assert.Equal(new[] { colProduct, colPrice, colValue }, view.VisibleColumns);
                Assert.Equal(12.60m, view.GetRowCellValue(1, colValue));
                Assert.Equal(15.60m, colPrice.SummaryItem.SummaryValue);
                Assert.Equal(0, view.FocusedRowHandle);

                // Focusing a row moves the BindingSource (the program reads Current in CurrentChanged).
                view.FocusedRowHandle = 2;
                Assert.Equal(2, focusChanges.Last().FocusedRowHandle);
                Assert.Equal(0, focusChanges.Last().PrevFocusedRowHandle);
                Assert.Same(table.Rows[0], ((DataRowView)source.Current).Row);
                Assert.Same(table.Rows[0], view.GetFocusedDataRow());
                Assert.Equal("Bread", view.GetFocusedRowCellValue(colProduct));
                Assert.True(currentChanges > 0);

                // And the BindingSource moves the focus.
                source.Position = 2;
                Assert.Equal(1, view.FocusedRowHandle);

                // Writing a cell changes the row and raises CellValueChanged; the table shows it.
                view.SetRowCellValue(1, "Price", "5");
                Assert.Equal(5m, table.Rows[2]["Price"]);
                Assert.Equal(1, cellChanges.Count);
                Assert.Equal(colPrice, cellChanges[0].Column);
                Assert.Equal(15m, view.GetRowCellValue(view.GetRowHandle(2), colValue));
                Assert.Equal(16.40m, colPrice.SummaryItem.SummaryValue);
                DataGridView shown = grid.Controls.OfType<DataGridView>().Single();
                Assert.Equal(3, shown.Rows.Count);
                Assert.Equal("Wine", shown.Rows[0].Cells[0].Value);

                // A new row of the table shows up in its place; hit tests find rows and cells.
                table.Rows.Add("Oil", 7.00m, 1);
                Assert.Equal(4, view.RowCount);
                Assert.Equal("Oil", view.GetRowCellValue(1, colProduct));
                Rectangle cell = shown.GetCellDisplayRectangle(0, 1, false);
                GridHitInfo hit = view.CalcHitInfo(new Point(cell.X + 3 + shown.Left, cell.Y + 3 + shown.Top));
                Assert.True(hit.InRow);
                Assert.Equal(1, hit.RowHandle);
                Assert.Same(colProduct, hit.Column);

                // The in-place editor: its value goes into the row when it closes.
                int shownEditors = 0, hiddenEditors = 0, styledRows = 0;
                view.ShownEditor += (s, e) => shownEditors++;
                view.HiddenEditor += (s, e) => hiddenEditors++;
                view.FocusedRowHandle = 0;
                view.FocusedColumn = colProduct;
                view.ShowEditor();
                Assert.NotNull(view.ActiveEditor);
                Assert.Equal("Wine", view.EditingValue);
                view.ActiveEditor.EditValue = "Red wine";
                view.CloseEditor();
                Assert.Null(view.ActiveEditor);
                Assert.Equal(1, shownEditors);
                Assert.Equal(1, hiddenEditors);
                Assert.Equal("Red wine", table.Rows[1]["Product"]);
                Assert.Equal(2, cellChanges.Count);

                // RowStyle colours the rows when the table paints them.
                view.RowStyle += (s, e) => { styledRows++; if (e.RowHandle == 0) e.Appearance.BackColor = Color.Salmon; };
                shown.Refresh();
                Assert.True(styledRows > 0);

                // Columns hidden at run time leave the visible ones; SelectRow and GetSelectedRows agree.
                colPrice.Visible = false;
                Assert.Equal(-1, colPrice.VisibleIndex);
                Assert.Equal(1, colValue.VisibleIndex);
                Assert.False(shown.Columns[1].Visible);
                view.FocusedRowHandle = 3;
                Assert.Equal(new[] { 3 }, view.GetSelectedRows());
            }
        }

        public class Payment
        {
            public string Id { get; set; }
            public decimal AmountToPay { get; set; }
        }

        [Fact]
        public void GridViewReadsListsAndDataSetMembersAndMakesColumnsForThem()
        {
            using (var form = new Form())
            {
                var grid = new GridControl();
                var view = new GridView();
                grid.MainView = view;
                form.Controls.Add(grid);
                form.Show();

                // A list behind a BindingSource, set at run time: columns are made for its fields.
                var payments = new List<Payment> { new Payment { Id = "a", AmountToPay = 3m }, new Payment { Id = "b", AmountToPay = 4m } };
                grid.DataSource = new BindingSource(payments, null);
                Assert.Equal(new[] { "Id", "AmountToPay" }, view.VisibleColumns.Select(c => c.FieldName));
                view.FocusedRowHandle = view.GetRowHandle(1);
                Assert.Equal("b", view.GetRowCellValue(view.FocusedRowHandle, "Id"));
                view.SetRowCellValue(0, "AmountToPay", 5);
                Assert.Equal(5m, payments[0].AmountToPay);
                Assert.Equal(2, view.DataRowCount);

                // A DataSet with a DataMember; no source leaves no rows and no focused row.
                var set = new DataSet();
                DataTable log = set.Tables.Add("SyncInReadLog");
                log.Columns.Add("Text", typeof(string));
                log.Columns.Add("IsOk", typeof(bool));
                log.Rows.Add("first", true);
                grid.DataSource = set;
                grid.DataMember = "SyncInReadLog";
                Assert.Equal(1, view.RowCount);
                Assert.Equal(true, view.GetRowCellValue(0, "IsOk"));
                grid.DataSource = null;
                Assert.Equal(0, view.RowCount);
                Assert.Equal(GridControl.InvalidRowHandle, view.FocusedRowHandle);
            }
        }

        static UnitOfWork NewUnitOfWork()
        {
            return new UnitOfWork(XpoDefault.GetDataLayer(TestDatabase.ConnectionString, AutoCreateOption.SchemaAlreadyExists));
        }

        static void Execute(string sql, params object[] values) => TestDatabase.ScalarAt(sql, values);

        static object Scalar(string sql, params object[] values) => TestDatabase.ScalarAt(sql, values);

        [Fact]
        public void UnitOfWorkSavesAContactAndReadsItBack()
        {
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            var created = new DateTime(2024, 5, 6, 7, 8, 9);
            Guid id;
            using (UnitOfWork uow = NewUnitOfWork())
            {
                var contact = new Contacts(uow)
                {
                    CreateTime = created, FirstName = "Anna", LastName = "Rossi", Email = email,
                    BirthDate = new DateTime(1990, 1, 2), AuthSensitiveData = true, Gender = "F",
                };
                uow.CommitChanges();
                id = contact.ContactId;
            }
            Assert.NotEqual(Guid.Empty, id);
            Assert.Equal("Rossi", Scalar("SELECT LastName FROM Contacts WHERE ContactId = @p0", id));

            using (UnitOfWork uow = NewUnitOfWork())
            {
                Contacts contact = uow.GetObjectByKey<Contacts>(id);
                Assert.Equal("Anna", contact.FirstName);
                Assert.Equal(created, contact.CreateTime);
                Assert.Equal(new DateTime(1990, 1, 2), contact.BirthDate);
                Assert.Equal(true, contact.AuthSensitiveData);
                Assert.Null(contact.AuthMarketingAnalysis);
                Assert.Same(contact, uow.Query<Contacts>().FirstOrDefault(x => x.Email == email));
                contact.FirstName = "Anna Maria";
                uow.CommitChanges();
            }
            Assert.Equal("Anna Maria", Scalar("SELECT FirstName FROM Contacts WHERE ContactId = @p0", id));

            using (UnitOfWork uow = NewUnitOfWork())
            {
                Contacts contact = uow.GetObjectByKey<Contacts>(id.ToString(), true);
                Assert.Equal("Anna Maria", contact.FirstName);
                contact.Delete();
                uow.CommitChanges();
                Assert.Null(uow.GetObjectByKey<Contacts>(id, true));
            }
        }

        [Fact]
        public void XpoFollowsReferencesAssociationsAndCriteria()
        {
            int styleId = new Random().Next(900000, 999999), paymentTypeId = styleId;
            string code = "T" + styleId, voucherCode = "V" + Guid.NewGuid().ToString("N");
            Guid receiptId = Guid.NewGuid();
            Execute("INSERT INTO Styles (StyleId, ProductId, ProductCode, ProductName) VALUES (@p0, 'P', 'P', 'Test product')", styleId);
            Execute("INSERT INTO PosPaymentTypes (PosPaymentTypeId, Code, Name, CategoryCode) VALUES (@p0, @p1, 'Credit test', 'CR')", paymentTypeId, code);
            Execute("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, CreateTime, IssuedVoucherCode) VALUES (@p0, @p1, 1, 1, @p2, @p3)",
                receiptId, styleId, DateTime.Now, voucherCode);
            Execute("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount, LoanNo) VALUES (@p0, @p1, @p2, 10, 'LOAN-1')",
                Guid.NewGuid(), receiptId, paymentTypeId);
            try
            {
                int generatorId;
                using (UnitOfWork uow = NewUnitOfWork())
                {
                    var generator = new VoucherGenerators(uow) { StyleId = uow.GetObjectByKey<Styles>(styleId), IsolationLevel = "STORE" };
                    uow.CommitChanges();
                    generatorId = generator.VoucherGeneratorId;
                }
                Assert.True(generatorId > 0);

                using (UnitOfWork uow = NewUnitOfWork())
                {
                    VoucherGenerators generator = uow.Query<VoucherGenerators>().FirstOrDefault(x => x.StyleId.StyleId == styleId);
                    Assert.Equal(generatorId, generator.VoucherGeneratorId);
                    Assert.Equal("STORE", generator.IsolationLevel);
                    Assert.False(generator.CanIssueOnLocal);

                    PosPaymentTypes paymentType = uow.FindObject<PosPaymentTypes>(CriteriaOperator.TryParse("Code = ? AND Name IS NOT NULL", code));
                    Assert.Equal("Credit test", paymentType.Name);

                    Receipts receipt = uow.Query<Receipts>().FirstOrDefault(x => x.IssuedVoucherCode != null && x.IssuedVoucherCode == voucherCode);
                    ReceiptPayments payment = receipt.ReceiptPaymentsCollection.FirstOrDefault(x => x.PosPaymentTypeId.Code == code && x.LoanNo != null);
                    Assert.Equal("LOAN-1", payment.LoanNo);
                    Assert.Same(paymentType, payment.PosPaymentTypeId);
                    Assert.Same(receipt, payment.ReceiptId);

                    var countries = new XPCollection(uow, typeof(Countries));
                    Assert.Equal(Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Countries")), countries.Count);
                    Countries italy = countries.Cast<Countries>().FirstOrDefault(c => c.CountryId == 1);
                    if (italy != null)
                        Assert.Equal(Scalar("SELECT ISOCode2 FROM Countries WHERE CountryId = 1"), italy.CodeISO2);
                }
            }
            finally
            {
                Execute("DELETE FROM ReceiptPayments WHERE ReceiptId = @p0", receiptId);
                Execute("DELETE FROM Receipts WHERE ReceiptId = @p0", receiptId);
                Execute("DELETE FROM VoucherGenerators WHERE StyleId = @p0", styleId);
                Execute("DELETE FROM PosPaymentTypes WHERE PosPaymentTypeId = @p0", paymentTypeId);
                Execute("DELETE FROM Styles WHERE StyleId = @p0", styleId);
            }
        }
    }
}
