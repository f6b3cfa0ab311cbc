-- DailyArticleSalesDataSet (DailySalesGetReportHeadersAndRowsTableAdapter): the articles a till sold
-- on one day, with what is left in the store. Receipts are in 080_MainPosDataSet.sql, Styles and
-- Stocks in 080_ProductDetailsDataSet.sql.

DELIMITER $$

CREATE OR REPLACE PROCEDURE DailySalesGetReportHeadersAndRows(IN StoreId INT, IN CashRegister TINYINT, IN p_Day DATETIME)
BEGIN
    SELECT ST.Code AS StoreCode, ST.Name AS StoreName, S.ProductFamilyName AS ProductFamily, S.ProductCode,
           COALESCE(S.Description, S.ProductName) AS Description, S.ColorName, S.SizeName, S.LinkageName,
           CAST(SUM(RR.Quantity * R.TransactionSign) AS DECIMAL(19,4)) AS Quantity,
           CAST(COALESCE(MAX(K.Quantity), 0) AS DECIMAL(19,4)) AS StoreAvailableStockQuantity
    FROM Receipts R
    JOIN ReceiptRows RR ON RR.ReceiptId = R.ReceiptId
    JOIN Styles S ON S.StyleId = RR.StyleId
    JOIN Stores ST ON ST.StoreId = R.StoreId
    LEFT JOIN Stocks K ON K.StoreId = R.StoreId AND K.StyleId = RR.StyleId
    WHERE R.StoreId = StoreId AND (CashRegister IS NULL OR R.CashRegister = CashRegister)
      AND R.CreateTime >= CAST(p_Day AS DATE) AND R.CreateTime < CAST(p_Day AS DATE) + INTERVAL 1 DAY
    GROUP BY ST.Code, ST.Name, S.ProductFamilyName, S.ProductCode, S.Description, S.ProductName, S.ColorName, S.SizeName, S.LinkageName
    ORDER BY S.ProductFamilyName, S.ProductCode, S.ColorName, S.SizeName;
END$$

DELIMITER ;
