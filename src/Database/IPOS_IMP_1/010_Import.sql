-- The import database IPOS_IMP_1, which the back office imports documents from: the till hands it
-- each finished receipt (ExportDocTestateBis, called by MainPosForm.TryNotifyFinishedReceipt on the
-- till's connection as [IPOS_IMP_1].[dbo].ExportDocTestateBis). It reads the till's database NorvoVik.

-- Document headers to import, one per receipt.
CREATE TABLE IF NOT EXISTS DocTestate (
    ReceiptId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    ReceiptNumber INT NOT NULL,
    ReceiptType NVARCHAR(20) NULL,
    TransactionSign INT NOT NULL,
    TotalAmount DECIMAL(19,4) NOT NULL,
    CreateTime DATETIME NOT NULL,
    ExportTime DATETIME NOT NULL
);

DELIMITER $$

CREATE OR REPLACE PROCEDURE ExportDocTestateBis(IN p_ReceiptId UUID)
    INSERT IGNORE INTO DocTestate
        SELECT ReceiptId, StoreId, CashRegister, ReceiptNumber, ReceiptType, TransactionSign, TotalAmount, CreateTime, NOW()
        FROM NorvoVik.Receipts WHERE ReceiptId = p_ReceiptId$$

DELIMITER ;
