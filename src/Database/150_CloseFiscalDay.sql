-- CloseFiscalDayDataSet (FDCLoadFiscalDayTableAdapter): one till's fiscal day as the program
-- recorded it (App...), for the close of CloseFiscalDayUserControl. The day's receipts give the
-- sales (TransactionSign 1) and refunds (-1) per payment category, their rows the net sales per
-- fiscal printer department 1 to 4 (with its VAT rate as a fraction); the day's manual money
-- movements (amounts taken as they are entered, positive) the opening cash (OPENDAYCASH), the
-- deposits (CHOUT, per payment type) and the cash expenses (EXP). The receipts do not record the
-- card terminal nor the kind of card, so every card payment counts as a manual credit card.
-- FiscalDayCloseId is the day's close when it has been made.

DELIMITER $$

CREATE OR REPLACE PROCEDURE FDCLoadFiscalDay(IN p_StoreId INT, IN p_CashRegister TINYINT, IN p_Day DATETIME)
BEGIN
    DECLARE v_From DATETIME DEFAULT DATE(p_Day);
    DECLARE v_To DATETIME DEFAULT DATE(p_Day) + INTERVAL 1 DAY;

    SELECT (SELECT F.FiscalDayCloseId FROM FiscalDayCloses F WHERE F.StoreId = p_StoreId AND F.CashRegister = p_CashRegister
              AND F.FiscalDayCloseDate >= v_From AND F.FiscalDayCloseDate < v_To LIMIT 1) AS FiscalDayCloseId,
           M.OpenDayCash AS AppOpenDayCash, P.SalesCash AS AppSalesCash, P.RefundsCash AS AppRefundsCash,
           M.DepositsCash AS AppDepositsCash, M.ExpensesCash AS AppExpensesCash,
           M.OpenDayCash + P.SalesCash - P.RefundsCash - M.DepositsCash - M.ExpensesCash AS AppCloseDayCash,
           P.SalesCheck AS AppSalesCheck, M.DepositsCheck AS AppDepositsCheck, P.SalesCheck - M.DepositsCheck AS AppCloseDayCheck,
           P.SalesTicket AS AppSalesTicket, M.DepositsTicket AS AppDepositsTicket, P.RefundsTicket AS AppRefundsTicket,
           P.SalesTicket - P.RefundsTicket - M.DepositsTicket AS AppCloseDayTicket,
           CAST(0 AS DECIMAL(19,4)) AS AppSalesDebitCardSella, CAST(0 AS DECIMAL(19,4)) AS AppSalesCreditCardSella,
           CAST(0 AS DECIMAL(19,4)) AS AppSalesDebitCardUnicredit, CAST(0 AS DECIMAL(19,4)) AS AppSalesCreditCardUnicredit,
           CAST(0 AS DECIMAL(19,4)) AS AppSalesDebitCardManual, P.SalesCard AS AppSalesCreditCardManual,
           P.Refunds AS AppRefundsTotal, P.Vouchers AS AppRedeemedVouchers,
           D.Rate1 AS AppFiscalDepartmentVatRate1, D.Rate2 AS AppFiscalDepartmentVatRate2, D.Rate3 AS AppFiscalDepartmentVatRate3,
           D.Rate4 AS AppFiscalDepartmentVatRate4, S.Value1 AS AppFiscalDepartmentValue1, S.Value2 AS AppFiscalDepartmentValue2,
           S.Value3 AS AppFiscalDepartmentValue3, S.Value4 AS AppFiscalDepartmentValue4
    FROM (SELECT CAST(COALESCE(SUM(CASE WHEN PT.CategoryCode = 'CASH' AND R.TransactionSign > 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS SalesCash,
                 CAST(COALESCE(SUM(CASE WHEN PT.CategoryCode = 'CASH' AND R.TransactionSign < 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS RefundsCash,
                 CAST(COALESCE(SUM(CASE WHEN PT.CategoryCode = 'CHECK' AND R.TransactionSign > 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS SalesCheck,
                 CAST(COALESCE(SUM(CASE WHEN PT.CategoryCode = 'TICKET' AND R.TransactionSign > 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS SalesTicket,
                 CAST(COALESCE(SUM(CASE WHEN PT.CategoryCode = 'TICKET' AND R.TransactionSign < 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS RefundsTicket,
                 CAST(COALESCE(SUM(CASE WHEN PT.CategoryCode = 'EFT' AND R.TransactionSign > 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS SalesCard,
                 CAST(COALESCE(SUM(CASE WHEN PT.CategoryCode = 'VOUCHER' AND R.TransactionSign > 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS Vouchers,
                 CAST(COALESCE(SUM(CASE WHEN R.TransactionSign < 0 THEN RP.Amount END), 0) AS DECIMAL(19,4)) AS Refunds
          FROM Receipts R
          JOIN ReceiptPayments RP ON RP.ReceiptId = R.ReceiptId
          JOIN PosPaymentTypes PT ON PT.PosPaymentTypeId = RP.PosPaymentTypeId
          WHERE R.StoreId = p_StoreId AND R.CashRegister = p_CashRegister AND R.CreateTime >= v_From AND R.CreateTime < v_To) P
    CROSS JOIN (
          SELECT CAST(COALESCE(SUM(CASE WHEN C.Code = 'OPENDAYCASH' THEN C.Amount END), 0) AS DECIMAL(19,4)) AS OpenDayCash,
                 CAST(COALESCE(SUM(CASE WHEN C.Code = 'CHOUT' AND C.PaymentTypeCode = 'CASH' THEN C.Amount END), 0) AS DECIMAL(19,4)) AS DepositsCash,
                 CAST(COALESCE(SUM(CASE WHEN C.Code = 'CHOUT' AND C.PaymentTypeCode = 'CHECK' THEN C.Amount END), 0) AS DECIMAL(19,4)) AS DepositsCheck,
                 CAST(COALESCE(SUM(CASE WHEN C.Code = 'CHOUT' AND C.PaymentTypeCode = 'TICKET' THEN C.Amount END), 0) AS DECIMAL(19,4)) AS DepositsTicket,
                 CAST(COALESCE(SUM(CASE WHEN C.Code = 'EXP' AND C.PaymentTypeCode = 'CASH' THEN C.Amount END), 0) AS DECIMAL(19,4)) AS ExpensesCash
          FROM (SELECT COALESCE(MT.Code, MM.Code) AS Code, MM.PaymentTypeCode, MM.Amount
                FROM MoneyMovements MM
                LEFT JOIN MoneyMovementTypes MT ON MT.MoneyMovementTypeId = MM.MoneyMovementTypeId
                WHERE MM.StoreId = p_StoreId AND MM.CashRegister = p_CashRegister AND MM.MovementType = 'MM'
                  AND MM.CreateTime >= v_From AND MM.CreateTime < v_To) C) M
    CROSS JOIN (
          SELECT CAST(MAX(CASE WHEN FiscalPrinterDepartment = 1 THEN Rate / 100 END) AS DECIMAL(19,4)) AS Rate1,
                 CAST(MAX(CASE WHEN FiscalPrinterDepartment = 2 THEN Rate / 100 END) AS DECIMAL(19,4)) AS Rate2,
                 CAST(MAX(CASE WHEN FiscalPrinterDepartment = 3 THEN Rate / 100 END) AS DECIMAL(19,4)) AS Rate3,
                 CAST(MAX(CASE WHEN FiscalPrinterDepartment = 4 THEN Rate / 100 END) AS DECIMAL(19,4)) AS Rate4
          FROM Vats) D
    CROSS JOIN (
          SELECT CAST(COALESCE(SUM(CASE WHEN V.FiscalPrinterDepartment = 1 THEN RR.NetRowValueVatIncluded * R.TransactionSign END), 0) AS DECIMAL(19,4)) AS Value1,
                 CAST(COALESCE(SUM(CASE WHEN V.FiscalPrinterDepartment = 2 THEN RR.NetRowValueVatIncluded * R.TransactionSign END), 0) AS DECIMAL(19,4)) AS Value2,
                 CAST(COALESCE(SUM(CASE WHEN V.FiscalPrinterDepartment = 3 THEN RR.NetRowValueVatIncluded * R.TransactionSign END), 0) AS DECIMAL(19,4)) AS Value3,
                 CAST(COALESCE(SUM(CASE WHEN V.FiscalPrinterDepartment = 4 THEN RR.NetRowValueVatIncluded * R.TransactionSign END), 0) AS DECIMAL(19,4)) AS Value4
          FROM Receipts R
          JOIN ReceiptRows RR ON RR.ReceiptId = R.ReceiptId
          JOIN Vats V ON V.VatId = RR.VatId
          WHERE R.StoreId = p_StoreId AND R.CashRegister = p_CashRegister AND R.CreateTime >= v_From AND R.CreateTime < v_To) S;
END$$

DELIMITER ;
