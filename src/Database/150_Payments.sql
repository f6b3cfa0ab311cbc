-- The payment types the payment screen (NewPaymentUserControl) adds to those of
-- 080_CurrencyDivisionsDataSet.sql: the second card terminal (PosApp.PaymentTerminal2), the return
-- vouchers (BR, which also pay back an advance) and the wallets, whose terminals save their
-- payments under these codes (SatispayTerminal EPSTP, ScalapayTerminal EPSCP).
INSERT IGNORE INTO PosPaymentTypes (PosPaymentTypeId, Code, Name, CategoryCode, IsRefundEnabled, IsEnabled) VALUES
    (6, 'CARD2', 'Payment card (terminal 2)', 'EFT', 1, 1),
    (7, 'BR', 'Return voucher', 'VOUCHER', 1, 1),
    (8, 'EPSTP', 'Satispay', 'EFT', 0, 1),
    (9, 'EPSCP', 'Scalapay', 'EFT', 0, 1);
