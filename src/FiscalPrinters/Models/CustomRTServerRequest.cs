namespace NorvoVik.FiscalPrinters.Models.CustomRTServerRequest
{
    /// <summary>
    /// A sale, refund or void registered on the Custom RT server: {"fiscalData":{"fiscalData":{...}},"qrData":{...}}.
    /// The item and tax arrays come with room for MaxRows rows; slots left null are not sent rows.
    /// </summary>
    public class InsertFiscalDocument
    {
        public const int MaxRows = 200;

        public FiscalDataEnvelope fiscalData = new FiscalDataEnvelope();
        public QRCodeData qrData = new QRCodeData();
    }

    public class FiscalDataEnvelope
    {
        public FiscalData fiscalData = new FiscalData();
    }

    public class FiscalData
    {
        public DocumentData documentData = new DocumentData();
        public DocumentItemData[] documentItemData = new DocumentItemData[InsertFiscalDocument.MaxRows];
        public DocumentTaxData[] documentTaxData = new DocumentTaxData[InsertFiscalDocument.MaxRows];
    }

    /// <summary>The document's head. Amounts in cents; doctype 1 sale, 3 refund, 5 void.</summary>
    public class DocumentData
    {
        public string cashuuid;
        public int doctype;
        public string dtime;
        public int docnumber;
        public int docznumber;
        public int amount;
        public string fiscalcode;
        public string vatcode;
        public string fiscaloperator;
        public string businessname;
        public string type_signature_id;
        public string prevSignature;
        public string errSignature;
        public int grandTotal;
        public int referenceClosureNumber;
        public int referenceDocnumber;
        public string referenceDtime;
        public int? err_number;
        public int? err_znumber;
    }

    /// <summary>One line: amount in cents, quantity in thousandths, VAT rate in hundredths.</summary>
    public class DocumentItemData
    {
        public string type;
        public string description;
        public string amount;
        public string quantity;
        public string vatvalue;
        public string fiscalvoid;
        public string signid;
        public string paymentid;
        public string plu;
        public string department;
        public string vatcode;
    }

    public class DocumentTaxData
    {
        public int gross;
        public int tax;
        public int vatvalue;
        public string vatcode;
    }

    /// <summary>The receipt's QR code: SHA-256 of fiscalData and its signature.</summary>
    public class QRCodeData
    {
        public string shaMetadata;
        public string addInfo;
        public string signature;
    }

    public class InsertCashRegister
    {
        public string description;
        public string shop;
        public string name;
        public string password;
    }

    /// <summary>Users (or dealers) to add: {"data":{"userArray":[...]}}.</summary>
    public class UserDataArray
    {
        public UserDataList data = new UserDataList();
    }

    public class UserDataList
    {
        public UserData[] userArray;
    }

    public class UserData
    {
        public string username;
        public string password;
        public string name;
        public string type;
    }
}
