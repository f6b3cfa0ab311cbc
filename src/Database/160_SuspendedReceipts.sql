-- Suspended receipts (SuspendedReceiptsUserControl): a till's ticket set aside so that the next
-- client can be served, its rows kept as the ticket's XML (the TicketRows of MainPosDataSet) until
-- the ticket is resumed at the same till.

CREATE TABLE IF NOT EXISTS SuspendedReceipts (
    SuspendedReceiptId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister INT NOT NULL,
    UserId UUID NOT NULL,
    CreateTime DATETIME NOT NULL,
    Quantity DECIMAL(19,4) NOT NULL,
    TotalValue DECIMAL(19,4) NOT NULL,
    TicketRows LONGTEXT NOT NULL
);

DELIMITER $$

CREATE OR REPLACE PROCEDURE POSSuspendReceipt(IN p_StoreId INT, IN p_CashRegister INT, IN p_UserId UUID,
    IN p_Quantity DECIMAL(19,4), IN p_TotalValue DECIMAL(19,4), IN p_TicketRows LONGTEXT)
BEGIN
    INSERT INTO SuspendedReceipts (SuspendedReceiptId, StoreId, CashRegister, UserId, CreateTime, Quantity, TotalValue, TicketRows)
    VALUES (UUID(), p_StoreId, p_CashRegister, p_UserId, NOW(), p_Quantity, p_TotalValue, p_TicketRows);
END$$

-- The till's suspended receipts, newest first, with the user who suspended each.
CREATE OR REPLACE PROCEDURE POSGetSuspendedReceipts(IN p_StoreId INT, IN p_CashRegister INT)
BEGIN
    SELECT R.SuspendedReceiptId, R.CreateTime, U.UserName, R.Quantity, R.TotalValue
    FROM SuspendedReceipts R LEFT JOIN Users U ON U.UserId = R.UserId
    WHERE R.StoreId = p_StoreId AND R.CashRegister = p_CashRegister
    ORDER BY R.CreateTime DESC;
END$$

-- Returns the rows of the suspended receipt and removes it, so that it is resumed only once.
CREATE OR REPLACE PROCEDURE POSResumeSuspendedReceipt(IN p_SuspendedReceiptId UUID)
BEGIN
    SELECT TicketRows FROM SuspendedReceipts WHERE SuspendedReceiptId = p_SuspendedReceiptId;
    DELETE FROM SuspendedReceipts WHERE SuspendedReceiptId = p_SuspendedReceiptId;
END$$

DELIMITER ;
