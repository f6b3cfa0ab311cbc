-- The operator closure (menu Operator Closure): what an operator counted in the drawer at the end
-- of the shift, one row per payment type (the cash from its coins and banknotes).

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

DELIMITER ;
