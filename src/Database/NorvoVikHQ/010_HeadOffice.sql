-- Head office (database NorvoVikHQ, named by the HQRSync connection string): what the tills send
-- (receipts with their rows and payments, sessions), what they receive (products, store prices,
-- settings), the commands queued for them and the log of every sync, which the sync monitor reads.
-- The sync procedures (Sync.ExecuteSyncProcedures) run here and reach the till's database NorvoVik
-- by name, as the SQL Server replacement serves both; this file is loaded after the till's.

CREATE TABLE IF NOT EXISTS Receipts LIKE NorvoVik.Receipts;
CREATE TABLE IF NOT EXISTS ReceiptRows LIKE NorvoVik.ReceiptRows;
CREATE TABLE IF NOT EXISTS ReceiptPayments LIKE NorvoVik.ReceiptPayments;
CREATE TABLE IF NOT EXISTS Sessions LIKE NorvoVik.Sessions;
CREATE TABLE IF NOT EXISTS ApplicationLog LIKE NorvoVik.ApplicationLog;
-- The contacts of every store; a till downloads one by its fiscal code (SyncInDownloadContactByFiscalCode).
CREATE TABLE IF NOT EXISTS Contacts LIKE NorvoVik.Contacts;
INSERT IGNORE INTO Contacts (ContactId, CreateTime, CreateStoreId, FirstName, LastName, FiscalCode, Email, Gender, CountryId, IsLegalPerson)
    VALUES ('6f1c2b1e-3d4a-4f5b-9c6d-7e8f90a1b2c3', '2025-03-01', 2, 'Giulia', 'Verdi', 'VRDGLI90A41F205X', 'giulia.verdi@example.com', 'F', 1, 0);

-- The catalogue and prices head office keeps; ModifyTime tells a sync in what changed since a
-- till's last one (SyncInTimes).
CREATE TABLE IF NOT EXISTS Styles (
    StyleId INT NOT NULL PRIMARY KEY,
    ProductId NVARCHAR(20) NOT NULL,
    ProductCode NVARCHAR(50) NOT NULL,
    ProductName NVARCHAR(200) NOT NULL,
    Barcode NVARCHAR(50) NULL,
    ColorName NVARCHAR(50) NULL,
    SizeName NVARCHAR(20) NULL,
    ProductFamilyName NVARCHAR(100) NULL,
    VatId INT NULL,
    ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS StylePrices (
    StoreId INT NOT NULL,
    StyleId INT NOT NULL,
    Price DECIMAL(19,4) NOT NULL,
    ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
    PRIMARY KEY (StoreId, StyleId)
);

-- Settings head office gives all stores (StoreId NULL), a store, or one till of it.
CREATE TABLE IF NOT EXISTS Settings (
    KeyName NVARCHAR(200) NOT NULL,
    StoreId INT NULL,
    CashRegister TINYINT NULL,
    Value NVARCHAR(4000) NULL,
    ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS SyncInTimes (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    LastSyncInTime DATETIME NOT NULL,
    PRIMARY KEY (StoreId, CashRegister)
);

-- Commands queued for tills (Sync.TryExecuteUpdateCommands); ExecuteTime is set once a till ran one.
CREATE TABLE IF NOT EXISTS UpdateCommands (
    UpdateCommandId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CommandText TEXT NOT NULL,
    DatabaseName NVARCHAR(128) NULL
);

CREATE TABLE IF NOT EXISTS UpdateCommandStores (
    UpdateCommandId INT NOT NULL,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    ExecuteTime DATETIME NULL,
    IsOk BOOLEAN NULL,
    ErrorMessage TEXT NULL,
    PRIMARY KEY (UpdateCommandId, StoreId, CashRegister)
);

-- The till reads and marks the queue through its Central connection, which names its own database.
CREATE OR REPLACE VIEW NorvoVik.UpdateCommands AS SELECT * FROM UpdateCommands;
CREATE OR REPLACE VIEW NorvoVik.UpdateCommandStores AS SELECT * FROM UpdateCommandStores;

INSERT IGNORE INTO Styles (StyleId, ProductId, ProductCode, ProductName, Barcode, ColorName, SizeName, ProductFamilyName, VatId)
    SELECT StyleId, ProductId, ProductCode, ProductName, Barcode, ColorName, SizeName, ProductFamilyName, VatId FROM NorvoVik.Styles;
INSERT IGNORE INTO StylePrices (StoreId, StyleId, Price) SELECT StoreId, StyleId, Price FROM NorvoVik.StylePrices;

DELIMITER $$

-- One line of the sync log; OperationId groups the lines of one run (one connection).
CREATE OR REPLACE PROCEDURE SyncLog(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_Type NVARCHAR(20), IN p_Text TEXT, IN p_IsOk BOOLEAN)
    INSERT INTO ApplicationLog (StoreId, CashRegister, OperationId, ApplicationLogType, Text, IsOk, `LocalTime`, ServerTime)
    VALUES (p_StoreId, p_CashRegister, CONNECTION_ID(), p_Type, p_Text, p_IsOk, NOW(), NOW())$$

-- The till's sessions not sent yet; only those head office now holds are marked sent.
CREATE OR REPLACE PROCEDURE SyncOutSessionsHQR()
BEGIN
    DECLARE v_now DATETIME DEFAULT NOW();
    INSERT IGNORE INTO Sessions SELECT * FROM NorvoVik.Sessions WHERE TransferredTime IS NULL;
    UPDATE NorvoVik.Sessions T JOIN Sessions H ON H.SessionId = T.SessionId
    SET T.TransferredTime = v_now, H.TransferredTime = v_now WHERE T.TransferredTime IS NULL;
END$$

-- The till's receipts not sent yet (or changed since: the fidelity export clears TransferredTime),
-- with their rows and payments, then its sessions. A failure is logged with IsOk 0 and raised
-- again; the till's rows are only marked sent once head office has them.
CREATE OR REPLACE PROCEDURE SyncOutPOS(IN p_StoreId INT, IN p_CashRegister TINYINT)
BEGIN
    DECLARE v_now DATETIME DEFAULT NOW();
    DECLARE v_count INT;
    DECLARE v_error TEXT;
    DECLARE EXIT HANDLER FOR SQLEXCEPTION
    BEGIN
        GET DIAGNOSTICS CONDITION 1 v_error = MESSAGE_TEXT;
        CALL SyncLog(p_StoreId, p_CashRegister, 'SyncOut', v_error, 0);
        RESIGNAL;
    END;
    REPLACE INTO Receipts
        SELECT * FROM NorvoVik.Receipts WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister AND TransferredTime IS NULL;
    SET v_count = (SELECT COUNT(*) FROM Receipts WHERE TransferredTime IS NULL);
    INSERT IGNORE INTO ReceiptRows
        SELECT RR.* FROM NorvoVik.ReceiptRows RR JOIN Receipts R ON R.ReceiptId = RR.ReceiptId WHERE R.TransferredTime IS NULL;
    INSERT IGNORE INTO ReceiptPayments
        SELECT P.* FROM NorvoVik.ReceiptPayments P JOIN Receipts R ON R.ReceiptId = P.ReceiptId WHERE R.TransferredTime IS NULL;
    UPDATE NorvoVik.Receipts T JOIN Receipts H ON H.ReceiptId = T.ReceiptId
    SET T.TransferredTime = v_now, H.TransferredTime = v_now WHERE T.TransferredTime IS NULL;
    CALL SyncOutSessionsHQR();
    CALL SyncLog(p_StoreId, p_CashRegister, 'SyncOut', CONCAT('Receipts sent: ', v_count), 1);
END$$

-- Products, the store's prices and the settings changed at head office since the till's last sync
-- in (everything on its first), written into the till's database; the log lists what was read.
CREATE OR REPLACE PROCEDURE SyncInPOS(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_IsFirstSync BOOLEAN)
BEGIN
    DECLARE v_now DATETIME DEFAULT NOW();
    DECLARE v_from DATETIME;
    DECLARE v_error TEXT;
    DECLARE EXIT HANDLER FOR SQLEXCEPTION
    BEGIN
        GET DIAGNOSTICS CONDITION 1 v_error = MESSAGE_TEXT;
        CALL SyncLog(p_StoreId, p_CashRegister, 'SyncIn', v_error, 0);
        RESIGNAL;
    END;
    SET v_from = IF(p_IsFirstSync, NULL, (SELECT LastSyncInTime FROM SyncInTimes WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister));
    SET v_from = IFNULL(v_from, '1900-01-01');

    INSERT INTO NorvoVik.Styles (StyleId, ProductId, ProductCode, ProductName, Barcode, ColorName, SizeName, ProductFamilyName, VatId)
        SELECT StyleId, ProductId, ProductCode, ProductName, Barcode, ColorName, SizeName, ProductFamilyName, VatId FROM Styles WHERE ModifyTime >= v_from
    ON DUPLICATE KEY UPDATE ProductId = VALUES(ProductId), ProductCode = VALUES(ProductCode), ProductName = VALUES(ProductName),
        Barcode = VALUES(Barcode), ColorName = VALUES(ColorName), SizeName = VALUES(SizeName),
        ProductFamilyName = VALUES(ProductFamilyName), VatId = VALUES(VatId);
    CALL SyncLog(p_StoreId, p_CashRegister, 'SyncIn', (SELECT CONCAT('Styles read: ', COUNT(*), IFNULL(CONCAT(' (', GROUP_CONCAT(StyleId), ')'), ''))
        FROM Styles WHERE ModifyTime >= v_from), 1);

    INSERT INTO NorvoVik.StylePrices (StoreId, StyleId, Price)
        SELECT StoreId, StyleId, Price FROM StylePrices WHERE StoreId = p_StoreId AND ModifyTime >= v_from
    ON DUPLICATE KEY UPDATE Price = VALUES(Price);
    CALL SyncLog(p_StoreId, p_CashRegister, 'SyncIn', (SELECT CONCAT('StylePrices read: ', COUNT(*),
        IFNULL(CONCAT(' (', GROUP_CONCAT(StyleId, ' = ', CAST(Price AS DECIMAL(19,2))), ')'), ''))
        FROM StylePrices WHERE StoreId = p_StoreId AND ModifyTime >= v_from), 1);

    UPDATE NorvoVik.Settings T JOIN Settings H ON H.KeyName = T.KeyName AND H.StoreId <=> T.StoreId AND H.CashRegister <=> T.CashRegister
    SET T.Value = H.Value, T.ModifyTime = v_now
    WHERE IFNULL(H.StoreId, p_StoreId) = p_StoreId AND IFNULL(H.CashRegister, p_CashRegister) = p_CashRegister AND H.ModifyTime >= v_from
        AND T.IdentityUser IS NULL AND T.MachineName IS NULL;
    INSERT INTO NorvoVik.Settings (KeyName, StoreId, CashRegister, Value, CreateTime)
        SELECT H.KeyName, H.StoreId, H.CashRegister, H.Value, v_now FROM Settings H
        WHERE IFNULL(H.StoreId, p_StoreId) = p_StoreId AND IFNULL(H.CashRegister, p_CashRegister) = p_CashRegister AND H.ModifyTime >= v_from
            AND NOT EXISTS (SELECT 1 FROM NorvoVik.Settings T WHERE T.KeyName = H.KeyName AND T.StoreId <=> H.StoreId
                AND T.CashRegister <=> H.CashRegister AND T.IdentityUser IS NULL AND T.MachineName IS NULL);
    CALL SyncLog(p_StoreId, p_CashRegister, 'SyncIn', (SELECT CONCAT('Settings read: ', COUNT(*), IFNULL(CONCAT(' (', GROUP_CONCAT(KeyName), ')'), ''))
        FROM Settings WHERE IFNULL(StoreId, p_StoreId) = p_StoreId AND IFNULL(CashRegister, p_CashRegister) = p_CashRegister AND ModifyTime >= v_from), 1);

    INSERT INTO SyncInTimes (StoreId, CashRegister, LastSyncInTime) VALUES (p_StoreId, p_CashRegister, v_now)
    ON DUPLICATE KEY UPDATE LastSyncInTime = v_now;
END$$

-- The till's database both ways: sync out, then sync in.
CREATE OR REPLACE PROCEDURE SyncDBLevel(IN p_StoreId INT, IN p_CashRegister TINYINT)
BEGIN
    CALL SyncOutPOS(p_StoreId, p_CashRegister);
    CALL SyncInPOS(p_StoreId, p_CashRegister, FALSE);
END$$

-- Sets the till up for the store of that code (the settings window): the till is recorded and its
-- next sync is its first.
CREATE OR REPLACE PROCEDURE SyncInitializeStore(IN p_StoreCode NVARCHAR(10), IN p_CashRegister TINYINT)
BEGIN
    DECLARE v_StoreId INT;
    SELECT StoreId INTO v_StoreId FROM NorvoVik.Stores WHERE Code = p_StoreCode;
    IF v_StoreId IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown store code';
    END IF;
    INSERT IGNORE INTO NorvoVik.CashRegisters (StoreId, CashRegister, Name) VALUES (v_StoreId, p_CashRegister, CONCAT('Till ', p_CashRegister));
    CALL NorvoVik.SettingsSetValue('IsFirstSync', v_StoreId, p_CashRegister, NULL, 'True');
END$$

-- The store's receipts of every till since FromDate, with their rows and payments, that the till
-- does not have yet (a return may name a receipt of another till). The settings window names the
-- store by its code.
CREATE OR REPLACE PROCEDURE SyncDownloadStoreHistory(IN p_StoreId INT, IN p_StoreCode NVARCHAR(10), IN p_CashRegister TINYINT, IN p_FromDate DATETIME)
BEGIN
    DECLARE v_count INT;
    DECLARE v_error TEXT;
    DECLARE EXIT HANDLER FOR SQLEXCEPTION
    BEGIN
        GET DIAGNOSTICS CONDITION 1 v_error = MESSAGE_TEXT;
        CALL SyncLog(p_StoreId, p_CashRegister, 'History', v_error, 0);
        RESIGNAL;
    END;
    IF p_StoreId IS NULL THEN
        SELECT StoreId INTO p_StoreId FROM NorvoVik.Stores WHERE Code = p_StoreCode;
    END IF;
    IF p_StoreId IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown store code';
    END IF;
    INSERT IGNORE INTO NorvoVik.Receipts SELECT * FROM Receipts WHERE StoreId = p_StoreId AND CreateTime >= p_FromDate;
    SET v_count = ROW_COUNT();
    INSERT IGNORE INTO NorvoVik.ReceiptRows
        SELECT RR.* FROM ReceiptRows RR JOIN Receipts R ON R.ReceiptId = RR.ReceiptId WHERE R.StoreId = p_StoreId AND R.CreateTime >= p_FromDate;
    INSERT IGNORE INTO NorvoVik.ReceiptPayments
        SELECT P.* FROM ReceiptPayments P JOIN Receipts R ON R.ReceiptId = P.ReceiptId WHERE R.StoreId = p_StoreId AND R.CreateTime >= p_FromDate;
    CALL SyncLog(p_StoreId, p_CashRegister, 'History', CONCAT('Receipts downloaded: ', v_count), 1);
END$$

-- Runs on the till's database: copies head office's contact with that fiscal code there, and returns
-- 1 when the till has it, 0 when head office does not know it.
CREATE OR REPLACE PROCEDURE NorvoVik.SyncInDownloadContactByFiscalCode(IN p_StoreId INT, IN p_FiscalCode NVARCHAR(20))
BEGIN
    INSERT IGNORE INTO NorvoVik.Contacts SELECT * FROM NorvoVikHQ.Contacts WHERE FiscalCode = p_FiscalCode;
    SET @RETURN_VALUE = (SELECT COUNT(*) > 0 FROM NorvoVik.Contacts WHERE FiscalCode = p_FiscalCode);
END$$

DELIMITER ;
