-- MoneyMovementsDataSetDataSet (POSMoneyMovementsGetMovementTypesTableAdapter, PosPaymentTypesTableAdapter):
-- the kinds of manual money movement a cashier records (cash out, store expenses, ...).

CREATE TABLE IF NOT EXISTS MoneyMovementTypes (
    MoneyMovementTypeId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(20) NOT NULL UNIQUE,
    Name NVARCHAR(100) NOT NULL,
    PosPaymentTypeId INT NULL,
    AllowChangePaymentType BIT NULL,
    IsDocumentMandatory BIT NULL,
    IsManual BIT NOT NULL DEFAULT 1
);
INSERT IGNORE INTO MoneyMovementTypes (MoneyMovementTypeId, Code, Name, PosPaymentTypeId, AllowChangePaymentType, IsDocumentMandatory, IsManual) VALUES
    (1, 'CHOUT', 'Cash out', 1, 0, 0, 1),
    (2, 'CHIN', 'Cash in', 1, 0, 0, 1),
    (3, 'EXP', 'Store expenses', 1, 1, 1, 1),
    (4, 'OPENDAYCASH', 'Opening cash', 1, 0, 0, 0);

DELIMITER $$

-- The manual movement types, each with its default payment type; Amount and Notes start empty
-- for the cashier to fill in.
CREATE OR REPLACE PROCEDURE POSMoneyMovementsGetMovementTypes(IN StoreId INT)
BEGIN
    SELECT MT.MoneyMovementTypeId, MT.Name, CAST(0 AS DECIMAL(19,4)) AS Amount, MT.PosPaymentTypeId, PT.Name AS Payment,
           CAST(NULL AS CHAR(1)) AS Notes, MT.IsDocumentMandatory, MT.AllowChangePaymentType
    FROM MoneyMovementTypes MT
    LEFT JOIN PosPaymentTypes PT ON PT.PosPaymentTypeId = MT.PosPaymentTypeId
    WHERE MT.IsManual = 1
    ORDER BY MT.Name;
END$$

DELIMITER ;
