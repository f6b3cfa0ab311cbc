-- Tables of the XPO persistent classes (src/IPosXPO) that no other file defines, and the shared
-- tables these classes need columns of that the typed DataSets' files lack. Those shared tables
-- (OrderDetails, Vouchers) are defined here with all the columns the later files give them, so
-- the later CREATE TABLE IF NOT EXISTS of them are skipped: add columns to them with ALTER TABLE.
-- The other classes map to tables of 070/080 as they are (Contacts, Countries, Orders,
-- PosPaymentTypes, Receipts, ReceiptPayments, Styles, FidelityCards).

-- Item templates of optical orders: MinimumAdvanceRequired is the advance to pay, in percent.
CREATE TABLE ItemTemplates (
    ItemTemplateId INT NOT NULL PRIMARY KEY,
    Name NVARCHAR(100) NULL,
    MinimumAdvanceRequired INT NOT NULL DEFAULT 0
);

-- Voucher generators: selling StyleId issues a voucher; CanIssueOnLocal or IsolationLevel 'STORE'
-- means it is issued on the store's server.
CREATE TABLE VoucherGenerators (
    VoucherGeneratorId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name NVARCHAR(100) NULL,
    StyleId INT NULL,
    CanIssueOnLocal BOOLEAN NOT NULL DEFAULT 0,
    IsolationLevel NVARCHAR(10) NULL
);

-- Order rows (ReservationsDataSet's columns and ItemTemplateId).
CREATE TABLE OrderDetails (
    OrderDetailId UUID NOT NULL PRIMARY KEY,
    OrderId UUID NOT NULL,
    ParentOrderDetailId UUID NULL,
    RowNumber INT NOT NULL,
    RowType NVARCHAR(10) NOT NULL,
    SaleState INT NOT NULL DEFAULT 0,
    PrintType NVARCHAR(1) NOT NULL DEFAULT 'F',
    OperationType NVARCHAR(10) NULL,
    StyleId INT NOT NULL,
    ItemTemplateId INT NULL,
    Quantity DECIMAL(19,4) NOT NULL,
    DeliveredQuantity DECIMAL(19,4) NULL,
    WorkApprovedQuantity DECIMAL(19,4) NULL,
    ApproveTime DATETIME NULL,
    CloseTime DATETIME NULL,
    GrossUnitValueVatIncluded DECIMAL(19,4) NULL,
    OriginalPrice DECIMAL(19,4) NULL,
    DiscountValue DECIMAL(19,4) NULL,
    NetRowValueVatIncluded DECIMAL(19,4) NULL,
    VatId INT NULL,
    MovementId UUID NULL,
    ReceiptNumber INT NULL,
    ReceiptFiscalNumber INT NULL,
    ZReportNumber INT NULL,
    FiscalPrinterSN NVARCHAR(50) NULL,
    ReturnProductCashRegister TINYINT NULL,
    ReturnProductTicketDate DATETIME NULL,
    ReturnProductReasonId INT NULL,
    ReturnProductInvoiceNumber NVARCHAR(50) NULL,
    InvoiceContactId UUID NULL,
    Notes TEXT NULL
);

-- Vouchers issued to contacts (FidelityPointsDataSet's columns, the key VoucherId that XPO and
-- BbcCore use, and the generator that issued the voucher).
CREATE TABLE Vouchers (
    VoucherId UUID NOT NULL DEFAULT UUID() PRIMARY KEY,
    VoucherCode NVARCHAR(50) NOT NULL UNIQUE,
    VoucherGeneratorId INT NULL,
    ContactId UUID NULL,
    StoreId INT NULL,
    Name NVARCHAR(100) NOT NULL,
    PromotionCode NVARCHAR(50) NULL,
    DiscountValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    DiscountPercentage DECIMAL(19,4) NOT NULL DEFAULT 0,
    ExpireDate DATETIME NULL,
    IsUsed BOOLEAN NOT NULL DEFAULT 0,
    CreateTime DATETIME NULL
);
