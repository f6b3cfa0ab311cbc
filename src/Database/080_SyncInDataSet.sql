-- SyncInDataSet (SyncInReadLogTableAdapter and the POSExportFidelityPoints* table adapters): the log
-- of the synchronisations, and the receipts whose fidelity points still have to reach the fidelity
-- system. Receipts are in 080_MainPosDataSet.sql, Styles in 080_ProductDetailsDataSet.sql.

-- What the till's synchronisations did; IsOk false marks an error.
CREATE TABLE IF NOT EXISTS ApplicationLog (
    ApplicationLogId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    StoreId INT NULL,
    CashRegister TINYINT NULL,
    OperationId INT NULL,
    ApplicationLogType NVARCHAR(20) NULL,
    Text TEXT NULL,
    IsOk BIT NOT NULL DEFAULT 1,
    `LocalTime` DATETIME NOT NULL,
    ServerTime DATETIME NULL
);

DELIMITER $$

-- The till's receipts with a fidelity card whose points are not exported yet; a refund comes with
-- the receipt it refunds.
CREATE OR REPLACE PROCEDURE POSExportFidelityPointsHeaders(IN StoreId INT, IN CashRegister INT)
BEGIN
    SELECT R.ReceiptId, R.ReceiptNumber, R.CreateTime, R.TransactionSign, R.ActionType, R.CardBarcode, R.CountryId, R.OrderId,
           R.CashierId AS CashierUserId, O.ReceiptId AS OriginalReceiptId, O.StoreId AS OriginalReceiptStoreId,
           O.CashRegister AS OriginalReceiptCashRegister, O.ReceiptNumber AS OriginalReceiptNumber, O.CreateTime AS OriginalReceiptCreateTime,
           R.IssuedVoucherCode, R.ExtraPoints
    FROM Receipts R
    LEFT JOIN Receipts O ON O.ReceiptId = R.OriginalReceiptId
    WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.CardBarcode IS NOT NULL AND R.FidelityPointsExportTime IS NULL
    ORDER BY R.CreateTime;
END$$

-- The rows of those receipts.
CREATE OR REPLACE PROCEDURE POSExportFidelityPointsRows(IN StoreId INT, IN CashRegister INT)
BEGIN
    SELECT RR.ReceiptId, RR.RowIndex, RR.StyleId, S.ProductCode, RR.Barcode, RR.GrossPrice, RR.Quantity, RR.TotalDiscountValue,
           RR.OriginalProductPrice, RR.VatId, RR.VatRate, RR.ParentOrderDetailId
    FROM Receipts R
    JOIN ReceiptRows RR ON RR.ReceiptId = R.ReceiptId
    JOIN Styles S ON S.StyleId = RR.StyleId
    WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.CardBarcode IS NOT NULL AND R.FidelityPointsExportTime IS NULL
    ORDER BY RR.ReceiptId, RR.RowIndex;
END$$

-- The discounts of those rows.
CREATE OR REPLACE PROCEDURE POSExportFidelityPointsRowDiscounts(IN StoreId INT, IN CashRegister INT)
BEGIN
    SELECT D.ReceiptId, D.RowIndex, COALESCE(D.DiscountCauseId, 0) AS DiscountCauseId, COALESCE(D.PromotionId, 0) AS PromotionId, D.DiscountValue
    FROM Receipts R
    JOIN ReceiptRowDiscounts D ON D.ReceiptId = R.ReceiptId
    WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.CardBarcode IS NOT NULL AND R.FidelityPointsExportTime IS NULL;
END$$

-- The payments of those receipts.
CREATE OR REPLACE PROCEDURE POSExportFidelityPointsPayments(IN StoreId INT, IN CashRegister INT)
BEGIN
    SELECT P.ReceiptId, P.PosPaymentTypeId, PT.Code AS PosPaymentTypeCode, P.Amount, P.VoucherCode, P.VoucherGeneratorId, PT.CategoryCode,
           P.VoucherType, P.LoanNo
    FROM Receipts R
    JOIN ReceiptPayments P ON P.ReceiptId = R.ReceiptId
    JOIN PosPaymentTypes PT ON PT.PosPaymentTypeId = P.PosPaymentTypeId
    WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.CardBarcode IS NOT NULL AND R.FidelityPointsExportTime IS NULL;
END$$

DELIMITER ;
