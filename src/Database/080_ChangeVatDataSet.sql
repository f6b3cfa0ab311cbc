-- ChangeVatDataSet (POSLoadVatsTableAdapter) and the VAT tables other DataSets share: the
-- printer department of each VAT and the VAT rules per country (Countries is in 070_Context.sql).

ALTER TABLE Vats ADD COLUMN IF NOT EXISTS FiscalPrinterDepartment SMALLINT NOT NULL DEFAULT 0;
UPDATE Vats SET FiscalPrinterDepartment = VatId WHERE FiscalPrinterDepartment = 0;

-- A VAT as a country applies it; EIVatExemptionCode is the exemption code of a 0 % rate on
-- electronic invoices.
CREATE TABLE IF NOT EXISTS CountryVats (
    CountryVatId INT NOT NULL PRIMARY KEY,
    CountryId INT NOT NULL,
    VatId INT NOT NULL,
    Name NVARCHAR(100) NOT NULL,
    EIVatExemptionCode NVARCHAR(10) NULL
);
INSERT IGNORE INTO CountryVats (CountryVatId, CountryId, VatId, Name, EIVatExemptionCode) VALUES
    (1, 1, 1, 'IVA 22%', NULL),
    (2, 1, 2, 'IVA 10%', NULL),
    (3, 1, 3, 'IVA 4%', NULL),
    (4, 1, 4, 'Esente art. 10', 'N4');

DELIMITER $$

-- The VAT rates a row of the store's basket can be moved to. Rate is a fraction (0.22).
CREATE OR REPLACE PROCEDURE POSLoadVats(IN StoreId INT)
BEGIN
    SELECT V.VatId, V.Code, V.Name AS VatName, CAST(V.Rate / 100 AS DECIMAL(19,4)) AS Rate, V.FiscalPrinterDepartment,
           C.Name AS Country, CV.CountryVatId, CV.Name AS CountryVatName
    FROM Vats V
    JOIN Stores S ON S.StoreId = StoreId
    LEFT JOIN Countries C ON C.CountryId = S.CountryId
    LEFT JOIN CountryVats CV ON CV.CountryId = S.CountryId AND CV.VatId = V.VatId
    ORDER BY V.Rate DESC, V.VatId;
END$$

DELIMITER ;
