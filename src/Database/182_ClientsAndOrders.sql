-- Reservations and client orders of the main window: a basket reserved for a client
-- (an order of type RES whose stock is set aside), its cancel and its use in a sale, a client order
-- created from the stock viewer (type CLI), the actions the till takes on an order (RA1 advance,
-- RVS balance) and their commit with the receipt. Tables in 080_ReservationsDataSet.sql.

DELIMITER $$

-- A new reservation of the store's basket: its header and its pending balance action (RVS for the
-- whole value), which the client order screen takes to the payment. Returns the new order id.
CREATE OR REPLACE PROCEDURE ReserveProductSetNewReservation_1_8_12(IN p_StoreId INT, IN p_CashRegister INT, IN p_CreateUserId UUID,
    IN p_ContactId UUID, IN p_ExpireTime DATETIME, IN p_NetValueVatIncluded DECIMAL(19,4))
BEGIN
    DECLARE v_OrderId UUID DEFAULT UUID();
    DECLARE v_Number INT;
    SELECT COALESCE(MAX(OrderNumber), 0) + 1 INTO v_Number FROM Orders;
    INSERT INTO Orders (OrderId, StoreId, CashRegister, OrderNumber, OrderTypeCode, OrderStateCode, ContactId, CreateTime, ModifyTime,
        ExpiryTime, NetValueVatIncluded, LastActionIndex, PosAllowAddProducts, PosAllowModifyContact)
    VALUES (v_OrderId, p_StoreId, p_CashRegister, v_Number, 'RES', 'NUV', p_ContactId, NOW(), NOW(), p_ExpireTime, p_NetValueVatIncluded, 0, 0, 0);
    INSERT INTO OrderActions (OrderActionId, OrderId, ActionIndex, ActionType, Amount, CreateTime)
    VALUES (UUID(), v_OrderId, 0, 'RVS', p_NetValueVatIncluded, NOW());
    SELECT v_OrderId AS ClientOrderId;
END$$

CREATE OR REPLACE PROCEDURE ReserveProductSetNewReservationRow_1_10(IN p_ClientOrderId UUID, IN p_StyleId INT, IN p_Quantity DECIMAL(19,4),
    IN p_GrossUnitValueVatIncluded DECIMAL(19,4), IN p_DiscountValue DECIMAL(19,4), IN p_SN VARCHAR(100), IN p_VatId INT,
    IN p_VatRate DECIMAL(19,4), IN p_OrderDetailRowNumber INT)
BEGIN
    INSERT INTO OrderDetails (OrderDetailId, OrderId, RowNumber, RowType, SaleState, PrintType, StyleId, Quantity, GrossUnitValueVatIncluded,
        OriginalPrice, DiscountValue, NetRowValueVatIncluded, VatId, Notes)
    VALUES (UUID(), p_ClientOrderId, p_OrderDetailRowNumber, 'PRD', 6, 'F', p_StyleId, p_Quantity, p_GrossUnitValueVatIncluded,
        p_GrossUnitValueVatIncluded, COALESCE(p_DiscountValue, 0), p_GrossUnitValueVatIncluded * p_Quantity - COALESCE(p_DiscountValue, 0), p_VatId, p_SN);
END$$

-- The stock of a reservation's rows: a new reservation sets it aside (it leaves the store's stock),
-- a reservation cancelled or sold gives it back (the sale then takes it as any sale does).
CREATE OR REPLACE PROCEDURE ReserveProductGenerateMovement_1_10(IN p_StoreId INT, IN p_CashRegister INT, IN p_SuspendedReceiptId UUID,
    IN p_IsNewReservation BOOLEAN)
BEGIN
    INSERT INTO Stocks (StoreId, StyleId, Quantity)
    SELECT p_StoreId, D.StyleId, SUM(D.Quantity) * CASE WHEN p_IsNewReservation THEN -1 ELSE 1 END
    FROM OrderDetails D JOIN Styles S ON S.StyleId = D.StyleId
    WHERE D.OrderId = p_SuspendedReceiptId AND COALESCE(S.IsInventoriable, 1) = 1
    GROUP BY D.StyleId
    ON DUPLICATE KEY UPDATE Quantity = Stocks.Quantity + VALUES(Quantity);
END$$

-- The same movement as the reservations list calls it on a cancel.
CREATE OR REPLACE PROCEDURE ReserveProductGenerateMovement_1_8_12(IN p_StoreId INT, IN p_CashRegister INT, IN p_SuspendedReceiptId UUID,
    IN p_IsNewReservation BOOLEAN)
BEGIN
    CALL ReserveProductGenerateMovement_1_10(p_StoreId, p_CashRegister, p_SuspendedReceiptId, p_IsNewReservation);
END$$

CREATE OR REPLACE PROCEDURE ReserveProductDeleteReservation_1_8_12(IN p_ClientOrderId UUID)
BEGIN
    UPDATE Orders SET OrderStateCode = 'CAN', ModifyTime = NOW() WHERE OrderId = p_ClientOrderId;
END$$

-- A reservation sold is closed (CHI): the list then refuses to load it again.
CREATE OR REPLACE PROCEDURE ReserveProductMarkAsUsed(IN p_ClientOrderId UUID)
BEGIN
    UPDATE Orders SET OrderStateCode = 'CHI', ModifyTime = NOW() WHERE OrderId = p_ClientOrderId;
END$$

-- A client order of one style, to come from the destination store: one row at the store's price,
-- no action yet (the client order screen offers the advance and the balance). Returns its number.
CREATE OR REPLACE PROCEDURE POSCreateClientOrder(IN p_StoreId INT, IN p_CashRegister INT, IN p_DestinationStoreId INT, IN p_StyleId INT,
    IN p_ContactId UUID, IN p_SalesmanId UUID)
BEGIN
    DECLARE v_OrderId UUID DEFAULT UUID();
    DECLARE v_Number INT;
    DECLARE v_Price DECIMAL(19,4);
    SELECT COALESCE(MAX(OrderNumber), 0) + 1 INTO v_Number FROM Orders;
    SELECT COALESCE((SELECT Price FROM StylePrices WHERE StoreId = p_StoreId AND StyleId = p_StyleId), 0) INTO v_Price;
    INSERT INTO Orders (OrderId, StoreId, CashRegister, OrderNumber, OrderTypeCode, OrderStateCode, ContactId, CreateTime, ModifyTime,
        NetValueVatIncluded, LastActionIndex, PosAllowAddProducts, PosAllowModifyContact, Barcode)
    VALUES (v_OrderId, p_StoreId, p_CashRegister, v_Number, 'CLI', 'NUV', p_ContactId, NOW(), NOW(), v_Price, -1, 0, 0, CAST(v_Number AS CHAR));
    INSERT INTO OrderDetails (OrderDetailId, OrderId, RowNumber, RowType, SaleState, PrintType, OperationType, StyleId, Quantity,
        GrossUnitValueVatIncluded, OriginalPrice, DiscountValue, NetRowValueVatIncluded, VatId, Notes)
    SELECT UUID(), v_OrderId, 1, 'PRD', 12, 'F', CONCAT('FROM ', p_DestinationStoreId), S.StyleId, 1, v_Price, v_Price, 0, v_Price,
           COALESCE(S.VatId, 1), CAST(p_SalesmanId AS CHAR)
    FROM Styles S WHERE S.StyleId = p_StyleId;
    SET @RETURN_VALUE = v_Number;
END$$

-- An action the till takes on an order: RA1 an advance of VoucherValue, RVS the balance (the value
-- less the advance paid, VoucherValue). It becomes the order's latest action. An advance above what
-- is left to pay is refused (IsOk 0, MaxAccountAmount what is left).
CREATE OR REPLACE PROCEDURE POSOrdersCreateOrderAction_1_14_5(IN p_StoreId INT, IN p_CashRegister INT, IN p_OrderId UUID,
    IN p_ActionType NVARCHAR(10), IN p_VoucherValue DECIMAL(19,4), IN p_CreateUserId UUID, OUT p_MaxAccountAmount DECIMAL(19,4), OUT p_IsOk BOOLEAN)
BEGIN
    DECLARE v_Left DECIMAL(19,4);
    DECLARE v_Index INT;
    SELECT COALESCE(NetValueVatIncluded, 0) - COALESCE(AdvancePayedValue, 0), LastActionIndex + 1 INTO v_Left, v_Index FROM Orders WHERE OrderId = p_OrderId;
    SET p_MaxAccountAmount = v_Left;
    SET p_IsOk = NOT (p_ActionType = 'RA1' AND p_VoucherValue > v_Left);
    IF p_IsOk THEN
        INSERT INTO OrderActions (OrderActionId, OrderId, ActionIndex, ActionType, Amount, VoucherValue, CreateTime)
        VALUES (UUID(), p_OrderId, v_Index, p_ActionType, CASE WHEN p_ActionType = 'RVS' THEN v_Left ELSE p_VoucherValue END, p_VoucherValue, NOW());
        UPDATE Orders SET LastActionIndex = v_Index, ModifyTime = NOW() WHERE OrderId = p_OrderId;
    END IF;
END$$

-- The action paid (or, for a carrier request, shipped) is done: an advance adds to what the client
-- paid (LAV), a balance closes the order with its rows delivered (CHI).
CREATE OR REPLACE PROCEDURE POSCommitOrderSale_1_10_3(IN p_StoreId INT, IN p_CashRegister INT, IN p_OrderId UUID, IN p_OrderActionId UUID,
    IN p_ReceiptId UUID, IN p_TrackingNumber NVARCHAR(50), IN p_CarrierId INT, IN p_ExternalCarrierId NVARCHAR(50), IN p_ExternalCarrierName NVARCHAR(100))
BEGIN
    DECLARE v_Type NVARCHAR(10);
    DECLARE v_Amount DECIMAL(19,4);
    SELECT ActionType, Amount INTO v_Type, v_Amount FROM OrderActions WHERE OrderActionId = p_OrderActionId AND OrderId = p_OrderId;
    UPDATE OrderActions SET ActionState = 1 WHERE OrderActionId = p_OrderActionId;
    IF v_Type = 'RA1' THEN
        UPDATE Orders SET AdvancePayedValue = COALESCE(AdvancePayedValue, 0) + v_Amount, OrderStateCode = 'LAV', ModifyTime = NOW() WHERE OrderId = p_OrderId;
    ELSEIF v_Type = 'RVS' THEN
        UPDATE Orders SET OrderStateCode = 'CHI', OrderSaleState = 2, ModifyTime = NOW() WHERE OrderId = p_OrderId;
        UPDATE OrderDetails SET DeliveredQuantity = Quantity, SaleState = 2, CloseTime = NOW() WHERE OrderId = p_OrderId;
    ELSEIF p_TrackingNumber IS NOT NULL THEN
        UPDATE Orders SET TrackingNumber = p_TrackingNumber, ModifyTime = NOW() WHERE OrderId = p_OrderId;
    END IF;
END$$

DELIMITER ;
