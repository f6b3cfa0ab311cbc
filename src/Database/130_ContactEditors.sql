-- The contact editors: the clusters contacts belong to (ContactClustersUserControl) and the outside
-- e-mail verification service the editors ask to verify a new contact's address.

-- A group of contacts the promotions can aim at (Promotions.ContactClusterId).
CREATE TABLE IF NOT EXISTS ContactClusters (
    ContactClusterId INT NOT NULL PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS ContactClusterContacts (
    ContactId UUID NOT NULL,
    ContactClusterId INT NOT NULL,
    PRIMARY KEY (ContactId, ContactClusterId)
);

INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime)
SELECT 'EmailVerificationService', NULL, NULL, 'Enabled', 'Specifies if the Email Verification Service is enabled', NOW()
WHERE NOT EXISTS (SELECT 1 FROM Settings WHERE KeyName = 'EmailVerificationService' AND StoreId IS NULL);

INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime)
SELECT 'EmailVerificationServiceUrl', NULL, NULL, 'http://127.0.0.1:18710/', 'Address of the outside e-mail verification service', NOW()
WHERE NOT EXISTS (SELECT 1 FROM Settings WHERE KeyName = 'EmailVerificationServiceUrl' AND StoreId IS NULL);

-- The welcome voucher a new contact of store 1 is issued and sent.
INSERT IGNORE INTO VoucherGenerators (VoucherGeneratorId, Code, Name, IsolationLevel, CodeAssignmentMode, RedemptionType, MinValue, `MaxValue`, ValidityDays) VALUES
    (3, 'WEL', 'Welcome voucher', 'STORE', NULL, 'FIN', 5, 5, 30);
INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime)
SELECT 'WelcomeVoucherGeneratorId', 1, NULL, '3', 'Voucher generator of welcome vouchers; empty for none', NOW()
WHERE NOT EXISTS (SELECT 1 FROM Settings WHERE KeyName = 'WelcomeVoucherGeneratorId' AND StoreId = 1);
