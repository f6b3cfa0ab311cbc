-- The head office's check of a licence key, which the settings window (SettingsForm) asks through
-- its Central connection. Setting a till up and downloading a store's history run at head office
-- (NorvoVikHQ/010_HeadOffice.sql).

DELIMITER $$

-- Stand-in for the maker's licence register at the head office, which cannot be had: it knows no
-- key, so every key is refused (return value 1: not valid; 0 would be valid, 2 another store's,
-- 3 expired).
CREATE OR REPLACE PROCEDURE POSCheckLicenseKey(IN p_LicenseKey NVARCHAR(100), IN p_StoreId INT)
BEGIN
    SET @RETURN_VALUE = 1;
END$$

DELIMITER ;

-- The Dojo card terminal service and the Cashmatic cash machine that the settings window tries:
-- their stand-ins (stubs/Dojo, stubs/Cashmatic) on this machine.
INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime) VALUES
    ('DojoApiUrl', 1, NULL, 'http://127.0.0.1:18740', 'Address of the Dojo service', NOW()),
    ('DojoApiKey', 1, NULL, 'sk_standin_norvovik', 'Key of this store at the Dojo service', NOW()),
    ('CashmaticAddress', 1, 1, '127.0.0.1:18750', 'Address (host:port) of the Cashmatic cash machine', NOW()),
    ('CashmaticUsername', 1, 1, 'norvovik', 'User of the Cashmatic cash machine', NOW()),
    ('CashmaticPassword', 1, 1, 'cashmatic', 'Password of the Cashmatic cash machine', NOW());
