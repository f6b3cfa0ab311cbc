-- StoreDayClosesDataSet (StoreDayCloses, StoreDayCloseVats, MoneyMovements and POSStoreDayClosesLoad*
-- table adapters): the daily closure of a till. The closure reads the till's receipts, payments,
-- money movements and invoices since its last closure, and saves its header, its VAT totals and
-- its movements. Receipts are in 080_MainPosDataSet.sql.

-- One closure of a till; Document is the closure workbook (xlsx). RunningTotal is the till's total
-- (sales less refunds) of all its closures up to this one.
CREATE TABLE IF NOT EXISTS StoreDayCloses (
    StoreDayCloseId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    Day DATETIME NOT NULL,
    UserId UUID NOT NULL,
    Document LONGBLOB NULL,
    CashDifferenceValue DECIMAL(19,4) NULL,
    Notes NVARCHAR(100) NULL,
    RunningTotal DECIMAL(19,4) NULL
);

-- The closure's totals per VAT: DocumentType V sales, R refunds. PC values are what the program
-- recorded, FP values what the fiscal printer read; the other values are the revealed ones.
CREATE TABLE IF NOT EXISTS StoreDayCloseVats (
    StoreDayCloseId UUID NOT NULL,
    Code NVARCHAR(20) NOT NULL,
    DocumentType NVARCHAR(2) NOT NULL,
    SaleType NVARCHAR(2) NULL,
    VatId INT NULL,
    VatRate FLOAT NOT NULL,
    FiscalPrinterDepartment SMALLINT NOT NULL,
    Description NVARCHAR(100) NULL,
    PCValueVatIncluded DECIMAL(19,4) NULL,
    FPValueVatIncluded DECIMAL(19,4) NULL,
    ValueVatIncluded DECIMAL(19,4) NULL,
    ValueVatExcluded DECIMAL(19,4) NULL,
    VatValue DECIMAL(19,4) NULL,
    PRIMARY KEY (StoreDayCloseId, Code)
);

-- Money moved in or out of a till. MovementType MM is a manual movement (MoneyMovementTypeId says
-- which); the closure adds its own types: RP payments taken, RPREV payments revealed, PT payment
-- terminal totals, CDC counted at the close, DIF and DIFCB differences, CFMMDEP bank deposit, CFMME
-- cash left in the safe. StoreDayCloseId is set when a closure takes the movement.
CREATE TABLE IF NOT EXISTS MoneyMovements (
    MoneyMovementId UUID NOT NULL PRIMARY KEY,
    StoreDayCloseId UUID NULL,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    MovementType NVARCHAR(10) NOT NULL,
    Code NVARCHAR(20) NOT NULL,
    Amount DECIMAL(19,4) NOT NULL,
    PaymentTypeCode NVARCHAR(20) NULL,
    PaymentName NVARCHAR(100) NULL,
    Notes TEXT NULL,
    MoneyMovementTypeId INT NULL,
    SourceAccountTypeCode NVARCHAR(20) NULL,
    DestinationAccountTypeCode NVARCHAR(20) NULL,
    UserId UUID NULL,
    CreateTime DATETIME NULL
);

-- Invoices issued from receipts, and their totals per VAT.
CREATE TABLE IF NOT EXISTS Invoices (
    InvoiceId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    InvoiceNumber NVARCHAR(50) NOT NULL,
    InvoiceDate DATETIME NOT NULL,
    DocumentType NVARCHAR(2) NULL,
    ReceiptId UUID NULL,
    ContactId UUID NULL,
    NetValueVatIncluded DECIMAL(19,4) NULL
);

CREATE TABLE IF NOT EXISTS InvoiceRows (
    InvoiceId UUID NOT NULL,
    VatId INT NOT NULL,
    VatRate DECIMAL(19,4) NULL,
    NetValueVatExcluded DECIMAL(19,4) NULL,
    VatValue DECIMAL(19,4) NULL,
    NetValueVatIncluded DECIMAL(19,4) NOT NULL
);

DELIMITER $$

-- The VAT totals of the till's receipts not yet closed, up to p_To (from p_From when given), one
-- row per VAT: sales (V) and, when GroupedByTransactionSign, refunds (R) apart; otherwise sales and
-- refunds netted in V. The revealed values start as the recorded ones.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesLoadVats(IN StoreDayCloseId UUID, IN StoreId INT, IN CashRegister TINYINT,
    IN p_From DATETIME, IN p_To DATETIME, IN GroupedByTransactionSign BIT)
BEGIN
    SELECT StoreDayCloseId AS StoreDayCloseId, CONCAT(D.DocumentType, V.Code) AS Code, D.DocumentType, CAST(NULL AS CHAR(2)) AS SaleType,
           V.VatId, CAST(V.Rate AS FLOAT) AS VatRate, V.FiscalPrinterDepartment, V.Name AS Description,
           CAST(COALESCE(T.Total, 0) AS DECIMAL(19,4)) AS PCValueVatIncluded, CAST(NULL AS DECIMAL(19,4)) AS FPValueVatIncluded,
           CAST(COALESCE(T.Total, 0) AS DECIMAL(19,4)) AS ValueVatIncluded,
           CAST(COALESCE(T.Total, 0) - ROUND(COALESCE(T.Total, 0) * V.Rate / (100 + V.Rate), 2) AS DECIMAL(19,4)) AS ValueVatExcluded,
           CAST(ROUND(COALESCE(T.Total, 0) * V.Rate / (100 + V.Rate), 2) AS DECIMAL(19,4)) AS VatValue
    FROM Vats V
    CROSS JOIN (SELECT 'V' AS DocumentType UNION ALL SELECT 'R' AS DocumentType FROM DUAL WHERE GroupedByTransactionSign = 1) D
    LEFT JOIN (
        SELECT RR.VatId,
               CASE WHEN GroupedByTransactionSign = 1 AND R.TransactionSign < 0 THEN 'R' ELSE 'V' END AS DocumentType,
               SUM(CASE WHEN GroupedByTransactionSign = 1 AND R.TransactionSign < 0 THEN -RR.NetRowValueVatIncluded ELSE RR.NetRowValueVatIncluded END) AS Total
        FROM Receipts R
        JOIN ReceiptRows RR ON RR.ReceiptId = R.ReceiptId
        WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.StoreDayCloseId IS NULL
          AND (p_From IS NULL OR R.CreateTime >= p_From) AND (p_To IS NULL OR R.CreateTime <= p_To)
        GROUP BY RR.VatId, CASE WHEN GroupedByTransactionSign = 1 AND R.TransactionSign < 0 THEN 'R' ELSE 'V' END
    ) T ON T.VatId = V.VatId AND T.DocumentType = D.DocumentType
    ORDER BY D.DocumentType DESC, V.Rate DESC;
END$$

-- The money movements of a closure: the till's manual movements not yet closed (kept as they are),
-- then new rows (fresh ids) for the payments taken per payment type (RP, amount from the receipts),
-- the revealed payments (RPREV), the payment terminal totals per card type (PT), the counted cash,
-- tickets and checks (CDC), the differences (DIF, DIFCB), the bank deposit (CFMMDEP) and the cash
-- left in the safe (CFMME), for the closure to fill in. Notes of an RP row is its payment type code.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesLoadMoneyMovementsForClose(IN StoreId INT, IN CashRegister TINYINT,
    IN p_From DATETIME, IN p_To DATETIME, IN UserId UUID)
BEGIN
    SELECT MM.MoneyMovementId, MM.StoreDayCloseId, MM.StoreId, MM.CashRegister, MM.MovementType, MM.Code, MM.Amount, MM.PaymentTypeCode,
           COALESCE(MM.PaymentName, PT.Name, '') AS PaymentName, MM.Notes, MM.UserId, MM.CreateTime
    FROM MoneyMovements MM
    LEFT JOIN PosPaymentTypes PT ON PT.Code = MM.PaymentTypeCode
    WHERE MM.StoreId = StoreId AND MM.CashRegister = CashRegister AND MM.StoreDayCloseId IS NULL AND MM.MovementType IN ('MM', 'CFMMS')
      AND (p_From IS NULL OR MM.CreateTime >= p_From) AND (p_To IS NULL OR MM.CreateTime <= p_To)
    UNION ALL
    SELECT CAST(UUID() AS UUID), NULL, StoreId, CashRegister, K.MovementType, PT.Code,
           CAST(CASE WHEN K.MovementType = 'RP' THEN COALESCE((
                SELECT SUM(RP.Amount * R.TransactionSign) FROM ReceiptPayments RP JOIN Receipts R ON R.ReceiptId = RP.ReceiptId
                WHERE RP.PosPaymentTypeId = PT.PosPaymentTypeId AND R.StoreId = StoreId AND R.CashRegister = CashRegister
                  AND R.StoreDayCloseId IS NULL AND (p_From IS NULL OR R.CreateTime >= p_From) AND (p_To IS NULL OR R.CreateTime <= p_To)), 0)
                ELSE 0 END AS DECIMAL(19,4)),
           PT.Code, PT.Name, CASE WHEN K.MovementType = 'RP' THEN PT.Code END, UserId, NOW()
    FROM PosPaymentTypes PT
    JOIN (SELECT 'RP' AS MovementType UNION ALL SELECT 'RPREV' UNION ALL SELECT 'PT') K ON K.MovementType <> 'PT' OR PT.CategoryCode = 'EFT'
    WHERE PT.IsEnabled = 1
    UNION ALL
    SELECT CAST(UUID() AS UUID), NULL, StoreId, CashRegister, F.MovementType, F.Code, CAST(0 AS DECIMAL(19,4)), F.PaymentTypeCode, '',
           CAST(NULL AS CHAR(1)), UserId, NOW()
    FROM (SELECT 'CDC' AS MovementType, 'CASH' AS Code, 'CASH' AS PaymentTypeCode
          UNION ALL SELECT 'CDC', 'TICKET', 'TICKET' UNION ALL SELECT 'CDC', 'CHECK', 'CHECK'
          UNION ALL SELECT 'DIF', 'CASH+', 'CASH' UNION ALL SELECT 'DIF', 'CASH-', 'CASH'
          UNION ALL SELECT 'DIFCB', '+', 'CASH' UNION ALL SELECT 'DIFCB', '-', 'CASH'
          UNION ALL SELECT 'CFMMDEP', 'DEP', 'CASH' UNION ALL SELECT 'CFMME', 'CASH', 'CASH') F;
END$$

-- The till's receipts not yet closed, one row per payment.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesLoadReceipts(IN StoreId INT, IN CashRegister TINYINT, IN p_From DATETIME, IN p_To DATETIME,
    IN UserId UUID)
BEGIN
    SELECT R.CreateTime AS Time, R.ReceiptNumber, COALESCE(R.ReceiptFiscalNumber, 0) AS ReceiptFiscalNumber,
           COALESCE(R.ReceiptType, '') AS ReceiptType, CAST(RP.Amount * R.TransactionSign AS DECIMAL(19,4)) AS Amount,
           PT.Code, PT.CategoryCode, PT.Name
    FROM Receipts R
    JOIN ReceiptPayments RP ON RP.ReceiptId = R.ReceiptId
    JOIN PosPaymentTypes PT ON PT.PosPaymentTypeId = RP.PosPaymentTypeId
    WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.StoreDayCloseId IS NULL
      AND (p_From IS NULL OR R.CreateTime >= p_From) AND (p_To IS NULL OR R.CreateTime <= p_To)
      AND (UserId IS NULL OR R.CashierId = UserId)
    ORDER BY R.CreateTime, R.ReceiptNumber;
END$$

-- The till's manual money movements not yet closed, with the accounts they went from and to.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesLoadMoneyMovements(IN StoreId INT, IN CashRegister TINYINT, IN p_From DATETIME,
    IN p_To DATETIME, IN UserId UUID)
BEGIN
    SELECT MM.CreateTime AS Time, COALESCE(MT.Code, MM.Code) AS CauseCode, COALESCE(MT.Name, MM.Code) AS CauseName, MM.CashRegister,
           COALESCE(MM.PaymentTypeCode, '') AS PaymentTypeCode, MM.Amount, COALESCE(MM.SourceAccountTypeCode, '') AS SourceCode,
           COALESCE(MM.DestinationAccountTypeCode, '') AS DestinationCode
    FROM MoneyMovements MM
    LEFT JOIN MoneyMovementTypes MT ON MT.MoneyMovementTypeId = MM.MoneyMovementTypeId
    WHERE MM.StoreId = StoreId AND MM.CashRegister = CashRegister AND MM.StoreDayCloseId IS NULL AND MM.MovementType = 'MM'
      AND (p_From IS NULL OR MM.CreateTime >= p_From) AND (p_To IS NULL OR MM.CreateTime <= p_To)
      AND (UserId IS NULL OR MM.UserId = UserId)
    ORDER BY MM.CreateTime;
END$$

-- The same movements as listed on the closure sheet: cause, amount, payment and notes.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesLoadMoneyMovementsDetails(IN StoreId INT, IN CashRegister TINYINT)
BEGIN
    SELECT COALESCE(MT.Name, MM.Code) AS CauseName, MM.Amount, COALESCE(MM.PaymentName, PT.Name, '') AS PaymentName,
           COALESCE(MM.Notes, '') AS Notes
    FROM MoneyMovements MM
    LEFT JOIN MoneyMovementTypes MT ON MT.MoneyMovementTypeId = MM.MoneyMovementTypeId
    LEFT JOIN PosPaymentTypes PT ON PT.Code = MM.PaymentTypeCode
    WHERE MM.StoreId = StoreId AND MM.CashRegister = CashRegister AND MM.StoreDayCloseId IS NULL AND MM.MovementType = 'MM'
    ORDER BY MM.CreateTime;
END$$

-- The first and last number of the invoices issued from the till's receipts not yet closed; "0"
-- for both when there is none. Always one row.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesLoadInvoicesDetails(IN StoreId INT, IN CashRegister TINYINT, IN p_From DATETIME, IN p_To DATETIME)
BEGIN
    SELECT COALESCE(MIN(I.InvoiceNumber), '0') AS FirstInvoiceNumber, COALESCE(MAX(I.InvoiceNumber), '0') AS LastInvoiceNumber
    FROM Invoices I
    JOIN Receipts R ON R.ReceiptId = I.ReceiptId
    WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.StoreDayCloseId IS NULL
      AND (p_From IS NULL OR R.CreateTime >= p_From) AND (p_To IS NULL OR R.CreateTime <= p_To);
END$$

-- The totals of those invoices per VAT.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesLoadTotalInvoices(IN StoreId INT, IN CashRegister INT, IN p_From DATETIME, IN p_To DATETIME)
BEGIN
    SELECT V.Name AS VatName, CAST(SUM(IR.NetValueVatIncluded) AS DECIMAL(19,4)) AS TotalValue
    FROM Invoices I
    JOIN Receipts R ON R.ReceiptId = I.ReceiptId
    JOIN InvoiceRows IR ON IR.InvoiceId = I.InvoiceId
    JOIN Vats V ON V.VatId = IR.VatId
    WHERE R.StoreId = StoreId AND R.CashRegister = CashRegister AND R.StoreDayCloseId IS NULL
      AND (p_From IS NULL OR R.CreateTime >= p_From) AND (p_To IS NULL OR R.CreateTime <= p_To)
    GROUP BY V.VatId, V.Name
    ORDER BY V.VatId;
END$$

DELIMITER ;
