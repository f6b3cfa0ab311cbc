-- The reports' side of the database (src/Reports): the invoice of a receipt, as IposInvoiceReport and
-- TempClinicalGlassesInvoiceReport read it (header, rows, VAT totals) and save it (Invoices with its
-- PDF, InvoiceRows per VAT). Receipts are in 080_MainPosDataSet.sql, orders and prescriptions in
-- 080_ReservationsDataSet.sql, Invoices in 080_StoreDayClosesDataSet.sql. Amounts are as the receipt
-- holds them (positive); a refund's invoice is a credit note (DocumentType CN), a sale's an invoice (I).

ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS SourceCompanyId INT NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS PaymentTypeId INT NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS Notes NVARCHAR(500) NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS GrossValueVatExcluded DECIMAL(19,4) NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS DiscountValue DECIMAL(19,4) NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS VatValue DECIMAL(19,4) NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS CurrencyId NVARCHAR(3) NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS PdfDocument LONGBLOB NULL;
ALTER TABLE Invoices ADD COLUMN IF NOT EXISTS CreateTime DATETIME NULL;

DELIMITER $$

-- The three result sets of a receipt's invoice: ReportHeader, ReportRows, ReportVatValues.
-- A receipt invoiced before keeps its invoice's number, date and type; otherwise the number is the
-- next of the store's documents of that type in the current year, dated now. VAT is worked out per
-- rate on the rows' totals: VAT excluded = ROUND(VAT included / (1 + rate), 2). With ForOrder the
-- header's Notes carry the order the receipt belongs to, and each row its order row (OrderDetailId,
-- RowType) through ReceiptRows.ParentOrderDetailId. The rows carry their subfamily's goods
-- classification ('' when it has none), which tax free forms of France need.
CREATE OR REPLACE PROCEDURE POSReceiptInvoiceGetReport(IN StoreId INT, IN CashRegister INT, IN ReceiptId UUID, IN ForOrder BOOLEAN)
BEGIN
    DECLARE v_Type NVARCHAR(2);
    DECLARE v_Number NVARCHAR(50);
    DECLARE v_Date DATETIME;
    DECLARE v_Gross, v_Discount, v_Vat, v_Net DECIMAL(19,4);

    SELECT I.DocumentType, I.InvoiceNumber, I.InvoiceDate INTO v_Type, v_Number, v_Date
    FROM (SELECT NULL AS Nothing) N
    LEFT JOIN Invoices I ON I.InvoiceId = (SELECT I2.InvoiceId FROM Invoices I2 WHERE I2.ReceiptId = ReceiptId ORDER BY I2.CreateTime LIMIT 1);
    IF v_Number IS NULL THEN
        SET v_Type = (SELECT IF(R.TransactionSign < 0, 'CN', 'I') FROM Receipts R WHERE R.ReceiptId = ReceiptId);
        SET v_Date = NOW();
        SET v_Number = (SELECT CAST(COALESCE(MAX(CAST(I.InvoiceNumber AS UNSIGNED)), 0) + 1 AS CHAR)
                        FROM Invoices I WHERE I.StoreId = StoreId AND I.DocumentType = v_Type AND YEAR(I.InvoiceDate) = YEAR(v_Date));
    END IF;

    DROP TEMPORARY TABLE IF EXISTS InvoiceReportVats;
    CREATE TEMPORARY TABLE InvoiceReportVats AS
        SELECT T.VatId, T.VatDescription, T.Rate, T.NetValueVatIncluded,
               ROUND(T.NetValueVatIncluded / (1 + T.Rate), 2) AS NetValueVatExcluded,
               ROUND(T.GrossValueVatIncluded / (1 + T.Rate), 2) AS GrossValueVatExcluded
        FROM (SELECT RR.VatId, MAX(V.Name) AS VatDescription, CAST(COALESCE(MAX(V.Rate), MAX(RR.VatRate), 0) / 100 AS DECIMAL(9,4)) AS Rate,
                     SUM(RR.NetRowValueVatIncluded) AS NetValueVatIncluded, SUM(RR.GrossPrice * RR.Quantity) AS GrossValueVatIncluded
              FROM ReceiptRows RR LEFT JOIN Vats V ON V.VatId = RR.VatId
              WHERE RR.ReceiptId = ReceiptId
              GROUP BY RR.VatId) T;
    SELECT SUM(V.GrossValueVatExcluded), SUM(V.GrossValueVatExcluded - V.NetValueVatExcluded),
           SUM(V.NetValueVatIncluded - V.NetValueVatExcluded), SUM(V.NetValueVatIncluded)
    INTO v_Gross, v_Discount, v_Vat, v_Net
    FROM InvoiceReportVats V;

    SELECT R.ReceiptId, R.ReceiptNumber, R.CreateTime AS ReceiptDate, R.CashRegister,
           v_Number AS DocumentNumber, v_Date AS DocumentDate, v_Type AS DocumentType,
           C.CompanyNumber AS SourceCompanyId, P.PosPaymentTypeId, PT.Code AS PosPaymentTypeCode, PT.Name AS PaymentLine1,
           CAST(NULL AS CHAR(1)) AS PaymentLine3, R.ContactId, S.CurrencyId,
           IF(ForOrder, (SELECT CONCAT(O.OrderNumber, ' - ', DATE_FORMAT(O.CreateTime, '%d/%m/%Y')) FROM Orders O WHERE O.OrderId = R.OrderId), NULL) AS Notes,
           v_Gross AS TotalGrossValueVatExcluded, v_Discount AS TotalDiscountValue, v_Vat AS TotalVatValue, v_Net AS TotalNetValueVatIncluded,
           TRIM(CONCAT(COALESCE(K.FirstName, ''), ' ', COALESCE(K.LastName, ''))) AS ClientName,
           TRIM(CONCAT_WS(' ', K.StreetName, K.StreetNumber)) AS ClientAddressLine1,
           TRIM(CONCAT_WS(' ', K.PostalCode, K.City)) AS ClientAddressLine2,
           COALESCE(NULLIF(K.VatCode, ''), K.FiscalCode) AS ClientFiscalInfo, K.NumericId AS ClientNumericId,
           K.ExternalCode AS ClientExternalCode, K.BirthDate AS ClientBirthDate, KC.ISOCode2 AS ClientCountryCode,
           S.Name AS StoreName, S.AddressLine1 AS StoreAddressLine1, S.AddressLine2 AS StoreAddressLine2, C.Logo AS CompanyHeaderImage
    FROM Receipts R
    JOIN Stores S ON S.StoreId = R.StoreId
    JOIN Companies C ON C.CompanyId = S.CompanyId
    LEFT JOIN ReceiptPayments P ON P.ReceiptPaymentId =
        (SELECT P2.ReceiptPaymentId FROM ReceiptPayments P2 WHERE P2.ReceiptId = R.ReceiptId ORDER BY P2.Amount DESC LIMIT 1)
    LEFT JOIN PosPaymentTypes PT ON PT.PosPaymentTypeId = P.PosPaymentTypeId
    LEFT JOIN Contacts K ON K.ContactId = R.ContactId
    LEFT JOIN Countries KC ON KC.CountryId = K.CountryId
    WHERE R.ReceiptId = ReceiptId AND R.StoreId = StoreId;

    SELECT IF(ForOrder, OD.OrderDetailId, NULL) AS OrderDetailId, IF(ForOrder, OD.RowType, NULL) AS RowType,
           RR.RowIndex AS GroupRow, S.ProductName AS GroupName, S.ProductId AS Product, S.ProductCode, S.ProductName,
           S.ProductSubfamilyCode AS ProductSubfamily, RR.Quantity, S.UnitOfMeasure, COALESCE(S.DecimalPlaces, 0) AS UnitOfMeasureDecimalPlaces,
           RR.GrossPrice AS GrossUnitValueVatIncluded,
           CAST(IF(RR.GrossPrice = 0, 0, RR.TotalDiscountValue / RR.GrossPrice) AS DECIMAL(9,4)) AS Discount,
           RR.NetRowValueVatIncluded, ROUND(RR.NetRowValueVatIncluded / (1 + V.Rate), 2) AS NetRowValueVatExcluded,
           V.Rate AS VatRate, VT.Code AS VatCode, COALESCE(PS.GoodsClassification, '') AS GoodsClassification
    FROM ReceiptRows RR
    JOIN Styles S ON S.StyleId = RR.StyleId
    LEFT JOIN ProductSubfamilies PS ON PS.Code = S.ProductSubfamilyCode
    JOIN InvoiceReportVats V ON V.VatId <=> RR.VatId
    LEFT JOIN Vats VT ON VT.VatId = RR.VatId
    LEFT JOIN OrderDetails OD ON OD.OrderDetailId = RR.ParentOrderDetailId
    WHERE RR.ReceiptId = ReceiptId
    ORDER BY RR.RowIndex;

    SELECT ROW_NUMBER() OVER (ORDER BY V.VatId) AS RowNumber, V.VatId, V.VatDescription, V.Rate,
           V.NetValueVatExcluded, V.NetValueVatIncluded - V.NetValueVatExcluded AS VatValue, V.NetValueVatIncluded
    FROM InvoiceReportVats V
    ORDER BY V.VatId;

    DROP TEMPORARY TABLE IF EXISTS InvoiceReportVats;
END$$

-- The invoice of a receipt (see POSReceiptInvoiceGetReport).
CREATE OR REPLACE PROCEDURE POSReceiptInvoiceGetReportHeaderAndRows(IN StoreId INT, IN CashRegister INT, IN ReceiptId UUID)
BEGIN
    CALL POSReceiptInvoiceGetReport(StoreId, CashRegister, ReceiptId, FALSE);
END$$

-- The invoice of a receipt that belongs to a client order, with the order and its rows.
CREATE OR REPLACE PROCEDURE POSReceiptInvoiceGetReportOrderHeaderAndRows(IN StoreId INT, IN CashRegister INT, IN ReceiptId UUID)
BEGIN
    CALL POSReceiptInvoiceGetReport(StoreId, CashRegister, ReceiptId, TRUE);
END$$

-- Records an invoice (its totals and PDF) and returns its new InvoiceId.
CREATE OR REPLACE PROCEDURE POSInvoicesSaveHeader_1_10_30(IN StoreId INT, IN InvoiceNumber NVARCHAR(50), IN InvoiceDate DATETIME,
    IN DocumentType NVARCHAR(2), IN SourceCompanyId INT, IN PaymentTypeId INT, IN Notes NVARCHAR(500),
    IN GrossValueVatExcluded DECIMAL(19,4), IN DiscountValue DECIMAL(19,4), IN VatValue DECIMAL(19,4), IN NetValueVatIncluded DECIMAL(19,4),
    IN CurrencyId NVARCHAR(3), IN ReceiptId UUID, IN ContactId UUID, IN PdfDocument LONGBLOB)
BEGIN
    DECLARE v_InvoiceId UUID DEFAULT UUID();
    INSERT INTO Invoices (InvoiceId, StoreId, InvoiceNumber, InvoiceDate, DocumentType, ReceiptId, ContactId, NetValueVatIncluded,
                          SourceCompanyId, PaymentTypeId, Notes, GrossValueVatExcluded, DiscountValue, VatValue, CurrencyId, PdfDocument, CreateTime)
    VALUES (v_InvoiceId, StoreId, InvoiceNumber, InvoiceDate, DocumentType, ReceiptId, ContactId, NetValueVatIncluded,
            SourceCompanyId, PaymentTypeId, Notes, GrossValueVatExcluded, DiscountValue, VatValue, CurrencyId, PdfDocument, NOW());
    SELECT v_InvoiceId AS InvoiceId;
END$$

-- One VAT total of an invoice.
CREATE OR REPLACE PROCEDURE POSInvoicesSaveRows_1_10_30(IN StoreId INT, IN InvoiceId UUID, IN NetValueVatExcluded DECIMAL(19,4),
    IN VatId INT, IN VatRate DECIMAL(19,4), IN VatValue DECIMAL(19,4), IN NetValueVatIncluded DECIMAL(19,4))
BEGIN
    INSERT INTO InvoiceRows (InvoiceId, VatId, VatRate, NetValueVatExcluded, VatValue, NetValueVatIncluded)
    VALUES (InvoiceId, VatId, VatRate, NetValueVatExcluded, VatValue, NetValueVatIncluded);
END$$

DELIMITER ;
