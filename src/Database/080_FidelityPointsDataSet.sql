-- FidelityPointsDataSet (BarcodeDecoderForContactsTableAdapter, FidelityPointsGetRulesTableAdapter,
-- POSFidelityGetVouchersTableAdapter): what a fidelity card's points buy, and the vouchers a contact
-- holds. Contacts, FidelityCards and FidelityCardTypes are in 080_ContactsEditorDataSet.sql.

-- The discounts a card type's points buy: from PointsRangeStart points on, DiscountValue off (or a
-- voucher of VoucherGeneratorId), spent as RedemptionType.
CREATE TABLE IF NOT EXISTS FidelityPointsRules (
    FidelityPointsRuleId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FidelityCardTypeId INT NOT NULL,
    PointsRangeStart INT NOT NULL,
    DiscountValue DECIMAL(19,4) NOT NULL,
    RedemptionType NVARCHAR(10) NOT NULL DEFAULT 'DSC',
    VoucherGeneratorId INT NULL
);
INSERT IGNORE INTO FidelityPointsRules (FidelityPointsRuleId, FidelityCardTypeId, PointsRangeStart, DiscountValue, RedemptionType) VALUES
    (1, 1, 100, 5.0000, 'DSC'),
    (2, 1, 200, 12.0000, 'DSC'),
    (3, 1, 500, 35.0000, 'DSC');

-- Vouchers issued to contacts: a value or a percentage off, from ValidityStartDate until ExpireDate.
-- VoucherId is the key XPO and BbcCore use; VoucherGeneratorId the generator that issued the
-- voucher. UsedAmount is what was spent of DiscountValue; IsUsed marks it spent.
CREATE TABLE IF NOT EXISTS Vouchers (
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
    UsedAmount DECIMAL(19,4) NOT NULL DEFAULT 0,
    IsEnabled BOOLEAN NOT NULL DEFAULT 1,
    ValidityStartDate DATETIME NULL,
    ActivationTime DATETIME NULL,
    CreateTime DATETIME NULL
);

DELIMITER $$

-- The contact's unused, unexpired vouchers; one without an end date shows as expiring 31/12/2099.
CREATE OR REPLACE PROCEDURE POSFidelityGetVouchers(IN StoreId INT, IN CashRegister INT, IN ContactId UUID)
BEGIN
    SELECT V.VoucherCode, V.ContactId, V.Name, V.PromotionCode, V.DiscountValue, V.DiscountPercentage,
           COALESCE(V.ExpireDate, CAST('2099-12-31' AS DATETIME)) AS ExpireDate
    FROM Vouchers V
    WHERE V.ContactId = ContactId AND V.IsUsed = 0 AND (V.ExpireDate IS NULL OR V.ExpireDate >= CURDATE())
    ORDER BY V.ExpireDate, V.VoucherCode;
END$$

DELIMITER ;
