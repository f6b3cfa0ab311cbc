-- The jobs of the settings window (SettingsForm): setting a till up for a store, downloading a
-- store's history, and the head office's check of a licence key.

DELIMITER $$

-- Sets the till up for the store of that code: the till is recorded and its next sync is its first.
CREATE OR REPLACE PROCEDURE SyncInitializeStore(IN p_StoreCode NVARCHAR(10), IN p_CashRegister TINYINT)
BEGIN
    DECLARE v_StoreId INT;
    SELECT StoreId INTO v_StoreId FROM Stores WHERE Code = p_StoreCode;
    IF v_StoreId IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown store code';
    END IF;
    INSERT IGNORE INTO CashRegisters (StoreId, CashRegister, Name) VALUES (v_StoreId, p_CashRegister, CONCAT('Till ', p_CashRegister));
    CALL SettingsSetValue('IsFirstSync', v_StoreId, p_CashRegister, NULL, 'True');
END$$

-- The store's receipts since p_FromDate for the till (the store by id, or by code when no id is
-- given). Store server and head office share this database, so the history is already here: the
-- download is logged with the number of receipts it covers.
CREATE OR REPLACE PROCEDURE SyncDownloadStoreHistory(IN p_StoreId INT, IN p_StoreCode NVARCHAR(10), IN p_CashRegister TINYINT, IN p_FromDate DATETIME)
BEGIN
    DECLARE v_StoreId INT DEFAULT COALESCE(p_StoreId, (SELECT StoreId FROM Stores WHERE Code = p_StoreCode));
    IF v_StoreId IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown store code';
    END IF;
    INSERT INTO ApplicationLog (StoreId, CashRegister, ApplicationLogType, Text, IsOk, `LocalTime`, ServerTime)
    SELECT v_StoreId, p_CashRegister, 'SYNC', CONCAT('Store history since ', DATE(p_FromDate), ': ', COUNT(*), ' receipts'), 1, NOW(), NOW()
    FROM Receipts WHERE StoreId = v_StoreId AND CreateTime >= p_FromDate;
END$$

-- Stand-in for the maker's licence register at the head office, which cannot be had: it knows no
-- key, so every key is refused (return value 1: not valid; 0 would be valid, 2 another store's,
-- 3 expired).
CREATE OR REPLACE PROCEDURE POSCheckLicenseKey(IN p_LicenseKey NVARCHAR(100), IN p_StoreId INT)
BEGIN
    SET @RETURN_VALUE = 1;
END$$

DELIMITER ;
