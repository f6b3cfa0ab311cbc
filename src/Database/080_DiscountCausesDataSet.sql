-- DiscountCausesDataSet (DiscountCausesGetInfoTableAdapter): the reasons a cashier gives for a
-- manual discount, per company. DiscountType P is a percentage, V a value; MaxDiscount caps a
-- percentage (fraction) and MaxValoricDiscount a value.

CREATE TABLE IF NOT EXISTS DiscountCauses (
    DiscountCauseId INT NOT NULL PRIMARY KEY,
    CompanyId UUID NOT NULL,
    Code NVARCHAR(20) NULL,
    Name NVARCHAR(100) NOT NULL,
    DiscountType NVARCHAR(10) NOT NULL,
    IsFixedDiscount BIT NOT NULL DEFAULT 0,
    MaxDiscount DECIMAL(19,4) NOT NULL DEFAULT 1,
    MaxValoricDiscount DECIMAL(19,4) NULL,
    ApplyOnlyOnRegularPrices BIT NULL,
    IsEnabled BIT NOT NULL DEFAULT 1
);
INSERT IGNORE INTO DiscountCauses (DiscountCauseId, CompanyId, Code, Name, DiscountType, IsFixedDiscount, MaxDiscount, MaxValoricDiscount, ApplyOnlyOnRegularPrices, IsEnabled) VALUES
    (1, '6f1c2a9e-0000-4000-8000-000000000001', 'GEN', 'Discount', 'P', 0, 1.0000, NULL, 0, 1),
    (2, '6f1c2a9e-0000-4000-8000-000000000001', 'DAM', 'Damaged item', 'P', 0, 0.5000, NULL, 0, 1),
    (3, '6f1c2a9e-0000-4000-8000-000000000001', 'VAL', 'Value discount', 'V', 0, 1.0000, 50.0000, 0, 1),
    (4, '6f1c2a9e-0000-4000-8000-000000000001', 'PTS', 'Fidelity points', 'V', 1, 1.0000, NULL, 0, 1);
