/*
 * Talks to a fiscal RT server over HTTPS with a JSON protocol. Each public method builds a request
 * body, sends it through Post with HTTP Basic credentials that the constructor reads from the
 * settings database, and deserializes the reply into a matching response model. Every endpoint
 * method throws when that reply deserializes to null, and all but insertUserOrDealerData also
 * throw an Exception formatted as "code-description" when the reply's responseCode is not zero.
 * insertFiscalDocument is the most involved path: it maps a receipt and its ticket rows into a
 * fiscal document, hashes and signs that data with the server key, and posts the whole object. The
 * BasicFiscalPrinter overrides all throw NotImplementedException, so the class is used through its
 * own public methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using NorvoVik.FiscalPrinters.Models.CustomRTServerRequest;
using CustomRTServerRequest = NorvoVik.FiscalPrinters.Models.CustomRTServerRequest;
using CustomRTServerResponse = NorvoVik.FiscalPrinters.Models.CustomRTServerResponse;
using System.Net;
using System.Security.Cryptography;
using NorvoVik.DataSources.MainPosDataSetTableAdapters;

namespace NorvoVik.FiscalPrinters
{
    /// <summary>
    /// Holds no connection or session state: each request opens its own WebClient, and only the
    /// three credential fields persist between calls.
    /// </summary>
    class CustomRTServer : BasicFiscalPrinter
    {
        /// <summary>
        /// Basic-auth user name, read once in the constructor and sent with every request,
        /// including those whose own parameters are also named username or password.
        /// </summary>
        private readonly string username;
        private readonly string password;
        /// <summary>
        /// Secret that GetHMAC uses as the HMAC-SHA256 key when insertFiscalDocument signs its
        /// data; it is never sent to the server itself.
        /// </summary>
        private readonly string serverKey;

        /// <summary>
        /// These four printer-description properties throw on every read, so code that inspects a
        /// BasicFiscalPrinter generically must not query them on this type.
        /// </summary>
        public override PrinterManufacturers PrinterManufacturer
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override PrinterModels PrinterModel
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override int PrinterReceiptNumber
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        public override PrinterConnectionModes PrinterConnectionMode
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Reads the three credentials through PosApp.GetSettingFromDataBase, passing a setting
        /// key, a name, a description and a default value, and then configures HTTPS for the
        /// process.
        /// </summary>
        public CustomRTServer()
        {
            username = PosApp.GetSettingFromDataBase("CTMUsername", "CTMUserName", "CTM Username Parameter", "DEFAULT_CTM_CREDENTIAL");
            password = PosApp.GetSettingFromDataBase("CTMPassword", "CTMPassword", "CTM Password Parameter", "DEFAULT_CTM_CREDENTIAL");
            serverKey = PosApp.GetSettingFromDataBase("CTMServerKey", "CTMServerKey", "CTM Server Key Parameter", "DEFAULT_CTM_CREDENTIAL");
            // ServicePointManager settings are process-wide, so this callback and the protocol set
            // on the next line affect every HTTP request in the application, and each new instance
            // adds another handler to the callback chain.
            ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(ValidateRemoteCertificate);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Returns true when the certificate has no policy errors, or when the sender is an
        /// HttpWebRequest whose full URI starts with GetServerUrl(""), which is the configured
        /// server base with a trailing slash.
        /// </summary>
        bool ValidateRemoteCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // The fiscal server answers at its own address with its own certificate; any other
            // host's certificate must be valid.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None || (sender as HttpWebRequest)?.RequestUri.AbsoluteUri.StartsWith(GetServerUrl("")) == true;
        }

        /// <summary>
        /// Get complete url.
        /// </summary>
        public string GetServerUrl(string page)
        {
            if (PosApp.FiscalServerEthernetIP != null && PosApp.FiscalServerEthernetIP.ToLower().StartsWith("http"))
                return String.Format("{0}/{1}", PosApp.FiscalServerEthernetIP, page);
            else
                return String.Format("https://{0}/{1}", PosApp.FiscalServerEthernetIP, page);
        }

        /// <summary>
        /// Test Connection
        /// </summary>
        /// <returns></returns>
        public CustomRTServerResponse.SystemDateGetDate testConnection(string IP)
        {

            // Uses the same date-read request as systemGetDate (type "0"), so a successful reply
            // proves that the address, the TLS setup and the credentials all work.
            string body = "{\"data\":     {         \"type\":\"0\"     }}";
            string url;
            // Applies the same scheme rule as GetServerUrl, but to the IP argument, so an address
            // can be tested before it is saved as PosApp.FiscalServerEthernetIP. The IP argument
            // must not be null, because ToLower is called on it.
            if (IP.ToLower().StartsWith("http"))
                url = String.Format("{0}/{1}", IP, "system_date.php");
            else
                url = String.Format("https://{0}/{1}", IP, "system_date.php");


            // A transport or HTTP error surfaces here as the exception thrown by
            // WebClient.UploadString, before any response-code check.
            string responsePost = Post(url, body, username, password, "application/json");
            var CTMSDGD = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateGetDate>(responsePost);

            // JsonConvert returns null for an empty or "null" body, which this check turns into an
            // exception instead of a later NullReferenceException.
            if (CTMSDGD == null)
                throw new Exception("Unable to deserializing file!");

            // A non-zero responseCode is a server-side refusal; the message joins code and
            // description, for example a code of 5 with description "x" gives "5-x".
            if (CTMSDGD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", CTMSDGD.responseCode, CTMSDGD.responseDesc));

            return CTMSDGD;
        }


        /// <summary>
        /// Get daily Status cash register
        /// </summary>
        /// <returns></returns>
        public CustomRTServerResponse.GetDailyStatusResponse getDailyStatus()
        {

            // The cash register is identified by PosApp.UniqueIdentifierCROnServer, inserted
            // without escaping, so it must not contain quotes or backslashes.
            string body = "{\"data\":     {         \"cashuuid\":\"" + PosApp.UniqueIdentifierCROnServer + "\"     }}";
            string url = GetServerUrl("getDailyStatus.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var GDS = JsonConvert.DeserializeObject<CustomRTServerResponse.GetDailyStatusResponse>(responsePost);

            if (GDS == null)
                throw new Exception("Unable to deserializing file!");

            if (GDS.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", GDS.responseCode, GDS.responseDesc));

            return GDS;
        }

        /// <summary>
        /// Get date time from server
        /// </summary>
        /// <returns></returns>
        public DateTime systemGetDate()
        {
            string body = "{\"data\":     {         \"type\":\"0\"     }}";
            string url = GetServerUrl("system_date.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var SDG = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateGetDate>(responsePost);

            if (SDG == null)
                throw new Exception("Unable to deserializing file!");

            if (SDG.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", SDG.responseCode, SDG.responseDesc));

            // Convert.ToDateTime parses the server's text with the current culture: a null date
            // gives DateTime.MinValue, and text that does not parse throws FormatException.
            string dataOra = SDG.date;

            return Convert.ToDateTime(dataOra);

        }

        /// <summary>
        /// Set date time to server.
        /// </summary>
        /// <param name="date"></param>
        public void systemSetDate(string date)
        {
            // Type "1" selects the write action on the same system_date.php endpoint that reads
            // with type "0". The date string is inserted verbatim, so the caller must supply it
            // already in the server's expected format and without quotes.
            string body = "{\"data\":     {         \"type\":\"1\",         \"date\":\"" + date + "\"      }}";
            string url = GetServerUrl("system_date.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var SSD = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateSetDate>(responsePost);

            if (SSD == null)
                throw new Exception("Unable to deserializing file!");

            if (SSD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", SSD.responseCode, SSD.responseDesc));

        }


        /// <summary>
        /// Open Ticket
        /// </summary> 
        /// <returns></returns>       
        public CustomRTServerResponse.GetDailyOpenResponse getDailyOpen()
        {

            // dtime is DateTime.Now formatted with the current culture's default pattern, so its
            // text depends on the machine's regional settings.
            string body = "{\"data\":     {         \"cashuuid\":\"" + PosApp.UniqueIdentifierCROnServer + "\",         \"dtime\":\"" + DateTime.Now.ToString() + "\"      }}";
            string url = GetServerUrl("getDailyOpen.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var GDO = JsonConvert.DeserializeObject<CustomRTServerResponse.GetDailyOpenResponse>(responsePost);

            if (GDO == null)
                throw new Exception("Unable to deserializing file!");

            if (GDO.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", GDO.responseCode, GDO.responseDesc));

            return GDO;
        }

        /// <summary>
        /// Get cash register
        /// </summary>
        /// <returns></returns>
        public CustomRTServerResponse.ArrayRow[] getCashRegister()
        {
            // An empty data object asks the endpoint for the full list of registers; the method
            // returns only the arrayRow part of the reply.
            string body = "{\"data\":     {     }}";
            string url = GetServerUrl("getCashRegister.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var GCR = JsonConvert.DeserializeObject<CustomRTServerResponse.GetCashRegister>(responsePost);

            if (GCR == null)
                throw new Exception("Unable to deserializing file!");

            if (GCR.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", GCR.responseCode, GCR.responseDesc));

            return GCR.arrayRow;

        }
        /// <summary>
        /// Insert Cash Register
        /// </summary> 
        public string insertCashRegister(InsertCashRegister insertCashRegisterRequest)
        {

            // The free-text fields description, name and password go through JsonEscape, so quotes
            // or backslashes in them cannot break the JSON; shop is inserted raw. cf is always
            // sent as "1".
            string body = "{\"data\":     {         \"description\":\"" + JsonEscape(insertCashRegisterRequest.description) +
                    "\",         \"shop\":\"" + insertCashRegisterRequest.shop +
                    "\",         \"name\":\"" + JsonEscape(insertCashRegisterRequest.name) +
                    "\",         \"password\":\"" + JsonEscape(insertCashRegisterRequest.password) + "\",         \"cf\":\"1\"     }}";
            string url = GetServerUrl("insertCashRegister.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var ICR = JsonConvert.DeserializeObject<CustomRTServerResponse.InsertCashRegister>(responsePost);

            if (ICR == null)
                throw new Exception("Unable to deserializing file!");

            if (ICR.responseCode != "0")//valore diverso dagli altri tag
                throw new Exception(String.Format("{0}-{1}", ICR.responseCode, ICR.responseDesc));

            // On success the server's identifier for the new register is returned, which later
            // requests send as cashuuid.
            return ICR.ucashUuid;
        }

        /// <summary>
        /// Update Modify Cash Register
        /// </summary>
        /// <param name="password"></param>
        /// <param name="desc"></param>
        /// <param name="cashuuid"></param>
        public void updateCRModifyCassa(string password, string desc, string cashuuid)
        {

            // Here the password parameter is the register's new password and goes into the body,
            // while the request itself authenticates with the field this.password. Type "0" is the
            // modify action; the cancel and restore methods below send "1" and "3" to the same
            // endpoint.
            string body = "{\"data\":     {         \"password\":\"" + JsonEscape(password) + "\",         \"type\":\"0\",         \"desc\":\"" + JsonEscape(desc) + "\",         \"cf\":\"1\",         \"cashuuid\":\"" + cashuuid + "\"     }}";
            string url = GetServerUrl("updateCashRegister.php");

            // this.password is required here: the plain name password would resolve to the
            // parameter and send the wrong credentials.
            string responsePost = Post(url, body, username, this.password, "application/json");
            var USD = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateSetDate>(responsePost);

            if (USD == null)
                throw new Exception("Unable to deserializing file!");

            if (USD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", USD.responseCode, USD.responseDesc));
        }

        /// <summary>
        /// Update Cancella Cassa
        /// </summary>
        /// <param name="cashuuid"></param>
        public void updateCRCancelCassa(string cashuuid)
        {
            // Only type and cashuuid vary between the three updateCashRegister.php methods; all
            // three read the reply with the SystemDateSetDate model, since they need only its code
            // and description.
            string body = "{\"data\":     {         \"type\":\"1\",         \"cf\":\"1\",         \"cashuuid\":\"" + cashuuid + "\"     }}";
            string url = GetServerUrl("updateCashRegister.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var USD = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateSetDate>(responsePost);

            if (USD == null)
                throw new Exception("Unable to deserializing file!");

            if (USD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", USD.responseCode, USD.responseDesc));
        }

        /// <summary>
        /// Ripristina Cassa
        /// </summary>
        /// <param name="cashuuid"></param>
        public void updateCRRipristinoCassa(string cashuuid)
        {
            // Type "3" is sent to the shared updateCashRegister.php endpoint, with cf fixed at "1"
            // as in the other update calls.
            string body = "{\"data\":     {         \"type\":\"3\",         \"cf\":\"1\",         \"cashuuid\":\"" + cashuuid + "\"     }}";
            string url = GetServerUrl("updateCashRegister.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var USD = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateSetDate>(responsePost);

            if (USD == null)
                throw new Exception("Unable to deserializing file!");

            if (USD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", USD.responseCode, USD.responseDesc));
        }

        /// <summary>
        /// Insert z document
        /// </summary>
        /// <param name="znumber"></param>
        /// <param name="amount"></param>
        public void insertZDocument(int znumber, string amount)
        {
            // Unlike getDailyStatus and getDailyOpen, which use PosApp.UniqueIdentifierCROnServer,
            // cashuuid here is PosApp.CashRegister. znumber is sent as text, and amount is passed
            // through unchanged, so the caller chooses its format.
            string body = "{\"data\":     {         \"cashuuid\":\"" + PosApp.CashRegister.ToString() + "\",         \"znum\":\"" + znumber.ToString() +
                    "\",         \"dtime\":\"" + DateTime.Now.ToString() + "\",         \"amount\":\"" + amount + "\"     }}";
            string url = GetServerUrl("insertZDocument.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var IZD = JsonConvert.DeserializeObject<CustomRTServerResponse.InsertZDocument>(responsePost);

            if (IZD == null)
                throw new Exception("Unable to deserializing file!");

            if (IZD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", IZD.responseCode, IZD.responseDesc));
        }

        /// <summary>
        /// insertDeviceZDocument()
        /// </summary>
        public void insertDeviceZDocument()
        {
            // Sends only a fixed type "0" and no register or amount data, and reads the reply with
            // the same InsertZDocument model as insertZDocument.
            string body = "{\"data\":     {         \"type\":\"0\"     }}";
            string url = GetServerUrl("insertDeviceZDocument.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var IDZD = JsonConvert.DeserializeObject<CustomRTServerResponse.InsertZDocument>(responsePost);

            if (IDZD == null)
                throw new Exception("Unable to deserializing file!");

            if (IDZD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", IDZD.responseCode, IDZD.responseDesc));
        }

        /// <summary>
        /// Get day status array without taxes information
        /// </summary>
        /// <returns></returns>
        public CustomRTServerResponse.GetDailyStatusArray getDailyStatusArray()
        {
            // An empty data object is sent, so the reply is for whatever scope the server applies
            // by default; the whole response object is returned, not just its rows.
            string body = "{\"data\":     {     }}";
            string url = GetServerUrl("getDailyStatusArray.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var GDSA = JsonConvert.DeserializeObject<CustomRTServerResponse.GetDailyStatusArray>(responsePost);

            if (GDSA == null)
                throw new Exception("Unable to deserializing file!");

            if (GDSA.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", GDSA.responseCode, GDSA.responseDesc));

            return GDSA;

        }

        /// <summary>
        /// Insert fiscal document from paga al banco only stornate docs, qrcode
        /// </summary>
        /// <param name="receiptInfo"></param>
        /// <param name="receiptPrintRequest"></param>
        /// <returns></returns>
        public int insertFiscalDocument(DataSources.MainPosDataSet.ReceiptsInfoRow receiptInfo, ReceiptPrintRequest receiptPrintRequest)
        {
            // The code expects the constructor of InsertFiscalDocument to create the nested
            // fiscalData.fiscalData object and its documentData, item and tax arrays, and qrData.
            // The locals below are references into that object, so filling them fills the object
            // that is hashed and serialized later.
            InsertFiscalDocument insertFiscalDocument = new InsertFiscalDocument();
            DocumentData documentData = insertFiscalDocument.fiscalData.fiscalData.documentData;
            DocumentItemData[] documentItemData = insertFiscalDocument.fiscalData.fiscalData.documentItemData;
            DocumentTaxData[] documentTaxData = insertFiscalDocument.fiscalData.fiscalData.documentTaxData;
            QRCodeData qrCodeData = insertFiscalDocument.qrData;

            //dati fiscaldata
            documentData.cashuuid = PosApp.CashRegister.ToString();
            // Maps the receipt type text to a numeric document type: "Vendita" gives 1, "Reso" 3
            // and "Annullo" 5. Any other text leaves doctype at whatever value the model already
            // holds.
            switch (receiptInfo.ReceiptType)
            {
                case "Vendita":
                    documentData.doctype = 1;
                    break;
                case "Reso":
                    documentData.doctype = 3;
                    break;
                case "Annullo":
                    documentData.doctype = 5;
                    break;
            }

            documentData.dtime = DateTime.Now.ToString();
            documentData.docnumber = receiptInfo.ReceiptNumber;
            documentData.docznumber = receiptInfo.ZReportNumber;
            // Money is sent in hundredths as an integer: a TotalAmount of 12.34 becomes 1234.
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour.
            documentData.amount = Convert.ToInt32(receiptInfo.TotalAmount * 100);
            documentData.fiscalcode = receiptInfo.ReceiptFiscalNumber.ToString();
            documentData.vatcode = "";
            documentData.fiscaloperator = PosApp.User.UserCode.ToString();
            documentData.businessname = PosApp.CompanyName;
            documentData.type_signature_id = "1";
            documentData.prevSignature = "";
            documentData.errSignature = null;
            // grandTotal is taken from PosApp.PagaPianoMaxAmount rather than from the receipt,
            // scaled by 100 the same way as amount.
            documentData.grandTotal = Convert.ToInt32(PosApp.PagaPianoMaxAmount * 100);
            // The reference fields are set to -1 or null, so this document is sent without a link
            // to an earlier document.
            documentData.referenceClosureNumber = -1;
            documentData.referenceDocnumber = -1;
            documentData.referenceDtime = null;
            documentData.err_number = null;
            documentData.err_znumber = null;

            //dati fiscaldata.documentItemData
            int indexDocItemRow = 0;
            // Writes one item per ticket row into consecutive slots of the pre-built array, so the
            // array must have at least as many slots as TicketRows has rows; otherwise the
            // assignment throws IndexOutOfRangeException.
            foreach (var row in receiptPrintRequest.MainPosDataSet.TicketRows)
            {
                DocumentItemData documentItemDataRow = new DocumentItemData();
                documentItemDataRow.type = row.RowTypeId.ToString();
                documentItemDataRow.description = row.Description;
                // Each item value is sent as text in the scaled form: the amount is in hundredths,
                // so 2.5 becomes 250 plus whatever decimal digits the product keeps.
                documentItemDataRow.amount = Convert.ToString(row.NetRowValue * 100);
                // Quantities are scaled by 1000, so a quantity of 2 is sent as "2000" and 0.5 as
                // "500".
                documentItemDataRow.quantity = Convert.ToString(row.Quantity * 1000);
                // The VAT rate is scaled by 100, so a rate of 22 becomes "2200". paymentid, plu
                // and department below are fixed values for every row.
                documentItemDataRow.vatvalue = Convert.ToString(row.VatRate*100);
                documentItemDataRow.fiscalvoid = "";
                documentItemDataRow.signid = "";
                documentItemDataRow.paymentid = "5";
                documentItemDataRow.plu = "1";
                documentItemDataRow.department = "1";
                documentItemDataRow.vatcode = "";
                documentItemData[indexDocItemRow] = documentItemDataRow;
                indexDocItemRow += 1;

            }

            //dati fiscaldata.documentTaxData
            int indexDocTaxRow = 0;
            // Adds one tax entry per ticket row rather than one per VAT rate, so two rows at the
            // same rate give two entries. This loop indexes its array the same way as the item
            // loop and has the same slot-count requirement.
            foreach (var row in receiptPrintRequest.MainPosDataSet.TicketRows)
            {
                DocumentTaxData documentTaxDataRow = new DocumentTaxData();
                documentTaxDataRow.gross = Convert.ToInt32(row.RowDiscountValue);
                // tax holds the rate as an integer, and vatvalue holds it scaled by 100 as on the
                // item rows: a rate of 22 gives tax 22 and vatvalue 2200.
                documentTaxDataRow.tax = Convert.ToInt32(row.VatRate);
                documentTaxDataRow.vatvalue = Convert.ToInt32(row.VatRate * 100);
                documentTaxDataRow.vatcode = row.VatId.ToString();
                documentTaxData[indexDocTaxRow] = documentTaxDataRow;
                indexDocTaxRow += 1;

            }

            //dati qrdata
            string rawData = JsonConvert.SerializeObject(insertFiscalDocument.fiscalData.fiscalData);
            // The hash covers only the inner fiscalData, serialized after both arrays are filled
            // and before qrData is set, so the QR fields are not part of their own hash. Any
            // change to the fiscal data after this point would no longer match the signature.
            string shaMetadata = ComputeSha256Hash(rawData);
            // Signs the 64-character hex digest itself, not the raw JSON, using the serverKey
            // field as the key.
            string hmac = GetHMAC(shaMetadata);
            qrCodeData.shaMetadata = shaMetadata;
            qrCodeData.addInfo = "";
            qrCodeData.signature = hmac;

            //url
            string bodyjson = JsonConvert.SerializeObject(insertFiscalDocument);
            // The body is the whole InsertFiscalDocument object serialized by Json.NET, unlike the
            // other methods, which build their JSON by hand.
            string url = GetServerUrl("insertFiscalDocument.php");

            string responsePost = Post(url, bodyjson, username, password, "application/json");
            var IFD = JsonConvert.DeserializeObject<CustomRTServerResponse.InsertFiscalDocument>(responsePost);

            if (IFD == null)
                throw new Exception("Unable to deserializing file!");

            if (IFD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", IFD.responseCode, IFD.responseDesc));

            // The server's identifier for the stored document is the method's result.
            return IFD.fiscalDocID;

        }

        /// <summary>
        /// Insert user data
        /// </summary>
        /// <returns></returns>
        public CustomRTServerResponse.InsertUserData insertUserOrDealerData(CustomRTServerRequest.UserDataArray userDataArray, char dealerOrUser)
        {
            // The request model is serialized as it is, so its shape must already match what both
            // the user and the dealer endpoints expect.
            string bodyjson = JsonConvert.SerializeObject(userDataArray);
            string url;
            // Only 'U' selects the user endpoint; any other character, including lowercase 'u',
            // posts to insertDealerData.php.
            if (dealerOrUser == 'U')
                url = GetServerUrl("insertUserData.php");
            else
                url = GetServerUrl("insertDealerData.php");

            string responsePost = Post(url, bodyjson, username, password, "application/json");
            var IUD = JsonConvert.DeserializeObject<CustomRTServerResponse.InsertUserData>(responsePost);

            if (IUD == null)
                throw new Exception("Unable to deserializing file!");

            // Returns the deserialized reply as it is, with its responseCode left for the caller
            // to inspect.
            return IUD;
        }

        /// <summary>
        /// Delete User Data
        /// </summary>
        /// <param name="username"></param>
        public void deleteUserData(string username)
        {

            // The username parameter names the account to delete and goes into the body unescaped;
            // the request authenticates with the field this.username, which the parameter hides.
            string body = "{\"data\":     {         \"username\":\"" + username + "\"     }}";
            string url = GetServerUrl("deleteUserData.php");

            string responsePost = Post(url, body, this.username, password, "application/json");
            var DUD = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateSetDate>(responsePost);

            if (DUD == null)
                throw new Exception("Unable to deserializing file!");

            if (DUD.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", DUD.responseCode, DUD.responseDesc));
        }

        /// <summary>
        /// server_reboot: reboots the device.
        /// </summary>
        public void server_reboot()
        {

            // action "0" asks the server to reboot, so requests sent right after a successful call
            // can fail until it is back up.
            string body = "{\"data\":     {         \"action\":\"0\"     }}";
            string url = GetServerUrl("server_reboot.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var SRB = JsonConvert.DeserializeObject<CustomRTServerResponse.SystemDateSetDate>(responsePost);

            if (SRB == null)
                throw new Exception("Unable to deserializing file!");

            if (SRB.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", SRB.responseCode, SRB.responseDesc));

        }

        /// <summary>
        /// Method Name: getDeviceZStatus
        /// Get day X day Z, tax CT value added from a to b period
        /// </summary>
        public CustomRTServerResponse.arrayRow[] getDeviceZStatus(string beginDate, string endDate)
        {
            // Both dates are inserted as given, so the caller must supply them in the server's
            // expected format; only the arrayRow part of the reply is returned.
            string body = "{\"data\":     {         \"begindate\":\"" + beginDate + "\",         \"enddate\":\"" + endDate + "\"     }}";
            string url = GetServerUrl("getDeviceZStatus.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var GDZS = JsonConvert.DeserializeObject<CustomRTServerResponse.GetDeviceZStatus>(responsePost);

            if (GDZS == null)
                throw new Exception("Unable to deserializing file!");

            if (GDZS.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", GDZS.responseCode, GDZS.responseDesc));

            return GDZS.arrayRow;

        }

        /// <summary>
        /// Get Device Day Vat
        /// </summary>
        /// <param name="uuidCassa"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        public CustomRTServerResponse.Arrayrow[] getDeviceDayVat(string uuidCassa, string dateFrom, string dateTo)
        {
            // getReport.php serves several reports, chosen by type: "2" here with filter0 to
            // filter2 carrying the register id and the date range, and "15" in GetFirmwareVersion.
            // The three filters are inserted unescaped.
            string body = "{\"data\":     {         \"type\":\"2\",         \"filter0\":\"" + uuidCassa +
                "\",         \"filter1\":\"" + dateFrom + "\",         \"filter2\":\"" + dateTo + "\"      }}";
            string url = GetServerUrl("getReport.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var DDVS = JsonConvert.DeserializeObject<CustomRTServerResponse.GetDeviceDayVats>(responsePost);

            if (DDVS == null)
                throw new Exception("Unable to deserializing file!");

            if (DDVS.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", DDVS.responseCode, DDVS.responseDesc));

            return DDVS.arrayRow; //List of vat information for current cash register

        }

        /// <summary>
        /// Get Firmware Version
        /// </summary>
        /// <returns></returns>
        public CustomRTServerResponse.GetFirmwareVersion GetFirmwareVersion()
        {
            // Same getReport.php endpoint as getDeviceDayVat, with report type "15" and no
            // filters; the full response object is returned.
            string body = "{\"data\":     {         \"type\":\"15\"      }}";
            string url = GetServerUrl("getReport.php");

            string responsePost = Post(url, body, username, password, "application/json");
            var FIV = JsonConvert.DeserializeObject<CustomRTServerResponse.GetFirmwareVersion>(responsePost);

            if (FIV == null)
                throw new Exception("Unable to deserializing file!");

            if (FIV.responseCode != 0)
                throw new Exception(String.Format("{0}-{1}", FIV.responseCode, FIV.responseDesc));

            return FIV;

        }

        #region Helpers
        /// <summary>
        /// Sends body as an HTTP POST, which is what UploadString does when no method is given, and
        /// returns the response text. Non-success HTTP statuses and network failures throw
        /// WebException.
        /// </summary>
        public static string Post(string url, string body, string username, string password, string contentType)
        {
            //Preparing byte for send with webclient
            string credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));

            string response = string.Empty;

            //sending request
            using (WebClient client = new WebClient())
            {
                // Both settings are process-wide and are reset on every call. Turning off
                // Expect100Continue makes the client send the body at once without waiting for a
                // 100-Continue reply, and idle connections are kept for only 2000 ms.
                System.Net.ServicePointManager.Expect100Continue = false;
                System.Net.ServicePointManager.MaxServicePointIdleTime = 2000;
                client.Headers["Content-Type"] = contentType;
                // Basic authentication takes Base64 of "username:password" encoded as ASCII, so
                // any non-ASCII character in either value is sent as '?'.
                client.Headers[HttpRequestHeader.Authorization] = string.Format("Basic {0}", credentials);

                response = client.UploadString(url, body);
            }
            return response;
        }


        /// <summary>
        /// Returns the SHA-256 of the UTF-8 bytes as lowercase hex, so the result is always 64
        /// characters long.
        /// </summary>
        private static string ComputeSha256Hash(string rawData)
        {
            // Create a SHA256
            using (SHA256 sha256Hash = SHA256.Create())
            {
                // ComputeHash - returns byte array
                byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));

                // Convert byte array to a string
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits, keeping leading zeros, so
                    // byte 10 becomes "0a".
                    builder.Append(bytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }


        /// <summary>
        /// Produces the inside of a JSON string literal so the value can be pasted between quotes
        /// in hand-built bodies.
        /// </summary>
        private static string JsonEscape(string value)
        {
            // JsonConvert.ToString returns a quoted and escaped literal, and a null value is
            // treated as an empty string: a"b becomes "a\"b", and null becomes "".
            string quoted = JsonConvert.ToString(value ?? "");
            // Removing the first and last characters strips the surrounding quotes, so "a\"b"
            // becomes a\"b and "" becomes an empty string.
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// Returns Base64 of HMAC-SHA256 over the UTF-8 text, keyed with the UTF-8 bytes of
        /// serverKey; the 32-byte MAC always gives a 44-character string.
        /// </summary>
        private string GetHMAC(string text)
        {
            using (var hmac = new HMACSHA256(System.Text.Encoding.UTF8.GetBytes(serverKey)))
            {
                var hash = hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text));
                return Convert.ToBase64String(hash); ;
            }
        }
        #endregion  Helpers

        #region Not implemented

        /// <summary>
        /// Every receipt, report and device override from here to the end of the class throws
        /// NotImplementedException, so any printing flow that calls these members through
        /// BasicFiscalPrinter fails at its first call.
        /// </summary>
        public override void BeginFiscalReceipt(bool printHeader)
        {
            throw new NotImplementedException();
        }

        public override void EndFiscalReceipt(bool printHeader)
        {
            throw new NotImplementedException();
        }

        public override void BeginNonFiscal()
        {
            throw new NotImplementedException();
        }

        public override void EndNonFiscal()
        {
            throw new NotImplementedException();
        }

        public override void PrintNormal(Microsoft.PointOfService.FiscalPrinterStations station, string data)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecItem(string description, decimal price, decimal quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecItemVoid(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            throw new NotImplementedException();
        }
        public override void PrintRecItemAdjustment(Microsoft.PointOfService.FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecMessage(string message)
        {
            throw new NotImplementedException();
        }

        public override void PrintTrailerMessages(List<string> messages)
        {
            throw new NotImplementedException();
        }

        public override void PrintNonFiscalMessage(string message, short textHeight)
        {
            throw new NotImplementedException();
        }

        public override void PrintBarcode(PosApp.BarcodeType barcodeType, string barcode)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecSubtotal(decimal amount)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecSubtotalAdjustment(Microsoft.PointOfService.FiscalAdjustment adjustmentType, string description, decimal amount)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecTotal(decimal total, decimal payment, string description)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecTotal(decimal payment, string paymentCategory, decimal total, string description)
        {
            throw new NotImplementedException();
        }

        public override void ReadFiscalTicketNumber()
        {
            throw new NotImplementedException();
        }

        public override void PrintRecVoid(string description)
        {
            throw new NotImplementedException();
        }

        public override void PrintXReport()
        {
            throw new NotImplementedException();
        }

        public override void PrintZReport()
        {
            throw new NotImplementedException();
        }

        public override void PrintJournalOfSales()
        {
            throw new NotImplementedException();
        }

        public override bool Init()
        {
            throw new NotImplementedException();
        }

        public override bool IsPrinterStateIdle()
        {
            throw new NotImplementedException();
        }
        public override void BeginCreditNote(int creditNoteNumber, int referenceReceiptNumber, DateTime referenceReceiptDate, int? ZReportNumber, string fiscalPrinterSN)
        {
            throw new NotImplementedException();
        }

        public override void PrintCreditNoteItem(string description, decimal quantity, decimal price, short vatInfo, decimal unitPrice, string unitName)
        {
            throw new NotImplementedException();
        }

        public override void EndCrediNote(string description, decimal amount, List<string> trailerMessages, string barcode)
        {
            throw new NotImplementedException();
        }

        public override void CloseOpenTicket()
        {
            throw new NotImplementedException();
        }

        public override void Reset()
        {
            throw new NotImplementedException();
        }


        public override void Close()
        {
            throw new NotImplementedException();
        }

        public override void SetLotteryCode(string code)
        {
            throw new NotImplementedException();
        }

        public override string CheckReceiptLotteryStatus(string cashregister, string ZrepNo, string receiptNo, DateTime receiptDate)
        {
            throw new NotImplementedException();
        }

        #endregion

    }
}
