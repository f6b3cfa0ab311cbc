-- The sale screen (MainPosForm): a product by its barcode with its price and VAT, the promotions
-- running in the store, the stock of a style, lots, lost sales, and the commit of a receipt. The
-- till fills the work tables (rows, row discounts, receipt discounts and payments of the receipt
-- being closed, keyed by store and till) in the transaction of the commit, and POSCommitSale1_17_0
-- moves them to Receipts, ReceiptRows, ReceiptRowDiscounts and ReceiptPayments (and the fiscal
-- server's answer to ReceiptFiscalServerTransactions). Promotions and
-- PromotionDetails are in 080_MainPosDataSet.sql, Styles and Stocks in 080_ProductDetailsDataSet.sql,
-- StylePrices in 150_Products.sql.

-- Quantities and values as the receipt keeps them: positive for a refund (its TransactionSign is
-- -1), negative for a returned row of a sale. TotalDiscountValue is the discount of one unit,
-- VatRate a percentage.
-- What the fiscal server answered when it registered a receipt.
CREATE TABLE IF NOT EXISTS ReceiptFiscalServerTransactions (
    ReceiptId UUID NOT NULL PRIMARY KEY,
    TransactionStartTime DATETIME NULL,
    TransactionEndTime DATETIME NULL,
    TransactionNumber INT NOT NULL,
    FiscalServerSN NVARCHAR(50) NULL,
    SignatureCounter INT NULL,
    Signature TEXT NULL,
    ProcessData TEXT NULL
);

CREATE TABLE IF NOT EXISTS WorkReceiptRows (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    RowIndex SMALLINT NOT NULL,
    ReceiptId UUID NULL,
    StyleId INT NOT NULL,
    Barcode NVARCHAR(50) NULL,
    Quantity DECIMAL(19,4) NOT NULL,
    GrossPrice DECIMAL(19,4) NOT NULL,
    OriginalProductPrice DECIMAL(19,4) NULL,
    TotalDiscountValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    NetRowValueVatIncluded DECIMAL(19,4) NOT NULL,
    VatId INT NULL,
    VatRate DECIMAL(19,4) NULL,
    ParentOrderDetailId UUID NULL,
    OriginalReceiptId UUID NULL,
    PRIMARY KEY (StoreId, CashRegister, RowIndex)
);

CREATE TABLE IF NOT EXISTS WorkReceiptRowsDiscounts (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    RowIndex SMALLINT NOT NULL,
    ReceiptId UUID NULL,
    DiscountCauseId INT NULL,
    PromotionId INT NULL,
    DiscountValue DECIMAL(19,4) NOT NULL
);

-- The discounts on the whole receipt (subtotal discounts, receipt promotions, fidelity points).
CREATE TABLE IF NOT EXISTS WorkReceiptDiscounts (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    DiscountCauseId INT NULL,
    DiscountCauseName NVARCHAR(100) NULL,
    DiscountValue DECIMAL(19,4) NOT NULL,
    PointsUsed INT NOT NULL DEFAULT 0
);

-- The payments as tendered: the cash one still holds the change (the commit's RestValue).
CREATE TABLE IF NOT EXISTS WorkPaymentDetails (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    PosPaymentTypeCode NVARCHAR(20) NOT NULL,
    Amount DECIMAL(19,4) NOT NULL,
    VoucherCode NVARCHAR(50) NULL,
    VoucherGeneratorId INT NULL
);

-- The lots (seasons) a product kept by lot is sold from; Barcode is the barcode a lot was first
-- sold with, which gives the lot again at the next scan.
CREATE TABLE IF NOT EXISTS Lots (
    LotId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ProductId NVARCHAR(20) NOT NULL,
    LotNumber NVARCHAR(50) NOT NULL,
    Barcode NVARCHAR(100) NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL
);

-- Products a client asked for and the store could not sell.
CREATE TABLE IF NOT EXISTS LostSales (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    StyleId INT NOT NULL,
    Quantity DECIMAL(19,4) NOT NULL,
    GrossUnitValueVatIncluded DECIMAL(19,4) NOT NULL,
    Notes NVARCHAR(1000) NULL,
    SalesmanUserId UUID NULL,
    CashierUserId UUID NULL,
    CreateTime DATETIME NOT NULL
);

DELIMITER $$

-- The style of a barcode as the till sells it: its price in the store, its VAT (Rate a fraction)
-- and printer department, and the voucher generator it sells, if any. A NULL flag counts as set.
CREATE OR REPLACE PROCEDURE POSGetProductSellingInfo(IN p_StoreId INT, IN p_Barcode NVARCHAR(50))
BEGIN
    SELECT S.ProductId, S.HasLotNumber, S.StyleId, S.Barcode, S.ProductCode,
           CONCAT_WS(' ', COALESCE(S.Description, S.ProductName), S.ColorName, S.SizeName) AS Description,
           COALESCE(P.Price, 0) AS Price, V.VatId, CAST(V.Rate / 100 AS DECIMAL(19,4)) AS VatRate, V.FiscalPrinterDepartment,
           S.UnitOfMeasure, S.UnitOfMeasureCode, S.DecimalPlaces, S.ProductFamilyName, S.ProductSubfamilyCode, S.WeightInGrams,
           S.ImageIcon AS Photo, S.IsInventoriable, S.MedicalDevice, S.AllowSendToHealthInsuranceCard,
           (SELECT G.VoucherGeneratorId FROM VoucherGenerators G WHERE G.StyleId = S.StyleId LIMIT 1) AS VoucherGeneratorId
    FROM Styles S
    LEFT JOIN StylePrices P ON P.StoreId = p_StoreId AND P.StyleId = S.StyleId
    LEFT JOIN Vats V ON V.VatId = COALESCE(S.VatId, 1)
    WHERE S.Barcode = p_Barcode
    LIMIT 1;
END$$

-- The promotions running now in the store, the first to apply first.
CREATE OR REPLACE PROCEDURE POSLoadActivePromotions(IN p_StoreId INT, IN p_CashRegister INT)
BEGIN
    SELECT P.PromotionId, P.Name, P.Code, P.PromotionTypeId, P.EffectCategory, P.TriggerValueStep1, P.EffectValueStep1,
           P.NxMTotalProductQty, P.NxMPromoProductQty, P.ContainsAllProducts, P.IsExclusive, P.PriorityIndex, P.ColorName,
           P.PromoMessage, P.WeekDay1Enabled, P.WeekDay2Enabled, P.WeekDay3Enabled, P.WeekDay4Enabled, P.WeekDay5Enabled,
           P.WeekDay6Enabled, P.WeekDay7Enabled, P.IssueVoucherForTotalDiscountValue
    FROM Promotions P
    WHERE P.IsEnabled = 1 AND (P.StartDate IS NULL OR P.StartDate <= NOW()) AND (P.EndDate IS NULL OR P.EndDate >= NOW())
      AND (NOT EXISTS (SELECT 1 FROM PromotionStores PS WHERE PS.PromotionId = P.PromotionId)
           OR EXISTS (SELECT 1 FROM PromotionStores PS WHERE PS.PromotionId = P.PromotionId AND PS.StoreId = p_StoreId))
    ORDER BY P.PriorityIndex, P.PromotionId;
END$$

-- The stock of a style in the store.
CREATE OR REPLACE PROCEDURE POSGetStockForProduct(IN p_StyleId INT, IN p_StoreId INT)
BEGIN
    SELECT COALESCE((SELECT Quantity FROM Stocks WHERE StoreId = p_StoreId AND StyleId = p_StyleId), CAST(0 AS DECIMAL(19,4))) AS Quantity;
END$$

-- The receipt number the till gives next (numbers start again each day when ResetDaily).
CREATE OR REPLACE PROCEDURE POSGetNextReceiptNumber(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_ResetDaily BIT)
BEGIN
    SELECT CAST(COALESCE(MAX(ReceiptNumber), 0) + 1 AS SIGNED) AS ReceiptNumber
    FROM Receipts
    WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister AND (p_ResetDaily = 0 OR CreateTime >= CURDATE());
END$$

-- The lots of a product valid today, the newest first; SeasonId is the lot's id.
CREATE OR REPLACE PROCEDURE POSLotsGetSeasonForProducts(IN p_StoreId INT, IN p_ProductId NVARCHAR(20))
BEGIN
    SELECT LotId AS SeasonId, LotNumber, StartDate, EndDate
    FROM Lots
    WHERE ProductId = p_ProductId AND CURDATE() BETWEEN DATE(StartDate) AND DATE(EndDate)
    ORDER BY StartDate DESC;
END$$

-- The lot a barcode was sold from before.
CREATE OR REPLACE PROCEDURE POSGetLotForBarcode(IN p_StoreId INT, IN p_Barcode NVARCHAR(100))
BEGIN
    SELECT LotId AS SeasonId, LotNumber, StartDate, EndDate FROM Lots WHERE Barcode = p_Barcode ORDER BY StartDate DESC LIMIT 1;
END$$

-- The lot of a lot barcode (chars 35-42 the lot number, 5-16 the product barcode), created when
-- new; its id is the return value.
CREATE OR REPLACE PROCEDURE POSProcessLotBarcode(IN p_Barcode NVARCHAR(100))
BEGIN
    DECLARE v_LotNumber NVARCHAR(50) DEFAULT TRIM(SUBSTRING(p_Barcode, 35, 8));
    DECLARE v_ProductId NVARCHAR(20) DEFAULT (SELECT ProductId FROM Styles WHERE Barcode = TRIM(SUBSTRING(p_Barcode, 5, 12)) LIMIT 1);
    DECLARE v_LotId INT DEFAULT (SELECT LotId FROM Lots WHERE LotNumber = v_LotNumber AND ProductId = v_ProductId LIMIT 1);
    IF v_LotId IS NULL AND v_ProductId IS NOT NULL THEN
        INSERT INTO Lots (ProductId, LotNumber, Barcode, StartDate, EndDate) VALUES (v_ProductId, v_LotNumber, p_Barcode, CURDATE(), CURDATE());
        SET v_LotId = LAST_INSERT_ID();
    END IF;
    SET @RETURN_VALUE = v_LotId;
END$$

CREATE OR REPLACE PROCEDURE POSLostSalesGenerateMovements(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_CurrencyId NVARCHAR(10),
    IN p_IsConnectedToRegister BIT, IN p_SalesmanUserId UUID, IN p_CashierUserId UUID, IN p_StyleId INT, IN p_Quantity DECIMAL(19,4),
    IN p_GrossUnitValueVatIncluded DECIMAL(19,4), IN p_Notes NVARCHAR(1000))
BEGIN
    INSERT INTO LostSales (StoreId, CashRegister, StyleId, Quantity, GrossUnitValueVatIncluded, Notes, SalesmanUserId, CashierUserId, CreateTime)
    VALUES (p_StoreId, p_CashRegister, p_StyleId, p_Quantity, p_GrossUnitValueVatIncluded, p_Notes, p_SalesmanUserId, p_CashierUserId, NOW());
END$$

-- The rows of the receipt of a receipt barcode, each with what is left to return of it (the
-- quantity less what refunds of the receipt took back of its style), for a verified return.
CREATE OR REPLACE PROCEDURE POSGetReceiptRowsForReturn(IN p_StoreId INT, IN p_ReceiptBarcode NVARCHAR(50))
BEGIN
    SELECT R.ReceiptId, R.ReceiptNumber, R.ReceiptFiscalNumber, R.CashRegister, R.CreateTime, R.ZReportNumber, R.FiscalPrinterSN,
           R.ContactId, RR.RowIndex, RR.StyleId, RR.Barcode, S.ProductId, S.ProductCode,
           CONCAT_WS(' ', COALESCE(S.Description, S.ProductName), S.ColorName, S.SizeName) AS Description,
           RR.GrossPrice, RR.TotalDiscountValue, RR.VatId, CAST(RR.VatRate / 100 AS DECIMAL(19,4)) AS VatRate,
           COALESCE(V.FiscalPrinterDepartment, 0) AS FiscalPrinterDepartment,
           RR.Quantity - COALESCE((SELECT SUM(X.Quantity) FROM Receipts XR JOIN ReceiptRows X ON X.ReceiptId = XR.ReceiptId
                                   WHERE XR.OriginalReceiptId = R.ReceiptId AND X.StyleId = RR.StyleId), 0) AS RemainingQuantity
    FROM Receipts R
    JOIN ReceiptRows RR ON RR.ReceiptId = R.ReceiptId
    JOIN Styles S ON S.StyleId = RR.StyleId
    LEFT JOIN Vats V ON V.VatId = RR.VatId
    WHERE R.ReceiptBarcode = p_ReceiptBarcode AND R.StoreId = p_StoreId AND R.TransactionSign = 1
    ORDER BY RR.RowIndex;
END$$

-- Writes the receipt from the work tables of the till in the caller's transaction, takes its rows
-- off the store's stock, empties the work tables and returns the new ReceiptId. PosReceiptNumber
-- is the printer's number of the receipt; the change (RestValue) comes off the cash payment; the
-- fidelity card is given by its id or, for a card of no contact, by its barcode.
CREATE OR REPLACE PROCEDURE POSCommitSale1_17_0(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_CashierId UUID,
    IN p_ReceiptNumber INT, IN p_PosReceiptNumber INT, IN p_RestValue DECIMAL(19,4), IN p_ContactId UUID, IN p_TaxRate DECIMAL(19,4),
    IN p_CreditNoteNumber INT, IN p_TransactionSign INT, IN p_ReceiptType CHAR(1), IN p_OrderId UUID, IN p_OrderActionId UUID,
    IN p_ClientPostalCode NVARCHAR(10), IN p_AllowSendToHealthEnsuranceCard BIT, IN p_NewReceiptId UUID, IN p_BoardingPass TEXT,
    IN p_Metadata TEXT, IN p_IssuedVoucherCode NVARCHAR(50), IN p_GenerateReturnMovementDiscounts BIT, IN p_HasLotteryCode BIT,
    IN p_FidelityCardId UUID, IN p_FidelityCardBarcode NVARCHAR(50), IN p_FidelityPointsExportTime DATETIME, IN p_ReceiptLines TEXT,
    IN p_ZReportNumber INT, IN p_FiscalPrinterSN NVARCHAR(50), IN p_TransactionStartTime NVARCHAR(30), IN p_TransactionEndTime DATETIME,
    IN p_TransactionNumber INT, IN p_FiscalServerSN NVARCHAR(50), IN p_SignatureCounter INT, IN p_Signature TEXT, IN p_ProcessData TEXT,
    IN p_InvoiceContactName NVARCHAR(200), IN p_ClientFiscalCode NVARCHAR(20), IN p_InvoiceContactDocumentType INT,
    IN p_InvoiceContactCountryId INT)
BEGIN
    DECLARE v_ReceiptId UUID DEFAULT COALESCE(p_NewReceiptId, UUID());
    DECLARE v_Sign INT DEFAULT COALESCE(NULLIF(p_TransactionSign, 0), 1);
    DECLARE v_Prefix NVARCHAR(10) DEFAULT COALESCE((SELECT Value FROM Settings WHERE KeyName = 'BarcodePrefixReceipt' ORDER BY SettingId LIMIT 1), '98');

    UPDATE WorkPaymentDetails SET Amount = Amount - COALESCE(p_RestValue, 0)
    WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister AND PosPaymentTypeCode = 'CASH'
    ORDER BY Amount DESC LIMIT 1;

    INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, ReceiptFiscalNumber, ReceiptType, TransactionSign, TotalAmount,
        DiscountValue, ZReportNumber, FiscalPrinterSN, ContactId, OrderId, CashierId, CreateTime, CardBarcode, CountryId, ReceiptBarcode,
        IssuedVoucherCode, OriginalReceiptId, FidelityPointsExportTime)
    SELECT v_ReceiptId, p_StoreId, p_CashRegister, p_ReceiptNumber, NULLIF(p_PosReceiptNumber, 0), p_ReceiptType, v_Sign,
           COALESCE((SELECT SUM(NetRowValueVatIncluded) FROM WorkReceiptRows W WHERE W.StoreId = p_StoreId AND W.CashRegister = p_CashRegister), 0),
           COALESCE((SELECT SUM(TotalDiscountValue * Quantity) FROM WorkReceiptRows W WHERE W.StoreId = p_StoreId AND W.CashRegister = p_CashRegister), 0),
           p_ZReportNumber, p_FiscalPrinterSN, p_ContactId, p_OrderId, p_CashierId, NOW(),
           COALESCE(p_FidelityCardBarcode, (SELECT F.CardBarcode FROM FidelityCards F WHERE F.FidelityCardId = p_FidelityCardId OR F.ContactId = p_FidelityCardId LIMIT 1)),
           S.CountryId,
           CONCAT(LEFT(v_Prefix, 2), LPAD(p_StoreId % 10000, 4, '0'), LPAD(p_CashRegister, 2, '0'), DATE_FORMAT(NOW(), '%y%m%d'), LPAD(p_ReceiptNumber % 10000, 4, '0')),
           p_IssuedVoucherCode,
           (SELECT MAX(W.OriginalReceiptId) FROM WorkReceiptRows W WHERE W.StoreId = p_StoreId AND W.CashRegister = p_CashRegister),
           CASE WHEN p_FidelityPointsExportTime > '2000-01-01' THEN p_FidelityPointsExportTime END
    FROM Stores S WHERE S.StoreId = p_StoreId;

    INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Barcode, Quantity, GrossPrice, OriginalProductPrice, TotalDiscountValue,
        NetRowValueVatIncluded, VatId, VatRate, ParentOrderDetailId)
    SELECT v_ReceiptId, RowIndex, StyleId, Barcode, Quantity, GrossPrice, OriginalProductPrice, TotalDiscountValue, NetRowValueVatIncluded,
           VatId, VatRate, ParentOrderDetailId
    FROM WorkReceiptRows WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;

    INSERT INTO ReceiptRowDiscounts (ReceiptId, RowIndex, DiscountCauseId, PromotionId, DiscountValue)
    SELECT v_ReceiptId, RowIndex, DiscountCauseId, PromotionId, DiscountValue
    FROM WorkReceiptRowsDiscounts WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;

    INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount, VoucherCode, VoucherGeneratorId)
    SELECT UUID(), v_ReceiptId, PT.PosPaymentTypeId, W.Amount, W.VoucherCode, W.VoucherGeneratorId
    FROM WorkPaymentDetails W JOIN PosPaymentTypes PT ON PT.Code = W.PosPaymentTypeCode
    WHERE W.StoreId = p_StoreId AND W.CashRegister = p_CashRegister AND W.Amount <> 0;

    INSERT INTO Stocks (StoreId, StyleId, Quantity)
    SELECT p_StoreId, W.StyleId, -SUM(W.Quantity) * v_Sign
    FROM WorkReceiptRows W JOIN Styles S ON S.StyleId = W.StyleId
    WHERE W.StoreId = p_StoreId AND W.CashRegister = p_CashRegister AND COALESCE(S.IsInventoriable, 1) = 1
    GROUP BY W.StyleId
    ON DUPLICATE KEY UPDATE Quantity = Stocks.Quantity + VALUES(Quantity);

    IF p_TransactionNumber IS NOT NULL THEN
        INSERT INTO ReceiptFiscalServerTransactions (ReceiptId, TransactionStartTime, TransactionEndTime, TransactionNumber, FiscalServerSN,
            SignatureCounter, Signature, ProcessData)
        VALUES (v_ReceiptId, p_TransactionStartTime, p_TransactionEndTime, p_TransactionNumber, p_FiscalServerSN, p_SignatureCounter, p_Signature, p_ProcessData);
    END IF;

    DELETE FROM WorkReceiptRows WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;
    DELETE FROM WorkReceiptRowsDiscounts WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;
    DELETE FROM WorkReceiptDiscounts WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;
    DELETE FROM WorkPaymentDetails WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;

    SELECT v_ReceiptId AS ReceiptId;
END$$

DELIMITER ;
