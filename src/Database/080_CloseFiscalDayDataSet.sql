-- CloseFiscalDayDataSet (POSFiscalDayClosesGetReportHeadersTableAdapter): the printed report of a
-- fiscal day close, the amounts the program recorded (App...) beside those counted (Rev...).
-- ReasonDifference is why the counted amounts differ from the recorded ones.

ALTER TABLE Stores ADD COLUMN IF NOT EXISTS AddressLine1 NVARCHAR(200) NULL;
ALTER TABLE Stores ADD COLUMN IF NOT EXISTS AddressLine2 NVARCHAR(200) NULL;

CREATE TABLE IF NOT EXISTS FiscalDayCloses (
    FiscalDayCloseId UUID NOT NULL PRIMARY KEY,
    StoreId INT NOT NULL,
    CashRegister TINYINT NOT NULL,
    FiscalDayCloseDate DATETIME NOT NULL,
    AppOpenDayCash DECIMAL(19,4) NULL,
    AppSalesCash DECIMAL(19,4) NULL,
    RevSalesCash DECIMAL(19,4) NULL,
    AppSalesCheck DECIMAL(19,4) NULL,
    AppSalesTicket DECIMAL(19,4) NULL,
    AppSalesCreditCardManual DECIMAL(19,4) NULL,
    AppSalesDebitCardManual DECIMAL(19,4) NULL,
    AppSalesCreditCardSella DECIMAL(19,4) NULL,
    AppSalesDebitCardSella DECIMAL(19,4) NULL,
    AppSalesCreditCardUnicredit DECIMAL(19,4) NULL,
    AppSalesDebitCardUnicredit DECIMAL(19,4) NULL,
    AppDepositsCash DECIMAL(19,4) NULL,
    AppDepositsCheck DECIMAL(19,4) NULL,
    AppDepositsTicket DECIMAL(19,4) NULL,
    AppExpensesCash DECIMAL(19,4) NULL,
    AppCloseDayCash DECIMAL(19,4) NULL,
    RevCloseDayCash DECIMAL(19,4) NULL,
    AppCloseDayCheck DECIMAL(19,4) NULL,
    RevCloseDayCheck DECIMAL(19,4) NULL,
    AppCloseDayTicket DECIMAL(19,4) NULL,
    RevCloseDayTicket DECIMAL(19,4) NULL,
    AppFiscalDepartmentVatRate1 DECIMAL(19,4) NULL,
    AppFiscalDepartmentVatRate2 DECIMAL(19,4) NULL,
    AppFiscalDepartmentVatRate3 DECIMAL(19,4) NULL,
    AppFiscalDepartmentVatRate4 DECIMAL(19,4) NULL,
    AppFiscalDepartmentValue1 DECIMAL(19,4) NULL,
    AppFiscalDepartmentValue2 DECIMAL(19,4) NULL,
    AppFiscalDepartmentValue3 DECIMAL(19,4) NULL,
    AppFiscalDepartmentValue4 DECIMAL(19,4) NULL,
    RevFiscalDepartmentValue1 DECIMAL(19,4) NULL,
    RevFiscalDepartmentValue2 DECIMAL(19,4) NULL,
    RevFiscalDepartmentValue3 DECIMAL(19,4) NULL,
    RevFiscalDepartmentValue4 DECIMAL(19,4) NULL,
    AppRefundsCash DECIMAL(19,4) NULL,
    AppRefundsTicket DECIMAL(19,4) NULL,
    AppRefundsTotal DECIMAL(19,4) NULL,
    RevRefundsTotal DECIMAL(19,4) NULL,
    AppRedeemedVouchers DECIMAL(19,4) NULL,
    ReasonDifference NVARCHAR(200) NULL
);

DELIMITER $$

-- The close with its store's name, address and company logo.
CREATE OR REPLACE PROCEDURE POSFiscalDayClosesGetReportHeaders(IN FiscalDayCloseId UUID)
BEGIN
    SELECT F.FiscalDayCloseId, F.FiscalDayCloseDate, S.Name AS StoreName, S.AddressLine1 AS StoreAddressLine1,
           S.AddressLine2 AS StoreAddressLine2, C.Logo AS DocumentHeaderImage,
           F.AppOpenDayCash, F.AppSalesCash, F.RevSalesCash, F.AppSalesCheck, F.AppSalesTicket, F.AppSalesCreditCardManual,
           F.AppSalesDebitCardManual, F.AppSalesCreditCardSella, F.AppSalesDebitCardSella, F.AppSalesCreditCardUnicredit,
           F.AppSalesDebitCardUnicredit, F.AppDepositsCash, F.AppDepositsCheck, F.AppDepositsTicket, F.AppExpensesCash,
           F.AppCloseDayCash, F.RevCloseDayCash, F.AppCloseDayCheck, F.RevCloseDayCheck, F.AppCloseDayTicket, F.RevCloseDayTicket,
           F.AppFiscalDepartmentVatRate1, F.AppFiscalDepartmentVatRate2, F.AppFiscalDepartmentVatRate3, F.AppFiscalDepartmentVatRate4,
           F.AppFiscalDepartmentValue1, F.AppFiscalDepartmentValue2, F.AppFiscalDepartmentValue3, F.AppFiscalDepartmentValue4,
           F.RevFiscalDepartmentValue1, F.RevFiscalDepartmentValue2, F.RevFiscalDepartmentValue3, F.RevFiscalDepartmentValue4
    FROM FiscalDayCloses F
    JOIN Stores S ON S.StoreId = F.StoreId
    JOIN Companies C ON C.CompanyId = S.CompanyId
    WHERE F.FiscalDayCloseId = FiscalDayCloseId;
END$$

DELIMITER ;
