-- The program's database, in MariaDB's dialect (reached through the SQL Server replacement in
-- stubs/SqlServer): companies, stores, tills, users and VAT rates, with the rows a first start needs.
-- uniqueidentifier columns are UUID, bit columns BOOLEAN.

CREATE TABLE Companies (
    CompanyId UUID NOT NULL PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL,
    VatNumber NVARCHAR(20) NULL,
    Logo LONGBLOB NULL
);

CREATE TABLE Stores (
    StoreId INT NOT NULL PRIMARY KEY,
    CompanyId UUID NOT NULL,
    Code NVARCHAR(10) NOT NULL,
    Name NVARCHAR(100) NOT NULL,
    CountryId INT NOT NULL
);

CREATE TABLE CashRegisters (
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    PRIMARY KEY (StoreId, CashRegister)
);

CREATE TABLE Users (
    UserId UUID NOT NULL PRIMARY KEY,
    UserCode INT NOT NULL,
    UserName NVARCHAR(50) NOT NULL UNIQUE,
    PasswordHash CHAR(64) NOT NULL,
    IsActive BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE Vats (
    VatId INT NOT NULL PRIMARY KEY,
    Code NVARCHAR(10) NOT NULL,
    Rate DECIMAL(5,2) NOT NULL,
    Name NVARCHAR(50) NOT NULL
);

INSERT INTO Companies (CompanyId, Name, VatNumber) VALUES
    ('6f1c2a9e-0000-4000-8000-000000000001', 'NorvoVik Retail', '01234567890');
INSERT INTO Stores (StoreId, CompanyId, Code, Name, CountryId) VALUES
    (1, '6f1c2a9e-0000-4000-8000-000000000001', '001', 'Main store', 1);
INSERT INTO CashRegisters (StoreId, CashRegister, Name) VALUES
    (1, 1, 'Till 1');
-- User admin, password admin (SHA-256 in hexadecimal, as the login checks it).
INSERT INTO Users (UserId, UserCode, UserName, PasswordHash, IsActive) VALUES
    ('6f1c2a9e-0000-4000-8000-000000000100', 1, 'admin', '8c6976e5b5410415bde908bd4dee15dfb167a9c873fc4bb8a81f6f2ab448a918', 1);
INSERT INTO Vats (VatId, Code, Rate, Name) VALUES
    (1, 'A', 22.00, 'Standard'),
    (2, 'B', 10.00, 'Reduced'),
    (3, 'C', 4.00, 'Super reduced'),
    (4, 'E', 0.00, 'Exempt');
