-- Layouts the screens load by store, type and code (DashboardUserControl: type and code DSH, the
-- sales dashboard); a row for one country wins over the one for all countries (CountryCode NULL).

CREATE TABLE IF NOT EXISTS Layouts (
    LayoutId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    StoreId INT NULL,
    Type NVARCHAR(10) NOT NULL,
    Code NVARCHAR(20) NOT NULL,
    CountryCode NVARCHAR(3) NULL,
    Layout LONGBLOB NOT NULL
);
INSERT IGNORE INTO Layouts (LayoutId, StoreId, Type, Code, CountryCode, Layout) VALUES
    (1, NULL, 'DSH', 'DSH', NULL, CAST('<Dashboard><Parameters><Parameter Name="StoreId" /></Parameters><DataSources><SqlDataSource><CustomSqlQuery Name="Sales by day"><Sql>SELECT CAST(CreateTime AS DATE) AS Day, COUNT(*) AS Receipts, SUM(TotalAmount * TransactionSign) AS Total FROM Receipts WHERE StoreId = @StoreId GROUP BY CAST(CreateTime AS DATE) ORDER BY Day DESC</Sql></CustomSqlQuery></SqlDataSource></DataSources></Dashboard>' AS BINARY));

DELIMITER $$

-- The layout of the store (or of every store) of this type and code: its id and its bytes.
CREATE OR REPLACE PROCEDURE LoadLayout(IN p_StoreId INT, IN p_Type VARCHAR(10), IN p_Code VARCHAR(20), IN p_CountryCode VARCHAR(3))
BEGIN
    SELECT L.LayoutId, L.Layout FROM Layouts L
    WHERE L.Type = p_Type AND L.Code = p_Code AND (L.StoreId = p_StoreId OR L.StoreId IS NULL)
        AND (L.CountryCode = p_CountryCode OR L.CountryCode IS NULL)
    ORDER BY L.StoreId DESC, L.CountryCode DESC
    LIMIT 1;
END$$

DELIMITER ;
