-- Sync (src/Sync/DataSync.cs): a command head office queued for this till (its queue is in
-- src/Database/NorvoVikHQ/), run in this database; a command for another one names it in its text.

DELIMITER $$

CREATE OR REPLACE PROCEDURE ExecuteUpdateCommand(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_UpdateCommandId INT,
    IN p_CommandText TEXT, IN p_DatabaseName NVARCHAR(128))
    EXECUTE IMMEDIATE p_CommandText$$

DELIMITER ;

-- Store 1 syncs with head office (the HQRSync connection), as its other services are on.
INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime) VALUES
    ('IsSyncEnabled', 1, NULL, 'True', 'The till syncs with the store server and head office', NOW());
