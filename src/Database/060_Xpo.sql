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
-- means it is issued on the store's server. Code names the generator (BR: return vouchers); with
-- CodeAssignmentMode OP the operator types the voucher's code; RedemptionType FIN pays like money.
-- A voucher is worth MinValue to MaxValue and valid ValidityDays from its issue.
CREATE TABLE VoucherGenerators (
    VoucherGeneratorId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Code NVARCHAR(20) NULL,
    Name NVARCHAR(100) NULL,
    StyleId INT NULL,
    CanIssueOnLocal BOOLEAN NOT NULL DEFAULT 0,
    IsolationLevel NVARCHAR(10) NULL,
    CodeAssignmentMode NVARCHAR(10) NULL,
    RedemptionType NVARCHAR(10) NOT NULL DEFAULT 'FIN',
    MinValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    `MaxValue` DECIMAL(19,4) NOT NULL DEFAULT 0,
    ValidityDays INT NOT NULL DEFAULT 365,
    VoucherMessage NVARCHAR(200) NULL
);
-- The two generators of a first start issue their vouchers on the store's server, where the sale
-- is saved.
INSERT INTO VoucherGenerators (VoucherGeneratorId, Code, Name, IsolationLevel, CodeAssignmentMode, RedemptionType, MinValue, `MaxValue`, ValidityDays) VALUES
    (1, 'BR', 'Return voucher', 'STORE', NULL, 'FIN', 0.01, 100000, 365),
    (2, 'FID', 'Fidelity voucher', 'STORE', NULL, 'FIN', 10, 10, 90);
