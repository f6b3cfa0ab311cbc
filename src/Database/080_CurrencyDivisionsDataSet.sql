-- CurrencyDivisionsDataSet (CurrencyDivisionsTableAdapter, POSOperatorClosureGetPaymentTypesTableAdapter):
-- the coins and banknotes counted at a closure, and the payment types a till takes.

-- The payment types. CategoryCode groups them for the fiscal printer (CASH, EFT, CHECK, TICKET,
-- VOUCHER, ...).
CREATE TABLE IF NOT EXISTS PosPaymentTypes (
    PosPaymentTypeId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(20) NOT NULL UNIQUE,
    Name NVARCHAR(100) NOT NULL,
    CategoryCode NVARCHAR(20) NOT NULL,
    IsRefundEnabled BIT NOT NULL DEFAULT 1,
    IsEnabled BIT NOT NULL DEFAULT 1
);
INSERT IGNORE INTO PosPaymentTypes (PosPaymentTypeId, Code, Name, CategoryCode, IsRefundEnabled, IsEnabled) VALUES
    (1, 'CASH', 'Cash', 'CASH', 1, 1),
    (2, 'CARD', 'Payment card', 'EFT', 1, 1),
    (3, 'CHECK', 'Check', 'CHECK', 0, 1),
    (4, 'TICKET', 'Meal ticket', 'TICKET', 0, 1),
    (5, 'VOUCHER', 'Voucher', 'VOUCHER', 0, 1);

-- The coins and banknotes of a country's currency.
CREATE TABLE IF NOT EXISTS CurrencyDivisions (
    CurrencyDivisionId INT NOT NULL PRIMARY KEY,
    CountryId INT NOT NULL,
    Value DECIMAL(19,4) NOT NULL
);
INSERT IGNORE INTO CurrencyDivisions (CurrencyDivisionId, CountryId, Value) VALUES
    (1, 1, 0.01), (2, 1, 0.02), (3, 1, 0.05), (4, 1, 0.10), (5, 1, 0.20), (6, 1, 0.50), (7, 1, 1.00), (8, 1, 2.00),
    (9, 1, 5.00), (10, 1, 10.00), (11, 1, 20.00), (12, 1, 50.00), (13, 1, 100.00), (14, 1, 200.00), (15, 1, 500.00);

DELIMITER $$

-- The payment types an operator counts at the closure, each with the value counted so far (0).
-- PaymentTypeCode limits the list to one type; NULL lists them all.
CREATE OR REPLACE PROCEDURE POSOperatorClosureGetPaymentTypes(IN StoreId INT, IN PaymentTypeCode NVARCHAR(20))
BEGIN
    SELECT PT.PosPaymentTypeId, PT.Code, PT.Name, PT.CategoryCode, CAST(0 AS DECIMAL(19,4)) AS Value
    FROM PosPaymentTypes PT
    WHERE PT.IsEnabled = 1 AND (PaymentTypeCode IS NULL OR PT.Code = PaymentTypeCode)
    ORDER BY PT.PosPaymentTypeId;
END$$

DELIMITER ;
