-- Fidelity cards and vouchers: the points the program's own fidelity engine (repository IPOS)
-- books on its cards, the card types kept by the outside loyalty service (stubs/LoyaltyServer),
-- saving a contact with its card, and vouchers issued to contacts.

-- Points booked on a card, one row per receipt: negative for a refund.
CREATE TABLE FidelityPointsMovements (
    FidelityPointsMovementId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CardBarcode NVARCHAR(50) NOT NULL,
    StoreId INT NULL,
    CashRegister INT NULL,
    TransactionNumber INT NULL,
    TransactionDateTime DATETIME NULL,
    TransactionSign INT NOT NULL DEFAULT 1,
    Points INT NOT NULL,
    Description NVARCHAR(100) NULL,
    CreateTime DATETIME NOT NULL
);

INSERT INTO FidelityCardTypes (FidelityCardTypeId, Code, Name, Prefix, IsDefault, RepositoryType, CompanyId, IsEnabled) VALUES
    (2, 'ENG', 'Engage card', '2800', 0, 'ENG', NULL, 1),
    (3, 'Payback', 'Payback', '3083', 0, 'PBK', NULL, 1);

INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime) VALUES
    ('LoyaltyServiceUrl', 1, NULL, 'http://127.0.0.1:18700/', 'Address of the outside loyalty service of the PBK, ECRM, HWS and ENG card types', NOW()),
    ('DefaultVoucherEngine', 1, NULL, 'ENG', 'Card repository (ENG, ...) whose service keeps vouchers of fidelity cards too; empty for none', NOW());

DELIMITER $$

-- Creates or updates the contact and returns its ContactId; ExternalCode is kept when not sent. A
-- card barcode given is the contact's card, of the type given or else the one its prefix names.
CREATE OR REPLACE PROCEDURE POSSaveContact_1_12_8(IN p_StoreId INT, IN p_ContactId UUID, IN p_FirstName VARCHAR(400), IN p_LastName VARCHAR(400),
    IN p_BirthDate DATE, IN p_BirthPlace VARCHAR(100), IN p_Sex CHAR(1), IN p_VatCode VARCHAR(500), IN p_FiscalCode VARCHAR(50),
    IN p_StreetName VARCHAR(500), IN p_StreetNumber VARCHAR(50), IN p_ApartmentNumber VARCHAR(50), IN p_City VARCHAR(500),
    IN p_PostalCode VARCHAR(500), IN p_RegionCode VARCHAR(5), IN p_CountryId INT, IN p_Tel VARCHAR(500), IN p_Mobile VARCHAR(500),
    IN p_Fax VARCHAR(500), IN p_Email VARCHAR(500), IN p_Notes TEXT, IN p_AuthMarketingAnalysis BOOLEAN, IN p_AuthMarketingNotifications BOOLEAN,
    IN p_AuthSensitiveData BOOLEAN, IN p_AuthThirdPartiesAnalysis BOOLEAN, IN p_IsLegalPerson BOOLEAN, IN p_NumericId INT,
    IN p_EIDestinationCode VARCHAR(256), IN p_FidelityCustomerId VARCHAR(50), IN p_BirthDateChild1 DATE, IN p_BirthDateChild2 DATE,
    IN p_BirthDateChild3 DATE, IN p_ExternalCode VARCHAR(50), IN p_CardBarcode VARCHAR(50), IN p_FidelityCardTypeId INT, IN p_ActivationStoreId INT)
BEGIN
    DECLARE v_ContactId UUID DEFAULT COALESCE(p_ContactId, UUID());
    INSERT INTO Contacts (ContactId, CreateTime, CreateStoreId, FirstName, LastName, BirthDate, BirthCity, Gender, VatCode, FiscalCode, StreetName,
        StreetNumber, ApartmentNumber, City, PostalCode, RegionCode, CountryId, Tel, Mobile, Fax, Email, Notes, AuthMarketingAnalysis,
        AuthMarketingNotifications, AuthSensitiveData, AuthThirdPartiesAnalysis, IsLegalPerson, NumericId, EIDestinationCode, FidelityCustomerId,
        BirthDateChild1, BirthDateChild2, BirthDateChild3, ExternalCode)
    VALUES (v_ContactId, NOW(), p_StoreId, p_FirstName, p_LastName, p_BirthDate, p_BirthPlace, p_Sex, p_VatCode, p_FiscalCode, p_StreetName,
        p_StreetNumber, p_ApartmentNumber, p_City, p_PostalCode, p_RegionCode, p_CountryId, p_Tel, p_Mobile, p_Fax, p_Email, p_Notes, p_AuthMarketingAnalysis,
        p_AuthMarketingNotifications, p_AuthSensitiveData, p_AuthThirdPartiesAnalysis, p_IsLegalPerson, p_NumericId, p_EIDestinationCode, p_FidelityCustomerId,
        p_BirthDateChild1, p_BirthDateChild2, p_BirthDateChild3, p_ExternalCode)
    ON DUPLICATE KEY UPDATE FirstName = p_FirstName, LastName = p_LastName, BirthDate = p_BirthDate, BirthCity = p_BirthPlace, Gender = p_Sex,
        VatCode = p_VatCode, FiscalCode = p_FiscalCode, StreetName = p_StreetName, StreetNumber = p_StreetNumber, ApartmentNumber = p_ApartmentNumber,
        City = p_City, PostalCode = p_PostalCode, RegionCode = p_RegionCode, CountryId = p_CountryId, Tel = p_Tel, Mobile = p_Mobile, Fax = p_Fax,
        Email = p_Email, Notes = p_Notes, AuthMarketingAnalysis = p_AuthMarketingAnalysis, AuthMarketingNotifications = p_AuthMarketingNotifications,
        AuthSensitiveData = p_AuthSensitiveData, AuthThirdPartiesAnalysis = p_AuthThirdPartiesAnalysis, IsLegalPerson = p_IsLegalPerson,
        NumericId = p_NumericId, EIDestinationCode = p_EIDestinationCode, FidelityCustomerId = p_FidelityCustomerId, BirthDateChild1 = p_BirthDateChild1,
        BirthDateChild2 = p_BirthDateChild2, BirthDateChild3 = p_BirthDateChild3, ExternalCode = COALESCE(p_ExternalCode, ExternalCode);
    IF p_CardBarcode IS NOT NULL THEN
        INSERT INTO FidelityCards (FidelityCardId, ContactId, CardBarcode, FidelityCardTypeId, FidelityRedemptionType, ActivationStoreId, CreateTime)
        VALUES (UUID(), v_ContactId, p_CardBarcode, COALESCE(p_FidelityCardTypeId,
            (SELECT T.FidelityCardTypeId FROM FidelityCardTypes T WHERE LEFT(p_CardBarcode, LENGTH(T.Prefix)) = T.Prefix LIMIT 1)), 'DSC', p_ActivationStoreId, NOW())
        ON DUPLICATE KEY UPDATE ContactId = v_ContactId;
    END IF;
    SELECT v_ContactId AS ContactId;
END$$

-- Issues the contact a voucher of the generator, worth its MaxValue and valid ValidityDays from
-- today, and returns its VoucherId.
CREATE OR REPLACE PROCEDURE POSGenerateVoucherForContact(IN p_StoreId INT, IN p_CashRegister INT, IN p_ContactId UUID, IN p_VoucherGeneratorId INT, IN p_UserId UUID)
BEGIN
    DECLARE v_VoucherId UUID DEFAULT UUID();
    DECLARE v_Next INT;
    SELECT COUNT(*) + 1 INTO v_Next FROM Vouchers;
    INSERT INTO Vouchers (VoucherId, VoucherCode, VoucherGeneratorId, ContactId, StoreId, Name, DiscountValue, ValidityStartDate, ExpireDate, CreateTime)
    SELECT v_VoucherId, CONCAT(COALESCE(G.Code, 'V'), LPAD(p_StoreId, 3, '0'), LPAD(v_Next, 8, '0')), G.VoucherGeneratorId, p_ContactId, p_StoreId,
        COALESCE(G.Name, G.Code), G.MaxValue, CURDATE(), DATE_ADD(CURDATE(), INTERVAL G.ValidityDays DAY), NOW()
    FROM VoucherGenerators G WHERE G.VoucherGeneratorId = p_VoucherGeneratorId;
    SELECT VoucherId FROM Vouchers WHERE VoucherId = v_VoucherId;
END$$

-- Issues the contact a voucher of the generator of its fidelity card's type.
CREATE OR REPLACE PROCEDURE POSContactGenerateVoucherForContact(IN p_StoreId INT, IN p_CashRegister INT, IN p_ContactId UUID, IN p_UserId UUID)
BEGIN
    DECLARE v_VoucherGeneratorId INT;
    SELECT T.VoucherGeneratorId INTO v_VoucherGeneratorId FROM FidelityCards FC
        JOIN FidelityCardTypes T ON T.FidelityCardTypeId = FC.FidelityCardTypeId WHERE FC.ContactId = p_ContactId LIMIT 1;
    IF v_VoucherGeneratorId IS NOT NULL THEN
        CALL POSGenerateVoucherForContact(p_StoreId, p_CashRegister, p_ContactId, v_VoucherGeneratorId, p_UserId);
    END IF;
END$$

-- How many unused vouchers the contact holds.
CREATE OR REPLACE PROCEDURE POSGetVoucherCountForContact(IN p_ContactId UUID)
BEGIN
    SELECT COUNT(*) FROM Vouchers V WHERE V.ContactId = p_ContactId AND V.IsUsed = 0;
END$$

DELIMITER ;
