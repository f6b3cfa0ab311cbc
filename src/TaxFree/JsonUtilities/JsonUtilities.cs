/*
 * Builds the JSON body of a tax-free issue request from a ReservationsDataSet, using a
 * country-specific builder for the per-row purchase items. GetSpecializedIssueModelBuilder hands
 * out one shared builder instance per registered key. On that instance, CreateIssueModel reads
 * header row 0 and the optional contact, collects payment types from every header row, and fills
 * an IssueRequest. It then calls CreatePurchase, which calls CreatePurchaseItemsList, which calls
 * the subclass's CreatePurchaseItem once per report row, and serializes the result.
 * SanitizeIssueModelJSON is a separate static step that escapes stray backslashes in such JSON and
 * re-emits it compactly.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BbcCore;
using BbcCore.TaxFree;
using BbcCore.TaxFree.Models.Issue;
using BbcCore.DataSources;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace NorvoVik.TaxFree.JsonUtilities
{
    /// <summary>
    /// Base for the country builders. Subclasses supply only CreatePurchaseItem and inherit the
    /// rest of the issue model, and each subclass exposes a single static instance that the
    /// registry below points to.
    /// </summary>
    public abstract class BasicIssueModelBuilder
    {
        /// <summary>
        /// Registry from upper-case country key to shared builder instance. It is filled once in
        /// the static constructor and is only read afterwards in this class.
        /// </summary>
        private static Dictionary<string, BasicIssueModelBuilder> countryIssueModelPairs;

        /// <summary>
        /// Runs before the first use of the class. Reading each subclass's static instance field
        /// here forces that instance to exist before it is stored, and a new country needs a key
        /// added here, since Add throws on a duplicate key.
        /// </summary>
        static BasicIssueModelBuilder()
        {
            countryIssueModelPairs = new Dictionary<string, BasicIssueModelBuilder>();

            countryIssueModelPairs.Add("ITA", ItalyIssueModelBuilder.italyIssueModelBuilder);
            countryIssueModelPairs.Add("FRA", FranceIssueModelBuilder.franceIssueModelBuilder);
        }

        /// <summary>
        /// Rejects null or empty input with ArgumentNullException, then compares each key with the
        /// upper-cased argument. For example, "ita" becomes "ITA" and returns the Italy builder,
        /// while "IT" matches neither three-letter key and ends in the generic Exception below.
        /// </summary>
        public static BasicIssueModelBuilder GetSpecializedIssueModelBuilder(string countryISOCode2)
        {
            if (String.IsNullOrEmpty(countryISOCode2))
            {
                throw new ArgumentNullException("Country code cannot be null!");
            }

            foreach (var kv in countryIssueModelPairs)
            {
                if (kv.Key == countryISOCode2.ToUpper())
                {
                    return kv.Value;
                }
            }
            // Reached only when no key equals the upper-cased code.
            throw new Exception("Couldn't find builder for the requested country!");
        }

        /// <summary>
        /// Must build one PurchaseItem from dataset.ReportRows[rowNumber]. CreatePurchaseItemsList
        /// calls it for every index from 0 to Count - 1.
        /// </summary>
        public abstract PurchaseItem CreatePurchaseItem(int rowNumber, ReservationsDataSet dataset);

        /// <summary>
        /// Wraps the items in one Receipt. The receipt number and the ReceiptId used to fetch the
        /// barcode through PosApp.GetReceipt both come from header row 0. Totals are left as empty
        /// objects, and the date is createTime formatted as yyyy-MM-dd, which CreateIssueModel
        /// takes from the header's ReceiptDate.
        /// </summary>
        public Purchase CreatePurchase(DateTime createTime, ReservationsDataSet dataset, List<String> purchasePaymentMethods)
        {
            return new Purchase
            {
                purchasePaymentMethod = purchasePaymentMethods,
                receipts = new List<Receipt>
                {
                    new Receipt
                    {
                        // Header row 0 must exist; indexing an empty ReportHeader throws.
                        receiptNumber = Convert.ToString(dataset.ReportHeader[0]["ReceiptNumber"]),
                        receiptDate = createTime.ToString("yyyy-MM-dd"),
                        totalAmount = new TotalAmount(),
                        totalsPerVat = new List<TotalsPerVat>(),
                        purchaseItems = CreatePurchaseItemsList(dataset),
                        till = PosApp.CashRegister.ToString(),
                        storeCode = PosApp.StoreCode,
                        barcodeContent = (string)PosApp.GetReceipt(Convert.ToString(dataset.ReportHeader[0]["ReceiptId"]))["ReceiptBarcode"]
                    }
                }

            };
        }

        /// <summary>
        /// Items keep the order of ReportRows, and an empty table yields an empty list rather than
        /// null.
        /// </summary>
        public List<PurchaseItem> CreatePurchaseItemsList(ReservationsDataSet dataset)
        {
            List<PurchaseItem> purchaseItems = new List<PurchaseItem>();

            for (int i = 0; i < dataset.ReportRows.Count; i++)
                purchaseItems.Add(CreatePurchaseItem(i, dataset));

            return purchaseItems;
        }

        /// <summary>
        /// Logs, resolves the contact from header row 0, maps contact fields to traveller data,
        /// gathers payment types, builds the request with empty defaults for data it does not hold,
        /// attaches the purchase and returns Newtonsoft serialization of the whole object.
        /// </summary>
        public string CreateIssueModel(ReservationsDataSet dataset, string deskID, string senderID, string shopAssistant, string shopID)
        {
            LogHandling.LogMessageToDisk("Creating issue model");
            DataRow contact = null;
            // When ContactId is null no lookup happens, contact stays null and the traveller
            // fields keep the defaults below.
            string sContactId = dataset.ReportHeader[0].IsContactIdNull() ? null : Convert.ToString(dataset.ReportHeader[0].ContactId);

            if (!String.IsNullOrEmpty(sContactId))
            {
                contact = PosApp.GetContactById(sContactId);
            }

            // Defaults used when there is no contact. The strings serialize as empty values, while
            // sFiscalCode and sCountryId stay null.
            string sGender = "";
            string sTitle = "";
            string sTel = "";
            string sMobile = "";
            string sPhoneNumber = "";
            string sStreetName = "";
            string sRegionCode = "";
            string sCity = "";
            string sPostalCode = "";
            string sFirstName = "";
            string sLastName = "";
            string sEmail = "";
            string clientCountryCode = "";
            string sFiscalCode = null;
            int? sCountryId = null;
            string sDocumentNumber = (string)dataset.ReportHeader[0]["DocumentNumber"];

            if (contact != null)//some test customers don't have contact record... and we must still issue a TaxFree document....
            {
                // Gender "M" gives "Male" and title "Mr", "F" gives "Female" and "Mrs", and any
                // other value gives "Unknown" and an empty title.
                sGender = Convert.ToString(contact["Gender"]) == "M" ? "Male" : (Convert.ToString(contact["Gender"]) == "F") ? "Female" : "Unknown";

                sTitle = Convert.ToString(contact["Gender"]) == "M" ? "Mr" :
                                 (Convert.ToString(contact["Gender"]) == "F" ? "Mrs" : "");

                sTel = Convert.ToString(contact["Tel"]);
                sMobile = Convert.ToString(contact["Mobile"]);
                // Tel wins when non-empty, otherwise Mobile, otherwise empty. For example, Tel ""
                // and Mobile "333" give "333".
                sPhoneNumber = String.IsNullOrEmpty(sTel) ? (!String.IsNullOrEmpty(sMobile) ? sMobile : "") : sTel;
                sStreetName = Convert.ToString(contact["StreetName"]);
                sRegionCode = Convert.ToString(contact["RegionCode"]);
                sCity = Convert.ToString(contact["City"]);
                sPostalCode = Convert.ToString(contact["PostalCode"]);
                sFirstName = Convert.ToString(contact["FirstName"]);
                sLastName = Convert.ToString(contact["LastName"]);
                sEmail = Convert.ToString(contact["Email"]);
                // ClientCountryCode is read only when a contact exists.
                clientCountryCode = (string)dataset.ReportHeader[0]["ClientCountryCode"];
                sFiscalCode = Convert.ToString(contact["FiscalCode"]);
                // "de" in any letter case maps straight to 280. Any other code takes the
                // CountryCode of the first entry in PosApp.globalBlueClient.Countries whose
                // AlpCode2 matches case-insensitively. First throws InvalidOperationException when
                // nothing matches, which aborts the whole model. The same id feeds both the
                // document country and the country of residence.
                sCountryId = clientCountryCode.ToLower() == "de" ? 280 : //Globalblue doesn't know Deutschland well....
                                            Convert.ToInt32(PosApp.globalBlueClient.Countries
                                                                      .Where(c => c.AlpCode2 != null && c.AlpCode2.ToLower() == clientCountryCode.ToLower())
                                                                      .Select(e => e.CountryCode)
                                                                      .First());
            }


            // All header rows are scanned, not just row 0. Each row with a non-null
            // PosPaymentTypeCode adds its mapped type in row order, and repeats are kept.
            List<string> dimpm = new List<string>();
            for (int i = 0; i < dataset.ReportHeader.Count; i++)
            {
                if (dataset.ReportHeader[i]["PosPaymentTypeCode"] != DBNull.Value)
                {
                    dimpm.Add(GlobalBluePaymentTypeMatcher.GetGBPaymentType((string)dataset.ReportHeader[i]["PosPaymentTypeCode"]));
                }

            }

            // Fields with no source data are given empty strings, zeros or empty objects instead
            // of nulls. The traveller's document number and country ids may still be null when no
            // contact was found.
            IssueRequest dim = new IssueRequest
            {
                traveller = new Traveller
                {
                    address = new Address
                    {
                        street = sStreetName,
                        state = sRegionCode,
                        city = sCity,
                        zip = sPostalCode
                    },
                    travelDocument = new TravelDocument
                    {
                        documentType = "",
                        documentNumber = sFiscalCode,
                        documentExpiryDate = "",
                        documentCountry = new DocumentCountry { numericCode = sCountryId }
                    },
                    gender = sGender,
                    title = sTitle,
                    firstName = sFirstName,
                    lastName = sLastName,
                    taxRegistrationNumber = "",
                    mobileNumber = sPhoneNumber,
                    email = sEmail,
                    statusOfResidence = "",
                    countryOfResidence = new CountryOfResidence { numericCode = sCountryId },
                    dateOfBirth = dataset.ReportHeader[0].IsClientBirthDateNull() ? null : dataset.ReportHeader[0].ClientBirthDate.ToString("yyyy-MM-dd"),
                    nationality = new Nationality { icaoCode = "" },
                    travellerIdentifier = "",
                    customParameters = new List<CustomParameters>()
                },
                trip = new Trip
                {
                    portOfEntry = "",
                    arrivalDate = "",
                    departureDate = "",
                    finalDestinationCountry = new FinalDestinationCountry
                    {
                        alpha2Code = "",
                        alpha3Code = "",
                        numericCode = 0,
                        icaoCode = "",
                    }
                },
                shop = new Shop
                {
                    shopId = shopID,
                    deskId = deskID,
                    shopAssistant = shopAssistant,
                    till = Convert.ToString(PosApp.CashRegister)
                },
                tourInfo = new TourInfo
                {
                    tourNumber = "",
                    startDate = "",
                    endDate = ""
                },
                shopInvoiceNumber = (string)dataset.ReportHeader[0]["DocumentNumber"],
                externalDocumentReference = "",
                refund = new Refund
                {
                    serviceId = 0,
                    refundTarget = new RefundTarget
                    {
                        refundMethod = "",
                        nonCashMetadata = new NonCashMetadata
                        {
                            ncId = 0,
                            mainType = "",
                            subType = "",
                            displayValue = ""
                        },
                        paymentCard = new PaymentCard
                        {
                            tokenValue = "",
                            tokenProvider = "",
                            encryptedValue = "",
                            encryptionKeyId = "",
                            maskedValue = "",
                            displayValue = "",
                            scheme = "",
                            type = "",
                            cardHolderName = ""
                        },
                        bankTransfer = new BankTransfer
                        {
                            accountHolder = "",
                            accountNumber = "",
                            bankCode = "",
                            bankName = "",
                            bankAddress = "",
                            bankCountry = new BankCountry
                            {
                                alpha2Code = "",
                                alpha3Code = "",
                                numericCode = 0
                            }
                        },
                        pspReference = new PspReference
                        {
                            referenceNumber = "",
                            providerName = ""
                        }
                    },
                    shopTakesRisk = false,
                    travellerFee = new TravellerFee()
                },
                customParameters = new List<CustomParameters>(),
                senderId = senderID
            };

            // The purchase is attached after the initializer. ReceiptDate must hold a DateTime for
            // the cast to succeed.
            dim.purchase = CreatePurchase((DateTime)dataset.ReportHeader[0]["ReceiptDate"], dataset, dimpm);

            // Uses default serializer settings, so property names come straight from the model
            // classes.
            return JsonConvert.SerializeObject(dim);
        }


        /// <summary>
        /// Parses first, and only if that fails does it double each backslash found by
        /// FindPositionsOfProblemBackslash, then parses again, letting a second failure propagate.
        /// For example, {"p":"C:\x"} has its backslash at index 8, becomes {"p":"C:\\x"} and parses
        /// to C:\x. The result is reparsed as a JObject, which requires an object at the root, and
        /// written without whitespace.
        /// </summary>
        public static string SanitizeIssueModelJSON(String issueModelJsonString)
        {
            JToken issueModelJsonObject = null;

            try
            {
                issueModelJsonObject = JToken.Parse(issueModelJsonString);
            }
            catch (Exception)
            {
                List<int> bsPositions = new List<int>();
                FindPositionsOfProblemBackslash(issueModelJsonString, bsPositions, -1);

                for (int i = 0; i < bsPositions.Count; i++)
                {
                    int insertIndex = bsPositions[i];
                    // For example, recorded positions 3 and 7 become inserts at 3 and 8.
                    insertIndex += i;//every time we insert we shift the position of the characters to the right, so we must add the index to the previous position

                    issueModelJsonString = issueModelJsonString.Insert(insertIndex, @"\");
                }

                issueModelJsonObject = JToken.Parse(issueModelJsonString);
            }

            JObject reOrdered = JObject.Parse(issueModelJsonObject.ToString());

            return reOrdered.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Recursive scan that collects the index of every backslash not followed by another
        /// backslash or a slash. When a backslash is followed by one of those two characters, the
        /// pair is skipped and the search resumes past it. Other escapes such as \n or \" are
        /// therefore also recorded for doubling.
        /// </summary>
        private static void FindPositionsOfProblemBackslash(String jsonText, List<int> bsPosition, int lastPosition)
        {
            // The initial lastPosition of -1 starts the search at index 0.
            int nextIndex = jsonText.IndexOf(@"\", lastPosition + 1);
            if (nextIndex != -1)
            {
                String chars1 = jsonText.Substring(nextIndex - 1, 1);
                String chars2 = jsonText.Substring(nextIndex + 1, 1);
                int newLastPosition = nextIndex;

                if (chars2 != @"\" && chars2 != "/")
                {
                    bsPosition.Add(nextIndex);
                }
                else
                {
                    newLastPosition = nextIndex + 2;
                }
                FindPositionsOfProblemBackslash(jsonText, bsPosition, newLastPosition);
            }
        }

        /// <summary>
        /// Only subclasses can construct a builder, and each subclass further hides its own
        /// constructor behind a private one.
        /// </summary>
        protected BasicIssueModelBuilder() { }
    }

    /// <summary>
    /// Builder registered under "FRA".
    /// </summary>
    public class FranceIssueModelBuilder : BasicIssueModelBuilder
    {
        public static readonly FranceIssueModelBuilder franceIssueModelBuilder = new FranceIssueModelBuilder();

        private FranceIssueModelBuilder() { }

        /// <summary>
        /// Reads one report row. For decimal units it sends quantity 1 and moves the real amount
        /// into the detail text. For example, Quantity 2.5, UnitOfMeasure "kg" and subfamily
        /// "Cheese" give quantity 1 and "Cheese (Qty.: 2.5 kg)". Row totals are used as both line
        /// and unit amounts.
        /// </summary>
        public override PurchaseItem CreatePurchaseItem(int rowNumber, ReservationsDataSet dataset)
        {
            int quantity = Convert.ToInt32(dataset.ReportRows[rowNumber]["Quantity"]);
            int unitQuantity = 0;
            decimal grossAmount = (decimal)dataset.ReportRows[rowNumber]["NetRowValueVatIncluded"];
            decimal netAmount = (decimal)dataset.ReportRows[rowNumber]["NetRowValueVatExcluded"];
            decimal vatRate = Convert.ToDecimal(dataset.ReportRows[rowNumber]["VatRate"]);
            string goodCategory = "";
            string goodCustomsClassification = (string)dataset.ReportRows[rowNumber]["GoodsClassification"];
            string goodDetailDescription = (string)dataset.ReportRows[rowNumber]["ProductSubfamily"];
            string goodDescription = (string)dataset.ReportRows[rowNumber]["ProductName"];
            string goodId = (string)dataset.ReportRows[rowNumber]["Product"];
            string productCode = (string)dataset.ReportRows[rowNumber]["ProductCode"];

            if ((int)dataset.ReportRows[rowNumber]["UnitOfMeasureDecimalPlaces"] > 0) //if there is a decimal component, then show quantity and unit of measure in description
            {
                quantity = 1;
                goodDetailDescription += String.Format(" (Qty.: {0} {1})", Convert.ToDecimal(dataset.ReportRows[rowNumber]["Quantity"]),
                                                                           Convert.ToString(dataset.ReportRows[rowNumber]["UnitOfMeasure"]));
            }

            // A rate of -1 is treated as "not found" and stops the build with the product id.
            if (vatRate == -1)
            {
                throw new Exception("VatRate not found for product " + (string)dataset.ReportRows[rowNumber]["Product"]);
            }

            // Only the short description is cut to 50 characters; the detail description keeps its
            // full length.
            if (goodDescription.Length > 50) goodDescription = goodDescription.Substring(0, 50);

            // The line amount carries only the gross value. ProductCode fills both serialNumber
            // and productCode, and the category is always empty for this builder.
            PurchaseItem pi = new PurchaseItem
            {
                vatRate = vatRate,
                quantity = quantity,
                unitQuantity = unitQuantity,
                goodId = goodId,
                goodDescription = goodDescription,
                goodDetailDescription = goodDetailDescription,
                goodCategory = goodCategory,
                serialNumber = productCode,
                productCode = productCode,
                amount = new Amount { grossAmount = grossAmount },
                unitAmount = new Amount { grossAmount = grossAmount, netAmount = netAmount },
                goodCustomsClassification = goodCustomsClassification,
                customParameters = new List<CustomParameters>()
            };
            return pi;

        }
    }


    /// <summary>
    /// Builder registered under "ITA". It reads rows like the French builder but sends no customs
    /// classification, and it derives a category for zero-rate rows.
    /// </summary>
    public class ItalyIssueModelBuilder : BasicIssueModelBuilder
    {
        public static readonly ItalyIssueModelBuilder italyIssueModelBuilder = new ItalyIssueModelBuilder();

        /// <summary>
        /// Maps exemption codes N1 to N7 to the text sent as goodCategory, and a lookup needs an
        /// exact key match.
        /// </summary>
        private readonly Dictionary<string, string> goodCategoriesDictionary = new Dictionary<string, string>()
        {
            {"N1", "N1_esc luso art. 15 DPR 633/72" },
            {"N2", "N2_NonSoggette" },
            {"N3", "N3_NonImponibili" },
            {"N4", "N4_esente" },
            {"N5", "N5_RegimeDelMargine" },
            {"N6", "N6_inversione contabile" },
            {"N7", "N7_altri casi" }
        };

        private ItalyIssueModelBuilder() { }

        /// <summary>
        /// Same quantity and description rules as the French builder. A zero VAT rate additionally
        /// requires an exemption code, and the amount includes the VAT difference.
        /// </summary>
        public override PurchaseItem CreatePurchaseItem(int rowNumber, ReservationsDataSet dataset)
        {
            int quantity = Convert.ToInt32(dataset.ReportRows[rowNumber]["Quantity"]);
            int unitQuantity = 0;
            decimal grossAmount = (decimal)dataset.ReportRows[rowNumber]["NetRowValueVatIncluded"];
            decimal netAmount = (decimal)dataset.ReportRows[rowNumber]["NetRowValueVatExcluded"];
            decimal vatRate = Convert.ToDecimal(dataset.ReportRows[rowNumber]["VatRate"]);
            string goodCategory = "";
            string goodDetailDescription = (string)dataset.ReportRows[rowNumber]["ProductSubfamily"];
            string goodDescription = (string)dataset.ReportRows[rowNumber]["ProductName"];
            string goodId = (string)dataset.ReportRows[rowNumber]["Product"];
            string productCode = (string)dataset.ReportRows[rowNumber]["ProductCode"];

            if ((int)dataset.ReportRows[rowNumber]["UnitOfMeasureDecimalPlaces"] > 0)
            {
                quantity = 1;
                goodDetailDescription += String.Format(" (Qty.: {0} {1})", Convert.ToDecimal(dataset.ReportRows[rowNumber]["Quantity"]),
                                                                           Convert.ToString(dataset.ReportRows[rowNumber]["UnitOfMeasure"]));
            }

            if (vatRate == -1) throw new Exception("VatRate not found for product " + (string)dataset.ReportRows[rowNumber]["Product"]);

            // For zero-rate rows, the VatId comes from the first ReportVatValues row whose
            // VatValue is 0, not from the report row itself. Its country VAT record must carry a
            // non-empty EIVatExemptionCode, otherwise the build throws. First also throws when no
            // zero-value VAT row exists.
            if (vatRate == 0)
            {
                string vatId = Convert.ToString(dataset.ReportVatValues.Where(v => v.VatValue == vatRate).First()["VatId"]);
                DataRow countryVat = PosApp.GetCountryVats(PosApp.CountryId, vatId);
                if (countryVat == null || String.IsNullOrEmpty((string)countryVat["EIVatExemptionCode"]))
                {
                    throw new Exception(string.Format("Country VAT not found for product {0} (VAT RATE 0%)", dataset.ReportRows[rowNumber]["Product"]));
                }
                // For example, code "N4" yields "N4_esente". A code outside N1 to N7 makes First
                // throw InvalidOperationException.
                goodCategory = goodCategoriesDictionary.Where(vatCategory => vatCategory.Key == ((string)countryVat["EIVatExemptionCode"])).First().Value;
            }


            if (goodDescription.Length > 50) goodDescription = goodDescription.Substring(0, 50);

            // vatAmount is gross minus net; for example, gross 122 and net 100 give 22. Unlike the
            // French item, there is no unitAmount, serialNumber or customs classification.
            PurchaseItem pi = new PurchaseItem
            {
                vatRate = vatRate,
                quantity = quantity,
                unitQuantity = unitQuantity,
                goodId = goodId,
                goodDescription = goodDescription,
                goodDetailDescription = goodDetailDescription,
                goodCategory = goodCategory,
                productCode = productCode,
                amount = new Amount { grossAmount = grossAmount, netAmount = netAmount, vatAmount = grossAmount - netAmount },
                customParameters = new List<CustomParameters>()

            };
            return pi;

        }
    }

}
