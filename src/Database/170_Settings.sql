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
