/*
 * Holds the details of one selected receipt (register, date, number, ids, contact, transaction
 * sign, type, Z report number and fiscal printer serial), set all at once by the constructor and
 * read through public fields.
 */
using System;

namespace NorvoVik.UserControls
{
    public class ReceiptSelectedEventArgs
    {
        public short CashRegister;
        public DateTime Date;
        public int ReceiptNumber;
        public Guid ReceiptId;
        public Guid? OrderId;
        public Contact contact;
        public int TransactionSign;
        public string ReceiptType;
        public int? ZReportNumber;
        public string FiscalPrinterSN;
        
        public ReceiptSelectedEventArgs(short cashRegister, DateTime date, int ReceiptNumber, Guid receiptId, Guid? orderId, Contact contact, int transactionSign, string receiptType, int? zReportNumber, string fiscalPrinterSN)
        {
            CashRegister = cashRegister;
            Date = date;
            // The parameter has the same name as the field, so the this qualifier is needed, or
            // the parameter would be assigned to itself.
            this.ReceiptNumber = ReceiptNumber;
            ReceiptId = receiptId;
            OrderId = orderId;
            this.contact = contact;
            TransactionSign = transactionSign;
            ReceiptType = receiptType;
            ZReportNumber = zReportNumber;
            FiscalPrinterSN = fiscalPrinterSN;
        }
    }
}
