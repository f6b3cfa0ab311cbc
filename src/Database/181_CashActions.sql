-- The operator closure (menu Operator Closure): what an operator counted in the drawer at the end
-- of the shift, one row per payment type (the cash from its coins and banknotes); and whether the
-- operator's or the till's day is open, read at start from the sessions' day states.

CREATE TABLE IF NOT EXISTS OperatorClosures (
    OperatorClosureId UUID NOT NULL,
    PosPaymentTypeId INT NOT NULL,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    UserId UUID NULL,
    Amount DECIMAL(19,4) NOT NULL,
    CreateTime DATETIME NOT NULL,
    PRIMARY KEY (OperatorClosureId, PosPaymentTypeId)
);

DELIMITER $$

CREATE OR REPLACE PROCEDURE POSOperatorClosureSave(IN p_OperatorClosureId UUID, IN p_StoreId INT, IN p_CashRegister TINYINT,
    IN p_UserId UUID, IN p_PosPaymentTypeId INT, IN p_Amount DECIMAL(19,4))
BEGIN
    INSERT INTO OperatorClosures (OperatorClosureId, PosPaymentTypeId, StoreId, CashRegister, UserId, Amount, CreateTime)
    VALUES (p_OperatorClosureId, p_PosPaymentTypeId, p_StoreId, p_CashRegister, p_UserId, p_Amount, NOW());
END$$

-- The operator's day at the till is open when the last of that date's sessions that changed it
-- opened it ('O'); the operator closure closes it ('C').
CREATE OR REPLACE PROCEDURE POSIsDayOpen(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_UserId UUID, IN p_Date DATETIME)
    SELECT COALESCE((SELECT OperatorDayState = 'O' FROM Sessions WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister
        AND UserId = p_UserId AND OperatorDayState IS NOT NULL AND DATE(CreateTime) = DATE(p_Date) ORDER BY CreateTime DESC LIMIT 1), 0) AS IsDayOpen$$

-- The same for the till's day, which the store day close closes.
CREATE OR REPLACE PROCEDURE POSIsDayOpenForCashRegister(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_Date DATETIME)
    SELECT COALESCE((SELECT CashRegisterDayState = 'O' FROM Sessions WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister
        AND CashRegisterDayState IS NOT NULL AND DATE(CreateTime) = DATE(p_Date) ORDER BY CreateTime DESC LIMIT 1), 0) AS IsDayOpen$$

DELIMITER ;
