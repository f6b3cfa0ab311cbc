-- Tables of the XPO persistent classes (src/IPosXPO) that no other file defines. The other
-- classes map to tables of 070/080 (Contacts, Countries, Orders, OrderDetails, PosPaymentTypes,
-- Receipts, ReceiptPayments, Styles, FidelityCards, Vouchers).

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
