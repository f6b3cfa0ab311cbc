-- The till's cash screens and the contact search. The opening float, the bank deposits and the
-- store expenses are manual money movements (MoneyMovements, MovementType MM) whose Code is their
-- MoneyMovementTypes code: OPENDAYCASH from the safe to the drawer, CHOUT from the drawer to the
-- bank, EXP from the drawer. MoneyMovements is in 080_StoreDayClosesDataSet.sql, FiscalDayCloses
-- in 080_CloseFiscalDayDataSet.sql, the contacts in 080_ContactsEditorDataSet.sql.

-- The contacts the last search found (the search empties it first), for the list of found contacts.
CREATE TABLE IF NOT EXISTS WorkFilteredContacts (
    ContactId UUID NOT NULL PRIMARY KEY,
    FirstName NVARCHAR(100) NULL,
    LastName NVARCHAR(100) NULL,
    FiscalCode NVARCHAR(20) NULL,
    VatCode NVARCHAR(20) NULL,
    City NVARCHAR(100) NULL,
    Tel NVARCHAR(30) NULL,
    Email NVARCHAR(200) NULL,
    CardBarcode NVARCHAR(50) NULL
);

DELIMITER $$

-- Whether today's opening float of the till has been entered.
CREATE OR REPLACE PROCEDURE POSExistsOpenDayCash(IN p_StoreId INT, IN p_CashRegister TINYINT)
BEGIN
    SELECT EXISTS (SELECT 1 FROM MoneyMovements WHERE StoreId = p_StoreId AND CashRegister = p_CashRegister AND MovementType = 'MM'
                   AND Code = 'OPENDAYCASH' AND CreateTime >= CURDATE()) AS ExistsOpenDayCash;
END$$

-- The opening float offered: what the last day close left in the till (setting SafeboxDefaultValue), else 0.
CREATE OR REPLACE PROCEDURE PostOpenDayCashGetNextValue(IN p_StoreId INT, IN p_CashRegister TINYINT)
BEGIN
    SELECT COALESCE((SELECT CAST(REPLACE(S.Value, ',', '.') AS DECIMAL(19,4)) FROM Settings S
                     WHERE S.KeyName = 'SafeboxDefaultValue' AND S.StoreId = p_StoreId AND S.CashRegister = p_CashRegister
                     ORDER BY S.SettingId LIMIT 1), 0) AS Value;
END$$

-- Records a manual money movement of the type coded p_MoneyMovementType between two accounts; the
-- payment type is given by its code or its id.
CREATE OR REPLACE PROCEDURE POSGenerateMoneyMovement_1_9_25(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_UserId UUID,
    IN p_Amount DECIMAL(19,4), IN p_SourceAccountTypeCode NVARCHAR(20), IN p_DestinationAccountTypeCode NVARCHAR(20),
    IN p_MoneyMovementType NVARCHAR(20), IN p_PaymentTypeCode NVARCHAR(20), IN p_PosPaymentTypeId INT, IN p_Notes TEXT)
BEGIN
    INSERT INTO MoneyMovements (MoneyMovementId, StoreId, CashRegister, MovementType, Code, Amount, PaymentTypeCode, PaymentName, Notes,
        MoneyMovementTypeId, SourceAccountTypeCode, DestinationAccountTypeCode, UserId, CreateTime)
    SELECT UUID(), p_StoreId, p_CashRegister, 'MM', p_MoneyMovementType, p_Amount, COALESCE(PT.Code, p_PaymentTypeCode), PT.Name, p_Notes,
           (SELECT MT.MoneyMovementTypeId FROM MoneyMovementTypes MT WHERE MT.Code = p_MoneyMovementType), p_SourceAccountTypeCode,
           p_DestinationAccountTypeCode, p_UserId, NOW()
    FROM (SELECT 1 AS One) X
    LEFT JOIN PosPaymentTypes PT ON PT.Code = p_PaymentTypeCode OR PT.PosPaymentTypeId = p_PosPaymentTypeId
    LIMIT 1;
END$$

-- The till's manual movements of one type that no day close has taken yet, oldest first.
CREATE OR REPLACE PROCEDURE POSMoneyMovementsGetByType(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_Code NVARCHAR(20))
BEGIN
    SELECT MM.MoneyMovementId, MM.CreateTime, MM.Amount, PT.PosPaymentTypeId, COALESCE(MM.PaymentName, PT.Name) AS PaymentName, MM.Notes
    FROM MoneyMovements MM
    LEFT JOIN PosPaymentTypes PT ON PT.Code = MM.PaymentTypeCode
    WHERE MM.StoreId = p_StoreId AND MM.CashRegister = p_CashRegister AND MM.MovementType = 'MM' AND MM.Code = p_Code
      AND MM.StoreDayCloseId IS NULL
    ORDER BY MM.CreateTime;
END$$

-- Changes the amount and payment type of a movement.
CREATE OR REPLACE PROCEDURE POSMoneyMovementsUpdate(IN p_MoneyMovementId UUID, IN p_Amount DECIMAL(19,4), IN p_PosPaymentTypeId INT)
BEGIN
    UPDATE MoneyMovements MM JOIN PosPaymentTypes PT ON PT.PosPaymentTypeId = p_PosPaymentTypeId
    SET MM.Amount = p_Amount, MM.PaymentTypeCode = PT.Code, MM.PaymentName = PT.Name
    WHERE MM.MoneyMovementId = p_MoneyMovementId;
END$$

-- The till's closed fiscal days from p_From to p_To (whole days): the opening float, the sales by
-- cash and by card and the cash counted at the close (the expected cash when none was counted).
CREATE OR REPLACE PROCEDURE POSFiscalDayClosesGetList(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_From DATETIME, IN p_To DATETIME)
BEGIN
    SELECT F.FiscalDayCloseId, F.FiscalDayCloseDate AS Day, F.AppOpenDayCash AS OpenDayCash, F.AppSalesCash AS SalesCash,
           COALESCE(F.AppSalesCreditCardManual, 0) + COALESCE(F.AppSalesCreditCardSella, 0) + COALESCE(F.AppSalesCreditCardUnicredit, 0) AS SalesCreditCard,
           COALESCE(F.AppSalesDebitCardManual, 0) + COALESCE(F.AppSalesDebitCardSella, 0) + COALESCE(F.AppSalesDebitCardUnicredit, 0) AS SalesDebitCard,
           COALESCE(F.RevCloseDayCash, F.AppCloseDayCash) AS CloseDayCash
    FROM FiscalDayCloses F
    WHERE F.StoreId = p_StoreId AND F.CashRegister = p_CashRegister AND F.FiscalDayCloseDate >= DATE(p_From)
      AND F.FiscalDayCloseDate < DATE(p_To) + INTERVAL 1 DAY
    ORDER BY F.FiscalDayCloseDate DESC;
END$$

-- Fills WorkFilteredContacts with the contacts matching every filter given (names and city by
-- their start); p_SearchString matches a part of the name or the whole of a code, phone or e-mail.
-- The filters left NULL match every contact.
CREATE OR REPLACE PROCEDURE POSContactsFilter_1_11_12(IN p_StoreId INT, IN p_FirstName VARCHAR(500), IN p_LastName VARCHAR(500),
    IN p_FiscalCode VARCHAR(500), IN p_City VARCHAR(500), IN p_BirthDate DATE, IN p_Phone VARCHAR(500), IN p_Email VARCHAR(500),
    IN p_FidelityCard VARCHAR(50), IN p_ClientCode VARCHAR(50), IN p_VatCode VARCHAR(500), IN p_SearchString VARCHAR(100),
    IN p_SearchOnCentralDB BIT)
BEGIN
    DELETE FROM WorkFilteredContacts;
    INSERT INTO WorkFilteredContacts (ContactId, FirstName, LastName, FiscalCode, VatCode, City, Tel, Email, CardBarcode)
    SELECT C.ContactId, C.FirstName, C.LastName, C.FiscalCode, C.VatCode, C.City, COALESCE(C.Mobile, C.Tel), C.Email,
           (SELECT MAX(FC.CardBarcode) FROM FidelityCards FC WHERE FC.ContactId = C.ContactId)
    FROM Contacts C
    WHERE (p_FirstName IS NULL OR C.FirstName LIKE CONCAT(p_FirstName, '%'))
      AND (p_LastName IS NULL OR C.LastName LIKE CONCAT(p_LastName, '%'))
      AND (p_FiscalCode IS NULL OR C.FiscalCode = p_FiscalCode)
      AND (p_City IS NULL OR C.City LIKE CONCAT(p_City, '%'))
      AND (p_BirthDate IS NULL OR DATE(C.BirthDate) = p_BirthDate)
      AND (p_Phone IS NULL OR C.Tel = p_Phone OR C.Mobile = p_Phone)
      AND (p_Email IS NULL OR C.Email = p_Email)
      AND (p_FidelityCard IS NULL OR EXISTS (SELECT 1 FROM FidelityCards FC WHERE FC.ContactId = C.ContactId AND FC.CardBarcode = p_FidelityCard))
      AND (p_ClientCode IS NULL OR C.ExternalCode = p_ClientCode OR CAST(C.NumericId AS CHAR) = p_ClientCode)
      AND (p_VatCode IS NULL OR C.VatCode = p_VatCode)
      AND (p_SearchString IS NULL OR CONCAT_WS(' ', C.LastName, C.FirstName) LIKE CONCAT('%', p_SearchString, '%')
           OR CONCAT_WS(' ', C.FirstName, C.LastName) LIKE CONCAT('%', p_SearchString, '%') OR C.FiscalCode = p_SearchString
           OR C.VatCode = p_SearchString OR C.Mobile = p_SearchString OR C.Tel = p_SearchString OR C.Email = p_SearchString)
    ORDER BY C.LastName, C.FirstName
    LIMIT 500;
END$$

DELIMITER ;
