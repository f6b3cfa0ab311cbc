using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using NorvoVik.DataSources;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// The typed DataSets against the SQL Server replacement: each test writes its own rows (fresh
    /// ids) with plain INSERTs, fills a table through the DataSet's adapter and checks the typed
    /// values. The adapters take PosApp.LocalConnectionString when the caller hands them none.
    /// </summary>
    public class DataSetsTests
    {
        const int Store = 1;
        static readonly Guid Admin = new Guid("6f1c2a9e-0000-4000-8000-000000000100");
        static readonly Random Random = new Random();

        public DataSetsTests()
        {
            PosApp.LocalConnectionString = TestDatabase.ConnectionString;
        }

        static int NewId()
        {
            lock (Random)
                return Random.Next(100000, int.MaxValue);
        }

        static string NewCode()
        {
            return "T" + NewId();
        }

        static void Exec(string sql, params (string Name, object Value)[] values) => TestDatabase.Scalar(sql, values);

        static object Scalar(string sql, params (string Name, object Value)[] values) => TestDatabase.Scalar(sql, values);

        /// <summary>A receipt of one row and one payment; TransactionSign 1, VAT 22 %.</summary>
        static Guid InsertReceipt(int storeId, byte cashRegister, int number, DateTime time, decimal amount, int styleId, string cardBarcode)
        {
            Guid receiptId = Guid.NewGuid();
            Exec("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, ReceiptType, TransactionSign, TotalAmount, CashierId, CreateTime, CardBarcode) " +
                 "VALUES (@Id, @StoreId, @CashRegister, @Number, 'Vendita', 1, @Amount, @Cashier, @Time, @Card)",
                ("@Id", receiptId), ("@StoreId", storeId), ("@CashRegister", cashRegister), ("@Number", number), ("@Amount", amount),
                ("@Cashier", Admin), ("@Time", time), ("@Card", cardBarcode));
            Exec("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Barcode, Quantity, GrossPrice, TotalDiscountValue, NetRowValueVatIncluded, VatId, VatRate) " +
                 "VALUES (@Id, 1, @StyleId, '8000000000001', 1, @Amount, 0, @Amount, 1, 22)",
                ("@Id", receiptId), ("@StyleId", styleId), ("@Amount", amount));
            Exec("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount) VALUES (@PaymentId, @Id, 1, @Amount)",
                ("@PaymentId", Guid.NewGuid()), ("@Id", receiptId), ("@Amount", amount));
            return receiptId;
        }

        static int InsertStyle(string productId)
        {
            int styleId = NewId();
            Exec("INSERT INTO Styles (StyleId, ProductId, ProductCode, ProductName, Barcode, ColorName, SizeName, ProductFamilyName, VatId) " +
                 "VALUES (@Id, @ProductId, @Code, 'Test shirt', @Barcode, 'Blue', 'M', 'Shirts', 1)",
                ("@Id", styleId), ("@ProductId", productId), ("@Code", "P" + styleId), ("@Barcode", "B" + styleId));
            return styleId;
        }

        [Fact]
        public void MainPosDataSetFillsTheReceiptsOfADayOrANumber()
        {
            int number = NewId();
            DateTime time = new DateTime(2020, 3, 4, 10, 30, 0);
            Guid receiptId = InsertReceipt(Store, 1, number, time, 12.5m, 1, null);

            MainPosDataSet dataSet = new MainPosDataSet();
            new DataSources.MainPosDataSetTableAdapters.ReceiptsInfoTableAdapter().Fill(dataSet.ReceiptsInfo, Store, 1, null, number);

            MainPosDataSet.ReceiptsInfoRow row = dataSet.ReceiptsInfo.Single();
            Assert.Equal(receiptId, row.ReceiptId);
            Assert.Equal(number, row.ReceiptNumber);
            Assert.Equal("Vendita", row.ReceiptType);
            Assert.Equal(12.5m, row.TotalAmount);
            Assert.Equal(time, row.CreateTime);
            Assert.Equal("admin", row.CashierName);
            Assert.True(row.IsZReportNumberNull());
            Assert.True(row.IsOrderIdNull());
        }

        [Fact]
        public void ReservationsDataSetFillsAnOrderByItsBarcode()
        {
            Guid contactId = Guid.NewGuid(), orderId = Guid.NewGuid();
            string barcode = NewCode();
            Exec("INSERT INTO Contacts (ContactId, CreateTime, FirstName, LastName) VALUES (@Id, @Time, 'Anna', 'Rossi')",
                ("@Id", contactId), ("@Time", DateTime.Now));
            Exec("INSERT INTO Orders (OrderId, StoreId, OrderNumber, Barcode, OrderTypeCode, ContactId, CreateTime, NetValueVatIncluded, LastActionIndex, PosAllowAddProducts) " +
                 "VALUES (@Id, @StoreId, 42, @Barcode, 'CNC', @ContactId, @Time, 150.75, 2, 1)",
                ("@Id", orderId), ("@StoreId", Store), ("@Barcode", barcode), ("@ContactId", contactId), ("@Time", new DateTime(2021, 5, 6)));

            ReservationsDataSet dataSet = new ReservationsDataSet();
            new DataSources.ReservationsDataSetTableAdapters.OrderHeadersTableAdapter().Fill(dataSet.OrderHeaders, 0, barcode);

            ReservationsDataSet.OrderHeadersRow row = dataSet.OrderHeaders.Single();
            Assert.Equal(orderId, row.OrderId);
            Assert.Equal(42, row.OrderNumber);
            Assert.Equal("Anna Rossi", row.ClientName);
            Assert.Equal(150.75m, row.NetValueVatIncluded);
            Assert.Equal(2, row.LastActionIndex);
            Assert.Equal("CNC", row.OrderTypeCode);
            Assert.True(row.PosAllowAddProducts);
            Assert.True(row.IsModifyTimeNull());
            Assert.True(row.IsPosAllowModifyContactNull());
        }

        [Fact]
        public void StoreDayClosesDataSetLoadsAClosureAndSavesItInOneTransaction()
        {
            // A store of its own, so that no other receipt or movement is part of this closure.
            int storeId = new Random().Next(1000, int.MaxValue);
            Guid movementId = Guid.NewGuid();
            InsertReceipt(storeId, 1, 1, DateTime.Now.AddMinutes(-5), 12.2m, 1, null);
            Exec("INSERT INTO MoneyMovements (MoneyMovementId, StoreId, CashRegister, MovementType, Code, Amount, PaymentTypeCode, Notes, CreateTime) " +
                 "VALUES (@Id, @StoreId, 1, 'MM', 'CHOUT', 20, 'CASH', 'Bank', @Time)",
                ("@Id", movementId), ("@StoreId", storeId), ("@Time", DateTime.Now.AddMinutes(-4)));

            StoreDayClosesDataSet dataSet = new StoreDayClosesDataSet();
            var closes = new DataSources.StoreDayClosesDataSetTableAdapters.StoreDayClosesTableAdapter();
            var vats = new DataSources.StoreDayClosesDataSetTableAdapters.StoreDayCloseVatsTableAdapter();
            var movements = new DataSources.StoreDayClosesDataSetTableAdapters.MoneyMovementsTableAdapter();

            StoreDayClosesDataSet.StoreDayClosesRow header = dataSet.StoreDayCloses.NewStoreDayClosesRow();
            header.StoreDayCloseId = Guid.NewGuid();
            header.StoreId = storeId;
            header.CashRegister = 1;
            header.Day = DateTime.Now;
            header.UserId = Admin;
            dataSet.StoreDayCloses.AddStoreDayClosesRow(header);

            vats.FillBy(dataSet.StoreDayCloseVats, header.StoreDayCloseId, storeId, 1, null, header.Day, true);
            StoreDayClosesDataSet.StoreDayCloseVatsRow vat = dataSet.StoreDayCloseVats.Single(x => x.Code == "VA");
            Assert.Equal("V", vat.DocumentType);
            Assert.Equal(22f, vat.VatRate);
            Assert.Equal(12.2m, vat.PCValueVatIncluded);
            Assert.Equal(2.2m, vat.VatValue);
            Assert.Equal(10m, vat.ValueVatExcluded);
            Assert.True(vat.IsFPValueVatIncludedNull());
            foreach (var row in dataSet.StoreDayCloseVats) row.SetAdded();

            movements.FillBy(dataSet.MoneyMovements, storeId, 1, null, header.Day, Admin);
            var payments = dataSet.MoneyMovements.Select("Code = 'CASH' AND MovementType = 'RP'") as StoreDayClosesDataSet.MoneyMovementsRow[];
            Assert.Equal(12.2m, payments.Single().Amount);
            Assert.Equal("CASH", payments.Single().Notes);
            StoreDayClosesDataSet.MoneyMovementsRow manual = dataSet.MoneyMovements.Single(x => x.MovementType == "MM");
            Assert.Equal(movementId, manual.MoneyMovementId);
            Assert.Equal(DataRowState.Unchanged, manual.RowState);
            foreach (var row in dataSet.MoneyMovements)
            {
                if (row.MovementType != "MM")
                    row.SetAdded();
                row.StoreDayCloseId = header.StoreDayCloseId;
            }
            manual.Amount = 25;
            header.Notes = "Z 7";

            using (SqlConnection connection = new SqlConnection(TestDatabase.ConnectionString))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                vats.Connection = movements.Connection = closes.Connection = connection;
                vats.Transaction = movements.Transaction = closes.Transaction = transaction;
                closes.Update(dataSet.StoreDayCloses);
                vats.Update(dataSet.StoreDayCloseVats);
                movements.Update(dataSet.MoneyMovements);
                transaction.Commit();
            }

            StoreDayClosesDataSet saved = new StoreDayClosesDataSet();
            new DataSources.StoreDayClosesDataSetTableAdapters.StoreDayClosesTableAdapter().FillByStoreDayCloseId(saved.StoreDayCloses, header.StoreDayCloseId);
            Assert.Equal("Z 7", saved.StoreDayCloses[0].Notes);
            Assert.Equal(storeId, saved.StoreDayCloses[0].StoreId);
            Assert.Equal(dataSet.StoreDayCloseVats.Count, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM StoreDayCloseVats WHERE StoreDayCloseId = @Id", ("@Id", header.StoreDayCloseId))));
            Assert.Equal(12.2m, Convert.ToDecimal(Scalar("SELECT PCValueVatIncluded FROM StoreDayCloseVats WHERE StoreDayCloseId = @Id AND Code = 'VA'", ("@Id", header.StoreDayCloseId))));
            Assert.Equal(dataSet.MoneyMovements.Count, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM MoneyMovements WHERE StoreDayCloseId = @Id", ("@Id", header.StoreDayCloseId))));
            Assert.Equal(25m, Convert.ToDecimal(Scalar("SELECT Amount FROM MoneyMovements WHERE MoneyMovementId = @Id", ("@Id", movementId))));
        }

        [Fact]
        public void FidelityPointsDataSetDecodesACardBarcode()
        {
            Guid contactId = Guid.NewGuid();
            string card = NewCode();
            Exec("INSERT INTO Contacts (ContactId, CreateTime, FirstName, LastName, Email, CountryId) VALUES (@Id, @Time, 'Luca', 'Bianchi', 'luca@example.com', 1)",
                ("@Id", contactId), ("@Time", new DateTime(2022, 1, 2)));
            Exec("INSERT INTO FidelityCards (FidelityCardId, ContactId, CardBarcode, FidelityCardTypeId, IsEnabled) VALUES (@Id, @ContactId, @Card, 1, 1)",
                ("@Id", Guid.NewGuid()), ("@ContactId", contactId), ("@Card", card));

            FidelityPointsDataSet.BarcodeDecoderForContactsDataTable table = new FidelityPointsDataSet.BarcodeDecoderForContactsDataTable();
            new DataSources.FidelityPointsDataSetTableAdapters.BarcodeDecoderForContactsTableAdapter().Fill(table, card, Store);

            FidelityPointsDataSet.BarcodeDecoderForContactsRow row = table[0];
            Assert.Equal(1, table.Count);
            Assert.Equal(contactId, row.ContactId);
            Assert.Equal("Luca", row.FirstName);
            Assert.Equal(1, row.CountryId);
            Assert.True(row.IsTelNull());
            Assert.Equal(card, row.CardBarcode);
            Assert.True(row.IsFidelityCardEnabled);
            Assert.Equal(1, row.FidelityCardTypeId);
            Assert.Equal("Fidelity card", row.FidelityCardTypeName);
            Assert.Equal(0, row.VoucherCount);
        }

        [Fact]
        public void ContactsEditorDataSetFillsTheFidelityCardTypes()
        {
            int id = NewId();
            Exec("INSERT INTO FidelityCardTypes (FidelityCardTypeId, Code, Name, Prefix, RepositoryType, VoucherValue, CompanyId) " +
                 "VALUES (@Id, @Code, 'Gold card', '2901', 'IPOS', 10, 1)", ("@Id", id), ("@Code", NewCode()));

            ContactsEditorDataSet dataSet = new ContactsEditorDataSet();
            new DataSources.ContactsEditorDataSetTableAdapters.FidelityCardTypesTableAdapter().Fill(dataSet.FidelityCardTypes, Store, 1);

            ContactsEditorDataSet.FidelityCardTypesRow row = dataSet.FidelityCardTypes.FindById(id);
            Assert.Equal("Gold card", row.Name);
            Assert.Equal("2901", row.Prefix);
            Assert.Equal("IPOS", row.RepositoryType);
            Assert.Equal(10m, row.VoucherValue);
            Assert.False(row.IsDefault);
            Assert.True(row.IsIsVirtualCardNull());
            Assert.True(row.IsVoucherGeneratorIdNull());
        }

        [Fact]
        public void DiscountCausesDataSetFillsTheCompanysCauses()
        {
            int id = NewId();
            Exec("INSERT INTO DiscountCauses (DiscountCauseId, CompanyId, Name, DiscountType, IsFixedDiscount, MaxDiscount, MaxValoricDiscount) " +
                 "VALUES (@Id, '6f1c2a9e-0000-4000-8000-000000000001', 'Staff', 'V', 1, 0.3, 15)", ("@Id", id));

            DiscountCausesDataSet dataSet = new DiscountCausesDataSet();
            new DataSources.DiscountCausesDataSetTableAdapters.DiscountCausesGetInfoTableAdapter().Fill(dataSet.DiscountCausesGetInfo, Store);

            DiscountCausesDataSet.DiscountCausesGetInfoRow row = dataSet.DiscountCausesGetInfo.FindByDiscountCauseId(id);
            Assert.Equal("Staff", row.Name);
            Assert.Equal("V", row.DiscountType);
            Assert.True(row.IsFixedDiscount);
            Assert.Equal(0.3m, row.MaxDiscount);
            Assert.Equal(15m, row.MaxValoricDiscount);
            Assert.True(row.IsCodeNull());
            Assert.True(row.IsApplyOnlyOnRegularPricesNull());
        }

        [Fact]
        public void PaymentDataSetFindsThePaymentTypeOfAPayment()
        {
            // The fiscal printers read this DataSet in memory; it has no query of its own.
            PaymentDataSet dataSet = new PaymentDataSet();
            PaymentDataSet.POSGetPaymentTypesRow type = dataSet.POSGetPaymentTypes.NewPOSGetPaymentTypesRow();
            type.PosPaymentTypeId = 1;
            type.Code = "CASH";
            type.Name = "Cash";
            type.CategoryCode = "CASH";
            dataSet.POSGetPaymentTypes.Rows.Add(type);
            PaymentDataSet.WorkPaymentDetailsRow payment = dataSet.WorkPaymentDetails.NewWorkPaymentDetailsRow();
            payment.PosPaymentTypeCode = "CASH";
            payment.Amount = 20m;
            dataSet.WorkPaymentDetails.Rows.Add(payment);

            var found = dataSet.POSGetPaymentTypes.Select(string.Format("Code = '{0}'", payment.PosPaymentTypeCode))[0] as PaymentDataSet.POSGetPaymentTypesRow;
            Assert.Same(type, found);
            Assert.True(payment.IsVoucherNull());
            Assert.True(payment.IsCategoryCodeNull());
        }

        [Fact]
        public void CurrencyDivisionsDataSetFillsTheStoresCoinsAndBanknotes()
        {
            int id = NewId();
            Exec("INSERT INTO CurrencyDivisions (CurrencyDivisionId, CountryId, Value) VALUES (@Id, 1, 1000)", ("@Id", id));

            CurrencyDivisionsDataSet dataSet = new CurrencyDivisionsDataSet();
            new DataSources.CurrencyDivisionsDataSetTableAdapters.CurrencyDivisionsTableAdapter().Fill(dataSet.CurrencyDivisions, Store);
            new DataSources.CurrencyDivisionsDataSetTableAdapters.POSOperatorClosureGetPaymentTypesTableAdapter().Fill(dataSet.POSOperatorClosureGetPaymentTypes, Store, "CASH");

            CurrencyDivisionsDataSet.CurrencyDivisionsRow row = dataSet.CurrencyDivisions.Single(x => x.CurrencyDivisionId == id);
            Assert.Equal(1000m, row.Value);
            Assert.True(row.IsCountNull());
            CurrencyDivisionsDataSet.POSOperatorClosureGetPaymentTypesRow cash = dataSet.POSOperatorClosureGetPaymentTypes.Single();
            Assert.Equal("CASH", cash.Code);
            Assert.Equal(0m, cash.Value);
        }

        [Fact]
        public void MoneyMovementsDataSetFillsTheManualMovementTypes()
        {
            int id = NewId();
            Exec("INSERT INTO MoneyMovementTypes (MoneyMovementTypeId, Code, Name, PosPaymentTypeId, IsDocumentMandatory, IsManual) " +
                 "VALUES (@Id, @Code, 'Courier', 2, 1, 1)", ("@Id", id), ("@Code", NewCode()));

            MoneyMovementsDataSetDataSet dataSet = new MoneyMovementsDataSetDataSet();
            new DataSources.MoneyMovementsDataSetDataSetTableAdapters.POSMoneyMovementsGetMovementTypesTableAdapter().Fill(dataSet.POSMoneyMovementsGetMovementTypes, Store);

            MoneyMovementsDataSetDataSet.POSMoneyMovementsGetMovementTypesRow row = dataSet.POSMoneyMovementsGetMovementTypes.FindByMoneyMovementTypeId(id);
            Assert.Equal("Courier", row.Name);
            Assert.Equal(2, row.PosPaymentTypeId);
            Assert.Equal("Payment card", row.Payment);
            Assert.True(row.IsDocumentMandatory);
            Assert.True(row.IsAllowChangePaymentTypeNull());
            Assert.Equal(0m, row.Amount);
        }

        [Fact]
        public void SyncInDataSetRelatesTheReceiptsToExportWithTheirRowsAndPayments()
        {
            int storeId = new Random().Next(1000, int.MaxValue);
            int styleId = InsertStyle("EXP");
            string card = NewCode();
            Guid receiptId = InsertReceipt(storeId, 3, 9, DateTime.Now, 30m, styleId, card);
            Exec("INSERT INTO ReceiptRowDiscounts (ReceiptId, RowIndex, DiscountCauseId, DiscountValue) VALUES (@Id, 1, 1, 3)", ("@Id", receiptId));

            SyncInDataSet dataSet = new SyncInDataSet();
            new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsHeadersTableAdapter().Fill(dataSet.POSExportFidelityPointsHeaders, storeId, 3);
            new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsRowsTableAdapter().Fill(dataSet.POSExportFidelityPointsRows, storeId, 3);
            new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsRowDiscountsTableAdapter().Fill(dataSet.POSExportFidelityPointsRowDiscounts, storeId, 3);
            new DataSources.SyncInDataSetTableAdapters.POSExportFidelityPointsPaymentsTableAdapter().Fill(dataSet.POSExportFidelityPointsPayments, storeId, 3);

            SyncInDataSet.POSExportFidelityPointsHeadersRow header = dataSet.POSExportFidelityPointsHeaders.Single();
            Assert.Equal(receiptId, header.ReceiptId);
            Assert.Equal(card, header.CardBarcode);
            Assert.Equal(1, header.TransactionSign);
            Assert.Equal(Admin, header.CashierUserId);
            Assert.True(header.IsOriginalReceiptIdNull());
            SyncInDataSet.POSExportFidelityPointsRowsRow row = header.GetPOSExportFidelityPointsRowsRows().Single();
            Assert.Equal(styleId, row.StyleId);
            Assert.Equal("P" + styleId, row.ProductCode);
            Assert.Equal(22f, row.VatRate);
            Assert.Equal(3m, row.GetPOSExportFidelityPointsRowDiscountsRows().Single().DiscountValue);
            SyncInDataSet.POSExportFidelityPointsPaymentsRow payment = header.GetPOSExportFidelityPointsPaymentsRows().Single();
            Assert.Equal("CASH", payment.PosPaymentTypeCode);
            Assert.Equal(30m, payment.Amount);
            Assert.True(payment.IsVoucherCodeNull());
        }

        [Fact]
        public void CloseFiscalDayDataSetFillsTheReportHeader()
        {
            Guid id = Guid.NewGuid();
            Exec("INSERT INTO FiscalDayCloses (FiscalDayCloseId, StoreId, CashRegister, FiscalDayCloseDate, AppSalesCash, RevSalesCash) " +
                 "VALUES (@Id, @StoreId, 1, @Date, 100.5, 99)", ("@Id", id), ("@StoreId", Store), ("@Date", new DateTime(2023, 7, 8)));

            CloseFiscalDayDataSet dataSet = new CloseFiscalDayDataSet();
            new DataSources.CloseFiscalDayDataSetTableAdapters.POSFiscalDayClosesGetReportHeadersTableAdapter().Fill(dataSet.POSFiscalDayClosesGetReportHeaders, id);

            CloseFiscalDayDataSet.POSFiscalDayClosesGetReportHeadersRow row = dataSet.POSFiscalDayClosesGetReportHeaders.Single();
            Assert.Equal(id, row.FiscalDayCloseId);
            Assert.Equal(new DateTime(2023, 7, 8), row.FiscalDayCloseDate);
            Assert.Equal("Main store", row.StoreName);
            Assert.Equal(100.5m, row["AppSalesCash"]);
            Assert.Equal(99m, row["RevSalesCash"]);
            Assert.Equal(DBNull.Value, row["AppCloseDayCash"]);
        }

        [Fact]
        public void ChangeVatDataSetFillsTheVatRatesAsFractions()
        {
            int vatId = NewId();
            Exec("INSERT INTO Vats (VatId, Code, Rate, Name, FiscalPrinterDepartment) VALUES (@Id, @Code, 5.5, 'Test rate', 9)",
                ("@Id", vatId), ("@Code", "X" + (vatId % 100000)));

            ChangeVatDataSet dataSet = new ChangeVatDataSet();
            new DataSources.ChangeVatDataSetTableAdapters.POSLoadVatsTableAdapter().Fill(dataSet.POSLoadVats, Store);

            ChangeVatDataSet.POSLoadVatsRow row = dataSet.POSLoadVats.Single(x => x.VatId == vatId);
            Assert.Equal(0.055m, row.Rate);
            Assert.Equal((short)9, row.FiscalPrinterDepartment);
            Assert.Equal("Test rate", row.VatName);
            Assert.Equal("Italy", row.Country);
            Assert.Equal(0.22m, dataSet.POSLoadVats.Single(x => x.VatId == 1).Rate);
        }

        [Fact]
        public void ProductDetailsDataSetGetsTheStylesOfAProduct()
        {
            string productId = NewCode();
            int styleId = InsertStyle(productId);

            var table = new DataSources.ProductDetailsDataSetTableAdapters.POSGetProductDetailsTableAdapter().GetData(productId, Store);

            Assert.Equal(1, table.Count);
            var row = table.Rows[0] as ProductDetailsDataSet.POSGetProductDetailsRow;
            Assert.Equal(styleId, row.StyleId);
            Assert.Equal("B" + styleId, row.Barcode);
        }

        [Fact]
        public void DailyArticleSalesDataSetSumsTheArticlesSoldOnADay()
        {
            int styleId = InsertStyle(NewCode());
            DateTime day = new DateTime(2000, 1, 1).AddDays(NewId() % 3000);
            InsertReceipt(Store, 2, 1, day.AddHours(9), 10m, styleId, null);
            InsertReceipt(Store, 2, 2, day.AddHours(11), 10m, styleId, null);
            Exec("INSERT INTO Stocks (StoreId, StyleId, Quantity) VALUES (@StoreId, @StyleId, 7)", ("@StoreId", Store), ("@StyleId", styleId));

            DailyArticleSalesDataSet dataSet = new DailyArticleSalesDataSet();
            new DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetReportHeadersAndRowsTableAdapter().Fill(dataSet.DailySalesGetReportHeadersAndRows, Store, 2, day);

            DailyArticleSalesDataSet.DailySalesGetReportHeadersAndRowsRow row = dataSet.DailySalesGetReportHeadersAndRows.Single(x => x.ProductCode == "P" + styleId);
            Assert.Equal(2m, row.Quantity);
            Assert.Equal(7m, row.StoreAvailableStockQuantity);
            Assert.Equal("001", row.StoreCode);
            Assert.Equal("Shirts", row.ProductFamily);
            Assert.Equal("Blue", row.ColorName);
        }

        [Fact]
        public void LotsDataSetHoldsItsTwoTables()
        {
            // The lot adapters are declared by the sale screen but run no query of their own.
            LotsDataSet dataSet = new LotsDataSet();
            Assert.NotNull(dataSet.POSLotsGetSeasonForProducts);
            Assert.NotNull(dataSet.POSLotsGetWarehouseAndSeasonForProducts);
            Assert.Equal(2, dataSet.Tables.Count);
            Assert.NotNull(new DataSources.LotsDataSetTableAdapters.POSLotsGetSeasonForProductsTableAdapter().Connection);
        }
    }
}
