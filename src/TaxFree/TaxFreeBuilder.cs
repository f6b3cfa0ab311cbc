/*
 * Builds a Global Blue issue model from a reservation dataset, shows GlobalBlueForm modally and
 * collects the issued form's details from the events the page sends back. CreateGlobalBlueForm
 * passes HandleIssuingResponse as the form's callback, so that method runs while ShowDialog is
 * still open. A PDF print event fills the public fields with document, traveller and passport data
 * and closes the dialog with OK, and callers read those fields after checking the returned
 * DialogResult.
 */
using BbcCore;
using Newtonsoft.Json.Linq;
using NorvoVik.TaxFree.JsonUtilities;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace NorvoVik.TaxFree
{
    public class TaxFreeBuilder
    {
        GlobalBlueForm globalBlueForm;
        /// <summary>
        /// These stay null until an EvtPdfPrint event is handled, so they hold issued data only
        /// after CreateGlobalBlueForm returns OK.
        /// </summary>
        public byte[] invoicePdf = null;
        public string firstName = null, lastName = null, passPortNumber = null,
            documentId = null, CountryCodeISO2 = null;

        public DialogResult CreateGlobalBlueForm(BbcCore.DataSources.ReservationsDataSet dataset)
        {
            string posIdentifier = string.Format("IPOS {0} v{1} till {2}", PosApp.StoreName, Assembly.GetExecutingAssembly().GetName().Version, PosApp.CashRegister);
            LogHandling.LogMessageToDisk(posIdentifier);

            string issuerIdentifier = PosApp.User.UserName;
            LogHandling.LogMessageToDisk(issuerIdentifier);

            try
            {

                LogHandling.LogMessageToDisk("Trying to create BasicIssueModelBuilder");
                // The builder is chosen by the POS country code, and DeskID and ShopID come from
                // the shared Global Blue client. An empty JSON result counts as an error before
                // any form is created.
                var builder = JsonUtilities.BasicIssueModelBuilder.GetSpecializedIssueModelBuilder(PosApp.CountryCode);
                // Get the ContactId from the dataset
                string contactDescription = (dataset.ReportHeader[0]).IsNull("ContactId") ? null : Convert.ToString((dataset.ReportHeader[0])["ContactId"]);

                var issueModelJson = builder.CreateIssueModel(dataset,
                                                       PosApp.globalBlueClient.DeskID,
                                                       posIdentifier,
                                                       issuerIdentifier,
                                                       PosApp.globalBlueClient.ShopID);
                LogHandling.LogMessageToDisk("BasicIssueModelBuilder created ");

                if (string.IsNullOrEmpty(issueModelJson))
                    throw new ArgumentNullException("Error! JSON issue model null!");

                LogHandling.LogMessageToDisk("Trying to create GlobalBlueForm");
                globalBlueForm = new GlobalBlueForm(issueModelJson, PosApp.globalBlueClient, HandleIssuingResponse);
                LogHandling.LogMessageToDisk("GlobalBlueForm created");
                // Blocks until the dialog closes: the result is OK after a PDF event, or Cancel
                // when the user confirms closing.
                return globalBlueForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors from building the model or the form are logged, then rethrown as a plain
                // Exception with the same message, so the caller does not see the original
                // exception type.
                LogHandling.LogMessageToDisk(ex.Message);
                throw new Exception(ex.Message);
            }
            finally
            {
                // release GB form object
                if (globalBlueForm != null && !globalBlueForm.IsDisposed)
                    globalBlueForm.Dispose();
            }
        }

        /// <summary>
        /// Runs synchronously inside the form's ReceiveEvent for each page event, and catches every
        /// exception itself. ArgumentNullException, which this method also throws for an empty body
        /// or an EvtWebAppError event, is reported with the generic Global Blue message. Anything
        /// else, such as invalid JSON rejected by JObject.Parse, goes to the plain handler.
        /// </summary>
        private void HandleIssuingResponse(string responseContent)
        {
            LogHandling.LogMessageToDisk("GLOBAL BLUE ISSUING RESPONSE RAW: " + responseContent);
            try
            {
                if (string.IsNullOrEmpty(responseContent))
                    throw new ArgumentNullException("Error parsing JSON content! Respond content null!");

                JObject jsonObject = JObject.Parse(responseContent) ??
                                     throw new ArgumentNullException("Parsed jsonObject is null!");

                // Invalid event get
                if (jsonObject["Type"] != null)
                {
                    if (jsonObject["Type"].ToString() == "EvtWebAppError")
                    {
                        throw new ArgumentNullException("Error EvtWebAppError!" + Environment.NewLine + jsonObject);
                    }
                    // Proper event get, parse it
                    else if (jsonObject["Type"].ToString() == "EvtPdfPrint" && jsonObject["Data"] != null)
                    {
                        LogHandling.LogMessageToDisk("Started parsing Global Blue issuing response!");

                        // The client parses the full raw response. Fields are taken by tuple
                        // position, with the first name, last name and passport number in the Rest
                        // part.
                        var parsedformValues = PosApp.globalBlueClient.ParseIssueResponseContent(responseContent, PosApp.RemoteConnectionString);

                        LogHandling.LogMessageToDisk("Started parsing PDF to BASE64 byte array!");
                        documentId = parsedformValues.Item5;
                        CountryCodeISO2 = parsedformValues.Item4;
                        firstName = parsedformValues.Rest.Item1;
                        lastName = parsedformValues.Rest.Item4;
                        passPortNumber = parsedformValues.Rest.Item7;
                        // Data.content holds the PDF as Base64; text that is not Base64 makes
                        // FromBase64String throw, which goes to the general catch and leaves
                        // DialogResult unchanged.
                        invoicePdf = Convert.FromBase64String(jsonObject["Data"]["content"].ToString());
                        LogHandling.LogMessageToDisk("Finished parsing PDF to BASE64 byte array!");

                        LogHandling.LogMessageToDisk("Started parsing document type!");

                        // The comparison is on upper-cased text: empty or PASSPORT becomes PP,
                        // IDENTITY CARD becomes IC, and any other value stays as parsed.
                        if (String.IsNullOrEmpty(parsedformValues.Item6) || parsedformValues.Item6.ToUpper() == "PASSPORT")
                            parsedformValues.Item6 = "PP";
                        else if (parsedformValues.Item6.ToUpper() == "IDENTITY CARD")
                            parsedformValues.Item6 = "IC";
                        
                        LogHandling.LogMessageToDisk("Finished parsing document type!");

                        LogHandling.LogMessageToDisk("Finished parsing Global Blue issuing response!");

                        // Setting DialogResult on the modal form closes it, and because the result
                        // is OK the closing prompt is skipped.
                        globalBlueForm.DialogResult = DialogResult.OK;
                    }
                    else if (jsonObject["Type"].ToString() == "EvtIC2ActionStatus" && jsonObject["Data"] != null)
                    {
                        // Status events only log: issuing_start and issuing_end are recognized,
                        // and other statuses are ignored.
                        if (jsonObject["Data"]["Status"] != null)
                        {
                            if (jsonObject["Data"]["Status"].ToString() == "issuing_start")
                                LogHandling.LogMessageToDisk("Global Blue issuing response started!");
                            else if (jsonObject["Data"]["Status"].ToString() == "issuing_end")
                                LogHandling.LogMessageToDisk("Global Blue issuing response finished!");
                        }
                    }
                    else if (jsonObject["Type"].ToString() == "EvtCardReaderStop")
                        LogHandling.LogMessageToDisk("Global Blue invoice completed!");
                }
            }
            catch (ArgumentNullException ex)
            {
                ErrorHandling.HandleException(ex, Properties.Resources.GlobalBlueGenericErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
