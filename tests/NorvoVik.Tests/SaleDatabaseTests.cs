using System;
using System.Data;
using System.Data.SqlClient;
using NorvoVik.DataSources;
using NorvoVik.DataSources.MainPosDataSetTableAdapters;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The database side of the sale screen: a product by its barcode, and the commit of a receipt from the work tables.</summary>
    public class SaleDatabaseTests
    {
        const string Cs = TestDatabase.ConnectionString;

        public SaleDatabaseTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = Cs;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
        }

        [Fact]
        public void ProductSellingInfoGivesThePriceAndVatOfABarcode()
        {
            ProductSellingInfoTableAdapter adapter = new ProductSellingInfoTableAdapter();
            MainPosDataSet.ProductSellingInfoRow row = adapter.GetData(1, "8001000000047")[0];
            Assert.Equal(1004, row.StyleId);
            Assert.Equal(49.90m, row.Price);
            Assert.Equal(0.22m, row.VatRate);
            Assert.Equal(1, row.FiscalPrinterDepartment);
            Assert.Empty(adapter.GetData(1, "0000000000000"));
        }

        [Fact]
        public void CommitWritesTheReceiptFromTheWorkTablesAndTakesItsRowsOffTheStock()
        {
            decimal stock = Convert.ToDecimal(TestDatabase.Scalar("SELECT Quantity FROM Stocks WHERE StoreId = 1 AND StyleId = 1006"));
            Guid receiptId = Guid.NewGuid();
            using (SqlConnection connection = new SqlConnection(Cs))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                Execute(connection, transaction, "INSERT INTO WorkReceiptRows (StoreId, CashRegister, RowIndex, ReceiptId, StyleId, Quantity, GrossPrice, " +
                    "TotalDiscountValue, NetRowValueVatIncluded, VatId, VatRate) VALUES (1, 1, 1, @ReceiptId, 1006, 2, 12, 1.5, 21, 3, 4)", receiptId);
                Execute(connection, transaction, "INSERT INTO WorkReceiptRowsDiscounts (StoreId, CashRegister, RowIndex, ReceiptId, DiscountCauseId, DiscountValue) " +
                    "VALUES (1, 1, 1, @ReceiptId, 1, 1.5)", receiptId);
                Execute(connection, transaction, "INSERT INTO WorkPaymentDetails (StoreId, CashRegister, PosPaymentTypeCode, Amount) VALUES (1, 1, 'CASH', 50)", receiptId);

                SqlCommand commit = new SqlCommand("POSCommitSale1_17_0", connection, transaction) { CommandType = CommandType.StoredProcedure };
                commit.Parameters.AddWithValue("@StoreId", 1);
                commit.Parameters.AddWithValue("@CashRegister", 1);
                commit.Parameters.AddWithValue("@ReceiptNumber", 4321);
                commit.Parameters.AddWithValue("@RestValue", 29m);
                commit.Parameters.AddWithValue("@TransactionSign", 1);
                commit.Parameters.AddWithValue("@ReceiptType", "E");
                commit.Parameters.AddWithValue("@NewReceiptId", receiptId);
                Assert.Equal(receiptId, commit.ExecuteScalar());
                transaction.Commit();
            }

            Assert.Equal(21m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT TotalAmount FROM Receipts WHERE ReceiptId = @p0", receiptId)));
            Assert.Equal(3m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT DiscountValue FROM Receipts WHERE ReceiptId = @p0", receiptId)));
            Assert.Equal(1.5m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT DiscountValue FROM ReceiptRowDiscounts WHERE ReceiptId = @p0", receiptId)));
            // The change comes off the cash tendered.
            Assert.Equal(21m, Convert.ToDecimal(TestDatabase.ScalarAt("SELECT Amount FROM ReceiptPayments WHERE ReceiptId = @p0", receiptId)));
            Assert.Equal(stock - 2, Convert.ToDecimal(TestDatabase.Scalar("SELECT Quantity FROM Stocks WHERE StoreId = 1 AND StyleId = 1006")));
            Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM WorkReceiptRows WHERE StoreId = 1 AND CashRegister = 1")));
        }

        static void Execute(SqlConnection connection, SqlTransaction transaction, string sql, Guid receiptId)
        {
            SqlCommand command = new SqlCommand(sql, connection, transaction);
            command.Parameters.AddWithValue("@ReceiptId", receiptId);
            command.ExecuteNonQuery();
        }
    }
}
