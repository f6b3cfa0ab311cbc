-- Tax free (Global Blue) and gift cards (the IPosFJ web service): the settings that point the
-- program at their stand-ins (stubs/GlobalBlue, stubs/GiftCardService), the product subfamilies
-- with the goods classification (customs code) that tax free forms of France need, some countries
-- tourists come from, and the gift card the store sells. Safe to load again.

CREATE TABLE IF NOT EXISTS ProductSubfamilies (
    Code NVARCHAR(20) NOT NULL PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL,
    GoodsClassification NVARCHAR(20) NULL
);
INSERT IGNORE INTO ProductSubfamilies (Code, Name, GoodsClassification) VALUES
    ('TSHIRT', 'T-shirts', '61091000'), ('JEANS', 'Jeans', '62034231'), ('GUIDES', 'Guide books', '49019900');
UPDATE Styles SET ProductSubfamilyCode = CASE ProductId WHEN 'TS100' THEN 'TSHIRT' WHEN 'JE200' THEN 'JEANS' ELSE 'GUIDES' END
WHERE StyleId BETWEEN 1001 AND 1006 AND ProductSubfamilyCode IS NULL;

INSERT IGNORE INTO Countries (CountryId, Code, ISOCode2, Name) VALUES
    (840, 'USA', 'US', 'United States'), (156, 'CHN', 'CN', 'China'), (756, 'CHE', 'CH', 'Switzerland');

-- The gift card: a product whose value the operator enters and whose code is the card's (OP); an
-- economic voucher (ECN), given on the store's server with the sale, that pays until it is spent.
INSERT IGNORE INTO Styles (StyleId, ProductId, ProductCode, ProductName, Barcode, ProductFamilyName, VatId, IsInventoriable) VALUES
    (1300, 'GC100', 'GC100', 'Gift card', '8001000013009', 'Gift cards', 4, 0);
INSERT IGNORE INTO VoucherGenerators (VoucherGeneratorId, Code, Name, StyleId, IsolationLevel, CodeAssignmentMode, RedemptionType, MinValue, `MaxValue`, ValidityDays, VoucherMessage) VALUES
    (30, 'GFT', 'Gift card', 1300, 'STORE', 'OP', 'ECN', 10, 500, 365, 'Gift card');
-- Its tile among the vouchers of the tile menu, offered while the sale is empty.
INSERT IGNORE INTO TileMenuStyles (TileMenuCategoryId, Barcode, IsMultiUseGiftCard) VALUES (-1, '8001000013009', 1);

INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime)
SELECT V.KeyName, 1, V.CashRegister, V.Value, V.Description, NOW() FROM (
    SELECT 'IsTaxFreeEnabled' AS KeyName, NULL AS CashRegister, 'True' AS Value, 'Tax free forms (Global Blue) can be issued' AS Description
    UNION ALL SELECT 'GlobalBlueApiUrl', NULL, 'http://127.0.0.1:18720/api', 'Address of Global Blue''s tax free API'
    UNION ALL SELECT 'GlobalBlueWebUrl', NULL, 'http://127.0.0.1:18720/', 'Address of Global Blue''s issuing web app'
    UNION ALL SELECT 'GlobalBlueUsername', NULL, 'norvovik', 'User of this store at Global Blue'
    UNION ALL SELECT 'GlobalBluePassword', NULL, 'gb-desk', 'Password of this store''s user at Global Blue'
    UNION ALL SELECT 'GlobalBlueShopID', NULL, 'IT1001', 'Global Blue shop id of this store'
    UNION ALL SELECT 'GlobalBlueDeskID', 1, 'IT1001-01', 'Global Blue desk of this till'
    UNION ALL SELECT 'GiftCardServiceUrl', NULL, 'http://127.0.0.1:18730/IPosFJ.asmx', 'Address of the gift card web service (IPosFJ)'
    UNION ALL SELECT 'GiftCardServiceUser', NULL, 'norvovik', 'User of this store at the gift card web service'
    UNION ALL SELECT 'GiftCardServicePassword', NULL, 'giftcards', 'Password of this store''s user at the gift card web service'
) V
WHERE NOT EXISTS (SELECT 1 FROM Settings S WHERE S.KeyName = V.KeyName AND S.StoreId = 1 AND S.CashRegister <=> V.CashRegister
    AND S.IdentityUser IS NULL AND S.MachineName IS NULL);

-- Printed gift cards the store holds, not sold yet (no value): the gift card service activates one
-- when it is sold.
INSERT IGNORE INTO Vouchers (VoucherCode, VoucherGeneratorId, Name, DiscountValue) VALUES
    ('2990000001016', 30, 'Gift card', 0), ('2990000001023', 30, 'Gift card', 0), ('2990000001030', 30, 'Gift card', 0);
