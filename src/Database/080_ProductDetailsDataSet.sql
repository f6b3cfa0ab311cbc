-- ProductDetailsDataSet (POSGetProductDetailsTableAdapter) and the product catalogue the other
-- DataSets join: one row per style (a product in one colour and size) with its barcode, and the
-- stock of each store.

CREATE TABLE IF NOT EXISTS Styles (
    StyleId INT NOT NULL PRIMARY KEY,
    ProductId NVARCHAR(20) NOT NULL,
    ProductCode NVARCHAR(50) NOT NULL,
    ProductName NVARCHAR(200) NOT NULL,
    Description NVARCHAR(500) NULL,
    Barcode NVARCHAR(50) NULL,
    ColorName NVARCHAR(50) NULL,
    SizeName NVARCHAR(20) NULL,
    LinkageName NVARCHAR(50) NULL,
    ProductFamilyName NVARCHAR(100) NULL,
    ProductSubfamilyCode NVARCHAR(20) NULL,
    ImageIcon LONGBLOB NULL,
    VatId INT NULL,
    UnitOfMeasure NVARCHAR(20) NULL,
    UnitOfMeasureCode NVARCHAR(10) NULL,
    DecimalPlaces INT NULL,
    WeightInGrams DECIMAL(19,4) NULL,
    MedicalDevice BIT NULL,
    FiscalExpenseTypeId INT NULL,
    FiscalExpenseTypeCode NVARCHAR(50) NULL,
    IsInventoriable BIT NULL,
    AllowSendToHealthInsuranceCard BIT NULL,
    HasLotteryCode BIT NULL,
    HasLotNumber BIT NULL,
    UsageInstructions TEXT NULL,
    CompositionExtended TEXT NULL
);

CREATE TABLE IF NOT EXISTS Stocks (
    StoreId INT NOT NULL,
    StyleId INT NOT NULL,
    Quantity DECIMAL(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (StoreId, StyleId)
);

DELIMITER $$

-- The styles of a product (a QR code of an electronic invoice names products by ProductId), with
-- their price and stock in the store (StylePrices is in 150_Products.sql).
CREATE OR REPLACE PROCEDURE POSGetProductDetails(IN ProductId NVARCHAR(20), IN StoreId INT)
BEGIN
    SELECT S.StyleId, S.ProductId, S.Barcode, S.ProductCode, S.ProductName, S.ColorName, S.SizeName, P.Price,
           CAST(COALESCE(K.Quantity, 0) AS DECIMAL(19,4)) AS AvailableStockQuantity
    FROM Styles S
    LEFT JOIN StylePrices P ON P.StoreId = StoreId AND P.StyleId = S.StyleId
    LEFT JOIN Stocks K ON K.StoreId = StoreId AND K.StyleId = S.StyleId
    WHERE S.ProductId = ProductId AND S.Barcode IS NOT NULL
    ORDER BY S.StyleId;
END$$

DELIMITER ;
