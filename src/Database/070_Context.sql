-- The program's context (PosApp, BbcCore): its settings, the users' permissions, sessions,
-- counters, the signatures of its transactions, the fiscal years opened, units of measure,
-- countries and the queue of outgoing messages.

-- The program knows companies by number (FidelityCardTypes.CompanyId, Promotions.CreateCompanyId)
-- and shows amounts in the store's currency.
ALTER TABLE Companies ADD COLUMN CompanyNumber INT NOT NULL DEFAULT 1;
ALTER TABLE Stores ADD COLUMN CurrencyId NVARCHAR(3) NOT NULL DEFAULT 'EUR';

-- Code is ISO 3166 alpha-3 (as the program compares it: 'ITA', 'FRA', 'ESP', 'ROU').
CREATE TABLE Countries (
    CountryId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(3) NOT NULL,
    ISOCode2 NVARCHAR(2) NOT NULL,
    Name NVARCHAR(100) NOT NULL
);

-- One row per key and scope: StoreId NULL for all stores, CashRegister NULL for all tills of the
-- store, IdentityUser and MachineName NULL for every user and computer.
CREATE TABLE Settings (
    SettingId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    KeyName NVARCHAR(200) NOT NULL,
    StoreId INT NULL,
    CashRegister TINYINT NULL,
    IdentityUser NVARCHAR(100) NULL,
    MachineName NVARCHAR(100) NULL,
    Value NVARCHAR(4000) NULL,
    Description NVARCHAR(500) NULL,
    CreateTime DATETIME NOT NULL,
    ModifyTime DATETIME NULL,
    KEY IX_Settings_Key (KeyName, StoreId)
);

CREATE TABLE UserPermissions (
    UserId UUID NOT NULL,
    Permission NVARCHAR(100) NOT NULL,
    PRIMARY KEY (UserId, Permission)
);

-- OperationId 1 log in, 2 log out; the day states are 'O' (day to open) or 'C' (closed).
CREATE TABLE Sessions (
    SessionId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    UserId UUID NULL,
    OperationId TINYINT NOT NULL,
    ModuleCode NVARCHAR(10) NOT NULL,
    OperatorDayState CHAR(1) NULL,
    CashRegisterDayState CHAR(1) NULL,
    CreateTime DATETIME NOT NULL,
    TransferredTime DATETIME NULL
);

-- Counters per store, till (0: the store's) and year (0: never restarted).
CREATE TABLE Progressives (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    Year INT NOT NULL,
    Value INT NOT NULL,
    PRIMARY KEY (StoreId, CashRegister, Name, Year)
);

CREATE TABLE StoreOpenYears (
    StoreId INT NOT NULL,
    Year INT NOT NULL,
    OpenTime DATETIME NOT NULL,
    PRIMARY KEY (StoreId, Year)
);

-- A hash chain per store, till and Type (RECEIPT, SDC, SMC, SYC): SignatureHash is SHA-256 over
-- PreviousSignatureHash and the transaction's fields. CreateTime keeps microseconds, so the
-- newest signature is found even when two come in the same second.
CREATE TABLE TransactionsSignatures (
    TransactionSignatureId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    Type NVARCHAR(10) NOT NULL,
    TransactionId UUID NOT NULL,
    PreviousSignatureHash LONGBLOB NULL,
    SignatureHash LONGBLOB NOT NULL,
    CreateTime DATETIME(6) NOT NULL,
    KEY IX_TransactionsSignatures_Chain (StoreId, CashRegister, Type, CreateTime)
);

-- Type is Unit, Length, Area, Volume or Weight.
CREATE TABLE UnitsOfMeasure (
    UnitOfMeasureId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(10) NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    Type NVARCHAR(10) NOT NULL,
    DecimalPlaces TINYINT NOT NULL
);

-- E-mails, SMS and push notifications the back office sends (Channel EMAIL, SMS or PUSH).
CREATE TABLE OutgoingMessages (
    MessageId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    StoreId INT NOT NULL,
    Channel NVARCHAR(10) NOT NULL,
    Recipient NVARCHAR(500) NOT NULL,
    Subject NVARCHAR(200) NULL,
    Body NVARCHAR(4000) NOT NULL,
    CreateTime DATETIME NOT NULL,
    SentTime DATETIME NULL
);

DELIMITER //

-- The setting's value; a setting not there yet is created with DefaultValue and Description.
CREATE PROCEDURE SettingsGetValue(IN KeyName NVARCHAR(200), IN StoreId INT, IN CashRegister TINYINT, IN IdentityUser NVARCHAR(100),
    IN MachineName NVARCHAR(100), IN Description NVARCHAR(500), IN DefaultValue NVARCHAR(4000))
BEGIN
    IF NOT EXISTS (SELECT 1 FROM Settings s WHERE s.KeyName = KeyName AND s.StoreId <=> StoreId AND s.CashRegister <=> CashRegister
                   AND s.IdentityUser <=> IdentityUser AND s.MachineName <=> MachineName) THEN
        INSERT INTO Settings (KeyName, StoreId, CashRegister, IdentityUser, MachineName, Value, Description, CreateTime)
        VALUES (KeyName, StoreId, CashRegister, IdentityUser, MachineName, DefaultValue, Description, NOW());
    END IF;
    SELECT s.Value FROM Settings s WHERE s.KeyName = KeyName AND s.StoreId <=> StoreId AND s.CashRegister <=> CashRegister
        AND s.IdentityUser <=> IdentityUser AND s.MachineName <=> MachineName ORDER BY s.SettingId LIMIT 1;
END //

-- Sets a store's (and till's) setting, creating it when missing.
CREATE PROCEDURE SettingsSetValue(IN KeyName NVARCHAR(200), IN StoreId INT, IN CashRegister TINYINT, IN Description NVARCHAR(500), IN Value NVARCHAR(4000))
BEGIN
    UPDATE Settings s SET s.Value = Value, s.Description = IFNULL(Description, s.Description), s.ModifyTime = NOW()
        WHERE s.KeyName = KeyName AND s.StoreId <=> StoreId AND s.CashRegister <=> CashRegister AND s.IdentityUser IS NULL AND s.MachineName IS NULL;
    IF ROW_COUNT() = 0 THEN
        INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime)
        VALUES (KeyName, StoreId, CashRegister, Value, Description, NOW());
    END IF;
END //

CREATE PROCEDURE POSCreateSession(IN SessionId UUID, IN StoreId INT, IN CashRegister TINYINT, IN UserId UUID, IN OperationId TINYINT,
    IN ModuleCode NVARCHAR(10), IN OperatorDayState CHAR(1), IN CashRegisterDayState CHAR(1))
BEGIN
    INSERT INTO Sessions (SessionId, StoreId, CashRegister, UserId, OperationId, ModuleCode, OperatorDayState, CashRegisterDayState, CreateTime)
    VALUES (SessionId, StoreId, CashRegister, UserId, OperationId, ModuleCode, OperatorDayState, CashRegisterDayState, NOW());
END //

-- Counts the counter up by one (starting at 1) and returns the new number.
CREATE PROCEDURE POSGetNextProgressiveAndIncrement(IN StoreId INT, IN CashRegister TINYINT, IN Name NVARCHAR(50), IN Year INT)
BEGIN
    INSERT INTO Progressives (StoreId, CashRegister, Name, Year, Value) VALUES (StoreId, CashRegister, Name, Year, LAST_INSERT_ID(1))
        ON DUPLICATE KEY UPDATE Value = LAST_INSERT_ID(Value + 1);
    SELECT LAST_INSERT_ID() AS Value;
END //

-- Opens the store's year: records it and starts, at 0, the counters the store kept for the year
-- before. Counters of the year that exist already are kept, so opening again never renumbers.
CREATE PROCEDURE POSOpenYear(IN StoreId INT, IN Year INT, IN Reopen BOOLEAN)
BEGIN
    IF Reopen OR NOT EXISTS (SELECT 1 FROM StoreOpenYears o WHERE o.StoreId = StoreId AND o.Year = Year) THEN
        INSERT IGNORE INTO Progressives (StoreId, CashRegister, Name, Year, Value)
            SELECT p.StoreId, p.CashRegister, p.Name, Year, 0 FROM Progressives p WHERE p.StoreId = StoreId AND p.Year = Year - 1;
        INSERT INTO StoreOpenYears (StoreId, Year, OpenTime) VALUES (StoreId, Year, NOW())
            ON DUPLICATE KEY UPDATE OpenTime = NOW();
    END IF;
END //

CREATE PROCEDURE POSSaveTransactionSignature(IN StoreId INT, IN CashRegister TINYINT, IN Type NVARCHAR(10), IN TransactionId UUID,
    IN PreviousSignatureHash LONGBLOB, IN SignatureHash LONGBLOB)
BEGIN
    INSERT INTO TransactionsSignatures (TransactionSignatureId, StoreId, CashRegister, Type, TransactionId, PreviousSignatureHash, SignatureHash, CreateTime)
    VALUES (UUID(), StoreId, CashRegister, Type, TransactionId, PreviousSignatureHash, SignatureHash, NOW(6));
END //

DELIMITER ;

INSERT INTO Countries (CountryId, Code, ISOCode2, Name) VALUES
    (1, 'ITA', 'IT', 'Italy'),
    (2, 'FRA', 'FR', 'France'),
    (3, 'DEU', 'DE', 'Germany'),
    (4, 'ESP', 'ES', 'Spain'),
    (5, 'ROU', 'RO', 'Romania');

INSERT INTO UnitsOfMeasure (UnitOfMeasureId, Code, Name, Type, DecimalPlaces) VALUES
    (1, 'PZ', 'Piece', 'Unit', 0),
    (2, 'M', 'Metre', 'Length', 2),
    (3, 'M2', 'Square metre', 'Area', 2),
    (4, 'M3', 'Cubic metre', 'Volume', 3),
    (5, 'KG', 'Kilogram', 'Weight', 3);

-- The admin user of 010_Core.sql holds every permission the program checks.
INSERT INTO UserPermissions (UserId, Permission) VALUES
    ('6f1c2a9e-0000-4000-8000-000000000100', 'allowModifyQuantity'),
    ('6f1c2a9e-0000-4000-8000-000000000100', 'AllowAddNewContact'),
    ('6f1c2a9e-0000-4000-8000-000000000100', 'AllowFidelityRedemption'),
    ('6f1c2a9e-0000-4000-8000-000000000100', 'CanEditTileControlMenu'),
    ('6f1c2a9e-0000-4000-8000-000000000100', 'EnableSalesDashboard');
