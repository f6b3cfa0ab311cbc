-- The tile menu of the sale screen (TileMenuUserControl): categories of product tiles and the products
-- (by barcode) of each. Category -1 holds the products that sell vouchers (a generator's StyleId).

CREATE TABLE IF NOT EXISTS TileMenuCategories (
    TileMenuCategoryId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL,
    ColorName NVARCHAR(30) NULL
);
INSERT IGNORE INTO TileMenuCategories (TileMenuCategoryId, Name, ColorName) VALUES (1, 'Favourites', 'SteelBlue');

-- IsMultiUseStoreCredit tiles are offered on returns, IsMultiUseGiftCard tiles on an empty sale.
CREATE TABLE IF NOT EXISTS TileMenuStyles (
    TileMenuCategoryId INT NOT NULL,
    Barcode NVARCHAR(50) NOT NULL,
    IsMultiUseStoreCredit BOOLEAN NOT NULL DEFAULT 0,
    IsMultiUseGiftCard BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (TileMenuCategoryId, Barcode)
);

DELIMITER $$

CREATE OR REPLACE PROCEDURE POSTileMenuGetGategories()
BEGIN
    SELECT C.TileMenuCategoryId, C.Name, C.ColorName FROM TileMenuCategories C
    UNION ALL
    SELECT -1, 'Vouchers', 'DarkOrange' FROM DUAL WHERE EXISTS (SELECT 1 FROM TileMenuStyles T WHERE T.TileMenuCategoryId = -1)
    ORDER BY TileMenuCategoryId;
END$$

-- The tiles of a category, with the voucher generator of a voucher product.
CREATE OR REPLACE PROCEDURE POSTileMenuGetStyles(IN p_TileMenuCategoryId INT, IN p_StoreId INT)
BEGIN
    SELECT T.TileMenuCategoryId, S.Barcode, COALESCE(G.Name, S.ProductName) AS ProductName, S.ImageIcon,
        CAST(NULL AS DECIMAL(19,4)) AS NetUnitValueVatIncluded, COALESCE(C.ColorName, 'DarkOrange') AS ColorName,
        T.IsMultiUseStoreCredit, T.IsMultiUseGiftCard, G.VoucherGeneratorId
    FROM TileMenuStyles T JOIN Styles S ON S.Barcode = T.Barcode
    LEFT JOIN TileMenuCategories C ON C.TileMenuCategoryId = T.TileMenuCategoryId
    LEFT JOIN VoucherGenerators G ON G.StyleId = S.StyleId
    WHERE T.TileMenuCategoryId = p_TileMenuCategoryId;
END$$

CREATE OR REPLACE PROCEDURE POSTileMenuCategoriesAddNewCategory(IN p_TileCategoryName VARCHAR(100), IN p_TileColorName VARCHAR(30))
BEGIN
    INSERT INTO TileMenuCategories (Name, ColorName) VALUES (p_TileCategoryName, p_TileColorName);
END$$

CREATE OR REPLACE PROCEDURE POSTileMenuCategoryDeleteCategory(IN p_TileMenuCategoryId INT)
BEGIN
    DELETE FROM TileMenuStyles WHERE TileMenuCategoryId = p_TileMenuCategoryId;
    DELETE FROM TileMenuCategories WHERE TileMenuCategoryId = p_TileMenuCategoryId;
END$$

-- Adds the product of the barcode to the category; an unknown barcode is refused.
CREATE OR REPLACE PROCEDURE POSTileMenuStylesAddNewStyle(IN p_TileMenuCategoryId INT, IN p_Barcode VARCHAR(50))
BEGIN
    IF NOT EXISTS (SELECT 1 FROM Styles S WHERE S.Barcode = p_Barcode) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Barcode not found';
    END IF;
    INSERT IGNORE INTO TileMenuStyles (TileMenuCategoryId, Barcode) VALUES (p_TileMenuCategoryId, p_Barcode);
END$$

CREATE OR REPLACE PROCEDURE POSTileMenuStylesDeleteStyle(IN p_TileMenuCategoryId INT, IN p_Barcode VARCHAR(50))
BEGIN
    DELETE FROM TileMenuStyles WHERE TileMenuCategoryId = p_TileMenuCategoryId AND Barcode = p_Barcode;
END$$

DELIMITER ;
