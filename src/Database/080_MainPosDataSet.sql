-- MainPosDataSet (ReceiptsInfo, ReturnProductReasons, ProductContainerTypes, EmployeesView, CountryVats,
-- PromotionDetails table adapters) and the receipt tables the closures and the fidelity export read.
-- CountryVats is in 080_ChangeVatDataSet.sql.

-- A sale, refund or void as the till issued it. TransactionSign is 1 for a sale and -1 for a
-- refund; StoreDayCloseId is set once the day is closed; FidelityPointsExportTime once its points
-- reached the fidelity system.
CREATE TABLE IF NOT EXISTS Receipts (
    ReceiptId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    ReceiptNumber INT NOT NULL,
    ReceiptFiscalNumber INT NULL,
    ReceiptType NVARCHAR(20) NULL,
    TransactionSign INT NOT NULL DEFAULT 1,
    TotalAmount DECIMAL(19,4) NOT NULL DEFAULT 0,
    DiscountValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    ZReportNumber INT NULL,
    FiscalPrinterSN NVARCHAR(50) NULL,
    ContactId UUID NULL,
    OrderId UUID NULL,
    CashierId UUID NULL,
    CreateTime DATETIME NOT NULL,
    CardBarcode NVARCHAR(50) NULL,
    CountryId INT NULL,
    TaxFreeCode NVARCHAR(50) NULL,
    ReceiptBarcode NVARCHAR(50) NULL,
    IssuedVoucherCode NVARCHAR(50) NULL,
    ExtraPoints INT NOT NULL DEFAULT 0,
    ActionType NVARCHAR(10) NULL,
    OriginalReceiptId UUID NULL,
    StoreDayCloseId UUID NULL,
    FidelityPointsExportTime DATETIME NULL,
    TransferredTime DATETIME NULL
);

-- The lines of a receipt. TotalDiscountValue is the discount per unit; NetRowValueVatIncluded what
-- the line cost in all.
CREATE TABLE IF NOT EXISTS ReceiptRows (
    ReceiptId UUID NOT NULL,
    RowIndex SMALLINT NOT NULL,
    StyleId INT NOT NULL,
    Barcode NVARCHAR(50) NULL,
    Quantity DECIMAL(19,4) NOT NULL,
    GrossPrice DECIMAL(19,4) NOT NULL,
    OriginalProductPrice DECIMAL(19,4) NULL,
    TotalDiscountValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    NetRowValueVatIncluded DECIMAL(19,4) NOT NULL,
    VatId INT NULL,
    VatRate FLOAT NULL,
    ParentOrderDetailId UUID NULL,
    PRIMARY KEY (ReceiptId, RowIndex)
);

CREATE TABLE IF NOT EXISTS ReceiptRowDiscounts (
    ReceiptId UUID NOT NULL,
    RowIndex SMALLINT NOT NULL,
    DiscountCauseId INT NULL,
    PromotionId INT NULL,
    DiscountValue DECIMAL(19,4) NOT NULL
);

CREATE TABLE IF NOT EXISTS ReceiptPayments (
    ReceiptPaymentId UUID NOT NULL PRIMARY KEY,
    ReceiptId UUID NOT NULL,
    PosPaymentTypeId INT NOT NULL,
    Amount DECIMAL(19,4) NOT NULL,
    VoucherCode NVARCHAR(50) NULL,
    VoucherGeneratorId INT NULL,
    VoucherType NVARCHAR(10) NULL,
    LoanNo NVARCHAR(50) NULL
);

-- Why a product comes back, in each language. Type C reasons are not offered on the till.
CREATE TABLE IF NOT EXISTS ReturnProductReasons (
    ReturnProductReasonId INT NOT NULL PRIMARY KEY,
    LanguageCode NVARCHAR(2) NOT NULL,
    StoreId INT NULL,
    Name NVARCHAR(100) NOT NULL,
    Type NVARCHAR(1) NOT NULL
);
INSERT IGNORE INTO ReturnProductReasons (ReturnProductReasonId, LanguageCode, StoreId, Name, Type) VALUES
    (1, 'EN', NULL, 'Defective', 'D'),
    (2, 'EN', NULL, 'Changed mind', 'R'),
    (3, 'EN', NULL, 'Wrong size', 'R'),
    (4, 'EN', NULL, 'Cancelled order', 'C'),
    (11, 'IT', NULL, 'Difettoso', 'D'),
    (12, 'IT', NULL, 'Ripensamento', 'R'),
    (13, 'IT', NULL, 'Taglia sbagliata', 'R'),
    (14, 'IT', NULL, 'Ordine annullato', 'C');

CREATE TABLE IF NOT EXISTS ProductContainerTypes (
    ProductContainerTypeId INT NOT NULL PRIMARY KEY,
    ContainerType NVARCHAR(50) NOT NULL
);
INSERT IGNORE INTO ProductContainerTypes (ProductContainerTypeId, ContainerType) VALUES
    (1, 'Bottle'), (2, 'Box'), (3, 'Can'), (4, 'Jar');

-- Which users work in which store; EmployeesView lists a store's active employees.
CREATE TABLE IF NOT EXISTS UserStores (
    UserId UUID NOT NULL,
    StoreId INT NOT NULL,
    PRIMARY KEY (UserId, StoreId)
);
INSERT IGNORE INTO UserStores (UserId, StoreId) VALUES
    ('6f1c2a9e-0000-4000-8000-000000000100', 1);

CREATE OR REPLACE VIEW EmployeesView AS
    SELECT U.UserId, U.UserCode, U.UserName, US.StoreId
    FROM Users U JOIN UserStores US ON US.UserId = U.UserId
    WHERE U.IsActive = 1;

-- Promotions and the styles each one applies to (PromotionDetails).
CREATE TABLE IF NOT EXISTS Promotions (
    PromotionId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(50) NOT NULL,
    Name NVARCHAR(500) NOT NULL,
    StartDate DATETIME NULL,
    EndDate DATETIME NULL,
    IsEnabled BIT NOT NULL DEFAULT 1,
    -- What the promotion does (EffectCategory, the PROMO_ codes of MainPosForm: PDV value off each
    -- unit, PD% fraction off, PPC price cut, PNP new price, NxM take N pay M, RDV/RD% off the
    -- receipt from TriggerValueStep1 on, PM a message), its value (EffectValueStep1), and how it
    -- runs: on every product (ContainsAllProducts) or those of PromotionDetails, alone on a row
    -- (IsExclusive), by PriorityIndex, on the enabled weekdays (1 Monday .. 7 Sunday).
    PromotionTypeId INT NOT NULL DEFAULT 1,
    EffectCategory NVARCHAR(10) NULL,
    TriggerValueStep1 DECIMAL(19,4) NULL,
    EffectValueStep1 DECIMAL(19,4) NULL,
    NxMTotalProductQty TINYINT NULL,
    NxMPromoProductQty TINYINT NULL,
    ContainsAllProducts BIT NOT NULL DEFAULT 0,
    IsExclusive BIT NOT NULL DEFAULT 0,
    PriorityIndex INT NOT NULL DEFAULT 0,
    ColorName NVARCHAR(50) NULL,
    PromoMessage NVARCHAR(500) NULL,
    WeekDay1Enabled BIT NOT NULL DEFAULT 1,
    WeekDay2Enabled BIT NOT NULL DEFAULT 1,
    WeekDay3Enabled BIT NOT NULL DEFAULT 1,
    WeekDay4Enabled BIT NOT NULL DEFAULT 1,
    WeekDay5Enabled BIT NOT NULL DEFAULT 1,
    WeekDay6Enabled BIT NOT NULL DEFAULT 1,
    WeekDay7Enabled BIT NOT NULL DEFAULT 1,
    IssueVoucherForTotalDiscountValue BIT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS PromotionDetails (
    PromotionId INT NOT NULL,
    StyleId INT NOT NULL,
    PRIMARY KEY (PromotionId, StyleId)
);

-- Stores a promotion is limited to; a promotion with no row here runs in every store.
CREATE TABLE IF NOT EXISTS PromotionStores (
    PromotionId INT NOT NULL,
    StoreId INT NOT NULL,
    PRIMARY KEY (PromotionId, StoreId)
);

DELIMITER $$

-- The promotions running now in the store that include the style.
CREATE OR REPLACE PROCEDURE POSLoadActivePromotionDetails(IN StoreId INT, IN CashRegister INT, IN StyleId INT)
BEGIN
    SELECT PD.PromotionId, PD.StyleId
    FROM PromotionDetails PD
    JOIN Promotions P ON P.PromotionId = PD.PromotionId
    WHERE PD.StyleId = StyleId AND P.IsEnabled = 1
      AND (P.StartDate IS NULL OR P.StartDate <= NOW()) AND (P.EndDate IS NULL OR P.EndDate >= NOW())
      AND (NOT EXISTS (SELECT 1 FROM PromotionStores PS WHERE PS.PromotionId = P.PromotionId)
           OR EXISTS (SELECT 1 FROM PromotionStores PS WHERE PS.PromotionId = P.PromotionId AND PS.StoreId = StoreId));
END$$

DELIMITER ;
