-- ReservationsDataSet (OrderHeaders, OrderActions, OrderRows, OrderDiscounts, ReserveProductGetClientInfo,
-- ReserveProductGetClientReservations, POSClientOrdersReportGetClinicalStatus table adapters): client
-- orders and reservations, the actions taken on them, their rows and discounts.

-- An order or a reservation (OrderTypeCode RES). OrderStateCode: NUV new, LAV advance received,
-- REC received, PAY paid, DEL delivered, CAN cancelled. LastActionIndex is the index of its latest
-- action in OrderActions.
CREATE TABLE IF NOT EXISTS Orders (
    OrderId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NULL,
    OrderNumber INT NOT NULL,
    Barcode NVARCHAR(50) NULL,
    OrderTypeCode NVARCHAR(10) NULL,
    OrderStateCode NVARCHAR(10) NOT NULL DEFAULT 'NUV',
    OrderSaleState INT NULL,
    ContactId UUID NULL,
    CreateTime DATETIME NOT NULL,
    ModifyTime DATETIME NULL,
    ExpiryTime DATETIME NULL,
    NetValueVatIncluded DECIMAL(19,4) NULL,
    AdvanceRequiredValue DECIMAL(19,4) NULL,
    AdvancePayedValue DECIMAL(19,4) NULL,
    PrescriptionType NVARCHAR(10) NULL,
    TrackingNumber NVARCHAR(50) NULL,
    LastActionIndex INT NOT NULL DEFAULT 0,
    PosAllowAddProducts BIT NULL,
    PosAllowModifyContact BIT NULL
);

-- What the till is asked to do with an order (RA1 advance, RVS balance, ENB delivery, CHN change,
-- ...), in order of ActionIndex. ActionState 0 is pending.
CREATE TABLE IF NOT EXISTS OrderActions (
    OrderActionId UUID NOT NULL PRIMARY KEY,
    OrderId UUID NOT NULL,
    ActionIndex INT NOT NULL,
    ActionType NVARCHAR(10) NOT NULL,
    ActionState INT NOT NULL DEFAULT 0,
    Amount DECIMAL(19,4) NOT NULL DEFAULT 0,
    VoucherValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    Description NVARCHAR(200) NULL,
    PaymentTypeCode NVARCHAR(20) NULL,
    CreateTime DATETIME NULL
);

-- The rows of an order. PrintType F rows are printed on the receipt; RowType GL marks spectacle
-- lenses; ItemTemplateId names the item template (XPO's OrderDetails).
CREATE TABLE IF NOT EXISTS OrderDetails (
    OrderDetailId UUID NOT NULL PRIMARY KEY,
    OrderId UUID NOT NULL,
    ParentOrderDetailId UUID NULL,
    RowNumber INT NOT NULL,
    RowType NVARCHAR(10) NOT NULL,
    SaleState INT NOT NULL DEFAULT 0,
    PrintType NVARCHAR(1) NOT NULL DEFAULT 'F',
    OperationType NVARCHAR(10) NULL,
    StyleId INT NOT NULL,
    ItemTemplateId INT NULL,
    Quantity DECIMAL(19,4) NOT NULL,
    DeliveredQuantity DECIMAL(19,4) NULL,
    WorkApprovedQuantity DECIMAL(19,4) NULL,
    ApproveTime DATETIME NULL,
    CloseTime DATETIME NULL,
    GrossUnitValueVatIncluded DECIMAL(19,4) NULL,
    OriginalPrice DECIMAL(19,4) NULL,
    DiscountValue DECIMAL(19,4) NULL,
    NetRowValueVatIncluded DECIMAL(19,4) NULL,
    VatId INT NULL,
    MovementId UUID NULL,
    ReceiptNumber INT NULL,
    ReceiptFiscalNumber INT NULL,
    ZReportNumber INT NULL,
    FiscalPrinterSN NVARCHAR(50) NULL,
    ReturnProductCashRegister TINYINT NULL,
    ReturnProductTicketDate DATETIME NULL,
    ReturnProductReasonId INT NULL,
    ReturnProductInvoiceNumber NVARCHAR(50) NULL,
    InvoiceContactId UUID NULL,
    Notes TEXT NULL
);

-- The discounts of an order's rows, each recorded by the action (ActionIndex) that gave it.
CREATE TABLE IF NOT EXISTS OrderDiscounts (
    OrderDetailId UUID NOT NULL,
    ActionIndex INT NOT NULL DEFAULT 0,
    DiscountCauseId INT NOT NULL,
    PromotionId INT NULL,
    DiscountValue DECIMAL(19,4) NOT NULL
);

-- The prescription behind a spectacle-lens row: sphere, cylinder, axis, addition and prism of the
-- right (R_) and left (L_) eye.
CREATE TABLE IF NOT EXISTS OrderClinicalStatus (
    OrderDetailId UUID NOT NULL PRIMARY KEY,
    GlassesType NVARCHAR(50) NULL,
    R_SPHERE DECIMAL(19,4) NULL, R_CYLINDER DECIMAL(19,4) NULL, R_AXIS DECIMAL(19,4) NULL,
    R_ADD DECIMAL(19,4) NULL, R_PRISM1 DECIMAL(19,4) NULL, R_AxisP DECIMAL(19,4) NULL,
    L_SPHERE DECIMAL(19,4) NULL, L_CYLINDER DECIMAL(19,4) NULL, L_AXIS DECIMAL(19,4) NULL,
    L_ADD DECIMAL(19,4) NULL, L_PRISM1 DECIMAL(19,4) NULL, L_AxisP DECIMAL(19,4) NULL
);

DELIMITER $$

-- The prescriptions of an order's rows.
CREATE OR REPLACE PROCEDURE POSClientOrdersReportGetClinicalStatus(IN OrderId UUID)
BEGIN
    SELECT CS.OrderDetailId, CS.GlassesType, CS.R_SPHERE, CS.R_CYLINDER, CS.R_AXIS, CS.R_ADD, CS.R_PRISM1, CS.R_AxisP,
           CS.L_SPHERE, CS.L_CYLINDER, CS.L_AXIS, CS.L_ADD, CS.L_PRISM1, CS.L_AxisP
    FROM OrderClinicalStatus CS
    JOIN OrderDetails OD ON OD.OrderDetailId = CS.OrderDetailId
    WHERE OD.OrderId = OrderId
    ORDER BY OD.RowNumber;
END$$

-- The name, phone and e-mail a reservation is made under.
CREATE OR REPLACE PROCEDURE ReserveProductGetClientInfo(IN ContactId UUID)
BEGIN
    SELECT TRIM(CONCAT(COALESCE(C.FirstName, ''), ' ', COALESCE(C.LastName, ''))) AS ClientName,
           COALESCE(C.Mobile, C.Tel) AS Tel, C.Email
    FROM Contacts C
    WHERE C.ContactId = ContactId;
END$$

-- The store's reservations, newest first, with their client and latest action.
CREATE OR REPLACE PROCEDURE ReserveProductGetClientReservations(IN StoreId INT)
BEGIN
    SELECT O.OrderId AS ClientOrderId, COALESCE(O.Barcode, CAST(O.OrderNumber AS CHAR(20))) AS Barcode, O.CreateTime AS OrderDate,
           O.ExpiryTime, O.ContactId,
           TRIM(CONCAT(COALESCE(C.FirstName, ''), ' ', COALESCE(C.LastName, ''))) AS ClientName,
           COALESCE(C.Mobile, C.Tel) AS ClientPhone, O.OrderStateCode AS OrderState, O.OrderStateCode,
           COALESCE((SELECT OA.ActionType FROM OrderActions OA WHERE OA.OrderId = O.OrderId AND OA.ActionIndex = O.LastActionIndex LIMIT 1), '') AS ActionDescription,
           O.NetValueVatIncluded AS TotalOrderValue, O.AdvanceRequiredValue, O.AdvancePayedValue, O.PrescriptionType, O.TrackingNumber,
           COALESCE(O.ModifyTime, O.CreateTime) AS ModifyTime
    FROM Orders O
    JOIN Contacts C ON C.ContactId = O.ContactId
    WHERE O.StoreId = StoreId AND O.OrderTypeCode = 'RES'
    ORDER BY O.CreateTime DESC;
END$$

DELIMITER ;
