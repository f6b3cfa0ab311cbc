-- ContactsEditorDataSet (CountriesTableAdapter, FidelityCardTypesTableAdapter) and the contact
-- tables the fidelity DataSet reads too: contacts, their fidelity cards and the card types.

CREATE TABLE IF NOT EXISTS Contacts (
    ContactId UUID NOT NULL PRIMARY KEY,
    CreateTime DATETIME NOT NULL,
    CreateStoreId INT NULL,
    FirstName NVARCHAR(100) NULL,
    LastName NVARCHAR(100) NULL,
    FiscalCode NVARCHAR(20) NULL,
    VatCode NVARCHAR(20) NULL,
    Email NVARCHAR(200) NULL,
    IsEmailVerified BIT NOT NULL DEFAULT 0,
    Tel NVARCHAR(30) NULL,
    Mobile NVARCHAR(30) NULL,
    Fax NVARCHAR(30) NULL,
    StreetName NVARCHAR(200) NULL,
    StreetNumber NVARCHAR(20) NULL,
    ApartmentNumber NVARCHAR(20) NULL,
    PostalCode NVARCHAR(20) NULL,
    City NVARCHAR(100) NULL,
    RegionCode NVARCHAR(10) NULL,
    CountryId INT NULL,
    RestrictedTrafficZone BIT NULL,
    Lift BIT NULL,
    NumericId INT NULL,
    ExternalCode NVARCHAR(50) NULL,
    BirthDate DATETIME NULL,
    BirthCity NVARCHAR(100) NULL,
    Gender NVARCHAR(1) NULL,
    FacebookId NVARCHAR(100) NULL,
    Notes TEXT NULL,
    LastPurchaseDate DATETIME NULL,
    DefaultDeliveryAlternativeAddressId INT NULL,
    PublicAdministrationActivationDate DATETIME NULL,
    PublicAdministrationCode NVARCHAR(20) NULL,
    CountryVatId INT NULL,
    IsLegalPerson BIT NULL,
    AuthMarketingAnalysis BIT NULL,
    AuthMarketingNotifications BIT NULL,
    AuthSensitiveData BIT NULL,
    AuthThirdPartiesAnalysis BIT NULL,
    FidelityCustomerId NVARCHAR(50) NULL,
    PaymentTypeId INT NULL,
    EIDestinationCode NVARCHAR(10) NULL,
    BirthDateChild1 DATETIME NULL,
    BirthDateChild2 DATETIME NULL,
    BirthDateChild3 DATETIME NULL,
    PrivacySignTime DATETIME NULL
);

-- A kind of fidelity card. Prefix is how its barcodes start; RepositoryType names the system that
-- keeps the points (IPOS for this program's own tables). CompanyId is the company's number, NULL
-- for every company.
CREATE TABLE IF NOT EXISTS FidelityCardTypes (
    FidelityCardTypeId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(20) NULL,
    Name NVARCHAR(100) NOT NULL,
    Prefix NVARCHAR(20) NULL,
    IsDefault BIT NOT NULL DEFAULT 0,
    RepositoryType NVARCHAR(10) NULL,
    IsVirtualCard BIT NULL,
    VoucherGeneratorId INT NULL,
    VoucherValue DECIMAL(19,4) NULL,
    CompanyId INT NULL,
    IsEnabled BIT NOT NULL DEFAULT 1,
    SpendAmountForPoint DECIMAL(19,4) NOT NULL DEFAULT 1,
    Discount DECIMAL(19,4) NOT NULL DEFAULT 0,
    DiscountedItemsPointsMultiplier DECIMAL(19,4) NOT NULL DEFAULT 1,
    MaxAllowedPointsPerSeason INT NULL,
    UseRegularPricesForPoints BIT NULL,
    IsDynamicFidelityLevel BIT NULL
);
INSERT IGNORE INTO FidelityCardTypes (FidelityCardTypeId, Code, Name, Prefix, IsDefault, RepositoryType, IsVirtualCard, VoucherGeneratorId,
    VoucherValue, CompanyId, IsEnabled, SpendAmountForPoint, Discount, DiscountedItemsPointsMultiplier) VALUES
    (1, 'STD', 'Fidelity card', '2900', 1, 'IPOS', NULL, 2, NULL, NULL, 1, 1.0000, 0.0000, 1.0000);

-- A contact's fidelity card. FidelityRedemptionType is how its points are spent (DSC discount). A
-- card that is not IsEnabled is inactive; a blocked one gains no points.
CREATE TABLE IF NOT EXISTS FidelityCards (
    FidelityCardId UUID NOT NULL PRIMARY KEY,
    ContactId UUID NOT NULL,
    CardBarcode NVARCHAR(50) NOT NULL UNIQUE,
    FidelityCardTypeId INT NOT NULL,
    FidelityRedemptionType NVARCHAR(10) NULL,
    IsEnabled BIT NOT NULL DEFAULT 1,
    IsBlocked BIT NOT NULL DEFAULT 0,
    ActivationStoreId INT NULL,
    CreateTime DATETIME NULL
);
