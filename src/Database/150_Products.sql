-- The product screens: search (ProductsFilter, ProductsFinder, AdvancedFilter), stock by store
-- (VisualizeStock) and a product's movements (ReturnProduct); the store prices the details show,
-- and the products of a first start. Styles and Stocks are in 080_ProductDetailsDataSet.sql.

-- The selling price of a style in a store, VAT included.
CREATE TABLE IF NOT EXISTS StylePrices (
    StoreId INT NOT NULL,
    StyleId INT NOT NULL,
    Price DECIMAL(19,4) NOT NULL,
    PRIMARY KEY (StoreId, StyleId)
);

-- The products the last search of a till found, which the finder lists.
CREATE TABLE IF NOT EXISTS WorkFilteredProducts (
    StoreId INT NOT NULL,
    CashRegister INT NOT NULL,
    ProductId NVARCHAR(20) NOT NULL,
    PRIMARY KEY (StoreId, CashRegister, ProductId)
);

INSERT IGNORE INTO Styles (StyleId, ProductId, ProductCode, ProductName, Barcode, ColorName, SizeName, ProductFamilyName, VatId, IsInventoriable) VALUES
    (1001, 'TS100', 'TS100', 'Cotton T-shirt', '8001000000016', 'White', 'S', 'Shirts', 1, 1),
    (1002, 'TS100', 'TS100', 'Cotton T-shirt', '8001000000023', 'White', 'M', 'Shirts', 1, 1),
    (1003, 'TS100', 'TS100', 'Cotton T-shirt', '8001000000030', 'White', 'L', 'Shirts', 1, 1),
    (1004, 'JE200', 'JE200', 'Slim jeans', '8001000000047', 'Blue', '44', 'Trousers', 1, 1),
    (1005, 'JE200', 'JE200', 'Slim jeans', '8001000000054', 'Blue', '46', 'Trousers', 1, 1),
    (1006, 'BK300', 'BK300', 'City guide', '8001000000061', NULL, NULL, 'Books', 3, 1);
INSERT IGNORE INTO StylePrices (StoreId, StyleId, Price) VALUES
    (1, 1001, 19.90), (1, 1002, 19.90), (1, 1003, 19.90), (1, 1004, 49.90), (1, 1005, 49.90), (1, 1006, 12.00);
INSERT IGNORE INTO Stocks (StoreId, StyleId, Quantity) VALUES
    (1, 1001, 5), (1, 1002, 8), (1, 1003, 3), (1, 1004, 4), (1, 1005, 2), (1, 1006, 10);

DELIMITER $$

-- A product named by its code, or a style by its barcode (then StyleId is set).
CREATE OR REPLACE PROCEDURE POSProductsGetByKey(IN p_Key NVARCHAR(50))
BEGIN
    SELECT ProductId, CASE WHEN Barcode = p_Key THEN StyleId END AS StyleId
    FROM Styles
    WHERE ProductCode = p_Key OR Barcode = p_Key
    ORDER BY Barcode = p_Key DESC
    LIMIT 1;
END$$

-- Keeps for the till the products whose code starts with Code and whose name and family hold
-- Description and ProductFamily (a NULL filter takes all), and returns how many.
CREATE OR REPLACE PROCEDURE POSProductsFilter(IN p_StoreId INT, IN p_CashRegister INT, IN p_Code NVARCHAR(50),
    IN p_Description NVARCHAR(200), IN p_ProductFamily NVARCHAR(100))
BEGIN
    DELETE FROM WorkFilteredProducts WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;
    INSERT INTO WorkFilteredProducts (StoreId, CashRegister, ProductId)
    SELECT DISTINCT p_StoreId, p_CashRegister, ProductId
    FROM Styles
    WHERE (p_Code IS NULL OR ProductCode LIKE CONCAT(p_Code, '%') OR Barcode = p_Code)
      AND (p_Description IS NULL OR ProductName LIKE CONCAT('%', p_Description, '%') OR Description LIKE CONCAT('%', p_Description, '%'))
      AND (p_ProductFamily IS NULL OR ProductFamilyName LIKE CONCAT('%', p_ProductFamily, '%'));
    SELECT COUNT(*) FROM WorkFilteredProducts WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister;
END$$

-- The products of the till's last search, with their lowest price and stock in the store.
CREATE OR REPLACE PROCEDURE POSProductsFinderGetProducts(IN p_StoreId INT, IN p_CashRegister INT)
BEGIN
    SELECT S.ProductId, MIN(S.ProductCode) AS ProductCode, MIN(S.ProductName) AS ProductName,
           MIN(S.ProductFamilyName) AS ProductFamilyName, MIN(P.Price) AS Price,
           CAST(COALESCE(SUM(K.Quantity), 0) AS DECIMAL(19,4)) AS StockQuantity
    FROM WorkFilteredProducts W
    JOIN Styles S ON S.ProductId = W.ProductId
    LEFT JOIN StylePrices P ON P.StoreId = W.StoreId AND P.StyleId = S.StyleId
    LEFT JOIN Stocks K ON K.StoreId = W.StoreId AND K.StyleId = S.StyleId
    WHERE W.StoreId = p_StoreId AND W.CashRegister = p_CashRegister
    GROUP BY S.ProductId
    ORDER BY MIN(S.ProductCode);
END$$

-- What a scanned text that is no known code may be: styles (PRD: Code the barcode, Key the
-- product) and fidelity cards (CNT: Code and Key the card barcode) whose codes or names hold it.
CREATE OR REPLACE PROCEDURE POSAdvancedFilter(IN p_Text NVARCHAR(100))
BEGIN
    SELECT 'PRD' AS Type, S.Barcode AS Code, S.ProductId AS `Key`, CONCAT_WS(' ', S.ProductName, S.ColorName, S.SizeName) AS Name
    FROM Styles S
    WHERE S.Barcode IS NOT NULL
      AND (S.Barcode LIKE CONCAT('%', p_Text, '%') OR S.ProductCode LIKE CONCAT('%', p_Text, '%') OR S.ProductName LIKE CONCAT('%', p_Text, '%'))
    UNION ALL
    SELECT 'CNT', F.CardBarcode, F.CardBarcode, CONCAT_WS(' ', C.LastName, C.FirstName)
    FROM FidelityCards F
    JOIN Contacts C ON C.ContactId = F.ContactId
    WHERE F.IsEnabled = 1
      AND (F.CardBarcode LIKE CONCAT('%', p_Text, '%') OR C.LastName LIKE CONCAT('%', p_Text, '%') OR C.FirstName LIKE CONCAT('%', p_Text, '%'))
    ORDER BY Type DESC, Name;
END$$

-- The stock of a style in each store that keeps it.
CREATE OR REPLACE PROCEDURE POSGetStyleStockByStore(IN p_StyleId INT)
BEGIN
    SELECT T.StoreId, T.Code AS StoreCode, T.Name AS StoreName, S.ProductCode, S.ColorName, S.SizeName, K.Quantity
    FROM Stocks K
    JOIN Stores T ON T.StoreId = K.StoreId
    JOIN Styles S ON S.StyleId = K.StyleId
    WHERE K.StyleId = p_StyleId
    ORDER BY T.Code, T.StoreId;
END$$

-- The receipt rows of a product's styles in the store, newest first; refunds count negative.
CREATE OR REPLACE PROCEDURE POSGetProductMovements(IN p_ProductId NVARCHAR(20), IN p_StoreId INT)
BEGIN
    SELECT R.CreateTime, R.CashRegister, R.ReceiptNumber, S.Barcode, S.ColorName, S.SizeName,
           RR.Quantity * R.TransactionSign AS Quantity, RR.NetRowValueVatIncluded * R.TransactionSign AS Value
    FROM ReceiptRows RR
    JOIN Receipts R ON R.ReceiptId = RR.ReceiptId
    JOIN Styles S ON S.StyleId = RR.StyleId
    WHERE S.ProductId = p_ProductId AND R.StoreId = p_StoreId
    ORDER BY R.CreateTime DESC, R.ReceiptNumber DESC;
END$$

DELIMITER ;
