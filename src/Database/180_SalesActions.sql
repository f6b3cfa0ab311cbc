-- The menu actions of past sales (MainPosForm.ActionsSales.cs).

DELIMITER $$

-- The rows of a receipt as a copy of it prints them (a reprint or a courtesy receipt), each with
-- the receipt's till, barcode and total.
CREATE OR REPLACE PROCEDURE POSGetReceiptRowsForReprint(IN p_ReceiptId UUID)
BEGIN
    SELECT R.CashRegister, R.ReceiptBarcode, R.TotalAmount, RR.Quantity, RR.NetRowValueVatIncluded,
           CONCAT_WS(' ', COALESCE(S.Description, S.ProductName), S.ColorName, S.SizeName) AS Description
    FROM Receipts R
    JOIN ReceiptRows RR ON RR.ReceiptId = R.ReceiptId
    JOIN Styles S ON S.StyleId = RR.StyleId
    WHERE R.ReceiptId = p_ReceiptId
    ORDER BY RR.RowIndex;
END$$

DELIMITER ;
