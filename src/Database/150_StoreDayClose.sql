-- The store day close (StoreDayCloseUserControl): the closure workbook's layout, the receipts a
-- closure takes, the till's running total, the month and year closes a closure starts, the lock
-- that keeps closures in sequence and the coin subsidy of the store closure sheet.

-- A store's own closure workbook (LayoutType SDC), for one till or (CashRegister NULL) all of
-- them; without one the program uses Resources\StoreDayClose_Template.xlsx beside it.
CREATE TABLE IF NOT EXISTS DocumentLayouts (
    StoreId INT NOT NULL,
    CashRegister TINYINT NULL,
    LayoutType NVARCHAR(10) NOT NULL,
    Layout LONGBLOB NOT NULL
);

-- The closes of a month and of a year of a till, made by the first day close after it ended.
CREATE TABLE IF NOT EXISTS StoreMonthCloses (
    StoreMonthCloseId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    Year INT NOT NULL,
    Month INT NOT NULL,
    TotalValue DECIMAL(19,4) NOT NULL,
    UserId UUID NULL,
    CreateTime DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS StoreYearCloses (
    StoreYearCloseId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    Year INT NOT NULL,
    TotalValue DECIMAL(19,4) NOT NULL,
    UserId UUID NULL,
    CreateTime DATETIME NOT NULL
);

-- Cities; the day close updates row 1 (to itself) as a lock held until its transaction ends.
CREATE TABLE IF NOT EXISTS Cities (
    CityId INT NOT NULL PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL
);
INSERT IGNORE INTO Cities (CityId, Name) VALUES (1, N'Milano');

-- The accountant's accounts and each store's balance on them; ST_SOVVENZIONE is the coin
-- subsidy the store still has.
CREATE TABLE IF NOT EXISTS AccountantKeys (
    AccountantKeyId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(50) NOT NULL,
    Name NVARCHAR(100) NULL
);
INSERT IGNORE INTO AccountantKeys (AccountantKeyId, Code, Name) VALUES (1, N'ST_SOVVENZIONE', N'Coin subsidy');

CREATE TABLE IF NOT EXISTS AccountBalances (
    StoreId INT NOT NULL,
    AccountId INT NOT NULL,
    Amount DECIMAL(19,4) NOT NULL,
    PRIMARY KEY (StoreId, AccountId)
);

DELIMITER $$

-- The layout of that type for the till, else for all tills of the store; no row when none.
CREATE OR REPLACE PROCEDURE PosGetDocumentLayout(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_LayoutType NVARCHAR(10))
BEGIN
    SELECT L.Layout FROM DocumentLayouts L
    WHERE L.StoreId = p_StoreId AND L.LayoutType = p_LayoutType AND (L.CashRegister = p_CashRegister OR L.CashRegister IS NULL)
    ORDER BY L.CashRegister IS NULL
    LIMIT 1;
END$$

-- The closure takes the till's receipts not yet closed, made up to p_To (from p_From when given).
-- p_LocalCreateTime and p_UserId are the till's time of the close and its cashier.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesUpdateReceipts(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_LocalCreateTime DATETIME,
    IN p_From DATETIME, IN p_To DATETIME, IN p_UserId UUID, IN p_StoreDayCloseId UUID)
BEGIN
    UPDATE Receipts SET StoreDayCloseId = p_StoreDayCloseId
    WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister AND StoreDayCloseId IS NULL
      AND (p_From IS NULL OR CreateTime >= p_From) AND CreateTime <= p_To;
END$$

-- The closure's running total: the till's previous one plus this closure's sales less refunds.
CREATE OR REPLACE PROCEDURE POSStoreDayClosesUpdateRunningTotals(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_StoreDayCloseId UUID)
BEGIN
    DECLARE v_Previous DECIMAL(19,4);
    SET v_Previous = (SELECT P.RunningTotal FROM StoreDayCloses P
        WHERE P.StoreId = p_StoreId AND P.CashRegister = p_CashRegister AND P.StoreDayCloseId <> p_StoreDayCloseId AND P.RunningTotal IS NOT NULL
        ORDER BY P.Day DESC LIMIT 1);
    UPDATE StoreDayCloses SET RunningTotal = COALESCE(v_Previous, 0) + COALESCE((
        SELECT SUM(CASE WHEN V.DocumentType = 'R' THEN -ABS(V.ValueVatIncluded) ELSE V.ValueVatIncluded END)
        FROM StoreDayCloseVats V WHERE V.StoreDayCloseId = p_StoreDayCloseId), 0)
    WHERE StoreDayCloseId = p_StoreDayCloseId;
END$$

-- Closes the latest month before this one that has day closes of the till and no month close:
-- its total is the sum of those day closes (sales less refunds). NULL when there is none.
CREATE OR REPLACE PROCEDURE POSCreateStoreMonthClose(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_UserId UUID, OUT p_StoreMonthCloseId UUID)
BEGIN
    DECLARE v_Day DATETIME;
    SET p_StoreMonthCloseId = NULL;
    SET v_Day = (SELECT MAX(D.Day) FROM StoreDayCloses D
        WHERE D.StoreId = p_StoreId AND D.CashRegister = p_CashRegister AND D.Day < DATE_FORMAT(NOW(), '%Y-%m-01')
          AND NOT EXISTS (SELECT 1 FROM StoreMonthCloses M WHERE M.StoreId = p_StoreId AND M.CashRegister = p_CashRegister
                          AND M.Year = YEAR(D.Day) AND M.Month = MONTH(D.Day)));
    IF v_Day IS NOT NULL THEN
        SET p_StoreMonthCloseId = UUID();
        INSERT INTO StoreMonthCloses (StoreMonthCloseId, StoreId, CashRegister, Year, Month, TotalValue, UserId, CreateTime)
        SELECT p_StoreMonthCloseId, p_StoreId, p_CashRegister, YEAR(v_Day), MONTH(v_Day),
               COALESCE(SUM(CASE WHEN V.DocumentType = 'R' THEN -ABS(V.ValueVatIncluded) ELSE V.ValueVatIncluded END), 0), p_UserId, NOW()
        FROM StoreDayCloses D LEFT JOIN StoreDayCloseVats V ON V.StoreDayCloseId = D.StoreDayCloseId
        WHERE D.StoreId = p_StoreId AND D.CashRegister = p_CashRegister AND YEAR(D.Day) = YEAR(v_Day) AND MONTH(D.Day) = MONTH(v_Day);
    END IF;
END$$

-- The same for the latest year before this one.
CREATE OR REPLACE PROCEDURE POSCreateStoreYearClose(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_UserId UUID, OUT p_StoreYearCloseId UUID)
BEGIN
    DECLARE v_Year INT;
    SET p_StoreYearCloseId = NULL;
    SET v_Year = (SELECT MAX(YEAR(D.Day)) FROM StoreDayCloses D
        WHERE D.StoreId = p_StoreId AND D.CashRegister = p_CashRegister AND YEAR(D.Day) < YEAR(NOW())
          AND NOT EXISTS (SELECT 1 FROM StoreYearCloses Y WHERE Y.StoreId = p_StoreId AND Y.CashRegister = p_CashRegister AND Y.Year = YEAR(D.Day)));
    IF v_Year IS NOT NULL THEN
        SET p_StoreYearCloseId = UUID();
        INSERT INTO StoreYearCloses (StoreYearCloseId, StoreId, CashRegister, Year, TotalValue, UserId, CreateTime)
        SELECT p_StoreYearCloseId, p_StoreId, p_CashRegister, v_Year,
               COALESCE(SUM(CASE WHEN V.DocumentType = 'R' THEN -ABS(V.ValueVatIncluded) ELSE V.ValueVatIncluded END), 0), p_UserId, NOW()
        FROM StoreDayCloses D LEFT JOIN StoreDayCloseVats V ON V.StoreDayCloseId = D.StoreDayCloseId
        WHERE D.StoreId = p_StoreId AND D.CashRegister = p_CashRegister AND YEAR(D.Day) = v_Year;
    END IF;
END$$

DELIMITER ;
